/*
 * Carries a sequence key, an unsigned error code and an order id string, and converts them to and
 * from a binary stream and JSON. The binary layout is the two four-byte numbers followed by the
 * string, in that order. Save adds a trailing option-count byte, and Load reads that byte before
 * skipping any optional fields. SaveWithoutOptional and LoadWithoutOptional leave that byte out,
 * so the two pairs cannot be mixed on one stream.
 */
using Telsavex.Quatano.CALVOBEX;
using System.IO;
using System.Net.Json;
using System;

/// CALVOBEX::CasinoStar::FacebookPayWebCharge_Res

namespace Telsavex.Quatano.CALVOBEX.CasinoStar {
public class FacebookPayWebCharge_Res : IDarMsg {

    /// <summary>
    /// Static and shared by all instances; GetMessageId returns it.
    /// </summary>
    public static uint msgid_ = 4198511555u;
    public static string msgname_ = "CALVOBEX::CasinoStar::FacebookPayWebCharge_Res";

    //	
    //	- Sequence Key.
    //	
    public uint seqKey;
    //	
    //	- Error Code.
    //	
    public uint errorcode;
    //	
    //	- Front Order ID.
    //	
    public string order_id;
    //constructor
    public FacebookPayWebCharge_Res() {
		Init();
	}

	//キャッシュ用、通常アクセスNG
	public uint GetMessageId() {
		return msgid_;
	}

	//前部互換用、念のため。キャッシュ化はされてないので、前の仕組みで可
	public string GetMessageName() {
		return msgname_;
	}

	/// <summary>
	/// Clear repeats these assignments, so a cleared message and a new one hold the same values.
	/// </summary>
	public void Init() {

		seqKey = 0;
		errorcode = 0u;
		order_id = string.Empty;
	}

	public void Clear() {
		seqKey = 0;
		errorcode = 0u;
		order_id = string.Empty;
	}

	public IDarMsg NewInstance() {
		return new FacebookPayWebCharge_Res();
	}

	//Stream書き出し時の必要バッファ長さを取得(オプション付加情報も含めた予測値)
	public int GetLength() {
		// Two four-byte numbers, the order id's encoded bytes plus its four-byte length, and one
		// option byte: an order id of 10 encoded bytes gives 4+4+10+4+1 = 23.
		int ret = 0;

		// int32 seqKey
		ret += sizeof(Int32);
		// uint32 errorcode
		ret += sizeof(UInt32);
		// string order_id
		ret += StreamHelper.defaultEncoder_.GetByteCount(order_id);
		// int32 order_id.length
		ret += sizeof(Int32);
		// option数byte
		ret += 1;

		return ret;
	}

	public bool Save(BinaryWriter stream) {
		// int32 seqKey
		StreamHelper.Save(stream, seqKey);
		// uint32 errorcode
		StreamHelper.Save(stream, errorcode);
		// string order_id
		StreamHelper.Save(stream, order_id);

		byte fieldnum = 0;
		StreamHelper.Save(stream, fieldnum);
		return true;
	}

	public bool SaveWithoutOptional(BinaryWriter stream) {
		// int32 seqKey
		StreamHelper.Save(stream, seqKey);
		// uint32 errorcode
		StreamHelper.Save(stream, errorcode);
		// string order_id
		StreamHelper.Save(stream, order_id);
		return true;
	}

	/// <summary>
	/// Fields are read in the order Save wrote them; a failed read returns false at once, and the
	/// fields read before it are already replaced.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder) {
		// int32 seqKey
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {return false;}
		// uint32 errorcode
		if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) {return false;}
		// string order_id
		if (!StreamHelper.Load(stream, out order_id, bRequareByteOrder)) {return false;}

		//オプション情報
		byte fieldnum = 0;
		if (!StreamHelper.Load(stream, out fieldnum, bRequareByteOrder)) {return false;}

		for (uint i = 0 ; i < fieldnum ; i ++) {
			ushort skipdata;
			if (!StreamHelper.Load(stream, out skipdata, bRequareByteOrder)) {return false;}

			// Only the low three bits of the tag choose the size; for example, a tag of 0x000A
			// keeps 0x2.
			ushort type = (ushort)(skipdata & 0x7);
			if (type == (ushort)ENCODE_TYPE_DESC.INT8) {
				StreamHelper.Skip(stream, 1);
			} else if (type == (ushort)ENCODE_TYPE_DESC.INT16) {
				StreamHelper.Skip(stream, 2);
			} else if (type == (ushort)ENCODE_TYPE_DESC.INT32) {
				StreamHelper.Skip(stream, 4);
			} else if (type == (ushort)ENCODE_TYPE_DESC.INT64) {
				StreamHelper.Skip(stream, 8);
			} else if (type == (ushort)ENCODE_TYPE_DESC.VECTOR_BINARY) {
				// The vector's int length is read before its payload is skipped, and a failed
				// length read returns false.
				int size;
				if (!StreamHelper.Load(stream, out size, bRequareByteOrder)) {return false;}

				StreamHelper.Skip(stream, size);
			}
		}

		return true;
	}

	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
		// int32 seqKey
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {return false;}
		// uint32 errorcode
		if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) {return false;}
		// string order_id
		if (!StreamHelper.Load(stream, out order_id, bRequareByteOrder)) {return false;}

		return true;
	}

	public override string ToString() {
		JsonObjectCollection Json_root = new JsonObjectCollection();
		// SaveJSON here returns true in every case, so the collection's text is always returned.
		if(!SaveJSON(Json_root)) {
			return "{}";
		}
		return Json_root.ToString();
	}

	/// <summary>
	/// seqKey and errorcode go out as JSON numbers and order_id as a string, each under its field
	/// name.
	/// </summary>
	public bool SaveJSON(JsonObjectCollection Json_root) {
		// string seqKey
		Json_root.Add(new JsonNumericValue("seqKey", seqKey));
		// string errorcode
		Json_root.Add(new JsonNumericValue("errorcode", errorcode));
		// string order_id
		Json_root.Add(new JsonStringValue("order_id", order_id));
		return true;
	}
}	// end class
}	// end namespace
