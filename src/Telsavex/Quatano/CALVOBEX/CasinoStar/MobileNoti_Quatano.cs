/*
 * Defines two messages: a notification setting made of a key string and an integer value, and a
 * notification made of a numeric id and a JSON text. In each class Save writes the fields in
 * declaration order followed by a zero count byte, and Load reads them back in that order and then
 * steps over any counted extra entries. SaveWithoutOptional and LoadWithoutOptional form a second
 * pair with no count byte, and GetLength gives the size of the Save layout. The two classes share
 * no state.
 */
using System.IO;
using System.Net.Json;


namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
//CALVOBEX::CasinoStar::MobileNotiConfigInfo
public class MobileNotiConfigInfo : IDarMsg {
	/// <summary>
	/// Static and writable, so assigning it changes the id every instance reports.
	/// </summary>
	public static uint msgid_ = 2647517389;
	public static string msgname_ = "CALVOBEX::CasinoStar::MobileNotiConfigInfo";

	// 定義開始 --
	public  string notiKey;  // in
	public  int value;  // in
	// 定義終了 --

	public MobileNotiConfigInfo() {
		// Leaves notiKey as an empty string instead of null.
		Init();
	}

	public uint GetMessageId() { 
		return msgid_;
	}

	public string GetMessageName() {
		return msgname_;
	}

	public void Init () {
		notiKey = string.Empty;
		value = 0;
	}

	/// <summary>
	/// Matches Init, so Clear returns a used object to its constructed state.
	/// </summary>
	public void Clear() {
		notiKey = string.Empty;
		value = 0;
	}

	public IDarMsg NewInstance() {
		return new MobileNotiConfigInfo();
	}

	//サイズ計算
	public int GetLength() {
		// 4 bytes before notiKey's encoded bytes, 4 for value and 1 for the count byte; a notiKey
		// of 6 encoded bytes gives 4+6+4+1 = 15.
		int ret = 0;
		ret += 4;
		ret += StreamHelper.defaultEncoder_.GetByteCount(notiKey); //length
		ret += 4;
		ret += 1;	// フィールド番号上限指定
		return ret;
	}
	
	// パッキング
	public bool Save(BinaryWriter stream) {
	    StreamHelper.Save(stream, notiKey);
	    StreamHelper.Save(stream, value);
	    // Save writes no extra entries, so the count is always zero.
	    byte member_count = 0;
	    StreamHelper.Save(stream, member_count);
	    return true;
	}

	// パッキング
	public bool SaveWithoutOptional(BinaryWriter stream) {
	    StreamHelper.Save(stream, notiKey);
	    StreamHelper.Save(stream, value);
	return true;
	}

	// アンパッキング
	public bool Load(BinaryReader stream, bool bRequareByteOrder) {
	    if(!StreamHelper.Load(stream, out notiKey, bRequareByteOrder)) {
	      return false;
	    }
	    // value must follow notiKey, matching the order Save writes them.
	    if(!StreamHelper.Load(stream, out value, bRequareByteOrder)) {
	      return false;
	    }
	    byte member_count = 0;
	    if(!StreamHelper.Load(stream, out member_count, bRequareByteOrder)) {
	    	return false;
	    }
	    
	    // Skips each counted entry by the low three bits of its ushort header; a BIN entry carries
	    // an int size read first, so a size of 12 moves past 12 more bytes, and an unmatched type
	    // advances by the header alone.
	    for (uint t = 0; t < member_count; t++) {
	    	ushort temp = 0;
	    	if (!StreamHelper.Load(stream, out temp, bRequareByteOrder)) {
	    		return false;
	    	}
	    	ushort filed_type = (ushort)(temp & 0x0007);
	    	if (filed_type == (ushort)DarMsg_FieldType.UINT8) {
	    		StreamHelper.Skip(stream, 1);
	    	} else if (filed_type == (ushort)DarMsg_FieldType.UINT16) {
	    		StreamHelper.Skip(stream, 2);
	    	} else if (filed_type == (ushort)DarMsg_FieldType.UINT32) {
	    		StreamHelper.Skip(stream, 4);
	    	} else if (filed_type == (ushort)DarMsg_FieldType.UINT64) {
	    		StreamHelper.Skip(stream, 8);
	    	} else if (filed_type == (ushort)DarMsg_FieldType.BIN) {
	    		int size = 0;
	    		if (!StreamHelper.Load( stream, out size, bRequareByteOrder)) {
	    			return false;
	    		}
	    		StreamHelper.Skip(stream, size);
	    	}
	    }
	    return true;
	}

	// アンパッキング
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
	    // Stops right after value with no count byte consumed, matching SaveWithoutOptional.
	    if(!StreamHelper.Load(stream, out notiKey, bRequareByteOrder)) {
	      return false;
	    }
	    if(!StreamHelper.Load(stream, out value, bRequareByteOrder)) {
	      return false;
	    }

	return true;
	}

	public override string ToString() {
		JsonObjectCollection root = new JsonObjectCollection();
		if(!SaveJSON(root)) {
			return "{}";
		}

		return root.ToString();
	}

	public bool SaveJSON (JsonObjectCollection Json_root) {
		Json_root.Add (new JsonStringValue("notiKey", notiKey));
		// value is written as a JSON number, while notiKey is a string.
		Json_root.Add (new JsonNumericValue("value", value));
		return true;
	}

}
//MobileNotiConfigInfo

//CALVOBEX::CasinoStar::NotiInfo
public class NotiInfo : IDarMsg {
	/// <summary>
	/// Static id returned by GetMessageId, separate from the other class's id.
	/// </summary>
	public static uint msgid_ = 2929389213;
	public static string msgname_ = "CALVOBEX::CasinoStar::NotiInfo";

	// 定義開始 --
	public  uint notiMsgId;  // in
	public  string notiJsonMsg;  // in
	// 定義終了 --

	public NotiInfo() {
		// Starts with notiMsgId at zero and notiJsonMsg empty.
		Init();
	}

	public uint GetMessageId() { 
		return msgid_;
	}

	public string GetMessageName() {
		return msgname_;
	}

	public void Init () {
		notiMsgId = 0;
		notiJsonMsg = string.Empty;
	}

	public void Clear() {
		notiMsgId = 0;
		notiJsonMsg = string.Empty;
	}

	public IDarMsg NewInstance() {
		return new NotiInfo();
	}

	//サイズ計算
	public int GetLength() {
		// notiMsgId takes a fixed 4 bytes, then 4 plus the encoded length of notiJsonMsg and 1
		// count byte; a JSON text of 20 encoded bytes gives 4+4+20+1 = 29.
		int ret = 0;
		ret += 4;
		ret += 4;
		ret += StreamHelper.defaultEncoder_.GetByteCount(notiJsonMsg); //length
		ret += 1;	// フィールド番号上限指定
		return ret;
	}
	
	// パッキング
	public bool Save(BinaryWriter stream) {
	    StreamHelper.Save(stream, notiMsgId);
	    StreamHelper.Save(stream, notiJsonMsg);
	    byte member_count = 0;
	    StreamHelper.Save(stream, member_count);
	    return true;
	}

	// パッキング
	public bool SaveWithoutOptional(BinaryWriter stream) {
	    StreamHelper.Save(stream, notiMsgId);
	    StreamHelper.Save(stream, notiJsonMsg);
	return true;
	}

	// アンパッキング
	public bool Load(BinaryReader stream, bool bRequareByteOrder) {
	    // Each read must succeed before the next; a false from any step ends Load with earlier
	    // fields already replaced.
	    if(!StreamHelper.Load(stream, out notiMsgId, bRequareByteOrder)) {
	      return false;
	    }
	    if(!StreamHelper.Load(stream, out notiJsonMsg, bRequareByteOrder)) {
	      return false;
	    }
	    byte member_count = 0;
	    if(!StreamHelper.Load(stream, out member_count, bRequareByteOrder)) {
	    	return false;
	    }
	    
	    // Extra entries are consumed by the same type rules as in MobileNotiConfigInfo.Load but
	    // never stored.
	    for (uint t = 0; t < member_count; t++) {
	    	ushort temp = 0;
	    	if (!StreamHelper.Load(stream, out temp, bRequareByteOrder)) {
	    		return false;
	    	}
	    	ushort filed_type = (ushort)(temp & 0x0007);
	    	if (filed_type == (ushort)DarMsg_FieldType.UINT8) {
	    		StreamHelper.Skip(stream, 1);
	    	} else if (filed_type == (ushort)DarMsg_FieldType.UINT16) {
	    		StreamHelper.Skip(stream, 2);
	    	} else if (filed_type == (ushort)DarMsg_FieldType.UINT32) {
	    		StreamHelper.Skip(stream, 4);
	    	} else if (filed_type == (ushort)DarMsg_FieldType.UINT64) {
	    		StreamHelper.Skip(stream, 8);
	    	} else if (filed_type == (ushort)DarMsg_FieldType.BIN) {
	    		int size = 0;
	    		if (!StreamHelper.Load( stream, out size, bRequareByteOrder)) {
	    			return false;
	    		}
	    		StreamHelper.Skip(stream, size);
	    	}
	    }
	    return true;
	}

	// アンパッキング
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
	    // Pairs only with SaveWithoutOptional; no count byte is read after notiJsonMsg.
	    if(!StreamHelper.Load(stream, out notiMsgId, bRequareByteOrder)) {
	      return false;
	    }
	    if(!StreamHelper.Load(stream, out notiJsonMsg, bRequareByteOrder)) {
	      return false;
	    }

	return true;
	}

	/// <summary>
	/// Builds a fresh JSON object per call and returns "{}" only if SaveJSON reports false.
	/// </summary>
	public override string ToString() {
		JsonObjectCollection root = new JsonObjectCollection();
		if(!SaveJSON(root)) {
			return "{}";
		}

		return root.ToString();
	}

	public bool SaveJSON (JsonObjectCollection Json_root) {
		// The uint is widened to long, which holds every uint value unchanged.
		Json_root.Add (new JsonNumericValue("notiMsgId", (long)notiMsgId));
		// notiJsonMsg is added as one string value, not parsed into nested JSON.
		Json_root.Add (new JsonStringValue("notiJsonMsg", notiJsonMsg));
		return true;
	}

}
//NotiInfo

};
