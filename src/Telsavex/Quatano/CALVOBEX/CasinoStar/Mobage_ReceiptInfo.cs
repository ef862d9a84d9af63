/*
 * Holds one purchase receipt as five fields and converts it to and from a binary stream and a JSON
 * text. Save and Load share one layout: the five fields in declaration order, then a count byte
 * and that many tagged extra entries, which Load reads past without storing. SaveWithoutOptional
 * and LoadWithoutOptional use the same five fields with no count byte, so each writer must be read
 * back by its own loader.
 */
using System.IO;
using System.Net.Json;


namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
//CALVOBEX::CasinoStar::Mobage_ReceiptInfo
public class Mobage_ReceiptInfo : IDarMsg {
	/// <summary>
	/// Returned by GetMessageId; public and not readonly, so one assignment changes the id every
	/// instance reports.
	/// </summary>
	public static uint msgid_ = 1614841187;
	public static string msgname_ = "CALVOBEX::CasinoStar::Mobage_ReceiptInfo";

	// 定義開始 --
	public  string orderId;  // in
	public  string packageName;  // in
	public  string productId;  // in
	public  long purchaseTime;  // in
	public  string purchaseToken;  // in
	// 定義終了 --

	public Mobage_ReceiptInfo() {
		// Each string field starts as an empty string rather than null.
		Init();
	}

	public uint GetMessageId() { 
		return msgid_;
	}

	public string GetMessageName() {
		return msgname_;
	}

	public void Init () {
		orderId = string.Empty;
		packageName = string.Empty;
		productId = string.Empty;
		purchaseTime = 0;
		purchaseToken = string.Empty;
	}

	/// <summary>
	/// Sets the same values as Init, so a reused instance matches a fresh one.
	/// </summary>
	public void Clear() {
		orderId = string.Empty;
		packageName = string.Empty;
		productId = string.Empty;
		purchaseTime = 0;
		purchaseToken = string.Empty;
	}

	public IDarMsg NewInstance() {
		return new Mobage_ReceiptInfo();
	}

	//サイズ計算
	public int GetLength() {
		// Adds 4 bytes before each string's encoded byte count, 8 for purchaseTime and 1 for the
		// count byte; with 10 encoded bytes in orderId and none in the other strings,
		// 4+10+4+4+8+4+1 = 35.
		int ret = 0;
		ret += 4;
		ret += StreamHelper.defaultEncoder_.GetByteCount(orderId); //length
		ret += 4;
		ret += StreamHelper.defaultEncoder_.GetByteCount(packageName); //length
		ret += 4;
		ret += StreamHelper.defaultEncoder_.GetByteCount(productId); //length
		ret += 8;
		ret += 4;
		ret += StreamHelper.defaultEncoder_.GetByteCount(purchaseToken); //length
		ret += 1;	// フィールド番号上限指定
		return ret;
	}
	
	// パッキング
	public bool Save(BinaryWriter stream) {
	    StreamHelper.Save(stream, orderId);
	    StreamHelper.Save(stream, packageName);
	    StreamHelper.Save(stream, productId);
	    StreamHelper.Save(stream, purchaseTime);
	    StreamHelper.Save(stream, purchaseToken);
	    // A zero count tells Load that no extra entries follow.
	    byte member_count = 0;
	    StreamHelper.Save(stream, member_count);
	    return true;
	}

	// パッキング
	public bool SaveWithoutOptional(BinaryWriter stream) {
	    StreamHelper.Save(stream, orderId);
	    StreamHelper.Save(stream, packageName);
	    StreamHelper.Save(stream, productId);
	    StreamHelper.Save(stream, purchaseTime);
	    StreamHelper.Save(stream, purchaseToken);
	return true;
	}

	// アンパッキング
	public bool Load(BinaryReader stream, bool bRequareByteOrder) {
	    // Fields are read in the order Save writes them; a failure stops the method at once, with
	    // fields already read keeping their new values.
	    if(!StreamHelper.Load(stream, out orderId, bRequareByteOrder)) {
	      return false;
	    }
	    if(!StreamHelper.Load(stream, out packageName, bRequareByteOrder)) {
	      return false;
	    }
	    if(!StreamHelper.Load(stream, out productId, bRequareByteOrder)) {
	      return false;
	    }
	    if(!StreamHelper.Load(stream, out purchaseTime, bRequareByteOrder)) {
	      return false;
	    }
	    if(!StreamHelper.Load(stream, out purchaseToken, bRequareByteOrder)) {
	      return false;
	    }
	    byte member_count = 0;
	    if(!StreamHelper.Load(stream, out member_count, bRequareByteOrder)) {
	    	return false;
	    }
	    
	    // Each extra entry starts with a ushort whose low three bits select its type, e.g. 0x0013
	    // & 0x0007 = 3. Fixed-size types skip 1, 2, 4 or 8 bytes, BIN reads an int length and
	    // skips that many, and a type matching none of these consumes only the two-byte header.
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
	    // Reads no count byte, so bytes written by Save would leave that byte unread.
	    if(!StreamHelper.Load(stream, out orderId, bRequareByteOrder)) {
	      return false;
	    }
	    if(!StreamHelper.Load(stream, out packageName, bRequareByteOrder)) {
	      return false;
	    }
	    if(!StreamHelper.Load(stream, out productId, bRequareByteOrder)) {
	      return false;
	    }
	    if(!StreamHelper.Load(stream, out purchaseTime, bRequareByteOrder)) {
	      return false;
	    }
	    if(!StreamHelper.Load(stream, out purchaseToken, bRequareByteOrder)) {
	      return false;
	    }

	return true;
	}

	/// <summary>
	/// "{}" is returned only when SaveJSON reports false.
	/// </summary>
	public override string ToString() {
		JsonObjectCollection root = new JsonObjectCollection();
		if(!SaveJSON(root)) {
			return "{}";
		}

		return root.ToString();
	}

	public bool SaveJSON (JsonObjectCollection Json_root) {
		Json_root.Add (new JsonStringValue("orderId", orderId));
		Json_root.Add (new JsonStringValue("packageName", packageName));
		Json_root.Add (new JsonStringValue("productId", productId));
		// purchaseTime goes out as a JSON string of its digits, not as a number.
		Json_root.Add (new JsonStringValue("purchaseTime", purchaseTime.ToString()));
		Json_root.Add (new JsonStringValue("purchaseToken", purchaseToken));
		return true;
	}

}
//Mobage_ReceiptInfo

};
