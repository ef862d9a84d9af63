/*
 * Carries a coin-send response: a sequence number, an error code, the sender and receiver user
 * keys, and a SendCoinInfo record. Save writes them in that order and ends with a one-byte
 * optional count, which is always zero here. Load mirrors that order and skips any optional
 * entries. The nested info writes its own count and tagged strings in the middle of this message's
 * data. The WithoutOptional pair drops only this message's trailing count.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar{

// messages
public class SendCoin_Res : IDarMsg{
	public static uint msgid_ = 1133116067;
	public static string msgname_ = "CALVOBEX::CasinoStar::SendCoin_Res";
	public uint seqKey;
	/// <summary>
	/// A 4-byte unsigned value, set to 0 by Init and Clear, written directly after seqKey.
	/// </summary>
	public uint errorcode;
	public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
	public Telsavex.Quatano.Odin.UserManager.UserKey receiverKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
	/// <summary>
	/// Its encoded size depends on its message and payCode strings, so this response's length
	/// varies with them.
	/// </summary>
	public SendCoinInfo info = new SendCoinInfo();
	public SendCoin_Res(){
		Init();
	}
	public uint GetMessageId(){
	 return msgid_;
	}
	public string GetMessageName(){
	 return msgname_;
	}
	/// <summary>
	/// Resets only seqKey and errorcode; the nested objects start fresh, and only Clear resets them
	/// afterward.
	/// </summary>
	public void Init(){
		seqKey = 0;
		errorcode = 0;
	}
	public void Clear(){
		seqKey = 0;
		errorcode = 0;
		userKey.Clear();
		receiverKey.Clear();
		info.Clear();
	}
	/// <summary>
	/// Returns a new default response, not a copy.
	/// </summary>
	public IDarMsg NewInstance(){
	 return new SendCoin_Res();
	}
	/// <summary>
	/// Adds 4 + 4 for the two scalars, both key sizes, info's size (which includes its own optional
	/// strings) and 1 for the count. For example, with keys of k bytes and info of i bytes, the
	/// total is 9 + 2k + i.
	/// </summary>
	public int GetLength(){
		int length = 0;
		//[uint32]
		length += 4;

		//[uint32]
		length += 4;

		//[Telsavex::Quatano::Odin::UserManager::UserKey]
		length += userKey.GetLength();

		//[Telsavex::Quatano::Odin::UserManager::UserKey]
		length += receiverKey.GetLength();

		//[CALVOBEX::CasinoStar::SendCoinInfo]送ったコインの情報
		length += info.GetLength();

		//bit
		length += 1;
		return length;
	}

	/// <summary>
	/// info.Save writes its own optional count and tagged strings before this message's count byte,
	/// which is why Load must read info in full before reading the count.
	/// </summary>
	public bool Save(System. IO.BinaryWriter stream){
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, errorcode);
		if (!userKey.Save(stream)) {
			return false;
		}
		if (!receiverKey.Save(stream)) {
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
	public bool SaveWithoutOptional(System.IO.BinaryWriter stream){
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, errorcode);
		if (!userKey.Save(stream)) {
			return false;
		}
		if (!receiverKey.Save(stream)) {
			return false;
		}
		if (!info.Save(stream)) {
			return false;
		}
		return true;
	}
	/// <summary>
	/// Stops at the first failing read and returns false; earlier fields keep their new values.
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
		if (!receiverKey.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!info.Load(stream, bRequareByteOrder)) {
			return false;
		}
		byte count = 0;
		if (!StreamHelper.Load(stream, out count, bRequareByteOrder)) {
			return false;
		}


		// Each entry's key gives its type in the low three bits. Types 0 to 3 skip 1, 2, 4 or 8
		// bytes, type 4 skips a 4-byte size's worth of bytes, and other types consume only the
		// key.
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
	/// Still loads info with its full Load, so info's own optional strings are read; only this
	/// message's count byte is not expected.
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
		if (!receiverKey.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!info.Load(stream, bRequareByteOrder)) {
			return false;
		}
		return true;
	}
	/// <summary>
	/// Returns "{}" when any nested SaveJSON fails, and drops anything already added.
	/// </summary>
	public override string ToString(){
		System.Net.Json.JsonObjectCollection json_root = new System.Net.Json.JsonObjectCollection();
		if (!SaveJSON(json_root)) {
			return "{}";
		}
		return json_root.ToString();
	}
	/// <summary>
	/// The scalars become JSON numbers through long casts. The two keys and info each get a named
	/// sub-object, added only after their SaveJSON succeeds.
	/// </summary>
	public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root){
		Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (long)seqKey));
		Json_root.Add(new System.Net.Json.JsonNumericValue("errorcode", (long)errorcode));
		System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
		if (!userKey.SaveJSON(Json_userKey)) {
			return false;
		}
		Json_root.Add(Json_userKey);
		System.Net.Json.JsonObjectCollection Json_receiverKey = new System.Net.Json.JsonObjectCollection("receiverKey");
		if (!receiverKey.SaveJSON(Json_receiverKey)) {
			return false;
		}
		Json_root.Add(Json_receiverKey);
		System.Net.Json.JsonObjectCollection Json_info = new System.Net.Json.JsonObjectCollection("info");
		if (!info.SaveJSON(Json_info)) {
			return false;
		}
		Json_root.Add(Json_info);
		return true;
	}
}

}
