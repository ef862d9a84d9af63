/*
 * Defines four binary/JSON message classes in two request/response pairs, and each one carries a
 * seqKey and a UserKey. The two responses add an errorCode after seqKey. The reward pair carries
 * an int rewardInfo, and the history response carries a nested HistoryInfo. Save writes the fixed
 * fields in a set order and then a one-byte optional-field count, which is always zero. Load reads
 * the same fields in the same order, then reads the count and skips each optional entry it
 * describes. The WithoutOptional variants drop that trailing count byte, so a writer and reader
 * must use the same variant or the stream falls out of step.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.CALVOBEX.CasinoStar.LeaderBoard;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.LeaderBoard {
/// <summary>
/// Request message holding seqKey, userKey and rewardInfo, written to the stream in that order.
/// </summary>
public class AcceptReaderBoardReward_Req : IDarMsg {

	public uint seqKey;
	public UserKey userKey = new UserKey();
	public int rewardInfo;

	/// <summary>
	/// Returned by GetMessageId for every instance. It is a static field that is not readonly, so
	/// an assignment anywhere changes the id for all instances.
	/// </summary>
	public static uint msgid_ = 4126846968u;
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::LeaderBoard::AcceptReaderBoardReward_Req";

	public AcceptReaderBoardReward_Req()
	{
		Init();
	}

	public uint GetMessageId()
	{
		return msgid_;
	}

	public string GetMessageName()
	{
		return msgname_;
	}

	/// <summary>
	/// Resets only the scalar fields. The constructor has just created userKey, so it needs no
	/// reset here; call Clear instead when reusing an instance, because Clear also resets userKey.
	/// </summary>
	public void Init()
	{
		seqKey = 0;
		rewardInfo = 0;
	}

	public void Clear()
	{
		seqKey = 0;
		userKey.Clear();
		rewardInfo = 0;
	}

	/// <summary>
	/// Lets code that holds only an IDarMsg create an empty object of the same concrete type to
	/// Load into.
	/// </summary>
	public IDarMsg NewInstance()
	{
		return new AcceptReaderBoardReward_Req();
	}

	/// <summary>
	/// Byte count that Save produces: 4 for seqKey, userKey's own length, 4 for rewardInfo and 1
	/// for the optional-count byte. If userKey reported 8, the total is 17; SaveWithoutOptional
	/// writes one byte fewer.
	/// </summary>
	public int GetLength()
	{
		int ret = 0;
		ret += 4;
		ret += userKey.GetLength();
		ret += 4;
		ret += 1;
		return ret;
	}

	/// <summary>
	/// Only userKey can make this return false, and by then seqKey is already in the stream, so the
	/// caller should discard the partly written output.
	/// </summary>
	public bool Save( BinaryWriter stream )
	{
		StreamHelper.Save( stream,  seqKey  );
		if (!userKey.Save(stream))
		{
			return false;
		}
		StreamHelper.Save( stream,  rewardInfo  );
		// Written as a single byte with value zero, so this class never emits optional entries;
		// Load still accepts entries sent by other writers.
		byte optionflag = 0;
		StreamHelper.Save(stream, optionflag);
		return true;
	}

	public bool SaveWithoutOptional( BinaryWriter stream )
	{
		StreamHelper.Save( stream,  seqKey  );
		if (!userKey.Save(stream))
		{
			return false;
		}
		StreamHelper.Save( stream,  rewardInfo  );
		return true;
	}

	/// <summary>
	/// Stops at the first read that fails and returns false. Fields read before that point keep
	/// their new values, so the object is then half loaded.
	/// </summary>
	public bool Load( BinaryReader stream, bool bRequareByteOrder )
	{
		if (!StreamHelper.Load( stream,  out seqKey , bRequareByteOrder  )) {
			return false; 		}
		if (!userKey.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load( stream,  out rewardInfo , bRequareByteOrder  )) {
			return false; 		}
		byte optionalFieldCount = 0;
		if (!StreamHelper.Load(stream, out optionalFieldCount, bRequareByteOrder)) {
			return false;
		}
		// Each entry starts with a ushort tag whose low three bits give the size of the value that
		// follows; the value is skipped rather than stored.
		for(uint i = 0; i < optionalFieldCount; ++i)
		{
			ushort optionflag = 0;
			if (!StreamHelper.Load(stream, out optionflag, bRequareByteOrder)){
				return false;
			}

			// Example: a tag of 0x0012 masks to 2, so four bytes are skipped. Tags masking to 5, 6
			// or 7 skip nothing, and the next loop pass reads the following bytes as a new tag.
			ushort flag = (ushort)(optionflag & 0x0007);

			if (flag == 0)
			{
				StreamHelper.Skip(stream, sizeof(byte));
			}
			else if (flag == 1)
			{
				StreamHelper.Skip(stream, sizeof(Int16));
			}
			else if (flag == 2)
			{
				StreamHelper.Skip(stream, sizeof(Int32));
			}
			else if (flag == 3)
			{
				StreamHelper.Skip(stream, sizeof(Int64));
			}
			else if (flag == 4)
			{
				// Tag 4 means a variable-length value: a 4-byte int length is read first, then
				// that many bytes are skipped, so a length of 10 consumes 14 bytes in total.
				int length = 0;
				if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
				{
					return false;
				}
				StreamHelper.Skip(stream, length);
			}
		}
		return true;
	}

	/// <summary>
	/// Reads only the fixed fields and expects no count byte after rewardInfo, matching
	/// SaveWithoutOptional.
	/// </summary>
	public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
	{
		if (!StreamHelper.Load( stream,  out seqKey , bRequareByteOrder  )) {
			return false; 		}
		if (!userKey.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load( stream,  out rewardInfo , bRequareByteOrder  )) {
			return false; 		}
		return true;
	}

	/// <summary>
	/// Falls back to "{}" when SaveJSON fails, so callers never receive a partly built JSON text.
	/// </summary>
	public override String ToString()
	{
		JsonObjectCollection jsonobj = new JsonObjectCollection();
		if (SaveJSON(jsonobj) == false)
		{
			return "{}";
		}
		return jsonobj.ToString();
	}

	/// <summary>
	/// Keys match the field names. userKey goes into its own named sub-collection, which is
	/// attached to the root only after it fills successfully; seqKey is already on the root if that
	/// step fails.
	/// </summary>
	public bool SaveJSON( JsonObjectCollection Json_root )
	{
		Json_root.Add(new JsonNumericValue("seqKey", seqKey));
		JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");

		if (!userKey.SaveJSON(Json_userKey))
		{
			return false;
		}
		Json_root.Add(Json_userKey);

		Json_root.Add(new JsonNumericValue("rewardInfo", rewardInfo));
		return true;
	}

}
}


namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.LeaderBoard {
/// <summary>
/// Response counterpart of the reward request, with errorCode inserted between seqKey and userKey
/// in every format.
/// </summary>
public class AcceptReaderBoardReward_Res : IDarMsg {

	public uint seqKey;
	public uint errorCode;
	public UserKey userKey = new UserKey();
	public int rewardInfo;

	public static uint msgid_ = 3319944896u;
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::LeaderBoard::AcceptReaderBoardReward_Res";

	public AcceptReaderBoardReward_Res()
	{
		Init();
	}

	public uint GetMessageId()
	{
		return msgid_;
	}

	public string GetMessageName()
	{
		return msgname_;
	}

	public void Init()
	{
		seqKey = 0;
		errorCode = 0;
		rewardInfo = 0;
	}

	public void Clear()
	{
		seqKey = 0;
		errorCode = 0;
		userKey.Clear();
		rewardInfo = 0;
	}

	public IDarMsg NewInstance()
	{
		return new AcceptReaderBoardReward_Res();
	}

	/// <summary>
	/// Example: 4 + 4 + userKey length + 4 + 1, so a userKey reporting 8 bytes gives 21.
	/// </summary>
	public int GetLength()
	{
		int ret = 0;
		ret += 4;
		ret += 4;
		ret += userKey.GetLength();
		ret += 4;
		ret += 1;
		return ret;
	}

	public bool Save( BinaryWriter stream )
	{
		StreamHelper.Save( stream,  seqKey  );
		StreamHelper.Save( stream,  errorCode  );
		if (!userKey.Save(stream))
		{
			return false;
		}
		StreamHelper.Save( stream,  rewardInfo  );
		byte optionflag = 0;
		StreamHelper.Save(stream, optionflag);
		return true;
	}

	public bool SaveWithoutOptional( BinaryWriter stream )
	{
		StreamHelper.Save( stream,  seqKey  );
		StreamHelper.Save( stream,  errorCode  );
		if (!userKey.Save(stream))
		{
			return false;
		}
		StreamHelper.Save( stream,  rewardInfo  );
		return true;
	}

	/// <summary>
	/// The read order seqKey, errorCode, userKey, rewardInfo must mirror Save exactly, because the
	/// stream has no field names to realign on.
	/// </summary>
	public bool Load( BinaryReader stream, bool bRequareByteOrder )
	{
		if (!StreamHelper.Load( stream,  out seqKey , bRequareByteOrder  )) {
			return false; 		}
		if (!StreamHelper.Load( stream,  out errorCode , bRequareByteOrder  )) {
			return false; 		}
		if (!userKey.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load( stream,  out rewardInfo , bRequareByteOrder  )) {
			return false; 		}
		byte optionalFieldCount = 0;
		if (!StreamHelper.Load(stream, out optionalFieldCount, bRequareByteOrder)) {
			return false;
		}
		for(uint i = 0; i < optionalFieldCount; ++i)
		{
			ushort optionflag = 0;
			if (!StreamHelper.Load(stream, out optionflag, bRequareByteOrder)){
				return false;
			}

			// Same tag masking as the request: only the low three bits select the skip size, and
			// the higher bits are ignored.
			ushort flag = (ushort)(optionflag & 0x0007);

			if (flag == 0)
			{
				StreamHelper.Skip(stream, sizeof(byte));
			}
			else if (flag == 1)
			{
				StreamHelper.Skip(stream, sizeof(Int16));
			}
			else if (flag == 2)
			{
				StreamHelper.Skip(stream, sizeof(Int32));
			}
			else if (flag == 3)
			{
				StreamHelper.Skip(stream, sizeof(Int64));
			}
			else if (flag == 4)
			{
				int length = 0;
				if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
				{
					return false;
				}
				StreamHelper.Skip(stream, length);
			}
		}
		return true;
	}

	public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
	{
		if (!StreamHelper.Load( stream,  out seqKey , bRequareByteOrder  )) {
			return false; 		}
		if (!StreamHelper.Load( stream,  out errorCode , bRequareByteOrder  )) {
			return false; 		}
		if (!userKey.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load( stream,  out rewardInfo , bRequareByteOrder  )) {
			return false; 		}
		return true;
	}

	public override String ToString()
	{
		JsonObjectCollection jsonobj = new JsonObjectCollection();
		if (SaveJSON(jsonobj) == false)
		{
			return "{}";
		}
		return jsonobj.ToString();
	}

	public bool SaveJSON( JsonObjectCollection Json_root )
	{
		Json_root.Add(new JsonNumericValue("seqKey", seqKey));
		Json_root.Add(new JsonNumericValue("errorCode", errorCode));
		JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");

		if (!userKey.SaveJSON(Json_userKey))
		{
			return false;
		}
		Json_root.Add(Json_userKey);

		Json_root.Add(new JsonNumericValue("rewardInfo", rewardInfo));
		return true;
	}

}
}


namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.LeaderBoard {
/// <summary>
/// Request carrying only seqKey and userKey, with no scalar payload after the key.
/// </summary>
public class GetLeaderBoardHistoryInfo_Req : IDarMsg {

	public uint seqKey;
	public UserKey userKey = new UserKey();

	public static uint msgid_ = 3445160958u;
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::LeaderBoard::GetLeaderBoardHistoryInfo_Req";

	public GetLeaderBoardHistoryInfo_Req()
	{
		Init();
	}

	public uint GetMessageId()
	{
		return msgid_;
	}

	public string GetMessageName()
	{
		return msgname_;
	}

	public void Init()
	{
		seqKey = 0;
	}

	public void Clear()
	{
		seqKey = 0;
		userKey.Clear();
	}

	public IDarMsg NewInstance()
	{
		return new GetLeaderBoardHistoryInfo_Req();
	}

	/// <summary>
	/// Example: 4 for seqKey plus userKey length plus 1 count byte, so a userKey reporting 8 bytes
	/// gives 13.
	/// </summary>
	public int GetLength()
	{
		int ret = 0;
		ret += 4;
		ret += userKey.GetLength();
		ret += 1;
		return ret;
	}

	public bool Save( BinaryWriter stream )
	{
		StreamHelper.Save( stream,  seqKey  );
		if (!userKey.Save(stream))
		{
			return false;
		}
		byte optionflag = 0;
		StreamHelper.Save(stream, optionflag);
		return true;
	}

	public bool SaveWithoutOptional( BinaryWriter stream )
	{
		StreamHelper.Save( stream,  seqKey  );
		if (!userKey.Save(stream))
		{
			return false;
		}
		return true;
	}

	public bool Load( BinaryReader stream, bool bRequareByteOrder )
	{
		if (!StreamHelper.Load( stream,  out seqKey , bRequareByteOrder  )) {
			return false; 		}
		if (!userKey.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		// The count byte comes directly after userKey here, because this message has no further
		// fixed fields.
		byte optionalFieldCount = 0;
		if (!StreamHelper.Load(stream, out optionalFieldCount, bRequareByteOrder)) {
			return false;
		}
		for(uint i = 0; i < optionalFieldCount; ++i)
		{
			ushort optionflag = 0;
			if (!StreamHelper.Load(stream, out optionflag, bRequareByteOrder)){
				return false;
			}

			ushort flag = (ushort)(optionflag & 0x0007);

			if (flag == 0)
			{
				StreamHelper.Skip(stream, sizeof(byte));
			}
			else if (flag == 1)
			{
				StreamHelper.Skip(stream, sizeof(Int16));
			}
			else if (flag == 2)
			{
				StreamHelper.Skip(stream, sizeof(Int32));
			}
			else if (flag == 3)
			{
				StreamHelper.Skip(stream, sizeof(Int64));
			}
			else if (flag == 4)
			{
				int length = 0;
				if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
				{
					return false;
				}
				StreamHelper.Skip(stream, length);
			}
		}
		return true;
	}

	public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
	{
		if (!StreamHelper.Load( stream,  out seqKey , bRequareByteOrder  )) {
			return false; 		}
		if (!userKey.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		return true;
	}

	public override String ToString()
	{
		JsonObjectCollection jsonobj = new JsonObjectCollection();
		if (SaveJSON(jsonobj) == false)
		{
			return "{}";
		}
		return jsonobj.ToString();
	}

	public bool SaveJSON( JsonObjectCollection Json_root )
	{
		Json_root.Add(new JsonNumericValue("seqKey", seqKey));
		JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");

		if (!userKey.SaveJSON(Json_userKey))
		{
			return false;
		}
		Json_root.Add(Json_userKey);

		return true;
	}

}
}


namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.LeaderBoard {
/// <summary>
/// Response that returns a HistoryInfo after the user key. Both nested objects write and read
/// themselves, so their stream layout is defined by their own classes.
/// </summary>
public class GetLeaderBoardHistoryInfo_Res : IDarMsg {

	public uint seqKey;
	public uint errorCode;
	public UserKey userKey = new UserKey();
	public HistoryInfo historyInfo = new HistoryInfo();

	public static uint msgid_ = 3969540640u;
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::LeaderBoard::GetLeaderBoardHistoryInfo_Res";

	public GetLeaderBoardHistoryInfo_Res()
	{
		Init();
	}

	public uint GetMessageId()
	{
		return msgid_;
	}

	public string GetMessageName()
	{
		return msgname_;
	}

	public void Init()
	{
		seqKey = 0;
		errorCode = 0;
	}

	/// <summary>
	/// Clears both nested objects as well as the scalars, unlike Init, which touches only seqKey
	/// and errorCode.
	/// </summary>
	public void Clear()
	{
		seqKey = 0;
		errorCode = 0;
		userKey.Clear();
		historyInfo.Clear();
	}

	public IDarMsg NewInstance()
	{
		return new GetLeaderBoardHistoryInfo_Res();
	}

	/// <summary>
	/// Sum of two 4-byte scalars, both nested lengths and the count byte; it stays correct only
	/// while each nested GetLength matches what that object's Save writes.
	/// </summary>
	public int GetLength()
	{
		int ret = 0;
		ret += 4;
		ret += 4;
		ret += userKey.GetLength();
		ret += historyInfo.GetLength();
		ret += 1;
		return ret;
	}

	public bool Save( BinaryWriter stream )
	{
		StreamHelper.Save( stream,  seqKey  );
		StreamHelper.Save( stream,  errorCode  );
		if (!userKey.Save(stream))
		{
			return false;
		}
		if (!historyInfo.Save(stream))
		{
			return false;
		}
		byte optionflag = 0;
		StreamHelper.Save(stream, optionflag);
		return true;
	}

	public bool SaveWithoutOptional( BinaryWriter stream )
	{
		StreamHelper.Save( stream,  seqKey  );
		StreamHelper.Save( stream,  errorCode  );
		if (!userKey.Save(stream))
		{
			return false;
		}
		if (!historyInfo.Save(stream))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// historyInfo is read after userKey and before the count byte. A failure inside either nested
	/// Load returns false without reading further.
	/// </summary>
	public bool Load( BinaryReader stream, bool bRequareByteOrder )
	{
		if (!StreamHelper.Load( stream,  out seqKey , bRequareByteOrder  )) {
			return false; 		}
		if (!StreamHelper.Load( stream,  out errorCode , bRequareByteOrder  )) {
			return false; 		}
		if (!userKey.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		if (!historyInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		byte optionalFieldCount = 0;
		if (!StreamHelper.Load(stream, out optionalFieldCount, bRequareByteOrder)) {
			return false;
		}
		for(uint i = 0; i < optionalFieldCount; ++i)
		{
			ushort optionflag = 0;
			if (!StreamHelper.Load(stream, out optionflag, bRequareByteOrder)){
				return false;
			}

			ushort flag = (ushort)(optionflag & 0x0007);

			if (flag == 0)
			{
				StreamHelper.Skip(stream, sizeof(byte));
			}
			else if (flag == 1)
			{
				StreamHelper.Skip(stream, sizeof(Int16));
			}
			else if (flag == 2)
			{
				StreamHelper.Skip(stream, sizeof(Int32));
			}
			else if (flag == 3)
			{
				StreamHelper.Skip(stream, sizeof(Int64));
			}
			else if (flag == 4)
			{
				int length = 0;
				if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
				{
					return false;
				}
				StreamHelper.Skip(stream, length);
			}
		}
		return true;
	}

	public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
	{
		if (!StreamHelper.Load( stream,  out seqKey , bRequareByteOrder  )) {
			return false; 		}
		if (!StreamHelper.Load( stream,  out errorCode , bRequareByteOrder  )) {
			return false; 		}
		if (!userKey.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		if (!historyInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		return true;
	}

	public override String ToString()
	{
		JsonObjectCollection jsonobj = new JsonObjectCollection();
		if (SaveJSON(jsonobj) == false)
		{
			return "{}";
		}
		return jsonobj.ToString();
	}

	/// <summary>
	/// Each nested object gets its own named sub-collection; the first nested failure returns false
	/// before the later keys are added.
	/// </summary>
	public bool SaveJSON( JsonObjectCollection Json_root )
	{
		Json_root.Add(new JsonNumericValue("seqKey", seqKey));
		Json_root.Add(new JsonNumericValue("errorCode", errorCode));
		JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");

		if (!userKey.SaveJSON(Json_userKey))
		{
			return false;
		}
		Json_root.Add(Json_userKey);

		JsonObjectCollection Json_historyInfo = new JsonObjectCollection("historyInfo");

		if (!historyInfo.SaveJSON(Json_historyInfo))
		{
			return false;
		}
		Json_root.Add(Json_historyInfo);

		return true;
	}

}
}
