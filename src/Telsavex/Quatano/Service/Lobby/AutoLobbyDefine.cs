/*
 * Defines five lobby messages that share one pattern: public fields are written in declared order
 * to a BinaryWriter through StreamHelper, read back in the same order from a BinaryReader, and
 * rendered as JSON for ToString. Save appends a one-byte count of optional members, always zero in
 * these classes, which Load reads and uses to skip any optional entries found in the stream.
 * SaveWithoutOptional and LoadWithoutOptional omit that byte, so output from each save must be
 * read with its matching load. GetLength predicts the size of Save's output, counting a four-byte
 * prefix for each string. Init, run by each constructor, and Clear reset every field to zero or an
 * empty string.
 */
using System.Net.Json;
using System;

namespace Telsavex.Quatano.Service.Lobby
{
	// 로그인하기 (C->S)	
	public class Login_Ans : IDarMsg {		
		// Messages
		public static uint msgid_ = 2615989371;
		/// <summary>
		/// GetMessageName returns this static name and GetMessageId the static msgid_ above, so
		/// every instance of the class reports the same pair.
		/// </summary>
		public static string msgname_ = "Service::Lobby::Login_Ans";
		
		/// <summary>
		/// Running Init here means a new message starts with empty strings rather than null, so
		/// GetLength and Save see a string in every string field of a freshly built object.
		/// </summary>
		public Login_Ans() {
			Init();
		}

		// Common
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }		
		public void Init() {
			// members
			this.eResult = 0;
			this.strPlayerId = string.Empty;
			this.strNickname = string.Empty;
			this.llMoney = 0;
			this.nLevelId = 0;
			this.strLevelName = string.Empty;
			this.llLevelExp = 0;
			this.strGameId = string.Empty;

		}

		/// <summary>
		/// Resets the same fields to the same values as Init, so a reused instance matches a new
		/// one; a field added to the class has to be reset in both methods.
		/// </summary>
		public void Clear() {
			// members
			this.eResult = 0;
			this.strPlayerId = string.Empty;
			this.strNickname = string.Empty;
			this.llMoney = 0;
			this.nLevelId = 0;
			this.strLevelName = string.Empty;
			this.llLevelExp = 0;
			this.strGameId = string.Empty;

		}

		/// <summary>
		/// Returns a fresh Login_Ans with its fields set by Init, so code holding only an IDarMsg
		/// can make an empty message of the same type, for example before calling Load on it.
		/// </summary>
		public IDarMsg NewInstance() {
			return new Login_Ans();
		}

		// Length
		public int GetLength() { //unknown member len : MAXLEN( eResult )
			// Adds fixed widths for numbers and, for each string, 4 bytes plus its encoded byte
			// count, then 1 for the count byte Save writes. With every string empty: 4 (eResult) +
			// 4 + 4 + 8 (llMoney) + 4 (nLevelId) + 4 + 8 (llLevelExp) + 4 + 1 = 41 bytes.
			// SaveWithoutOptional writes one byte fewer than this.
			int ret = 0;
			// Width of eResult; the sizeof(Int32) on the next line is the prefix counted for
			// strPlayerId, not a second numeric field.
			ret += sizeof(Int32);
			ret += sizeof(Int32);
			ret += StreamHelper.defaultEncoder_.GetByteCount(this.strPlayerId);
			ret += sizeof(Int32);
			ret += StreamHelper.defaultEncoder_.GetByteCount(this.strNickname);
			ret += sizeof(Int64); // already
			ret += sizeof(UInt32); // already
			ret += sizeof(Int32);
			ret += StreamHelper.defaultEncoder_.GetByteCount(this.strLevelName);
			ret += sizeof(Int64); // already
			ret += sizeof(Int32);
			ret += StreamHelper.defaultEncoder_.GetByteCount(this.strGameId);
			// Counts the single trailing byte written by Save, which belongs to no member field.
			ret += sizeof(byte);

		return ret;
		}

		// Save-Load
		public bool Save(System.IO.BinaryWriter stream) {
			// This field order is the wire order; Load and LoadWithoutOptional read in exactly
			// this order, so reordering or inserting a field must be done in all four methods and
			// in GetLength.
			StreamHelper.Save(stream, this.eResult);
			StreamHelper.Save(stream, this.strPlayerId);
			StreamHelper.Save(stream, this.strNickname);
			StreamHelper.Save(stream, this.llMoney);
			StreamHelper.Save(stream, this.nLevelId);
			StreamHelper.Save(stream, this.strLevelName);
			StreamHelper.Save(stream, this.llLevelExp);
			StreamHelper.Save(stream, this.strGameId);

		{
			// A zero optional-member count, so Load on the reading side takes this byte and runs
			// its skip loop no times.
			byte bSaveOpt = 0;
			StreamHelper.Save(stream, bSaveOpt);
		}
			return true;
		}
        
		/// <summary>
		/// Writes the same fields without the trailing count byte, so the result must be read with
		/// LoadWithoutOptional; Load would take whatever byte follows in the stream as an optional
		/// count.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
			StreamHelper.Save(stream, this.eResult);
			StreamHelper.Save(stream, this.strPlayerId);
			StreamHelper.Save(stream, this.strNickname);
			StreamHelper.Save(stream, this.llMoney);
			StreamHelper.Save(stream, this.nLevelId);
			StreamHelper.Save(stream, this.strLevelName);
			StreamHelper.Save(stream, this.llLevelExp);
			StreamHelper.Save(stream, this.strGameId);

		return true;
		}
		
		/// <summary>
		/// Reads each field in Save's order and returns false at the first read that fails; fields
		/// read before that point keep their new values, so a failed load leaves the object partly
		/// filled. bRequareByteOrder is passed unchanged to every read.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
			if(StreamHelper.Load(stream, out this.eResult, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.strNickname, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.llMoney, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.nLevelId, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.strLevelName, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.llLevelExp, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.strGameId, bRequareByteOrder) == false)
				return false;


			{
				// load opt-mbr count
				byte count_opt_mbr;
				// The count comes from a single byte, so at most 255 optional entries can follow.
				if(StreamHelper.Load(stream, out count_opt_mbr, bRequareByteOrder) == false) return false;

				{
					for(uint ii = 0; ii < count_opt_mbr; ++ii)
					{
						ushort uBaseAndTag;
						// Each optional entry starts with a 16-bit tag whose low three bits select
						// how many payload bytes follow and get skipped.
						if(StreamHelper.Load(stream, out uBaseAndTag, bRequareByteOrder) == false)
							return false;

						// Keeps only the low three bits. Tag 0x0012 gives 2, so four bytes are
						// skipped; tag 0x000C gives 4, so an Int32 length is read and that many
						// bytes skipped. Values 5, 6 and 7 match no branch, and only the tag
						// itself is consumed.
						ushort uPOD_ARRAY_AND_TYPE = (ushort)(uBaseAndTag & 0b111);
						// from ExtendSerializeConstants
						if (uPOD_ARRAY_AND_TYPE == 0) { StreamHelper.Skip(stream, 1); }
						else if (uPOD_ARRAY_AND_TYPE == 1) { StreamHelper.Skip(stream, 2); }
						else if (uPOD_ARRAY_AND_TYPE == 2) { StreamHelper.Skip(stream, 4); }
						else if (uPOD_ARRAY_AND_TYPE == 3) { StreamHelper.Skip(stream, 8); }
						else if (uPOD_ARRAY_AND_TYPE == 4)
						{
							int count;
							// For type 4 the payload length is read as an Int32 just before the
							// bytes it covers, with the same byte-order flag as the fields.
							if (StreamHelper.Load(stream, out count, bRequareByteOrder) == false) return false;
							StreamHelper.Skip(stream, count);
						}
					}			
				}
			}
			// Reached only after every field and every optional entry header was read; skipped
			// payloads never reach any field.
			return true;
		}
		
		/// <summary>
		/// Reads the same fields as Load but stops before the count byte, matching
		/// SaveWithoutOptional; used on Save's output it leaves that one byte unread in the stream.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
			if(StreamHelper.Load(stream, out this.eResult, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.strNickname, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.llMoney, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.nLevelId, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.strLevelName, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.llLevelExp, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.strGameId, bRequareByteOrder) == false)
				return false;


			return true;
		}	
		
		/// <summary>
		/// The "{}" fallback is reached only if SaveJSON returns false, which it never does in this
		/// class.
		/// </summary>
		public override string ToString() {
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(this.SaveJSON(Json_root) == false) return "{}";
        
			return Json_root.ToString();
		}

		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root) {
			
			Json_root.Add( new JsonNumericValue("eResult", this.eResult));
			Json_root.Add( new JsonStringValue("strPlayerId", this.strPlayerId));
			Json_root.Add( new JsonStringValue("strNickname", this.strNickname));
			// The two Int64 fields go out as JSON strings, not numbers, so a JSON reader that
			// holds numbers as doubles still keeps every digit of values above 2^53.
			Json_root.Add( new JsonStringValue("llMoney", this.llMoney.ToString()));
			Json_root.Add( new JsonNumericValue("nLevelId", this.nLevelId));
			Json_root.Add( new JsonStringValue("strLevelName", this.strLevelName));
			Json_root.Add( new JsonStringValue("llLevelExp", this.llLevelExp.ToString()));
			Json_root.Add( new JsonStringValue("strGameId", this.strGameId));
			return true;
		}
		// 변수 선언			
		public Int32 eResult;			// 로그인결과
		public string strPlayerId;			// 아이디
		public string strNickname;			// 닉네임
		public Int64 llMoney;			// 잔고
		public UInt32 nLevelId;			// 현재 레벨 ID
		public string strLevelName;			// 현재레벨 이름
		public Int64 llLevelExp;			// 현재레벨 경험치
		public string strGameId;			// 게임ID
	}

	// 방제리스트를 요청한다	
	public class GetRoomInfoList_Req : IDarMsg {		
		// Messages
		public static uint msgid_ = 4158640647;
		public static string msgname_ = "Service::Lobby::GetRoomInfoList_Req";
		
		public GetRoomInfoList_Req() {
			Init();
		}

		// Common
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }		
		public void Init() {
			// members
			this.strPlayerId = string.Empty;
			this.strGameId = string.Empty;
			this.nCount = 0;
			this.nChannelId = 0;
			this.nStartRoomId = 0;

		}

		/// <summary>
		/// Same resets as Init; both must list every field.
		/// </summary>
		public void Clear() {
			// members
			this.strPlayerId = string.Empty;
			this.strGameId = string.Empty;
			this.nCount = 0;
			this.nChannelId = 0;
			this.nStartRoomId = 0;

		}

		public IDarMsg NewInstance() {
			return new GetRoomInfoList_Req();
		}

		// Length
		public int GetLength() { //unknown member len : MAXLEN( strPlayerId )
			// With both strings empty: 4 + 4 + 4 (nCount) + 4 (nChannelId) + 4 (nStartRoomId) + 1
			// = 21 bytes; a strPlayerId the encoder counts as 3 bytes would make it 24.
			int ret = 0;
			ret += sizeof(Int32);
			ret += StreamHelper.defaultEncoder_.GetByteCount(this.strPlayerId);
			ret += sizeof(Int32);
			ret += StreamHelper.defaultEncoder_.GetByteCount(this.strGameId);
			ret += sizeof(UInt32); // already
			ret += sizeof(UInt32); // already
			ret += sizeof(UInt32); // already
			ret += sizeof(byte);

		return ret;
		}

		// Save-Load
		public bool Save(System.IO.BinaryWriter stream) {
			// strPlayerId comes first on the wire here, so a reader must not expect the leading
			// result field that the answer messages carry.
			StreamHelper.Save(stream, this.strPlayerId);
			StreamHelper.Save(stream, this.strGameId);
			StreamHelper.Save(stream, this.nCount);
			StreamHelper.Save(stream, this.nChannelId);
			StreamHelper.Save(stream, this.nStartRoomId);

		{
			// Zero optional members, which GetLength's final byte accounts for.
			byte bSaveOpt = 0;
			StreamHelper.Save(stream, bSaveOpt);
		}
			return true;
		}
        
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
			StreamHelper.Save(stream, this.strPlayerId);
			StreamHelper.Save(stream, this.strGameId);
			StreamHelper.Save(stream, this.nCount);
			StreamHelper.Save(stream, this.nChannelId);
			StreamHelper.Save(stream, this.nStartRoomId);

		return true;
		}
		
		/// <summary>
		/// Fails at the first field that cannot be read; the three UInt32 values are read only
		/// after both strings succeed.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
			if(StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.strGameId, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.nCount, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.nChannelId, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.nStartRoomId, bRequareByteOrder) == false)
				return false;


			{
				// load opt-mbr count
				byte count_opt_mbr;
				if(StreamHelper.Load(stream, out count_opt_mbr, bRequareByteOrder) == false) return false;

				{
					for(uint ii = 0; ii < count_opt_mbr; ++ii)
					{
						ushort uBaseAndTag;
						if(StreamHelper.Load(stream, out uBaseAndTag, bRequareByteOrder) == false)
							return false;

						// Only the low three bits matter: tag 0x0003 gives 3 and skips eight
						// bytes, and tag 0xFFF9 gives 1 (0xFFF9 & 7 = 1) and skips two, since
						// higher bits are ignored here.
						ushort uPOD_ARRAY_AND_TYPE = (ushort)(uBaseAndTag & 0b111);
						// from ExtendSerializeConstants
						if (uPOD_ARRAY_AND_TYPE == 0) { StreamHelper.Skip(stream, 1); }
						else if (uPOD_ARRAY_AND_TYPE == 1) { StreamHelper.Skip(stream, 2); }
						else if (uPOD_ARRAY_AND_TYPE == 2) { StreamHelper.Skip(stream, 4); }
						else if (uPOD_ARRAY_AND_TYPE == 3) { StreamHelper.Skip(stream, 8); }
						else if (uPOD_ARRAY_AND_TYPE == 4)
						{
							int count;
							if (StreamHelper.Load(stream, out count, bRequareByteOrder) == false) return false;
							StreamHelper.Skip(stream, count);
						}
					}			
				}
			}
			return true;
		}
		
		/// <summary>
		/// Must be paired with SaveWithoutOptional; it reads exactly five fields and nothing after
		/// them.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
			if(StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.strGameId, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.nCount, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.nChannelId, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.nStartRoomId, bRequareByteOrder) == false)
				return false;


			return true;
		}	
		
		public override string ToString() {
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(this.SaveJSON(Json_root) == false) return "{}";
        
			return Json_root.ToString();
		}

		/// <summary>
		/// All three UInt32 values go out as JSON numbers; any UInt32 fits a double exactly, unlike
		/// the Int64 fields of Login_Ans, which are written as strings.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root) {
			
			Json_root.Add( new JsonStringValue("strPlayerId", this.strPlayerId));
			Json_root.Add( new JsonStringValue("strGameId", this.strGameId));
			Json_root.Add( new JsonNumericValue("nCount", this.nCount));
			Json_root.Add( new JsonNumericValue("nChannelId", this.nChannelId));
			Json_root.Add( new JsonNumericValue("nStartRoomId", this.nStartRoomId));
			return true;
		}
		// 변수 선언			
		public string strPlayerId;			// 사용자 ID
		public string strGameId;			// 게임ID
		public UInt32 nCount;			// 갯수
		public UInt32 nChannelId;			// 채널ID
		public UInt32 nStartRoomId;			// 시작방ID
	}

	// 로비에서 입장한 사람의 방리스트를 보낸다.	
	public class InfoMsg_Noti : IDarMsg {		
		// Messages
		public static uint msgid_ = 1346535003;
		public static string msgname_ = "Service::Lobby::InfoMsg_Noti";
		
		/// <summary>
		/// Init gives Type 0 and an empty strMsg.
		/// </summary>
		public InfoMsg_Noti() {
			Init();
		}

		// Common
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }		
		public void Init() {
			// members
			this.Type = 0;
			this.strMsg = string.Empty;

		}

		public void Clear() {
			// members
			this.Type = 0;
			this.strMsg = string.Empty;

		}

		public IDarMsg NewInstance() {
			return new InfoMsg_Noti();
		}

		// Length
		public int GetLength() { //unknown member len : MAXLEN( Type )
			// For an empty strMsg: 4 (Type) + 4 (prefix) + 0 + 1 = 9 bytes; each byte the encoder
			// counts for strMsg adds one.
			int ret = 0;
			ret += sizeof(Int32);
			ret += sizeof(Int32);
			ret += StreamHelper.defaultEncoder_.GetByteCount(this.strMsg);
			ret += sizeof(byte);

		return ret;
		}

		// Save-Load
		public bool Save(System.IO.BinaryWriter stream) {
			// Type is written before strMsg; swapping the two here without doing the same in both
			// loads would misread every message.
			StreamHelper.Save(stream, this.Type);
			StreamHelper.Save(stream, this.strMsg);

		{
			// The count byte is what lets Load accept a stream that carries optional entries after
			// strMsg.
			byte bSaveOpt = 0;
			StreamHelper.Save(stream, bSaveOpt);
		}
			return true;
		}
        
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
			StreamHelper.Save(stream, this.Type);
			StreamHelper.Save(stream, this.strMsg);

		return true;
		}
		
		/// <summary>
		/// Returns false as soon as Type or strMsg cannot be read, before the optional count is
		/// touched.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
			if(StreamHelper.Load(stream, out this.Type, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.strMsg, bRequareByteOrder) == false)
				return false;


			{
				// load opt-mbr count
				byte count_opt_mbr;
				if(StreamHelper.Load(stream, out count_opt_mbr, bRequareByteOrder) == false) return false;

				{
					for(uint ii = 0; ii < count_opt_mbr; ++ii)
					{
						ushort uBaseAndTag;
						if(StreamHelper.Load(stream, out uBaseAndTag, bRequareByteOrder) == false)
							return false;

						// Same three-bit width selector as the other messages: 0 skips 1 byte, 1
						// skips 2, 2 skips 4, 3 skips 8, 4 reads an Int32 length first.
						ushort uPOD_ARRAY_AND_TYPE = (ushort)(uBaseAndTag & 0b111);
						// from ExtendSerializeConstants
						if (uPOD_ARRAY_AND_TYPE == 0) { StreamHelper.Skip(stream, 1); }
						else if (uPOD_ARRAY_AND_TYPE == 1) { StreamHelper.Skip(stream, 2); }
						else if (uPOD_ARRAY_AND_TYPE == 2) { StreamHelper.Skip(stream, 4); }
						else if (uPOD_ARRAY_AND_TYPE == 3) { StreamHelper.Skip(stream, 8); }
						else if (uPOD_ARRAY_AND_TYPE == 4)
						{
							int count;
							if (StreamHelper.Load(stream, out count, bRequareByteOrder) == false) return false;
							StreamHelper.Skip(stream, count);
						}
					}			
				}
			}
			return true;
		}
		
		/// <summary>
		/// Reads only Type and strMsg, leaving any bytes after them in the stream.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
			if(StreamHelper.Load(stream, out this.Type, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.strMsg, bRequareByteOrder) == false)
				return false;


			return true;
		}	
		
		public override string ToString() {
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(this.SaveJSON(Json_root) == false) return "{}";
        
			return Json_root.ToString();
		}

		/// <summary>
		/// Type is emitted as a number and strMsg as a string, under keys equal to the field names.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root) {
			
			Json_root.Add( new JsonNumericValue("Type", this.Type));
			Json_root.Add( new JsonStringValue("strMsg", this.strMsg));
			return true;
		}
		// 변수 선언			
		public Int32 Type;			// 타입
		public string strMsg;			// 내용
	}

	// 채널JOIN(로비 CHANNEL에 온 클라에게 방제 리스트)	
	public class JoinChannel_Ans : IDarMsg {		
		// Messages
		public static uint msgid_ = 144014838;
		public static string msgname_ = "Service::Lobby::JoinChannel_Ans";
		
		public JoinChannel_Ans() {
			Init();
		}

		// Common
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }		
		public void Init() {
			// members
			this.eResult = 0;
			this.strPlayerId = string.Empty;
			this.strGameId = string.Empty;
			this.nChannelId = 0;

		}

		/// <summary>
		/// Resets the result code along with the identifiers, so a reused answer carries no earlier
		/// eResult.
		/// </summary>
		public void Clear() {
			// members
			this.eResult = 0;
			this.strPlayerId = string.Empty;
			this.strGameId = string.Empty;
			this.nChannelId = 0;

		}

		public IDarMsg NewInstance() {
			return new JoinChannel_Ans();
		}

		// Length
		public int GetLength() { //unknown member len : MAXLEN( eResult )
			// With both strings empty: 4 (eResult) + 4 + 4 + 4 (nChannelId) + 1 = 17 bytes.
			int ret = 0;
			ret += sizeof(Int32);
			ret += sizeof(Int32);
			ret += StreamHelper.defaultEncoder_.GetByteCount(this.strPlayerId);
			ret += sizeof(Int32);
			ret += StreamHelper.defaultEncoder_.GetByteCount(this.strGameId);
			ret += sizeof(UInt32); // already
			ret += sizeof(byte);

		return ret;
		}

		// Save-Load
		public bool Save(System.IO.BinaryWriter stream) {
			// Same leading eResult as Login_Ans, followed by strPlayerId, strGameId and
			// nChannelId.
			StreamHelper.Save(stream, this.eResult);
			StreamHelper.Save(stream, this.strPlayerId);
			StreamHelper.Save(stream, this.strGameId);
			StreamHelper.Save(stream, this.nChannelId);

		{
			// Zero optional members follow nChannelId.
			byte bSaveOpt = 0;
			StreamHelper.Save(stream, bSaveOpt);
		}
			return true;
		}
        
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
			StreamHelper.Save(stream, this.eResult);
			StreamHelper.Save(stream, this.strPlayerId);
			StreamHelper.Save(stream, this.strGameId);
			StreamHelper.Save(stream, this.nChannelId);

		return true;
		}
		
		/// <summary>
		/// Reads eResult first; a stream that starts with a string, as JoinChannel_Req's does, will
		/// not line up with these reads.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
			if(StreamHelper.Load(stream, out this.eResult, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.strGameId, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.nChannelId, bRequareByteOrder) == false)
				return false;


			{
				// load opt-mbr count
				byte count_opt_mbr;
				// A failed read of this byte returns false even though every member field was
				// already filled.
				if(StreamHelper.Load(stream, out count_opt_mbr, bRequareByteOrder) == false) return false;

				{
					for(uint ii = 0; ii < count_opt_mbr; ++ii)
					{
						ushort uBaseAndTag;
						if(StreamHelper.Load(stream, out uBaseAndTag, bRequareByteOrder) == false)
							return false;

						ushort uPOD_ARRAY_AND_TYPE = (ushort)(uBaseAndTag & 0b111);
						// from ExtendSerializeConstants
						if (uPOD_ARRAY_AND_TYPE == 0) { StreamHelper.Skip(stream, 1); }
						else if (uPOD_ARRAY_AND_TYPE == 1) { StreamHelper.Skip(stream, 2); }
						else if (uPOD_ARRAY_AND_TYPE == 2) { StreamHelper.Skip(stream, 4); }
						else if (uPOD_ARRAY_AND_TYPE == 3) { StreamHelper.Skip(stream, 8); }
						else if (uPOD_ARRAY_AND_TYPE == 4)
						{
							int count;
							if (StreamHelper.Load(stream, out count, bRequareByteOrder) == false) return false;
							StreamHelper.Skip(stream, count);
						}
					}			
				}
			}
			return true;
		}
		
		/// <summary>
		/// Pairs with SaveWithoutOptional and reads four fields only.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
			if(StreamHelper.Load(stream, out this.eResult, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.strGameId, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.nChannelId, bRequareByteOrder) == false)
				return false;


			return true;
		}	
		
		public override string ToString() {
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(this.SaveJSON(Json_root) == false) return "{}";
        
			return Json_root.ToString();
		}

		/// <summary>
		/// eResult and nChannelId go out as JSON numbers, the two identifiers as strings.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root) {
			
			Json_root.Add( new JsonNumericValue("eResult", this.eResult));
			Json_root.Add( new JsonStringValue("strPlayerId", this.strPlayerId));
			Json_root.Add( new JsonStringValue("strGameId", this.strGameId));
			Json_root.Add( new JsonNumericValue("nChannelId", this.nChannelId));
			return true;
		}
		// 변수 선언			
		public Int32 eResult;			// 채널접속결과
		public string strPlayerId;			// 사용자
		public string strGameId;			// 게임ID
		public UInt32 nChannelId;			// 채널ID
	}

	// 채널 JOIN	
	public class JoinChannel_Req : IDarMsg {		
		// Messages
		public static uint msgid_ = 3533202764;
		public static string msgname_ = "Service::Lobby::JoinChannel_Req";
		
		public JoinChannel_Req() {
			Init();
		}

		// Common
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }		
		public void Init() {
			// members
			this.strPlayerId = string.Empty;
			this.strGameId = string.Empty;
			this.nChannelId = 0;

		}

		/// <summary>
		/// Same resets as Init for all three fields.
		/// </summary>
		public void Clear() {
			// members
			this.strPlayerId = string.Empty;
			this.strGameId = string.Empty;
			this.nChannelId = 0;

		}

		public IDarMsg NewInstance() {
			return new JoinChannel_Req();
		}

		// Length
		public int GetLength() { //unknown member len : MAXLEN( strPlayerId )
			// With both strings empty: 4 + 4 + 4 (nChannelId) + 1 = 13 bytes, four fewer than
			// JoinChannel_Ans, which adds eResult.
			int ret = 0;
			ret += sizeof(Int32);
			ret += StreamHelper.defaultEncoder_.GetByteCount(this.strPlayerId);
			ret += sizeof(Int32);
			ret += StreamHelper.defaultEncoder_.GetByteCount(this.strGameId);
			ret += sizeof(UInt32); // already
			ret += sizeof(byte);

		return ret;
		}

		// Save-Load
		public bool Save(System.IO.BinaryWriter stream) {
			// Carries the JoinChannel_Ans fields minus eResult, in the same relative order.
			StreamHelper.Save(stream, this.strPlayerId);
			StreamHelper.Save(stream, this.strGameId);
			StreamHelper.Save(stream, this.nChannelId);

		{
			// Zero optional members, so the count byte is the last thing written.
			byte bSaveOpt = 0;
			StreamHelper.Save(stream, bSaveOpt);
		}
			return true;
		}
        
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
			StreamHelper.Save(stream, this.strPlayerId);
			StreamHelper.Save(stream, this.strGameId);
			StreamHelper.Save(stream, this.nChannelId);

		return true;
		}
		
		/// <summary>
		/// Stops at the first failed read; fields after it keep their previous values.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
			if(StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.strGameId, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.nChannelId, bRequareByteOrder) == false)
				return false;


			{
				// load opt-mbr count
				byte count_opt_mbr;
				// One byte, so at most 255 optional entries are skipped.
				if(StreamHelper.Load(stream, out count_opt_mbr, bRequareByteOrder) == false) return false;

				{
					for(uint ii = 0; ii < count_opt_mbr; ++ii)
					{
						ushort uBaseAndTag;
						if(StreamHelper.Load(stream, out uBaseAndTag, bRequareByteOrder) == false)
							return false;

						ushort uPOD_ARRAY_AND_TYPE = (ushort)(uBaseAndTag & 0b111);
						// from ExtendSerializeConstants
						if (uPOD_ARRAY_AND_TYPE == 0) { StreamHelper.Skip(stream, 1); }
						else if (uPOD_ARRAY_AND_TYPE == 1) { StreamHelper.Skip(stream, 2); }
						else if (uPOD_ARRAY_AND_TYPE == 2) { StreamHelper.Skip(stream, 4); }
						else if (uPOD_ARRAY_AND_TYPE == 3) { StreamHelper.Skip(stream, 8); }
						else if (uPOD_ARRAY_AND_TYPE == 4)
						{
							int count;
							if (StreamHelper.Load(stream, out count, bRequareByteOrder) == false) return false;
							StreamHelper.Skip(stream, count);
						}
					}			
				}
			}
			return true;
		}
		
		/// <summary>
		/// Pairs with SaveWithoutOptional; on Save's output the trailing count byte stays unread.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
			if(StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.strGameId, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out this.nChannelId, bRequareByteOrder) == false)
				return false;


			return true;
		}	
		
		public override string ToString() {
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(this.SaveJSON(Json_root) == false) return "{}";
        
			return Json_root.ToString();
		}

		/// <summary>
		/// Keys match the field names, giving three entries in the order written to the stream.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root) {
			
			Json_root.Add( new JsonStringValue("strPlayerId", this.strPlayerId));
			Json_root.Add( new JsonStringValue("strGameId", this.strGameId));
			Json_root.Add( new JsonNumericValue("nChannelId", this.nChannelId));
			return true;
		}
		// 변수 선언			
		public string strPlayerId;			// 사용자
		public string strGameId;			// 게임ID
		public UInt32 nChannelId;			// 채널ID
	}

}
