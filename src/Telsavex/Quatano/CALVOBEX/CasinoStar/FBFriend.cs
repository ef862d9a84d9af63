/*
 * Holds a name and an id as strings and moves them between a binary stream and a JSON object
 * through the IDarMsg methods. Save writes the two strings and then a zero option-count byte. Load
 * reads them back in the same order and then skips any optional fields that follow. The
 * WithoutOptional pair reads and writes only the two strings, so each writer must be matched with
 * its own reader.
 */
using Telsavex.Quatano.CALVOBEX;
using System.IO;
using System.Net.Json;
using System;

/// CALVOBEX::CasinoStar::FBFriend

namespace Telsavex.Quatano.CALVOBEX.CasinoStar {
public class FBFriend : IDarMsg {

    public static uint msgid_ = 2651656270u;
    public static string msgname_ = "CALVOBEX::CasinoStar::FBFriend";

    //	
    //	- user name.
    //	
    public string name;
    //	
    //	- user id.
    //	
    public string id;
    //constructor
    public FBFriend() {
		// Init sets both strings to empty rather than leaving them null, so a fresh instance
		// already has a value for GetByteCount in GetLength and for the writes in Save.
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

		name = string.Empty;
		id = string.Empty;
	}

	public void Clear() {
		name = string.Empty;
		id = string.Empty;
	}

	public IDarMsg NewInstance() {
		return new FBFriend();
	}

	//Stream書き出し時の必要バッファ長さを取得(オプション付加情報も含めた予測値)
	public int GetLength() {
		// Each string counts its encoded bytes plus a four-byte length, then one byte is added for
		// the option count; with name at 3 encoded bytes and id at 5 this gives 3+4+5+4+1 = 17.
		int ret = 0;

		// string name
		ret += StreamHelper.defaultEncoder_.GetByteCount(name);
		// int32 name.length
		ret += sizeof(Int32);
		// string id
		ret += StreamHelper.defaultEncoder_.GetByteCount(id);
		// int32 id.length
		ret += sizeof(Int32);
		// option数byte
		ret += 1;

		return ret;
	}

	public bool Save(BinaryWriter stream) {
		// string name
		StreamHelper.Save(stream, name);
		// string id
		StreamHelper.Save(stream, id);

		// A zero count tells Load that no optional fields follow.
		byte fieldnum = 0;
		StreamHelper.Save(stream, fieldnum);
		return true;
	}

	public bool SaveWithoutOptional(BinaryWriter stream) {
		// string name
		StreamHelper.Save(stream, name);
		// string id
		StreamHelper.Save(stream, id);
		return true;
	}

	/// <summary>
	/// Returns false at the first read that fails, and any fields read before it keep their new
	/// values.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder) {
		// string name
		if (!StreamHelper.Load(stream, out name, bRequareByteOrder)) {return false;}
		// string id
		if (!StreamHelper.Load(stream, out id, bRequareByteOrder)) {return false;}

		//オプション情報
		byte fieldnum = 0;
		if (!StreamHelper.Load(stream, out fieldnum, bRequareByteOrder)) {return false;}

		// Each optional field starts with a ushort tag whose low three bits choose how many bytes
		// to skip; a type code other than the five tested skips nothing past the tag.
		for (uint i = 0 ; i < fieldnum ; i ++) {
			ushort skipdata;
			if (!StreamHelper.Load(stream, out skipdata, bRequareByteOrder)) {return false;}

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
				// A binary vector carries its own int length, which is read first so that exactly
				// that many bytes can be skipped.
				int size;
				if (!StreamHelper.Load(stream, out size, bRequareByteOrder)) {return false;}

				StreamHelper.Skip(stream, size);
			}
		}

		return true;
	}

	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
		// string name
		if (!StreamHelper.Load(stream, out name, bRequareByteOrder)) {return false;}
		// string id
		if (!StreamHelper.Load(stream, out id, bRequareByteOrder)) {return false;}

		return true;
	}

	public override string ToString() {
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if(!SaveJSON(Json_root)) {
			return "{}";
		}
		return Json_root.ToString();
	}

	public bool SaveJSON(JsonObjectCollection Json_root) {
		// string name
		Json_root.Add(new JsonStringValue("name", name));
		// string id
		Json_root.Add(new JsonStringValue("id", id));
		return true;
	}
}	// end class
}	// end namespace
