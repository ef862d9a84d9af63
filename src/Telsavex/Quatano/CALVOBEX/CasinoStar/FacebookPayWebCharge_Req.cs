using Telsavex.Quatano.CALVOBEX;
using System.IO;
using System.Net.Json;
using System;

/// CALVOBEX::CasinoStar::FacebookPayWebCharge_Req

namespace Telsavex.Quatano.CALVOBEX.CasinoStar {
/// <summary>
/// Charge request for a web payment. Fields go on the wire in declaration order with no tags. Save,
/// SaveWithoutOptional, Load, LoadWithoutOptional and GetLength must list them in the same order
/// with the same types. Otherwise every later field is read from the wrong offset.
/// </summary>
public class FacebookPayWebCharge_Req : IDarMsg {

    public static uint msgid_ = 1811506919u;
    public static string msgname_ = "CALVOBEX::CasinoStar::FacebookPayWebCharge_Req";

    //	
    //	- Sequence Key.
    //	
    public uint seqKey;
    //	
    //	- Request ID.
    //	
    public string request_id;
    //	
    //	- Front Order ID.
    //	
    public string order_id;
    //	
    //	- User ID on Facebook.
    //	
    public string fbid;
    //	
    //	- Account site.
    //	
    public int accountSite;
    //	
    //	- Item ID.
    //	
    public string item_id;
    //	
    //	- User country.
    //	
    public string country;
    //	
    //	- Prize amount.
    //	
    public long addMoney;
    //	
    //	- Payment code.
    //	
    public string payCode;
    //	
    //	- Money type.
    //	
    public string currency;
    //	
    //	- Item amount on game API.
    //	
    public double amount;
    //	
    //	- Amounts payment user pay for item(Item amount by user's currency).(<=amount)
    //	
    public double mobile_payer_amount;
    //	
    //	- Amounts payment received for item(Item amount by receiver's currency).(amount2)
    //	
    public double mobile_payout_base_amount;
    //	
    //	- Acquirecoin(base).
    //	
    public long base_coin;
    //	
    //	- bonus rate.
    //	
    public int bonus_rate;
    //	
    //	- Acquirecoin.
    //	
    public long coin;
    //	
    //	- Tester flag.
    //	
    public int tester;
    //	
    //	- Action type(AP,CreditCard...etc).
    //	
    public string action_type;
    //	
    //	-  Exchange rate.
    //	
    public double payout_foreign_exchange_rate;
    //	
    //	- Type.
    //	
    public string type;
    //	
    //	- gameId.
    //	
    public string gameId;
    //	
    //	- subGameId.
    //	
    public string subGameId;

    //constructor
    public FacebookPayWebCharge_Req() {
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
	/// Strings are reset to string.Empty, not null. GetLength passes each string to GetByteCount,
	/// which throws on null, so a string field set to null must be refilled before the size is
	/// estimated.
	/// </summary>
	public void Init() {

		seqKey = 0;
		request_id = string.Empty;
		order_id = string.Empty;
		fbid = string.Empty;
		accountSite = 0;
		item_id = string.Empty;
		country = string.Empty;
		addMoney = 0;
		payCode = string.Empty;
		currency = string.Empty;
		amount = 0.0f;
		mobile_payer_amount = 0.0f;
		mobile_payout_base_amount = 0.0f;
		base_coin = 0;
		bonus_rate = 0;
		coin = 0;
		tester = 0;
		action_type = string.Empty;
		payout_foreign_exchange_rate = 0.0f;
		type = string.Empty;
		gameId = string.Empty;
		subGameId = string.Empty;
	}

	/// <summary>
	/// Resets the same fields to the same values as Init. Keep the two lists in step when adding a
	/// field.
	/// </summary>
	public void Clear() {
		seqKey = 0;
		request_id = string.Empty;
		order_id = string.Empty;
		fbid = string.Empty;
		accountSite = 0;
		item_id = string.Empty;
		country = string.Empty;
		addMoney = 0;
		payCode = string.Empty;
		currency = string.Empty;
		amount = 0.0f;
		mobile_payer_amount = 0.0f;
		mobile_payout_base_amount = 0.0f;
		base_coin = 0;
		bonus_rate = 0;
		coin = 0;
		tester = 0;
		action_type = string.Empty;
		payout_foreign_exchange_rate = 0.0f;
		type = string.Empty;
		gameId = string.Empty;
		subGameId = string.Empty;
	}

	/// <summary>
	/// Returns a fresh instance in its reset state. No field of this instance is carried over.
	/// </summary>
	public IDarMsg NewInstance() {
		return new FacebookPayWebCharge_Req();
	}

	//Stream書き出し時の必要バッファ長さを取得(オプション付加情報も含めた予測値)
	public int GetLength() {
		// Size = fixed-width fields + each string's encoded byte count + a 4-byte length prefix
		// per string + 1 byte for the optional-field count. Here that is 4 int32 (16) + 3 int64
		// (24) + 4 doubles (32) + 11 string prefixes (44) + 1. That gives 117 bytes with every
		// string empty.
		int ret = 0;

		// int32 seqKey
		ret += sizeof(Int32);
		// string request_id
		ret += StreamHelper.defaultEncoder_.GetByteCount(request_id);
		// int32 request_id.length
		ret += sizeof(Int32);
		// string order_id
		ret += StreamHelper.defaultEncoder_.GetByteCount(order_id);
		// int32 order_id.length
		ret += sizeof(Int32);
		// string fbid
		ret += StreamHelper.defaultEncoder_.GetByteCount(fbid);
		// int32 fbid.length
		ret += sizeof(Int32);
		// int32 accountSite
		ret += sizeof(Int32);
		// string item_id
		ret += StreamHelper.defaultEncoder_.GetByteCount(item_id);
		// int32 item_id.length
		ret += sizeof(Int32);
		// string country
		ret += StreamHelper.defaultEncoder_.GetByteCount(country);
		// int32 country.length
		ret += sizeof(Int32);
		// int64 addMoney
		ret += sizeof(Int64);
		// string payCode
		ret += StreamHelper.defaultEncoder_.GetByteCount(payCode);
		// int32 payCode.length
		ret += sizeof(Int32);
		// string currency
		ret += StreamHelper.defaultEncoder_.GetByteCount(currency);
		// int32 currency.length
		ret += sizeof(Int32);
		// double amount
		ret += sizeof(double);
		// double mobile_payer_amount
		ret += sizeof(double);
		// double mobile_payout_base_amount
		ret += sizeof(double);
		// int64 base_coin
		ret += sizeof(Int64);
		// int32 bonus_rate
		ret += sizeof(Int32);
		// int64 coin
		ret += sizeof(Int64);
		// int32 tester
		ret += sizeof(Int32);
		// string action_type
		ret += StreamHelper.defaultEncoder_.GetByteCount(action_type);
		// int32 action_type.length
		ret += sizeof(Int32);
		// double payout_foreign_exchange_rate
		ret += sizeof(double);
		// string type
		ret += StreamHelper.defaultEncoder_.GetByteCount(type);
		// int32 type.length
		ret += sizeof(Int32);
		// string gameId
		ret += StreamHelper.defaultEncoder_.GetByteCount(gameId);
		// int32 gameId.length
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
		// int32 seqKey
		StreamHelper.Save(stream, seqKey);
		// string request_id
		StreamHelper.Save(stream, request_id);
		// string order_id
		StreamHelper.Save(stream, order_id);
		// string fbid
		StreamHelper.Save(stream, fbid);
		// int32 accountSite
		StreamHelper.Save(stream, accountSite);
		// string item_id
		StreamHelper.Save(stream, item_id);
		// string country
		StreamHelper.Save(stream, country);
		// int64 addMoney
		StreamHelper.Save(stream, addMoney);
		// string payCode
		StreamHelper.Save(stream, payCode);
		// string currency
		StreamHelper.Save(stream, currency);
		// double amount
		StreamHelper.Save(stream, amount);
		// double mobile_payer_amount
		StreamHelper.Save(stream, mobile_payer_amount);
		// double mobile_payout_base_amount
		StreamHelper.Save(stream, mobile_payout_base_amount);
		// int64 base_coin
		StreamHelper.Save(stream, base_coin);
		// int32 bonus_rate
		StreamHelper.Save(stream, bonus_rate);
		// int64 coin
		StreamHelper.Save(stream, coin);
		// int32 tester
		StreamHelper.Save(stream, tester);
		// string action_type
		StreamHelper.Save(stream, action_type);
		// double payout_foreign_exchange_rate
		StreamHelper.Save(stream, payout_foreign_exchange_rate);
		// string type
		StreamHelper.Save(stream, type);
		// string gameId
		StreamHelper.Save(stream, gameId);
		// string subGameId
		StreamHelper.Save(stream, subGameId);

		// This type has no optional fields, so the count is always zero. Load still expects this
		// byte after subGameId.
		byte fieldnum = 0;
		StreamHelper.Save(stream, fieldnum);
		return true;
	}

	/// <summary>
	/// Writes the same fields as Save but without the trailing count byte, so the output is one
	/// byte shorter than GetLength. Read it with LoadWithoutOptional; Load would take whatever byte
	/// comes next as the count.
	/// </summary>
	public bool SaveWithoutOptional(BinaryWriter stream) {
		// int32 seqKey
		StreamHelper.Save(stream, seqKey);
		// string request_id
		StreamHelper.Save(stream, request_id);
		// string order_id
		StreamHelper.Save(stream, order_id);
		// string fbid
		StreamHelper.Save(stream, fbid);
		// int32 accountSite
		StreamHelper.Save(stream, accountSite);
		// string item_id
		StreamHelper.Save(stream, item_id);
		// string country
		StreamHelper.Save(stream, country);
		// int64 addMoney
		StreamHelper.Save(stream, addMoney);
		// string payCode
		StreamHelper.Save(stream, payCode);
		// string currency
		StreamHelper.Save(stream, currency);
		// double amount
		StreamHelper.Save(stream, amount);
		// double mobile_payer_amount
		StreamHelper.Save(stream, mobile_payer_amount);
		// double mobile_payout_base_amount
		StreamHelper.Save(stream, mobile_payout_base_amount);
		// int64 base_coin
		StreamHelper.Save(stream, base_coin);
		// int32 bonus_rate
		StreamHelper.Save(stream, bonus_rate);
		// int64 coin
		StreamHelper.Save(stream, coin);
		// int32 tester
		StreamHelper.Save(stream, tester);
		// string action_type
		StreamHelper.Save(stream, action_type);
		// double payout_foreign_exchange_rate
		StreamHelper.Save(stream, payout_foreign_exchange_rate);
		// string type
		StreamHelper.Save(stream, type);
		// string gameId
		StreamHelper.Save(stream, gameId);
		// string subGameId
		StreamHelper.Save(stream, subGameId);
		return true;
	}

	/// <summary>
	/// Reads in the order Save writes. Returns false at the first field that fails to load. Fields
	/// read before it keep their new values and later ones keep their old values, so a failed
	/// instance is partly overwritten.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder) {
		// int32 seqKey
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {return false;}
		// string request_id
		if (!StreamHelper.Load(stream, out request_id, bRequareByteOrder)) {return false;}
		// string order_id
		if (!StreamHelper.Load(stream, out order_id, bRequareByteOrder)) {return false;}
		// string fbid
		if (!StreamHelper.Load(stream, out fbid, bRequareByteOrder)) {return false;}
		// int32 accountSite
		if (!StreamHelper.Load(stream, out accountSite, bRequareByteOrder)) {return false;}
		// string item_id
		if (!StreamHelper.Load(stream, out item_id, bRequareByteOrder)) {return false;}
		// string country
		if (!StreamHelper.Load(stream, out country, bRequareByteOrder)) {return false;}
		// int64 addMoney
		if (!StreamHelper.Load(stream, out addMoney, bRequareByteOrder)) {return false;}
		// string payCode
		if (!StreamHelper.Load(stream, out payCode, bRequareByteOrder)) {return false;}
		// string currency
		if (!StreamHelper.Load(stream, out currency, bRequareByteOrder)) {return false;}
		// double amount
		if (!StreamHelper.Load(stream, out amount, bRequareByteOrder)) {return false;}
		// double mobile_payer_amount
		if (!StreamHelper.Load(stream, out mobile_payer_amount, bRequareByteOrder)) {return false;}
		// double mobile_payout_base_amount
		if (!StreamHelper.Load(stream, out mobile_payout_base_amount, bRequareByteOrder)) {return false;}
		// int64 base_coin
		if (!StreamHelper.Load(stream, out base_coin, bRequareByteOrder)) {return false;}
		// int32 bonus_rate
		if (!StreamHelper.Load(stream, out bonus_rate, bRequareByteOrder)) {return false;}
		// int64 coin
		if (!StreamHelper.Load(stream, out coin, bRequareByteOrder)) {return false;}
		// int32 tester
		if (!StreamHelper.Load(stream, out tester, bRequareByteOrder)) {return false;}
		// string action_type
		if (!StreamHelper.Load(stream, out action_type, bRequareByteOrder)) {return false;}
		// double payout_foreign_exchange_rate
		if (!StreamHelper.Load(stream, out payout_foreign_exchange_rate, bRequareByteOrder)) {return false;}
		// string type
		if (!StreamHelper.Load(stream, out type, bRequareByteOrder)) {return false;}
		// string gameId
		if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) {return false;}
		// string subGameId
		if (!StreamHelper.Load(stream, out subGameId, bRequareByteOrder)) {return false;}

		//オプション情報
		byte fieldnum = 0;
		// The count is a single byte, so at most 255 optional fields follow. Each one is skipped,
		// which lets this reader accept a stream that carries fields it has no member for.
		if (!StreamHelper.Load(stream, out fieldnum, bRequareByteOrder)) {return false;}

		for (uint i = 0 ; i < fieldnum ; i ++) {
			ushort skipdata;
			if (!StreamHelper.Load(stream, out skipdata, bRequareByteOrder)) {return false;}

			// Only the low three bits of the 2-byte header select the encoding; the upper bits are
			// not used here. INT8 to INT64 skip 1, 2, 4 or 8 bytes. VECTOR_BINARY reads an int
			// length and skips that many bytes. Any other tag skips nothing after the header.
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

				StreamHelper.Skip(stream, size);
			}
		}

		return true;
	}

	/// <summary>
	/// Counterpart of SaveWithoutOptional. It stops after subGameId and reads no count byte.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
		// int32 seqKey
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {return false;}
		// string request_id
		if (!StreamHelper.Load(stream, out request_id, bRequareByteOrder)) {return false;}
		// string order_id
		if (!StreamHelper.Load(stream, out order_id, bRequareByteOrder)) {return false;}
		// string fbid
		if (!StreamHelper.Load(stream, out fbid, bRequareByteOrder)) {return false;}
		// int32 accountSite
		if (!StreamHelper.Load(stream, out accountSite, bRequareByteOrder)) {return false;}
		// string item_id
		if (!StreamHelper.Load(stream, out item_id, bRequareByteOrder)) {return false;}
		// string country
		if (!StreamHelper.Load(stream, out country, bRequareByteOrder)) {return false;}
		// int64 addMoney
		if (!StreamHelper.Load(stream, out addMoney, bRequareByteOrder)) {return false;}
		// string payCode
		if (!StreamHelper.Load(stream, out payCode, bRequareByteOrder)) {return false;}
		// string currency
		if (!StreamHelper.Load(stream, out currency, bRequareByteOrder)) {return false;}
		// double amount
		if (!StreamHelper.Load(stream, out amount, bRequareByteOrder)) {return false;}
		// double mobile_payer_amount
		if (!StreamHelper.Load(stream, out mobile_payer_amount, bRequareByteOrder)) {return false;}
		// double mobile_payout_base_amount
		if (!StreamHelper.Load(stream, out mobile_payout_base_amount, bRequareByteOrder)) {return false;}
		// int64 base_coin
		if (!StreamHelper.Load(stream, out base_coin, bRequareByteOrder)) {return false;}
		// int32 bonus_rate
		if (!StreamHelper.Load(stream, out bonus_rate, bRequareByteOrder)) {return false;}
		// int64 coin
		if (!StreamHelper.Load(stream, out coin, bRequareByteOrder)) {return false;}
		// int32 tester
		if (!StreamHelper.Load(stream, out tester, bRequareByteOrder)) {return false;}
		// string action_type
		if (!StreamHelper.Load(stream, out action_type, bRequareByteOrder)) {return false;}
		// double payout_foreign_exchange_rate
		if (!StreamHelper.Load(stream, out payout_foreign_exchange_rate, bRequareByteOrder)) {return false;}
		// string type
		if (!StreamHelper.Load(stream, out type, bRequareByteOrder)) {return false;}
		// string gameId
		if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) {return false;}
		// string subGameId
		if (!StreamHelper.Load(stream, out subGameId, bRequareByteOrder)) {return false;}

		return true;
	}

	/// <summary>
	/// SaveJSON here always returns true, so this type never takes the "{}" fallback.
	/// </summary>
	public override string ToString() {
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if(!SaveJSON(Json_root)) {
			return "{}";
		}
		return Json_root.ToString();
	}

	/// <summary>
	/// Keys match the field names. The int64 fields addMoney, base_coin and coin are written as
	/// strings, which keeps values above 2^53 exact for readers that parse JSON numbers as double.
	/// The other numeric fields, including the doubles, are written as JSON numbers.
	/// </summary>
	public bool SaveJSON(JsonObjectCollection Json_root) {
		// string seqKey
		Json_root.Add(new JsonNumericValue("seqKey", seqKey));
		// string request_id
		Json_root.Add(new JsonStringValue("request_id", request_id));
		// string order_id
		Json_root.Add(new JsonStringValue("order_id", order_id));
		// string fbid
		Json_root.Add(new JsonStringValue("fbid", fbid));
		// string accountSite
		Json_root.Add(new JsonNumericValue("accountSite", accountSite));
		// string item_id
		Json_root.Add(new JsonStringValue("item_id", item_id));
		// string country
		Json_root.Add(new JsonStringValue("country", country));
		// string addMoney
		Json_root.Add(new JsonStringValue("addMoney", addMoney.ToString()));
		// string payCode
		Json_root.Add(new JsonStringValue("payCode", payCode));
		// string currency
		Json_root.Add(new JsonStringValue("currency", currency));
		// string amount
		Json_root.Add(new JsonNumericValue("amount", amount));
		// string mobile_payer_amount
		Json_root.Add(new JsonNumericValue("mobile_payer_amount", mobile_payer_amount));
		// string mobile_payout_base_amount
		Json_root.Add(new JsonNumericValue("mobile_payout_base_amount", mobile_payout_base_amount));
		// string base_coin
		Json_root.Add(new JsonStringValue("base_coin", base_coin.ToString()));
		// string bonus_rate
		Json_root.Add(new JsonNumericValue("bonus_rate", bonus_rate));
		// string coin
		Json_root.Add(new JsonStringValue("coin", coin.ToString()));
		// string tester
		Json_root.Add(new JsonNumericValue("tester", tester));
		// string action_type
		Json_root.Add(new JsonStringValue("action_type", action_type));
		// string payout_foreign_exchange_rate
		Json_root.Add(new JsonNumericValue("payout_foreign_exchange_rate", payout_foreign_exchange_rate));
		// string type
		Json_root.Add(new JsonStringValue("type", type));
		// string gameId
		Json_root.Add(new JsonStringValue("gameId", gameId));
		// string subGameId
		Json_root.Add(new JsonStringValue("subGameId", subGameId));
		return true;
	}
}	// end class
}	// end namespace
