/*
 * Represents a sent-coin record: a request key, sender id, amount and registration timestamp as
 * fixed fields, plus message and payCode strings carried as tagged optional entries. Save writes
 * the fixed fields, then a count of 2, then for each string a 2-byte tag, a 4-byte length and the
 * string. Load reads the fixed fields, then walks the optional entries, matching a tag's upper
 * bits to a known string and skipping unknown tags by their low three type bits. The
 * WithoutOptional pair handles only the fixed fields. SaveJSON writes the 64-bit fields as
 * strings.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar{

// structs
public class SendCoinInfo : IDarMsg{
	public static uint msgid_ = 1872812817;
	public static string msgname_ = "CALVOBEX::CasinoStar::SendCoinInfo";
	public Telsavex.Quatano.Odin.UserManager.UserId senderUserId = new Telsavex.Quatano.Odin.UserManager.UserId();
	/// <summary>
	/// Set to empty by Init and Clear, and overwritten only when Load meets its tag.
	/// </summary>
	public string message;
	public long sendCoinRequestKey;
	public long sendMoney;
	public long regDate;
	public string payCode;
	public SendCoinInfo(){
		Init();
	}
	public uint GetMessageId(){
	 return msgid_;
	}
	public string GetMessageName(){
	 return msgname_;
	}
	/// <summary>
	/// Sets both strings to empty alongside the numbers; senderUserId is reset only by Clear, since
	/// its field initializer already builds it fresh.
	/// </summary>
	public void Init(){
		sendCoinRequestKey = 0;
		sendMoney = 0;
		regDate = 0;
		message = string.Empty;
		payCode = string.Empty;
	}
	public void Clear(){
		sendCoinRequestKey = 0;
		senderUserId.Clear();
		sendMoney = 0;
		regDate = 0;
		message = string.Empty;
		payCode = string.Empty;
	}
	/// <summary>
	/// Returns a new default record, not a copy.
	/// </summary>
	public IDarMsg NewInstance(){
	 return new SendCoinInfo();
	}
	/// <summary>
	/// Counts three 8-byte fixed fields, the sender id, 1 count byte, and for each string 2 tag
	/// bytes, 4 bytes for the stored length, 4 bytes for the string's own length and its encoded
	/// bytes. For example, with both strings empty and a sender id of size u, the total is 24 + u +
	/// 1 + 10 + 10 = 45 + u.
	/// </summary>
	public int GetLength(){
		int length = 0;
		//[int64]
		length += 8;

		//[Telsavex::Quatano::Odin::UserManager::UserId]
		length += senderUserId.GetLength();
		//[int64]送ったコインの額
		length += 8;

		//[DateTime]
		length += 8;

 		//optional数
		length +=1;

		//[tag]
		length +=2;
		//[数値型は4][文字型は+0][可変長型は4+]
		length +=4;
		//文字列長
		length +=4;
		//文字列
		length += StreamHelper.defaultEncoder_.GetByteCount(message);

		//[tag]
		length +=2;
		//[数値型は4][文字型は+0][可変長型は4+]
		length +=4;
		//文字列長
		length +=4;
		//文字列
		length += StreamHelper.defaultEncoder_.GetByteCount(payCode);

		return length;
	}

	public bool Save(System. IO.BinaryWriter stream){
		StreamHelper.Save(stream, sendCoinRequestKey);
		if (!senderUserId.Save(stream)) {
			return false;
		}
		StreamHelper.Save(stream, sendMoney);
		StreamHelper.Save(stream, regDate);
		// Always 2, because both strings are written every time, even when empty.
		byte count_ = 2;
		StreamHelper.Save(stream, count_);
		//[tag][数値型は見積り][文字型は*][可変長型は先頭に見積りあり]
 		ushort varName_ = 0xF00C;
		StreamHelper.Save(stream, varName_);
		// The stored length covers the string's bytes plus its 4-byte length prefix, so a reader
		// that skips by this size passes exactly over the string.
		uint varLength_ = (uint)StreamHelper.defaultEncoder_.GetByteCount(message) + sizeof(int);
		StreamHelper.Save(stream, varLength_);
		//文字列
		StreamHelper.Save(stream, message);

		//[tag][数値型は見積り][文字型は*][可変長型は先頭に見積りあり]
 		varName_ = 0x6E0C;
		StreamHelper.Save(stream, varName_);
		varLength_ = (uint)StreamHelper.defaultEncoder_.GetByteCount(payCode) + sizeof(int);
		StreamHelper.Save(stream, varLength_);
		//文字列
		StreamHelper.Save(stream, payCode);

		return true;
	}
	/// <summary>
	/// Writes no count or tagged strings, so message and payCode do not travel in this encoding.
	/// </summary>
	public bool SaveWithoutOptional(System.IO.BinaryWriter stream){
		StreamHelper.Save(stream, sendCoinRequestKey);
		if (!senderUserId.Save(stream)) {
			return false;
		}
		StreamHelper.Save(stream, sendMoney);
		StreamHelper.Save(stream, regDate);
		return true;
	}

	/// <summary>
	/// On a false return, the fields already read keep their new values.
	/// </summary>
	public bool Load(System. IO.BinaryReader stream, bool bRequareByteOrder){
		if (!StreamHelper.Load(stream, out sendCoinRequestKey, bRequareByteOrder)) {
			return false;
		}
		if (!senderUserId.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!StreamHelper.Load(stream, out sendMoney, bRequareByteOrder)) {
			return false;
		}
		if (!StreamHelper.Load(stream, out regDate, bRequareByteOrder)) {
			return false;
		}
		byte count = 0;
		if (!StreamHelper.Load(stream, out count, bRequareByteOrder)) {
			return false;
		}

		// The key splits into a name (key >> 3) and a type (key & 7). For example, 0xF00C >> 3 =
		// 7681 and 0x6E0C >> 3 = 3521, which match the two cases below, and both tags have type 4.
		for (uint i = 0; i < count; ++i) {
			ushort key = 0;
			if (!StreamHelper.Load(stream, out key, bRequareByteOrder)) {
				return false;
			}
 			ushort name = (ushort)(key >> 3);
 			ushort type = (ushort)(key & 0x0007);
 			switch (name) {
	 			case 7681:
				{
					// The stored length is read only to move past it; the string is then read with
					// its own length prefix.
					uint varLength_;
					if (!StreamHelper.Load(stream, out varLength_, bRequareByteOrder)) {
						return false;
					}
					if (!StreamHelper.Load(stream, out message, bRequareByteOrder)) {
						return false;
					}
					break;
				}
	 			case 3521:
				{
					uint varLength_;
					if (!StreamHelper.Load(stream, out varLength_, bRequareByteOrder)) {
						return false;
					}
					if (!StreamHelper.Load(stream, out payCode, bRequareByteOrder)) {
						return false;
					}
					break;
				}
 				// Skips an unknown entry by its type: types 0 to 3 skip 1, 2, 4 or 8 bytes, and
 				// type 4 skips a 4-byte size's worth of bytes. Types 5 to 7 consume only the key.
 				default:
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
 					break;
 			}
		}
		return true;
	}
	/// <summary>
	/// Reads no count byte, so it fits only data from SaveWithoutOptional, and it leaves message
	/// and payCode as they were.
	/// </summary>
	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder){
		if (!StreamHelper.Load(stream, out sendCoinRequestKey, bRequareByteOrder)) {
			return false;
		}
		if (!senderUserId.Load(stream, bRequareByteOrder)) {
			return false;
		}
		if (!StreamHelper.Load(stream, out sendMoney, bRequareByteOrder)) {
			return false;
		}
		if (!StreamHelper.Load(stream, out regDate, bRequareByteOrder)) {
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
	/// The three long fields become JSON strings, while the sender id becomes a nested object that
	/// is added only if its SaveJSON succeeds.
	/// </summary>
	public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root){
		Json_root.Add(new System.Net.Json.JsonStringValue("sendCoinRequestKey", sendCoinRequestKey.ToString()));
		System.Net.Json.JsonObjectCollection Json_senderUserId = new System.Net.Json.JsonObjectCollection("senderUserId");
		if (!senderUserId.SaveJSON(Json_senderUserId)) {
			return false;
		}
		Json_root.Add(Json_senderUserId);
		Json_root.Add(new System.Net.Json.JsonStringValue("sendMoney", sendMoney.ToString()));
		Json_root.Add(new System.Net.Json.JsonStringValue("regDate", regDate.ToString()));
		Json_root.Add(new System.Net.Json.JsonStringValue("message", message));
		Json_root.Add(new System.Net.Json.JsonStringValue("payCode", payCode));
		return true;
	}
}

}
