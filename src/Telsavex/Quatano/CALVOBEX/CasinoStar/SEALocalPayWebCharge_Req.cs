/*
 * Carries a request made of a sequence number, a user key and a local-pay info record, and
 * converts it to and from a binary stream and a JSON object. Save writes seqKey, then userKey and
 * info through their own Save methods, then a one-byte count of optional entries, which is always
 * zero here. Load reads the fields in the same order and then skips any optional entries it finds.
 * The WithoutOptional pair drops that count byte, so data written by one writer must be read by
 * the matching loader. ToString renders what SaveJSON builds.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar{

// messages
public class SEALocalPayWebCharge_Req : IDarMsg{
	public static uint msgid_ = 1650264845;
	public static string msgname_ = "CALVOBEX::CasinoStar::SEALocalPayWebCharge_Req";
	/// <summary>
	/// Reset to 0 by Init and Clear, and always the first 4 bytes in every binary encoding.
	/// </summary>
	public uint seqKey;
	public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
	public SEALocalPayInfo info = new SEALocalPayInfo();
	public SEALocalPayWebCharge_Req(){
		Init();
	}
	public uint GetMessageId(){
	 return msgid_;
	}
	public string GetMessageName(){
	 return msgname_;
	}
	/// <summary>
	/// Resets only the scalar, because userKey and info are freshly built by their field
	/// initializers; Clear also resets those nested objects.
	/// </summary>
	public void Init(){
		seqKey = 0;
	}
	public void Clear(){
		seqKey = 0;
		userKey.Clear();
		info.Clear();
	}
	/// <summary>
	/// Returns a new default-initialized request, not a copy of this one's field values.
	/// </summary>
	public IDarMsg NewInstance(){
	 return new SEALocalPayWebCharge_Req();
	}
	/// <summary>
	/// Matches the size of Save's output: 4 bytes for seqKey, plus the nested sizes, plus 1 for the
	/// optional-count byte. With nested sizes a and b, the total is 5 + a + b. SaveWithoutOptional
	/// writes one byte fewer.
	/// </summary>
	public int GetLength(){
		int length = 0;
		//[uint32]
		length += 4;

		//[Telsavex::Quatano::Odin::UserManager::UserKey]
		length += userKey.GetLength();

		//[CALVOBEX::CasinoStar::SEALocalPayInfo]
		length += info.GetLength();

		//bit
		length += 1;
		return length;
	}

	public bool Save(System. IO.BinaryWriter stream){
		StreamHelper.Save(stream, seqKey);
		if (!userKey.Save(stream)) {
			return false;
		}
		if (!info.Save(stream)) {
			return false;
		}
 		//optional数
		byte count = 0;
		StreamHelper.Save(stream, count);
		return true;
	}
	/// <summary>
	/// Leaves out only this message's count byte; userKey and info are still written with their
	/// full Save.
	/// </summary>
	public bool SaveWithoutOptional(System.IO.BinaryWriter stream){
		StreamHelper.Save(stream, seqKey);
		if (!userKey.Save(stream)) {
			return false;
		}
		if (!info.Save(stream)) {
			return false;
		}
		return true;
	}
	/// <summary>
	/// Returns false at the first read that fails. Fields read before that point keep their new
	/// values.
	/// </summary>
	public bool Load(System. IO.BinaryReader stream, bool bRequareByteOrder){
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
			return false;
		}
		if (!userKey.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!info.Load(stream, bRequareByteOrder)) {
			return false;
		}
		byte count = 0;
		if (!StreamHelper.Load(stream, out count, bRequareByteOrder)) {
			return false;
		}


		// Each optional entry starts with a 2-byte key, and the key's low three bits give the
		// payload shape. Types 0 to 3 skip 1, 2, 4 or 8 bytes. Type 4 reads a 4-byte size and
		// skips that many bytes. Other types skip nothing past the key. Because of this, the
		// request accepts optional entries it has no member for.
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
	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder){
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
			return false;
		}
		if (!userKey.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!info.Load(stream, bRequareByteOrder)) {
			return false;
		}
		return true;
	}
	/// <summary>
	/// Returns "{}" if a nested SaveJSON reports failure, and drops whatever had already been added
	/// to the root.
	/// </summary>
	public override string ToString(){
		System.Net.Json.JsonObjectCollection json_root = new System.Net.Json.JsonObjectCollection();
		if (!SaveJSON(json_root)) {
			return "{}";
		}
		return json_root.ToString();
	}
	public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root){
		Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (long)seqKey));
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
		return true;
	}
}

}
