/*
 * Defines three achievement messages that implement IDarMsg and convert between a flat binary form
 * and JSON text. The binary form goes through StreamHelper over BinaryWriter and BinaryReader, and
 * the JSON form through System.Net.Json. Each class keeps its data in public fields, resets them
 * in Init and Clear, and writes them in one fixed order, which the Load methods must read back in
 * that same order. Save and Load also handle a trailing option-count byte followed by optional
 * entries, which Load skips by a size code, while the WithoutOptional variants leave that byte out
 * entirely. GetLength predicts the size Save will write, and ToString renders the SaveJSON output.
 */
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.Odin.UserManager
{

/// <summary>
/// Holds one achievement definition: two identifying ints, a game id string, a name, and three
/// tiers (bronze, silver, gold), each pairing an int count with a long reward.
/// </summary>
public class AchievementMasterInfo : IDarMsg{

	/// <summary>
	/// GetMessageId and GetMessageName return these two values; they are public static fields, so
	/// one value is shared by every instance and assigning it changes it for all of them.
	/// </summary>
	public static uint msgid_ = 2729835173;
	public static string msgname_ = "Odin::UserManager::AchievementMasterInfo";

	// varialbes
	public int code;
	public string gameId;
	public int type;
	public int category;
	public string name;
	public int bronzeApproveCount;
	public long bronzeReward;
	public int silverApproveCount;
	public long silverReward;
	public int goldApproveCount;
	public long goldReward;



	/// <summary>
	/// Calls Init so a new instance starts with zeros and empty strings rather than null, which
	/// means GetLength and Save see empty strings for gameId and name straight after construction.
	/// </summary>
	public AchievementMasterInfo()
	{
		Init();
	}

	//@return {number}
	public uint GetMessageId()
	{
		return msgid_;
	}

	//@return {string}
	public string GetMessageName()
	{
		return msgname_;
	}

	/// <summary>
	/// Sets every field to its default; Clear below repeats the same assignments, so both must be
	/// updated together when a field is added.
	/// </summary>
	public void Init()
	{
		code = 0;
		gameId = System.String.Empty;
		type = 0;
		category = 0;
		name = System.String.Empty;
		bronzeApproveCount = 0;
		bronzeReward = 0;
		silverApproveCount = 0;
		silverReward = 0;
		goldApproveCount = 0;
		goldReward = 0;

	}

	public void Clear()
	{
		code = 0;
		gameId = System.String.Empty;
		type = 0;
		category = 0;
		name = System.String.Empty;
		bronzeApproveCount = 0;
		bronzeReward = 0;
		silverApproveCount = 0;
		silverReward = 0;
		goldApproveCount = 0;
		goldReward = 0;

	}

	/// <summary>
	/// Returns a fresh instance with default fields, not a copy; nothing from this instance carries
	/// over.
	/// </summary>
	public IDarMsg NewInstance(){
		return new AchievementMasterInfo();
	}

	//@return {number}
	public int GetLength() {
		// Adds up the bytes Save writes: each string counts sizeof(int) for its length prefix plus
		// its encoded byte count, and the final 1 is the option-count byte. With empty gameId and
		// name this gives 8 ints (32) + 3 longs (24) + 1 = 57 bytes; a name that encodes to 10
		// bytes makes it 67.
		int length = 0;
		length += sizeof( int );

		length += sizeof( int );
		length += (StreamHelper.defaultEncoder_.GetByteCount(gameId));

		length += sizeof( int );

		length += sizeof( int );

		length += sizeof( int );
		length += (StreamHelper.defaultEncoder_.GetByteCount(name));

		length += sizeof( int );

		length += sizeof( long );

		length += sizeof( int );

		length += sizeof( long );

		length += sizeof( int );

		length += sizeof( long );

		// The option-count byte written by Save; SaveWithoutOptional omits it, so its output is
		// one byte shorter than this total.
		length += 1;
		return length;
	}

	/// <summary>
	/// Writes the fields in declaration order, then a zero option count, so a reader using Load
	/// finds no optional entries to skip. Returns true whatever StreamHelper.Save does with each
	/// value.
	/// </summary>
	public bool Save(BinaryWriter stream) {
		StreamHelper.Save(stream,code );

		StreamHelper.Save(stream,gameId );

		StreamHelper.Save(stream,type );

		StreamHelper.Save(stream,category );

		StreamHelper.Save(stream,name );

		StreamHelper.Save(stream,bronzeApproveCount );

		StreamHelper.Save(stream,bronzeReward );

		StreamHelper.Save(stream,silverApproveCount );

		StreamHelper.Save(stream,silverReward );

		StreamHelper.Save(stream,goldApproveCount );

		StreamHelper.Save(stream,goldReward );

		byte bOption = 0;
		StreamHelper.Save(stream,bOption );
		return true;
	}

	/// <summary>
	/// Writes the same fields in the same order as Save but with no option-count byte, so it pairs
	/// with LoadWithoutOptional; reading this output with Load would take whatever byte follows on
	/// the stream as the option count.
	/// </summary>
	public bool SaveWithoutOptional(BinaryWriter stream) {
		StreamHelper.Save(stream,code );

		StreamHelper.Save(stream,gameId );

		StreamHelper.Save(stream,type );

		StreamHelper.Save(stream,category );

		StreamHelper.Save(stream,name );

		StreamHelper.Save(stream,bronzeApproveCount );

		StreamHelper.Save(stream,bronzeReward );

		StreamHelper.Save(stream,silverApproveCount );

		StreamHelper.Save(stream,silverReward );

		StreamHelper.Save(stream,goldApproveCount );

		StreamHelper.Save(stream,goldReward );

		return true;
	}

	//@param {boolean} bRequareByteOrder
	//@return {boolean}
	public bool Load(BinaryReader stream, bool bRequareByteOrder) {
		// Reads fields in exactly the order Save writes them, passing bRequareByteOrder on to
		// every StreamHelper.Load. The first failed read returns false at once, leaving earlier
		// fields already overwritten and later ones holding their previous values.
		if (!StreamHelper.Load(stream,out code,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out gameId,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out type,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out category,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out name,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out bronzeApproveCount,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out bronzeReward,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out silverApproveCount,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out silverReward,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out goldApproveCount,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out goldReward,bRequareByteOrder)) return false;

		byte bOption = 0;
		// The option count written by Save; zero makes the loop below do nothing. Each of up to
		// 255 entries starts with a ushort whose low three bits say how much data follows.
		if (!StreamHelper.Load(stream,out bOption,bRequareByteOrder)) return false;
		for(uint idx = 0; idx < bOption; ++idx) {
			ushort opt = 0;
			if (!StreamHelper.Load(stream,out opt, bRequareByteOrder)) return false;
			// This local named code hides the code field, so the value loaded into the field above
			// stays unchanged. Example: opt 0x0012 masks to 2, so 4 bytes are skipped; codes 5 to
			// 7 match no branch and nothing past the ushort is skipped.
			ushort code = (ushort)(opt & 0x0007);
			if (code == 0) { StreamHelper.Skip(stream , 1); continue;}		// none
			else if (code == 1) { StreamHelper.Skip(stream , 2); continue; }		// 2Byte
			else if (code == 2) { StreamHelper.Skip(stream , 4); continue; }		// 4byte
			else if (code == 3) { StreamHelper.Skip(stream , 8); continue; }		// 8byte
			else if (code == 4) {
				// Code 4 marks variable-length data: an int length is read first, then that many
				// bytes are skipped.
				int length = 0;
				if (!StreamHelper.Load(stream,out length, bRequareByteOrder)) return false;
				StreamHelper.Skip(stream,length);
				continue;
			}
		}

		return true;
	}

	/// <summary>
	/// Reads the same fields as Load but expects no option-count byte, matching
	/// SaveWithoutOptional; it stops with false at the first field that cannot be read.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
		if (!StreamHelper.Load(stream,out code,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out gameId,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out type,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out category,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out name,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out bronzeApproveCount,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out bronzeReward,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out silverApproveCount,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out silverReward,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out goldApproveCount,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out goldReward,bRequareByteOrder)) return false;

		return true;
	}



	//@return {string}
	public override string ToString() {
		// Builds the JSON object through SaveJSON; the "{}" fallback applies only if SaveJSON
		// returns false, which the SaveJSON below never does.
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if( !SaveJSON( Json_root ) ) return "{}";
		return Json_root.ToString();
	}

	//@param {JSONObject} Json_root
	//@return {boolean}
	public bool SaveJSON(JsonObjectCollection Json_root) {
		// param: int32
		Json_root.Add(new JsonNumericValue("code", code));

		// param: string
		Json_root.Add(new JsonStringValue("gameId", gameId));

		// type and category go out as JSON numbers like the other int32 fields, while the int64
		// reward fields further down are written as strings through ToString, so readers must
		// parse them from text.
		Json_root.Add(new JsonNumericValue("type", type));

		Json_root.Add(new JsonNumericValue("category", category));

		// param: string
		Json_root.Add(new JsonStringValue("name", name));

		// param: int32
		Json_root.Add(new JsonNumericValue("bronzeApproveCount", bronzeApproveCount));

		// param: int64
		Json_root.Add(new JsonStringValue("bronzeReward", bronzeReward.ToString()));

		// param: int32
		Json_root.Add(new JsonNumericValue("silverApproveCount", silverApproveCount));

		// param: int64
		Json_root.Add(new JsonStringValue("silverReward", silverReward.ToString()));

		// param: int32
		Json_root.Add(new JsonNumericValue("goldApproveCount", goldApproveCount));

		// param: int64
		Json_root.Add(new JsonStringValue("goldReward", goldReward.ToString()));

		return true;
	}
}
// ~AchievementMasterInfo


public class AchievementRewardInfo : IDarMsg{

	/// <summary>
	/// Message with a long uid, an int code, an int medalKind and a long reward amount, with its
	/// own message id and name shared across instances.
	/// </summary>
	public static uint msgid_ = 1382148872;
	public static string msgname_ = "Odin::UserManager::AchievementRewardInfo";

	// varialbes
	public long uid;
	public int code;
	public int medalKind;
	public long reward;



	public AchievementRewardInfo()
	{
		Init();
	}

	//@return {number}
	public uint GetMessageId()
	{
		return msgid_;
	}

	//@return {string}
	public string GetMessageName()
	{
		return msgname_;
	}

	/// <summary>
	/// Resets all four numeric fields to zero; Clear repeats the same assignments.
	/// </summary>
	public void Init()
	{
		uid = 0;
		code = 0;
		medalKind = 0;
		reward = 0;

	}

	public void Clear()
	{
		uid = 0;
		code = 0;
		medalKind = 0;
		reward = 0;

	}

	public IDarMsg NewInstance(){
		return new AchievementRewardInfo();
	}

	//@return {number}
	public int GetLength() {
		// Fixed size with no strings: 8 (uid) + 4 (code) + 4 (medalKind) + 8 (reward) + 1 option
		// byte = 25 bytes for Save, 24 for SaveWithoutOptional.
		int length = 0;
		length += sizeof( long );

		length += sizeof( int );

		length += sizeof( int );

		length += sizeof( long );

		length += 1;
		return length;
	}

	/// <summary>
	/// Writes uid, code, medalKind and reward, then a zero option count; Load expects this exact
	/// order.
	/// </summary>
	public bool Save(BinaryWriter stream) {
		StreamHelper.Save(stream,uid );

		StreamHelper.Save(stream,code );

		StreamHelper.Save(stream,medalKind );

		StreamHelper.Save(stream,reward );

		byte bOption = 0;
		StreamHelper.Save(stream,bOption );
		return true;
	}

	public bool SaveWithoutOptional(BinaryWriter stream) {
		StreamHelper.Save(stream,uid );

		StreamHelper.Save(stream,code );

		StreamHelper.Save(stream,medalKind );

		StreamHelper.Save(stream,reward );

		return true;
	}

	//@param {boolean} bRequareByteOrder
	//@return {boolean}
	public bool Load(BinaryReader stream, bool bRequareByteOrder) {
		// Each read ends the method with false on failure; fields read before the failure keep
		// their new values.
		if (!StreamHelper.Load(stream,out uid,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out code,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out medalKind,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out reward,bRequareByteOrder)) return false;

		byte bOption = 0;
		if (!StreamHelper.Load(stream,out bOption,bRequareByteOrder)) return false;
		for(uint idx = 0; idx < bOption; ++idx) {
			ushort opt = 0;
			if (!StreamHelper.Load(stream,out opt, bRequareByteOrder)) return false;
			// Option entries are skipped as in AchievementMasterInfo.Load: the low three bits
			// select 1, 2, 4 or 8 bytes, or an int length for code 4, and this local code hides
			// the field of the same name.
			ushort code = (ushort)(opt & 0x0007);
			if (code == 0) { StreamHelper.Skip(stream , 1); continue;}		// none
			else if (code == 1) { StreamHelper.Skip(stream , 2); continue; }		// 2Byte
			else if (code == 2) { StreamHelper.Skip(stream , 4); continue; }		// 4byte
			else if (code == 3) { StreamHelper.Skip(stream , 8); continue; }		// 8byte
			else if (code == 4) {
				int length = 0;
				if (!StreamHelper.Load(stream,out length, bRequareByteOrder)) return false;
				StreamHelper.Skip(stream,length);
				continue;
			}
		}

		return true;
	}

	/// <summary>
	/// Matches SaveWithoutOptional: the four fields in the same order with no option byte after
	/// them.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
		if (!StreamHelper.Load(stream,out uid,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out code,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out medalKind,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out reward,bRequareByteOrder)) return false;

		return true;
	}
			

	//@return {string}
	public override string ToString() {
		// In the JSON text, uid and reward appear as strings because SaveJSON writes longs through
		// ToString, while code and medalKind appear as numbers.
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if( !SaveJSON( Json_root ) ) return "{}";
		return Json_root.ToString();
	}

	//@param {JSONObject} Json_root
	//@return {boolean}
	public bool SaveJSON(JsonObjectCollection Json_root) {
		// param: int64
		Json_root.Add(new JsonStringValue("uid", uid.ToString()));

		// param: int32
		Json_root.Add(new JsonNumericValue("code", code));

		// param: int32
		Json_root.Add(new JsonNumericValue("medalKind", medalKind));

		// param: int64
		Json_root.Add(new JsonStringValue("reward", reward.ToString()));

		return true;
	}
}
// ~AchievementRewardInfo


public class AchievementUserInfo : IDarMsg{

	/// <summary>
	/// Message with one user's progress on an achievement: a state and counters, then a reward
	/// state and an int completion date for each of bronze, silver and gold, plus a total count;
	/// every field is an int.
	/// </summary>
	public static uint msgid_ = 299101200;
	public static string msgname_ = "Odin::UserManager::AchievementUserInfo";

	// varialbes
	public int code;
	public int state;
	public int approveCnt;
	public int completeCnt;
	public int bronzeRewardState;
	public int bronzeCompleteDate;
	public int silverRewardState;
	public int silverCompleteDate;
	public int goldRewardState;
	public int goldCompleteDate;
	public int totalApproveCnt;



	public AchievementUserInfo()
	{
		Init();
	}

	//@return {number}
	public uint GetMessageId()
	{
		return msgid_;
	}

	//@return {string}
	public string GetMessageName()
	{
		return msgname_;
	}

	/// <summary>
	/// Zeroes every field; Clear repeats these assignments.
	/// </summary>
	public void Init()
	{
		code = 0;
		state = 0;
		approveCnt = 0;
		completeCnt = 0;
		bronzeRewardState = 0;
		bronzeCompleteDate = 0;
		silverRewardState = 0;
		silverCompleteDate = 0;
		goldRewardState = 0;
		goldCompleteDate = 0;
		totalApproveCnt = 0;

	}

	public void Clear()
	{
		code = 0;
		state = 0;
		approveCnt = 0;
		completeCnt = 0;
		bronzeRewardState = 0;
		bronzeCompleteDate = 0;
		silverRewardState = 0;
		silverCompleteDate = 0;
		goldRewardState = 0;
		goldCompleteDate = 0;
		totalApproveCnt = 0;

	}

	public IDarMsg NewInstance(){
		return new AchievementUserInfo();
	}

	//@return {number}
	public int GetLength() {
		// Eleven int fields at 4 bytes each plus the option byte: 44 + 1 = 45 bytes for Save, 44
		// for SaveWithoutOptional.
		int length = 0;
		length += sizeof( int );

		length += sizeof( int );

		length += sizeof( int );

		length += sizeof( int );

		length += sizeof( int );

		length += sizeof( int );

		length += sizeof( int );

		length += sizeof( int );

		length += sizeof( int );

		length += sizeof( int );

		length += sizeof( int );

		length += 1;
		return length;
	}

	/// <summary>
	/// Writes the eleven fields in declaration order, then a zero option count.
	/// </summary>
	public bool Save(BinaryWriter stream) {
		StreamHelper.Save(stream,code );

		StreamHelper.Save(stream,state );

		StreamHelper.Save(stream,approveCnt );

		StreamHelper.Save(stream,completeCnt );

		StreamHelper.Save(stream,bronzeRewardState );

		StreamHelper.Save(stream,bronzeCompleteDate );

		StreamHelper.Save(stream,silverRewardState );

		StreamHelper.Save(stream,silverCompleteDate );

		StreamHelper.Save(stream,goldRewardState );

		StreamHelper.Save(stream,goldCompleteDate );

		StreamHelper.Save(stream,totalApproveCnt );

		byte bOption = 0;
		StreamHelper.Save(stream,bOption );
		return true;
	}

	/// <summary>
	/// Same sequence without the option byte; pair it with LoadWithoutOptional.
	/// </summary>
	public bool SaveWithoutOptional(BinaryWriter stream) {
		StreamHelper.Save(stream,code );

		StreamHelper.Save(stream,state );

		StreamHelper.Save(stream,approveCnt );

		StreamHelper.Save(stream,completeCnt );

		StreamHelper.Save(stream,bronzeRewardState );

		StreamHelper.Save(stream,bronzeCompleteDate );

		StreamHelper.Save(stream,silverRewardState );

		StreamHelper.Save(stream,silverCompleteDate );

		StreamHelper.Save(stream,goldRewardState );

		StreamHelper.Save(stream,goldCompleteDate );

		StreamHelper.Save(stream,totalApproveCnt );

		return true;
	}

	//@param {boolean} bRequareByteOrder
	//@return {boolean}
	public bool Load(BinaryReader stream, bool bRequareByteOrder) {
		// Reads in the order Save writes and returns false at the first failed read.
		if (!StreamHelper.Load(stream,out code,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out state,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out approveCnt,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out completeCnt,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out bronzeRewardState,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out bronzeCompleteDate,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out silverRewardState,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out silverCompleteDate,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out goldRewardState,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out goldCompleteDate,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out totalApproveCnt,bRequareByteOrder)) return false;

		byte bOption = 0;
		if (!StreamHelper.Load(stream,out bOption,bRequareByteOrder)) return false;
		for(uint idx = 0; idx < bOption; ++idx) {
			ushort opt = 0;
			if (!StreamHelper.Load(stream,out opt, bRequareByteOrder)) return false;
			// As in the other two Load methods, the local code hides the field and option data is
			// skipped; the skipped bytes are dropped and no field receives them.
			ushort code = (ushort)(opt & 0x0007);
			if (code == 0) { StreamHelper.Skip(stream , 1); continue;}		// none
			else if (code == 1) { StreamHelper.Skip(stream , 2); continue; }		// 2Byte
			else if (code == 2) { StreamHelper.Skip(stream , 4); continue; }		// 4byte
			else if (code == 3) { StreamHelper.Skip(stream , 8); continue; }		// 8byte
			else if (code == 4) {
				int length = 0;
				if (!StreamHelper.Load(stream,out length, bRequareByteOrder)) return false;
				StreamHelper.Skip(stream,length);
				continue;
			}
		}

		return true;
	}

	/// <summary>
	/// Reads the eleven fields with no option byte after them, matching SaveWithoutOptional.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
		if (!StreamHelper.Load(stream,out code,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out state,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out approveCnt,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out completeCnt,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out bronzeRewardState,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out bronzeCompleteDate,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out silverRewardState,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out silverCompleteDate,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out goldRewardState,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out goldCompleteDate,bRequareByteOrder)) return false;

		if (!StreamHelper.Load(stream,out totalApproveCnt,bRequareByteOrder)) return false;

		return true;
	}



	//@return {string}
	public override string ToString() {
		// Every field here is int32, so SaveJSON writes them all as JSON numbers and no value is
		// turned into a string.
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if( !SaveJSON( Json_root ) ) return "{}";
		return Json_root.ToString();
	}

	//@param {JSONObject} Json_root
	//@return {boolean}
	public bool SaveJSON(JsonObjectCollection Json_root) {
		// param: int32
		Json_root.Add(new JsonNumericValue("code", code));

		// param: int32
		Json_root.Add(new JsonNumericValue("state", state));

		// param: int32
		Json_root.Add(new JsonNumericValue("approveCnt", approveCnt));

		// param: int32
		Json_root.Add(new JsonNumericValue("completeCnt", completeCnt));

		// param: int32
		Json_root.Add(new JsonNumericValue("bronzeRewardState", bronzeRewardState));

		// param: int32
		Json_root.Add(new JsonNumericValue("bronzeCompleteDate", bronzeCompleteDate));

		// param: int32
		Json_root.Add(new JsonNumericValue("silverRewardState", silverRewardState));

		// param: int32
		Json_root.Add(new JsonNumericValue("silverCompleteDate", silverCompleteDate));

		// param: int32
		Json_root.Add(new JsonNumericValue("goldRewardState", goldRewardState));

		// param: int32
		Json_root.Add(new JsonNumericValue("goldCompleteDate", goldCompleteDate));

		// param: int32
		Json_root.Add(new JsonNumericValue("totalApproveCnt", totalApproveCnt));

		return true;
	}
}
// ~AchievementUserInfo
}
