/*
 * Carries a coin-send request: a sequence number, the sender's user key, the receiver's user key
 * and an amount. Save writes them in that order, and the two keys serialize themselves. After the
 * amount comes a one-byte optional count, which Save always sets to zero. Load reads the same
 * order and skips any optional entries by their tag type. The WithoutOptional methods leave out
 * the count byte, so they must be used as a pair.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar{

// messages
public class SendCoin_Req : IDarMsg{
	public static uint msgid_ = 1098614862;
	public static string msgname_ = "CALVOBEX::CasinoStar::SendCoin_Req";
	public uint seqKey;
	/// <summary>
	/// A signed 64-bit amount, set to 0 by Init and Clear; it is written after both keys, not next
	/// to seqKey.
	/// </summary>
	public long sendMoney;
	public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
	public Telsavex.Quatano.Odin.UserManager.UserKey receiverKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
	public SendCoin_Req(){
		Init();
	}
	public uint GetMessageId(){
	 return msgid_;
	}
	public string GetMessageName(){
	 return msgname_;
	}
	/// <summary>
	/// Resets only the scalars. The two keys come fresh from their field initializers, and only
	/// Clear resets them.
	/// </summary>
	public void Init(){
		seqKey = 0;
		sendMoney = 0;
	}
	public void Clear(){
		seqKey = 0;
		userKey.Clear();
		receiverKey.Clear();
		sendMoney = 0;
	}
	/// <summary>
	/// Returns a new default request, not a copy.
	/// </summary>
	public IDarMsg NewInstance(){
	 return new SendCoin_Req();
	}
	/// <summary>
	/// Adds 4 for seqKey, both key sizes, 8 for sendMoney and 1 for the count byte. For example, if
	/// each key were k bytes, the total would be 13 + 2k.
	/// </summary>
	public int GetLength(){
		int length = 0;
		//[uint32]
		length += 4;

		//[Telsavex::Quatano::Odin::UserManager::UserKey]
		length += userKey.GetLength();

		//[Telsavex::Quatano::Odin::UserManager::UserKey]
		length += receiverKey.GetLength();

		//[int64]送る額
		length += 8;

		//bit
		length += 1;
		return length;
	}

	/// <summary>
	/// userKey must precede receiverKey, because Load fills them in this same order and would swap
	/// them otherwise.
	/// </summary>
	public bool Save(System. IO.BinaryWriter stream){
		StreamHelper.Save(stream, seqKey);
		if (!userKey.Save(stream)) {
			return false;
		}
		if (!receiverKey.Save(stream)) {
			return false;
		}
		StreamHelper.Save(stream, sendMoney);
 		//optional数
		byte count = 0;
		StreamHelper.Save(stream, count);
		return true;
	}
	public bool SaveWithoutOptional(System.IO.BinaryWriter stream){
		StreamHelper.Save(stream, seqKey);
		if (!userKey.Save(stream)) {
			return false;
		}
		if (!receiverKey.Save(stream)) {
			return false;
		}
		StreamHelper.Save(stream, sendMoney);
		return true;
	}
	/// <summary>
	/// Any failed read returns false at once, and fields read before it stay overwritten.
	/// </summary>
	public bool Load(System. IO.BinaryReader stream, bool bRequareByteOrder){
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
			return false;
		}
		if (!userKey.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!receiverKey.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!StreamHelper.Load(stream, out sendMoney, bRequareByteOrder)) {
			return false;
		}
		byte count = 0;
		if (!StreamHelper.Load(stream, out count, bRequareByteOrder)) {
			return false;
		}


		// Each entry's 2-byte key has a low three-bit type. Types 0 to 3 skip 1, 2, 4 or 8 bytes,
		// type 4 skips a 4-byte size's worth of bytes, and other types skip nothing more.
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
	/// Expects no trailing count byte, so it pairs only with SaveWithoutOptional.
	/// </summary>
	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder){
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
			return false;
		}
		if (!userKey.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!receiverKey.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!StreamHelper.Load(stream, out sendMoney, bRequareByteOrder)) {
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
	/// seqKey is emitted as a JSON number through a long cast, while sendMoney is emitted as a
	/// string. Each key goes into its own named sub-object.
	/// </summary>
	public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root){
		Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (long)seqKey));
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
		Json_root.Add(new System.Net.Json.JsonStringValue("sendMoney", sendMoney.ToString()));
		return true;
	}
}

}
