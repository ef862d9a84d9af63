/*
 * Carries an integer request type and a subGameId string and converts them to and from a binary
 * stream and JSON. Save writes the int, then the string, then a zero option-count byte. Load reads
 * the same sequence and then skips any optional fields, while the WithoutOptional pair leaves out
 * the count byte. GetLength gives the byte size that Save produces.
 */
using Telsavex.Quatano.CALVOBEX;
using System.IO;
using System.Net.Json;
using System;

/// CALVOBEX::CasinoStar::FacebookRequestFreeSpinData

namespace Telsavex.Quatano.CALVOBEX.CasinoStar {
public class FacebookRequestFreeSpinData : IDarMsg {

    public static uint msgid_ = 2643108709u;
    public static string msgname_ = "CALVOBEX::CasinoStar::FacebookRequestFreeSpinData";

    //	
    //	- Request type.
    //	
    public int type;
    //	
    //	- subGameId.
    //	
    public string subGameId;

    //constructor
    public FacebookRequestFreeSpinData() {
		// Sets type to 0 and subGameId to empty, the same state that Clear restores.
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

	public void Init() {

		type = 0;
		subGameId = string.Empty;
	}

	public void Clear() {
		type = 0;
		subGameId = string.Empty;
	}

	public IDarMsg NewInstance() {
		return new FacebookRequestFreeSpinData();
	}

	//Stream書き出し時の必要バッファ長さを取得(オプション付加情報も含めた予測値)
	public int GetLength() {
		// Four bytes for type, the subGameId's encoded bytes plus its four-byte length, and one
		// option byte; a subGameId of 6 encoded bytes gives 4+6+4+1 = 15.
		int ret = 0;

		// int32 type
		ret += sizeof(Int32);
		// string subGameId
		ret += StreamHelper.defaultEncoder_.GetByteCount(subGameId);
		// int32 subGameId.length
		ret += sizeof(Int32);
		// option数byte
		ret += 1;

		return ret;
	}

	public bool Save(BinaryWriter stream) {
		// int32 type
		StreamHelper.Save(stream, type);
		// string subGameId
		StreamHelper.Save(stream, subGameId);

		// Writing zero lets a reader using Load stop after this byte with no optional fields to
		// skip.
		byte fieldnum = 0;
		StreamHelper.Save(stream, fieldnum);
		return true;
	}

	public bool SaveWithoutOptional(BinaryWriter stream) {
		// int32 type
		StreamHelper.Save(stream, type);
		// string subGameId
		StreamHelper.Save(stream, subGameId);
		return true;
	}

	public bool Load(BinaryReader stream, bool bRequareByteOrder) {
		// int32 type
		if (!StreamHelper.Load(stream, out type, bRequareByteOrder)) {return false;}
		// string subGameId
		if (!StreamHelper.Load(stream, out subGameId, bRequareByteOrder)) {return false;}

		//オプション情報
		byte fieldnum = 0;
		if (!StreamHelper.Load(stream, out fieldnum, bRequareByteOrder)) {return false;}

		// The count is a byte, so at most 255 optional fields are skipped.
		for (uint i = 0 ; i < fieldnum ; i ++) {
			ushort skipdata;
			if (!StreamHelper.Load(stream, out skipdata, bRequareByteOrder)) {return false;}

			// This type is a local holding the tag's low three bits, not the type field read
			// above, which stays unchanged.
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
				int size;
				if (!StreamHelper.Load(stream, out size, bRequareByteOrder)) {return false;}

				// Any type code other than the five tested skips no bytes beyond its tag.
				StreamHelper.Skip(stream, size);
			}
		}

		return true;
	}

	/// <summary>
	/// Reads only type and subGameId, so the stream must have been written by SaveWithoutOptional.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
		// int32 type
		if (!StreamHelper.Load(stream, out type, bRequareByteOrder)) {return false;}
		// string subGameId
		if (!StreamHelper.Load(stream, out subGameId, bRequareByteOrder)) {return false;}

		return true;
	}

	public override string ToString() {
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if(!SaveJSON(Json_root)) {
			return "{}";
		}
		return Json_root.ToString();
	}

	/// <summary>
	/// type is written as a JSON number and subGameId as a string.
	/// </summary>
	public bool SaveJSON(JsonObjectCollection Json_root) {
		// string type
		Json_root.Add(new JsonNumericValue("type", type));
		// string subGameId
		Json_root.Add(new JsonStringValue("subGameId", subGameId));
		return true;
	}
}	// end class
}	// end namespace
