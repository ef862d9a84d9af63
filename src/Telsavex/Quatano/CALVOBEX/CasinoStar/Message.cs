/*
 * Defines five message types that share one pattern: each turns itself into a binary stream, reads
 * itself back from one, and renders itself as JSON. Save writes the fixed fields in a set order,
 * then a one-byte count of optional entries. Load reads the fixed fields in that same order, then
 * reads that many optional entries, each tagged by a 16-bit key whose low three bits give its wire
 * type. The WithoutOptional pair stops before the count byte, so sender and reader must use
 * matching pairs. GetLength predicts the size Save writes, and ToString builds its text through
 * SaveJSON.
 */
using System;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar {
/// <summary>
/// Holds a sequence key, an error code, a user key and a tutorial-info collection; it has no
/// optional fields of its own, so Save always writes a zero count and Load skips whatever optional
/// entries a sender includes.
/// </summary>
public class GetUserTutorialInfo_Res : IDarMsg {
	public uint seqKey;
	public uint errorcode;
	public Telsavex.Quatano.Odin.UserManager.UserKey userKey
			= new Telsavex.Quatano.Odin.UserManager.UserKey();
	public UserTutorialInfos userTutorialInfos
			= new UserTutorialInfos();

	/// <summary>
	/// Init resets only the scalar fields; the nested objects come fresh from their field
	/// initializers here, while Clear also resets them, so an instance that is reused should be
	/// cleared rather than re-initialized.
	/// </summary>
	public GetUserTutorialInfo_Res() {
		Init();
	}

	public uint GetMessageId() { return msgid_; }
	public string GetMessageName() { return msgname_; }
	public void Init() {
		seqKey = 0;
		errorcode = 0;
	}

	public void Clear() {
		seqKey = 0;
		errorcode = 0;
		userKey.Clear();
		userTutorialInfos.Clear();
	}

	public IDarMsg NewInstance() {
		return new GetUserTutorialInfo_Res();
	}

	/// <summary>
	/// Two uints (8 bytes), plus the nested lengths, plus 1 for the optional count; if the nested
	/// parts total 20 bytes the result is 29. This matches Save, not SaveWithoutOptional, which
	/// writes one byte less.
	/// </summary>
	public int GetLength() {
		int dataLength = 0;
		dataLength += sizeof(uint);
		dataLength += sizeof(uint);
		dataLength += userKey.GetLength();
		dataLength += userTutorialInfos.GetLength();
		dataLength += sizeof(byte);
		return dataLength;
	}

	public bool Save(System.IO.BinaryWriter stream) {
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, errorcode);
		// A nested failure returns false at once; bytes already written stay in the stream, so the
		// caller should discard it.
		if(!userKey.Save(stream)) {
			return false;
		}
		if(!userTutorialInfos.Save(stream)) {
			return false;
		}

		// A count of zero: a reader using Load consumes this byte, while LoadWithoutOptional
		// leaves it unread in the stream.
		byte no = 0;
		StreamHelper.Save(stream, no);
		return true;
	}

	public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, errorcode);
		if(!userKey.Save(stream)) {
			return false;
		}
		if(!userTutorialInfos.Save(stream)) {
			return false;
		}

		return true;
	}

	/// <summary>
	/// Fields are read in exactly the order Save wrote them; a failed read returns false at once,
	/// leaving the fields loaded so far overwritten and the rest holding their previous values.
	/// </summary>
	public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
			return false;
		}
		if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) {
			return false;
		}
		if (!userKey.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!userTutorialInfos.Load(stream, bRequareByteOrder)) {
			return false;
		}

		byte optionalNum = 0;
		if (!StreamHelper.Load(stream, out optionalNum, bRequareByteOrder)) {
			return false;
		}
		// No optional id is known to this type, so every entry is skipped by its wire type alone,
		// which lets a sender add entries without breaking this reader.
		for (uint i = 0; i < optionalNum; i++) {
			ushort optionalKey = 0;
			if (!StreamHelper.Load(stream, out optionalKey, bRequareByteOrder)) {
				return false;
			}
			// type is 3bit
			ushort optionalType = (ushort)(optionalKey & 0x0007);
			// Types 0 to 3 are fixed widths of 1, 2, 4 and 8 bytes, and type 4 is a 4-byte length
			// followed by that many bytes; key 0x0014, for example, has low bits 4 and takes the
			// length-prefixed path.
			if(optionalType == (ushort)0 ) {
				StreamHelper.Skip(stream, sizeof(byte));
			}
			else if( optionalType == (ushort)1 ) {
				StreamHelper.Skip(stream, sizeof(ushort));
			}
			else if( optionalType == (ushort)2 ) {
				StreamHelper.Skip(stream, sizeof(uint));
			}
			else if( optionalType == (ushort)3 ) {
				StreamHelper.Skip(stream, sizeof(ulong));
			}
			else if( optionalType == (ushort)4 ) {
				// The length is read through the same byte-order flag as every other field, so it
				// must be written with the sender's matching order.
				int length = 0;
				if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) {
					return false;
				}
				StreamHelper.Skip(stream, length);
			}
		}
		return true;
	}

	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
			return false;
		}
		if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) {
			return false;
		}
		if (!userKey.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!userTutorialInfos.Load(stream, bRequareByteOrder)) {
			return false;
		}

		return true;
	}

	/// <summary>
	/// If SaveJSON fails partway through, the partly filled collection is dropped and "{}" is
	/// returned instead.
	/// </summary>
	public override string ToString() {
		JsonObjectCollection Json_where = new JsonObjectCollection();
		if (!SaveJSON(Json_where)) {
			return "{}";
		}
		return Json_where.ToString();
	}

	/// <summary>
	/// Each nested object fills its own named sub-collection, which is added to the root only after
	/// that object's SaveJSON succeeds.
	/// </summary>
	public bool SaveJSON(JsonObjectCollection Json_root) {
		Json_root.Add(new JsonNumericValue("seqKey", seqKey));
		Json_root.Add(new JsonNumericValue("errorcode", errorcode));
		JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
		if(!userKey.SaveJSON(Json_userKey)) {
			return false;
		}
		Json_root.Add(Json_userKey);
		JsonObjectCollection Json_userTutorialInfos = new JsonObjectCollection("userTutorialInfos");
		if(!userTutorialInfos.SaveJSON(Json_userTutorialInfos)) {
			return false;
		}
		Json_root.Add(Json_userTutorialInfos);
		return true;
	}
	/// <summary>
	/// Static but not readonly, so GetMessageId returns whatever this field holds when it is
	/// called.
	/// </summary>
	public static uint msgid_ = 3540163520;
	public static string msgname_ = "CALVOBEX::CasinoStar::GetUserTutorialInfo_Res";

}// class GetUserTutorialInfo_Res
}// namespace Telsavex.Quatano.CALVOBEX.CasinoStar
namespace Telsavex.Quatano.CALVOBEX.CasinoStar {
/// <summary>
/// Save writes seqKey, userKey and userTutorialInfo first and only then gameId and maxPlayerCount,
/// which is not declaration order; Load mirrors this, so any change of order must be made in both
/// methods together.
/// </summary>
public class GetUserTutorialPrizeInfo_Req : IDarMsg {
	public uint seqKey;
	public string gameId;
	public int maxPlayerCount;
	public Telsavex.Quatano.Odin.UserManager.UserKey userKey
			= new Telsavex.Quatano.Odin.UserManager.UserKey();
	public UserTutorialInfo userTutorialInfo
			= new UserTutorialInfo();

	public GetUserTutorialPrizeInfo_Req() {
		Init();
	}

	public uint GetMessageId() { return msgid_; }
	public string GetMessageName() { return msgname_; }
	/// <summary>
	/// gameId starts as an empty string, not null, so GetLength and Save begin with a string in
	/// hand.
	/// </summary>
	public void Init() {
		seqKey = 0;
		gameId = string.Empty;
		maxPlayerCount = 0;
	}

	public void Clear() {
		seqKey = 0;
		userKey.Clear();
		userTutorialInfo.Clear();
		gameId = string.Empty;
		maxPlayerCount = 0;
	}

	public IDarMsg NewInstance() {
		return new GetUserTutorialPrizeInfo_Req();
	}

	/// <summary>
	/// A string costs a 4-byte length plus its encoded bytes; gameId "abc" in a
	/// one-byte-per-character encoding adds 4+3=7, giving 4 + userKey + userTutorialInfo + 7 + 4 +
	/// 1 in total.
	/// </summary>
	public int GetLength() {
		int dataLength = 0;
		dataLength += sizeof(uint);
		dataLength += userKey.GetLength();
		dataLength += userTutorialInfo.GetLength();
		dataLength += sizeof(uint);
		dataLength += StreamHelper.defaultEncoder_.GetByteCount(gameId);
		dataLength += sizeof(int);
		dataLength += sizeof(byte);
		return dataLength;
	}

	public bool Save(System.IO.BinaryWriter stream) {
		StreamHelper.Save(stream, seqKey);
		if(!userKey.Save(stream)) {
			return false;
		}
		if(!userTutorialInfo.Save(stream)) {
			return false;
		}
		StreamHelper.Save(stream, gameId);
		StreamHelper.Save(stream, maxPlayerCount);

		byte no = 0;
		StreamHelper.Save(stream, no);
		return true;
	}

	public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
		StreamHelper.Save(stream, seqKey);
		if(!userKey.Save(stream)) {
			return false;
		}
		if(!userTutorialInfo.Save(stream)) {
			return false;
		}
		StreamHelper.Save(stream, gameId);
		StreamHelper.Save(stream, maxPlayerCount);

		return true;
	}

	public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
			return false;
		}
		if (!userKey.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!userTutorialInfo.Load(stream, bRequareByteOrder)) {
			return false;
		}
		// gameId and maxPlayerCount come after both nested objects here, matching the order Save
		// uses.
		if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) {
			return false;
		}
		if (!StreamHelper.Load(stream, out maxPlayerCount, bRequareByteOrder)) {
			return false;
		}

		byte optionalNum = 0;
		if (!StreamHelper.Load(stream, out optionalNum, bRequareByteOrder)) {
			return false;
		}
		// Every optional entry is skipped by type, so this request ignores any entry it is sent.
		for (uint i = 0; i < optionalNum; i++) {
			ushort optionalKey = 0;
			if (!StreamHelper.Load(stream, out optionalKey, bRequareByteOrder)) {
				return false;
			}
			// type is 3bit
			ushort optionalType = (ushort)(optionalKey & 0x0007);
			if(optionalType == (ushort)0 ) {
				StreamHelper.Skip(stream, sizeof(byte));
			}
			else if( optionalType == (ushort)1 ) {
				StreamHelper.Skip(stream, sizeof(ushort));
			}
			else if( optionalType == (ushort)2 ) {
				StreamHelper.Skip(stream, sizeof(uint));
			}
			else if( optionalType == (ushort)3 ) {
				StreamHelper.Skip(stream, sizeof(ulong));
			}
			else if( optionalType == (ushort)4 ) {
				int length = 0;
				if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) {
					return false;
				}
				StreamHelper.Skip(stream, length);
			}
		}
		return true;
	}

	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
			return false;
		}
		if (!userKey.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!userTutorialInfo.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) {
			return false;
		}
		if (!StreamHelper.Load(stream, out maxPlayerCount, bRequareByteOrder)) {
			return false;
		}

		return true;
	}

	public override string ToString() {
		JsonObjectCollection Json_where = new JsonObjectCollection();
		if (!SaveJSON(Json_where)) {
			return "{}";
		}
		return Json_where.ToString();
	}

	public bool SaveJSON(JsonObjectCollection Json_root) {
		Json_root.Add(new JsonNumericValue("seqKey", seqKey));
		JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
		if(!userKey.SaveJSON(Json_userKey)) {
			return false;
		}
		Json_root.Add(Json_userKey);
		JsonObjectCollection Json_userTutorialInfo = new JsonObjectCollection("userTutorialInfo");
		if(!userTutorialInfo.SaveJSON(Json_userTutorialInfo)) {
			return false;
		}
		Json_root.Add(Json_userTutorialInfo);
		Json_root.Add(new JsonStringValue("gameId", gameId));
		Json_root.Add(new JsonNumericValue("maxPlayerCount", maxPlayerCount));
		return true;
	}
	public static uint msgid_ = 2980914413;
	public static string msgname_ = "CALVOBEX::CasinoStar::GetUserTutorialPrizeInfo_Req";

}// class GetUserTutorialPrizeInfo_Req
}// namespace Telsavex.Quatano.CALVOBEX.CasinoStar
namespace Telsavex.Quatano.CALVOBEX.CasinoStar {
/// <summary>
/// Like the tutorial-info response, but carries one tutorial-info record and a prize record; it has
/// no optional fields, so its count byte is always zero.
/// </summary>
public class GetUserTutorialPrizeInfo_Res : IDarMsg {
	public uint seqKey;
	public uint errorcode;
	public Telsavex.Quatano.Odin.UserManager.UserKey userKey
			= new Telsavex.Quatano.Odin.UserManager.UserKey();
	public UserTutorialInfo userTutorialInfo
			= new UserTutorialInfo();
	public TutorialPrizeInfo tutorialPrizeInfo
			= new TutorialPrizeInfo();

	public GetUserTutorialPrizeInfo_Res() {
		Init();
	}

	public uint GetMessageId() { return msgid_; }
	public string GetMessageName() { return msgname_; }
	public void Init() {
		seqKey = 0;
		errorcode = 0;
	}

	public void Clear() {
		seqKey = 0;
		errorcode = 0;
		userKey.Clear();
		userTutorialInfo.Clear();
		tutorialPrizeInfo.Clear();
	}

	public IDarMsg NewInstance() {
		return new GetUserTutorialPrizeInfo_Res();
	}

	/// <summary>
	/// Two uints plus three nested lengths plus 1 for the count byte; the nested objects are added
	/// in the same order Save writes them.
	/// </summary>
	public int GetLength() {
		int dataLength = 0;
		dataLength += sizeof(uint);
		dataLength += sizeof(uint);
		dataLength += userKey.GetLength();
		dataLength += userTutorialInfo.GetLength();
		dataLength += tutorialPrizeInfo.GetLength();
		dataLength += sizeof(byte);
		return dataLength;
	}

	public bool Save(System.IO.BinaryWriter stream) {
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, errorcode);
		if(!userKey.Save(stream)) {
			return false;
		}
		if(!userTutorialInfo.Save(stream)) {
			return false;
		}
		// The prize record is written last among the fixed fields, and Load expects it immediately
		// before the count byte.
		if(!tutorialPrizeInfo.Save(stream)) {
			return false;
		}

		byte no = 0;
		StreamHelper.Save(stream, no);
		return true;
	}

	public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, errorcode);
		if(!userKey.Save(stream)) {
			return false;
		}
		if(!userTutorialInfo.Save(stream)) {
			return false;
		}
		if(!tutorialPrizeInfo.Save(stream)) {
			return false;
		}

		return true;
	}

	public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
			return false;
		}
		if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) {
			return false;
		}
		if (!userKey.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!userTutorialInfo.Load(stream, bRequareByteOrder)) {
			return false;
		}
		// A failure here leaves seqKey, errorcode, userKey and userTutorialInfo already loaded
		// from this stream.
		if (!tutorialPrizeInfo.Load(stream, bRequareByteOrder)) {
			return false;
		}

		byte optionalNum = 0;
		if (!StreamHelper.Load(stream, out optionalNum, bRequareByteOrder)) {
			return false;
		}
		for (uint i = 0; i < optionalNum; i++) {
			ushort optionalKey = 0;
			if (!StreamHelper.Load(stream, out optionalKey, bRequareByteOrder)) {
				return false;
			}
			// type is 3bit
			ushort optionalType = (ushort)(optionalKey & 0x0007);
			if(optionalType == (ushort)0 ) {
				StreamHelper.Skip(stream, sizeof(byte));
			}
			else if( optionalType == (ushort)1 ) {
				StreamHelper.Skip(stream, sizeof(ushort));
			}
			else if( optionalType == (ushort)2 ) {
				StreamHelper.Skip(stream, sizeof(uint));
			}
			else if( optionalType == (ushort)3 ) {
				StreamHelper.Skip(stream, sizeof(ulong));
			}
			else if( optionalType == (ushort)4 ) {
				int length = 0;
				if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) {
					return false;
				}
				StreamHelper.Skip(stream, length);
			}
		}
		return true;
	}

	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
			return false;
		}
		if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) {
			return false;
		}
		if (!userKey.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!userTutorialInfo.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!tutorialPrizeInfo.Load(stream, bRequareByteOrder)) {
			return false;
		}

		return true;
	}

	public override string ToString() {
		JsonObjectCollection Json_where = new JsonObjectCollection();
		if (!SaveJSON(Json_where)) {
			return "{}";
		}
		return Json_where.ToString();
	}

	public bool SaveJSON(JsonObjectCollection Json_root) {
		Json_root.Add(new JsonNumericValue("seqKey", seqKey));
		Json_root.Add(new JsonNumericValue("errorcode", errorcode));
		JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
		if(!userKey.SaveJSON(Json_userKey)) {
			return false;
		}
		Json_root.Add(Json_userKey);
		JsonObjectCollection Json_userTutorialInfo = new JsonObjectCollection("userTutorialInfo");
		if(!userTutorialInfo.SaveJSON(Json_userTutorialInfo)) {
			return false;
		}
		Json_root.Add(Json_userTutorialInfo);
		JsonObjectCollection Json_tutorialPrizeInfo = new JsonObjectCollection("tutorialPrizeInfo");
		if(!tutorialPrizeInfo.SaveJSON(Json_tutorialPrizeInfo)) {
			return false;
		}
		Json_root.Add(Json_tutorialPrizeInfo);
		return true;
	}
	public static uint msgid_ = 4127178741;
	public static string msgname_ = "CALVOBEX::CasinoStar::GetUserTutorialPrizeInfo_Res";

}// class GetUserTutorialPrizeInfo_Res
}// namespace Telsavex.Quatano.CALVOBEX.CasinoStar
namespace Telsavex.Quatano.CALVOBEX.CasinoStar {
/// <summary>
/// The only type here that writes optional entries (data and isGameStaff) and whose Load maps
/// entries back into fields by id rather than skipping all of them.
/// </summary>
public class GiveGiftToUser_Dlv : IDarMsg {
	public Telsavex.Quatano.Odin.UserManager.UserId userId
			= new Telsavex.Quatano.Odin.UserManager.UserId();
	public string requestKey;
	/// <summary>
	/// Carried on the wire as a 4-byte int, and Load casts any int back into it without checking
	/// the value.
	/// </summary>
	public Telsavex.Quatano.CALVOBEX.CasinoStar.GiveGiftType.Type type;
	public Telsavex.Quatano.Odin.UserManager.UserIdList receiverUserIdList
			= new Telsavex.Quatano.Odin.UserManager.UserIdList();
	public long giftMoney;
	public string data;
	public bool isGameStaff;

	public GiveGiftToUser_Dlv() {
		Init();
	}

	public uint GetMessageId() { return msgid_; }
	public string GetMessageName() { return msgname_; }
	public void Init() {
		requestKey = string.Empty;
		type = (Telsavex.Quatano.CALVOBEX.CasinoStar.GiveGiftType.Type)0;
		giftMoney = 0;
		data = string.Empty;
		isGameStaff = false;
	}

	public void Clear() {
		userId.Clear();
		requestKey = string.Empty;
		type = (Telsavex.Quatano.CALVOBEX.CasinoStar.GiveGiftType.Type)0;
		receiverUserIdList.Clear();
		giftMoney = 0;
		data = string.Empty;
		isGameStaff = false;
	}

	public IDarMsg NewInstance() {
		return new GiveGiftToUser_Dlv();
	}

	/// <summary>
	/// Both optional entries are counted every time, because Save writes them every time:
	/// 2+4+4+len(data) for data and 2+1 for isGameStaff. With requestKey and data empty the total
	/// is userId + 4 + 4 + list + 8 + 1 + 10 + 3.
	/// </summary>
	public int GetLength() {
		int dataLength = 0;
		dataLength += userId.GetLength();
		dataLength += sizeof(uint);
		dataLength += StreamHelper.defaultEncoder_.GetByteCount(requestKey);
		dataLength += sizeof(int);
		dataLength += receiverUserIdList.GetLength();
		dataLength += sizeof(long);
		dataLength += sizeof(byte);
		dataLength += sizeof(ushort);					// optionalKey data
		dataLength += sizeof(uint);						// optionalLen data
		dataLength += sizeof(uint);						// optionalStringLen
		dataLength += StreamHelper.defaultEncoder_.GetByteCount(data);
		dataLength += sizeof(ushort);					// optionalKey isGameStaff
		dataLength += sizeof(bool);						// value isGameStaff
		return dataLength;
	}

	public bool Save(System.IO.BinaryWriter stream) {
		if(!userId.Save(stream)) {
			return false;
		}
		StreamHelper.Save(stream, requestKey);
		// The enum is written as its int value so that the width matches the sizeof(int) counted
		// in GetLength.
		int intType = (int)type;
		StreamHelper.Save(stream, intType);
		if(!receiverUserIdList.Save(stream)) {
			return false;
		}
		StreamHelper.Save(stream, giftMoney);

		// has optional
		byte yes = 2;
		// Two, because exactly two entries follow; adding or removing an entry means changing this
		// count, GetLength and Load together.
		StreamHelper.Save(stream, yes);

		// optional key
		ushort optionalKey_data = 32436;
		// 32436 >> 3 is 4054, that is 0x0FD6, the id Load matches for data, and 32436 & 7 is 4,
		// the length-prefixed type, so a reader that does not know this id can still skip it.
		StreamHelper.Save(stream, optionalKey_data);
		// The length spans the whole string encoding, its 4-byte prefix plus its bytes; data "hi"
		// at one byte per character gives 6, which is exactly what the next Save writes.
		uint optionalLen_data = (uint)(StreamHelper.defaultEncoder_.GetByteCount(data) + sizeof(uint));
		StreamHelper.Save(stream, optionalLen_data);
		StreamHelper.Save(stream, data);

		ushort optionalKey_isGameStaff = 62680;
		// 62680 >> 3 is 7835, that is 0x1E9B, the id Load matches for isGameStaff, and 62680 & 7
		// is 0, the one-byte type, which fits the single bool byte written after it.
		StreamHelper.Save(stream, optionalKey_isGameStaff);
		StreamHelper.Save(stream, isGameStaff);
		return true;
	}

	/// <summary>
	/// Writes neither the count byte nor the two optional entries, so data and isGameStaff are not
	/// sent, and the reader must use LoadWithoutOptional.
	/// </summary>
	public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
		if(!userId.Save(stream)) {
			return false;
		}
		StreamHelper.Save(stream, requestKey);
		int intType = (int)type;
		StreamHelper.Save(stream, intType);
		if(!receiverUserIdList.Save(stream)) {
			return false;
		}
		StreamHelper.Save(stream, giftMoney);

		return true;
	}

	/// <summary>
	/// The fixed fields must all load before any optional entry is looked at; data and isGameStaff
	/// are set only if their entries are present in the stream.
	/// </summary>
	public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
		if (!userId.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!StreamHelper.Load(stream, out requestKey, bRequareByteOrder)) {
			return false;
		}
		int intType = 0;
		if (!StreamHelper.Load(stream, out intType, bRequareByteOrder)) {
			return false;
		}
		type = (Telsavex.Quatano.CALVOBEX.CasinoStar.GiveGiftType.Type)intType;
		if (!receiverUserIdList.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!StreamHelper.Load(stream, out giftMoney, bRequareByteOrder)) {
			return false;
		}

		byte optionalNum = 0;
		if (!StreamHelper.Load(stream, out optionalNum, bRequareByteOrder)) {
			return false;
		}
		// Entries may arrive in any order because each is dispatched by its 13-bit id; an entry
		// that is absent leaves its field at its current value.
		for (uint i = 0; i < optionalNum; i++) {
			ushort optionalKey = 0;
			if (!StreamHelper.Load(stream, out optionalKey, bRequareByteOrder)) {
				return false;
			}
			// id is 13bit
			ushort optionalId = (ushort)(optionalKey >> 3);
			// type is 3bit
			ushort optionalType = (ushort)(optionalKey & 0x0007);
			switch(optionalId) {
			// The stored length is read but not used here; the string is then read through its own
			// length prefix.
			case 0x0FD6: {
				uint optionalLen = 0;
				if (!StreamHelper.Load(stream, out optionalLen, bRequareByteOrder)) {
					return false;
				}
				if (!StreamHelper.Load(stream, out data, bRequareByteOrder)) {
					return false;
				}
				}
				break;
			// The isGameStaff entry has no length field; its one-byte value follows the key
			// directly.
			case 0x1E9B: {
				if (!StreamHelper.Load(stream, out isGameStaff, bRequareByteOrder)) {
					return false;
				}
				}
				break;
			// Unknown ids are skipped by wire type, so senders can add new optional entries
			// without breaking this reader.
			default:
				if(optionalType == (ushort)0 ) {
					StreamHelper.Skip(stream, sizeof(byte));
				}
				else if( optionalType == (ushort)1 ) {
					StreamHelper.Skip(stream, sizeof(ushort));
				}
				else if( optionalType == (ushort)2 ) {
					StreamHelper.Skip(stream, sizeof(uint));
				}
				else if( optionalType == (ushort)3 ) {
					StreamHelper.Skip(stream, sizeof(ulong));
				}
				else if( optionalType == (ushort)4 ) {
					int length = 0;
					if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) {
						return false;
					}
					StreamHelper.Skip(stream, length);
				}
				break;
			}
		}
		return true;
	}

	/// <summary>
	/// data and isGameStaff are not touched here and keep whatever values they held before the
	/// call.
	/// </summary>
	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
		if (!userId.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!StreamHelper.Load(stream, out requestKey, bRequareByteOrder)) {
			return false;
		}
		int intType = 0;
		if (!StreamHelper.Load(stream, out intType, bRequareByteOrder)) {
			return false;
		}
		type = (Telsavex.Quatano.CALVOBEX.CasinoStar.GiveGiftType.Type)intType;
		if (!receiverUserIdList.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!StreamHelper.Load(stream, out giftMoney, bRequareByteOrder)) {
			return false;
		}

		return true;
	}

	public override string ToString() {
		JsonObjectCollection Json_where = new JsonObjectCollection();
		if (!SaveJSON(Json_where)) {
			return "{}";
		}
		return Json_where.ToString();
	}

	public bool SaveJSON(JsonObjectCollection Json_root) {
		JsonObjectCollection Json_userId = new JsonObjectCollection("userId");
		if(!userId.SaveJSON(Json_userId)) {
			return false;
		}
		Json_root.Add(Json_userId);
		Json_root.Add(new JsonStringValue("requestKey", requestKey));
		// The enum is written as its underlying int value.
		Json_root.Add(new JsonNumericValue("type", (int)type));
		JsonObjectCollection Json_receiverUserIdList = new JsonObjectCollection("receiverUserIdList");
		if(!receiverUserIdList.SaveJSON(Json_receiverUserIdList)) {
			return false;
		}
		Json_root.Add(Json_receiverUserIdList);
		// giftMoney is written as its decimal text rather than as a JSON number.
		Json_root.Add(new JsonStringValue("giftMoney", giftMoney.ToString()));
		Json_root.Add(new JsonStringValue("data", data));
		Json_root.Add(new JsonBooleanValue("isGameStaff", isGameStaff));
		return true;
	}
	public static uint msgid_ = 3044762329;
	public static string msgname_ = "CALVOBEX::CasinoStar::GiveGiftToUser_Dlv";

}// class GiveGiftToUser_Dlv
}// namespace Telsavex.Quatano.CALVOBEX.CasinoStar
namespace Telsavex.Quatano.CALVOBEX.CasinoStar {
/// <summary>
/// Carries a sequence key, a user key and three strings; it defines no optional fields, so its
/// count byte is always zero.
/// </summary>
public class GiveProduct_Req : IDarMsg {
	public uint seqKey;
	public Telsavex.Quatano.Odin.UserManager.UserKey userKey
			= new Telsavex.Quatano.Odin.UserManager.UserKey();
	public string productId;
	public string gameId;
	public string subGameId;

	public GiveProduct_Req() {
		Init();
	}

	public uint GetMessageId() { return msgid_; }
	public string GetMessageName() { return msgname_; }
	public void Init() {
		seqKey = 0;
		productId = string.Empty;
		gameId = string.Empty;
		subGameId = string.Empty;
	}

	public void Clear() {
		seqKey = 0;
		userKey.Clear();
		productId = string.Empty;
		gameId = string.Empty;
		subGameId = string.Empty;
	}

	public IDarMsg NewInstance() {
		return new GiveProduct_Req();
	}

	/// <summary>
	/// 4 for seqKey, the user key, then 4 plus the encoded size for each of the three strings, and
	/// 1 for the count; with all strings empty that comes to 4 + userKey + 12 + 1.
	/// </summary>
	public int GetLength() {
		int dataLength = 0;
		dataLength += sizeof(uint);
		dataLength += userKey.GetLength();
		dataLength += sizeof(uint);
		dataLength += StreamHelper.defaultEncoder_.GetByteCount(productId);
		dataLength += sizeof(uint);
		dataLength += StreamHelper.defaultEncoder_.GetByteCount(gameId);
		dataLength += sizeof(uint);
		dataLength += StreamHelper.defaultEncoder_.GetByteCount(subGameId);
		dataLength += sizeof(byte);
		return dataLength;
	}

	public bool Save(System.IO.BinaryWriter stream) {
		StreamHelper.Save(stream, seqKey);
		if(!userKey.Save(stream)) {
			return false;
		}
		StreamHelper.Save(stream, productId);
		StreamHelper.Save(stream, gameId);
		StreamHelper.Save(stream, subGameId);

		byte no = 0;
		StreamHelper.Save(stream, no);
		return true;
	}

	public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
		StreamHelper.Save(stream, seqKey);
		if(!userKey.Save(stream)) {
			return false;
		}
		StreamHelper.Save(stream, productId);
		StreamHelper.Save(stream, gameId);
		StreamHelper.Save(stream, subGameId);

		return true;
	}

	/// <summary>
	/// productId, gameId and subGameId are read in the same order Save wrote them; swapping any two
	/// would silently exchange their values.
	/// </summary>
	public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
			return false;
		}
		if (!userKey.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!StreamHelper.Load(stream, out productId, bRequareByteOrder)) {
			return false;
		}
		if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) {
			return false;
		}
		if (!StreamHelper.Load(stream, out subGameId, bRequareByteOrder)) {
			return false;
		}

		byte optionalNum = 0;
		if (!StreamHelper.Load(stream, out optionalNum, bRequareByteOrder)) {
			return false;
		}
		// Every entry is skipped, whatever its id, so any optional data sent with this request is
		// dropped.
		for (uint i = 0; i < optionalNum; i++) {
			ushort optionalKey = 0;
			if (!StreamHelper.Load(stream, out optionalKey, bRequareByteOrder)) {
				return false;
			}
			// type is 3bit
			ushort optionalType = (ushort)(optionalKey & 0x0007);
			if(optionalType == (ushort)0 ) {
				StreamHelper.Skip(stream, sizeof(byte));
			}
			else if( optionalType == (ushort)1 ) {
				StreamHelper.Skip(stream, sizeof(ushort));
			}
			else if( optionalType == (ushort)2 ) {
				StreamHelper.Skip(stream, sizeof(uint));
			}
			else if( optionalType == (ushort)3 ) {
				StreamHelper.Skip(stream, sizeof(ulong));
			}
			else if( optionalType == (ushort)4 ) {
				int length = 0;
				if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) {
					return false;
				}
				StreamHelper.Skip(stream, length);
			}
		}
		return true;
	}

	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
			return false;
		}
		if (!userKey.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!StreamHelper.Load(stream, out productId, bRequareByteOrder)) {
			return false;
		}
		if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) {
			return false;
		}
		if (!StreamHelper.Load(stream, out subGameId, bRequareByteOrder)) {
			return false;
		}

		return true;
	}

	public override string ToString() {
		JsonObjectCollection Json_where = new JsonObjectCollection();
		if (!SaveJSON(Json_where)) {
			return "{}";
		}
		return Json_where.ToString();
	}

	/// <summary>
	/// The three strings are added as they stand, so an empty id appears in the JSON as an empty
	/// string.
	/// </summary>
	public bool SaveJSON(JsonObjectCollection Json_root) {
		Json_root.Add(new JsonNumericValue("seqKey", seqKey));
		JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
		if(!userKey.SaveJSON(Json_userKey)) {
			return false;
		}
		Json_root.Add(Json_userKey);
		Json_root.Add(new JsonStringValue("productId", productId));
		Json_root.Add(new JsonStringValue("gameId", gameId));
		Json_root.Add(new JsonStringValue("subGameId", subGameId));
		return true;
	}
	public static uint msgid_ = 2400422710;
	public static string msgname_ = "CALVOBEX::CasinoStar::GiveProduct_Req";

}// class GiveProduct_Req
}// namespace Telsavex.Quatano.CALVOBEX.CasinoStar
