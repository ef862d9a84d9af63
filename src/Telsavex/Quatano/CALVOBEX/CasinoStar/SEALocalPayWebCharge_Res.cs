/*
 * Carries a response holding a sequence number, an error code, a user key, a local-pay info record
 * and a local-pay result, with binary and JSON conversion. The binary order is seqKey, errorcode,
 * userKey, info, result, then a one-byte optional count that Save always writes as zero. Load
 * reads those fields in the same order and skips any tagged optional entries after them. The
 * WithoutOptional methods omit and expect no count byte, so each writer must be paired with its
 * matching loader. The nested objects serialize themselves, and any failure from them stops the
 * whole operation.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar{

// messages
public class SEALocalPayWebCharge_Res : IDarMsg{
	public static uint msgid_ = 1418785738;
	public static string msgname_ = "CALVOBEX::CasinoStar::SEALocalPayWebCharge_Res";
	/// <summary>
	/// Like errorcode, a 4-byte unsigned value, set to 0 by both Init and Clear.
	/// </summary>
	public uint seqKey;
	public uint errorcode;
	public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
	public SEALocalPayInfo info = new SEALocalPayInfo();
	public SEALocalPayResult result = new SEALocalPayResult();
	public SEALocalPayWebCharge_Res(){
		Init();
	}
	public uint GetMessageId(){
	 return msgid_;
	}
	public string GetMessageName(){
	 return msgname_;
	}
	/// <summary>
	/// Resets only the two scalars, because the nested objects already start fresh from their field
	/// initializers; Clear resets those too.
	/// </summary>
	public void Init(){
		seqKey = 0;
		errorcode = 0;
	}
	public void Clear(){
		seqKey = 0;
		errorcode = 0;
		userKey.Clear();
		info.Clear();
		result.Clear();
	}
	/// <summary>
	/// Returns a new default response rather than a copy of this one.
	/// </summary>
	public IDarMsg NewInstance(){
	 return new SEALocalPayWebCharge_Res();
	}
	/// <summary>
	/// Adds 4 + 4 for seqKey and errorcode, the three nested sizes, and 1 for the optional count.
	/// For example, with nested sizes a, b and c, the total is 9 + a + b + c.
	/// </summary>
	public int GetLength(){
		int length = 0;
		//[uint32]
		length += 4;

		//[uint32]
		length += 4;

		//[Telsavex::Quatano::Odin::UserManager::UserKey]
		length += userKey.GetLength();

		//[CALVOBEX::CasinoStar::SEALocalPayInfo]
		length += info.GetLength();

		//[CALVOBEX::CasinoStar::SEALocalPayResult]
		length += result.GetLength();

		//bit
		length += 1;
		return length;
	}

	public bool Save(System. IO.BinaryWriter stream){
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, errorcode);
		if (!userKey.Save(stream)) {
			return false;
		}
		if (!info.Save(stream)) {
			return false;
		}
		if (!result.Save(stream)) {
			return false;
		}
 		//optional数
		byte count = 0;
		StreamHelper.Save(stream, count);
		return true;
	}
	/// <summary>
	/// Writes one byte less than Save, because the count is omitted; the nested members still use
	/// their full Save.
	/// </summary>
	public bool SaveWithoutOptional(System.IO.BinaryWriter stream){
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, errorcode);
		if (!userKey.Save(stream)) {
			return false;
		}
		if (!info.Save(stream)) {
			return false;
		}
		if (!result.Save(stream)) {
			return false;
		}
		return true;
	}
	/// <summary>
	/// The reads must follow Save's order exactly. A false return can leave earlier fields, such as
	/// seqKey and errorcode, already overwritten.
	/// </summary>
	public bool Load(System. IO.BinaryReader stream, bool bRequareByteOrder){
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
			return false;
		}
		if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) {
			return false;
		}
		if (!userKey.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!info.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!result.Load(stream, bRequareByteOrder)) {
			return false;
		}
		byte count = 0;
		if (!StreamHelper.Load(stream, out count, bRequareByteOrder)) {
			return false;
		}


		// The low three bits of each 2-byte key choose the skip. Types 0 to 3 skip 1, 2, 4 or 8
		// bytes. Type 4 skips the number of bytes given by a following 4-byte size. Other types
		// consume only the key.
		for (uint i = 0; i < count; ++i) {
			ushort key = 0;
			if (!StreamHelper.Load(stream, out key, bRequareByteOrder)) {
				return false;
			}

 			ushort type = (ushort)(key & 0x0007);
 			if (type == 0) {
				StreamHelper.Skip(stream, sizeof(byte));
				continue;
 			}
 			if (type == 1) {
				StreamHelper.Skip(stream, sizeof(ushort));
				continue;
 			}
 			if (type == 2) {
				StreamHelper.Skip(stream, sizeof(uint));
				continue;
 			}
 			if (type == 3) {
				StreamHelper.Skip(stream, sizeof(ulong));
				continue;
 			}
 			if (type == 4) {
				int size = 0;
				if (!StreamHelper.Load(stream, out size, bRequareByteOrder)) {
					return false;
				}
				StreamHelper.Skip(stream, size);
				continue;
 			}
		}
		return true;
	}
	/// <summary>
	/// Reads no count byte, so it is only correct for data produced by SaveWithoutOptional.
	/// </summary>
	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder){
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
			return false;
		}
		if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) {
			return false;
		}
		if (!userKey.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!info.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!result.Load(stream, bRequareByteOrder)) {
			return false;
		}
		return true;
	}
	public override string ToString(){
		System.Net.Json.JsonObjectCollection json_root = new System.Net.Json.JsonObjectCollection();
		if (!SaveJSON(json_root)) {
			return "{}";
		}
		return json_root.ToString();
	}
	/// <summary>
	/// The uint fields are cast to long for numeric JSON values. The nested objects each get a
	/// named sub-collection, which is added only after that object's SaveJSON succeeds.
	/// </summary>
	public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root){
		Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (long)seqKey));
		Json_root.Add(new System.Net.Json.JsonNumericValue("errorcode", (long)errorcode));
		System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
		if (!userKey.SaveJSON(Json_userKey)) {
			return false;
		}
		Json_root.Add(Json_userKey);
		System.Net.Json.JsonObjectCollection Json_info = new System.Net.Json.JsonObjectCollection("info");
		if (!info.SaveJSON(Json_info)) {
			return false;
		}
		Json_root.Add(Json_info);
		System.Net.Json.JsonObjectCollection Json_result = new System.Net.Json.JsonObjectCollection("result");
		if (!result.SaveJSON(Json_result)) {
			return false;
		}
		Json_root.Add(Json_result);
		return true;
	}
}

}
