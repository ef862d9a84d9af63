/*
 * Carries a purchase response with a sequence key, the operator's user key, an error code, a
 * product ID and an item count, and converts it to and from a binary stream and JSON. Fields are
 * written and read in one fixed order, so each Load variant must mirror its Save counterpart. Save
 * ends with a one-byte optional-field count. Load reads that count and skips the tagged optional
 * fields that follow, without storing them. GetLength predicts the size of Save's output,
 * including that count byte.
 */
using System.IO;
using System.Net.Json;

using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar {

/// <summary>
/// スターサービス
/// </summary>
public class Free_PurchaseItem_Res : IDarMsg {
	/// <summary>
	/// Public static and not readonly, so every instance shares these values through GetMessageId
	/// and GetMessageName.
	/// </summary>
	public static uint msgid_ = 524362835;
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::Free_PurchaseItem_Res";

	//! 識別子
	public uint						seqKey;
	//! オペレータのユーザ情報
	public Telsavex.Quatano.Odin.UserManager.UserKey	userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
	//! エラーコード
	public uint						errorCode;
	//! 商品ID
	public string					productId;
	//! 商品数
	public long						itemCount;

	public Free_PurchaseItem_Res() {
		Init();
	}

	public uint GetMessageId() { return(msgid_); }
	public string GetMessageName() { return(msgname_); }


	/// <summary>
	/// Resets the scalar and string fields only; userKey keeps whatever it holds, and only Clear
	/// resets it as well.
	/// </summary>
	public void Init() {
		seqKey = 0;
		errorCode = 0;
		productId = string.Empty;
		itemCount = 0;
	}


	public void Clear() {
		seqKey = 0;
		errorCode = 0;
		userKey.Clear();
		productId = string.Empty;
		itemCount = 0;
	}


	public IDarMsg NewInstance() {
		return(new Free_PurchaseItem_Res());
	}


	/// <summary>
	/// Adds field sizes in Save's order: two 4-byte uints, the user key, then the product ID as a
	/// 4-byte prefix plus its encoded bytes, an 8-byte long and the 1-byte optional count. For
	/// example, a product ID that encodes to 5 bytes adds 9, for 21 bytes plus the user key's
	/// length.
	/// </summary>
	public int GetLength() {
		int len = 0;
		len += 4;	// uint
		len += 4;	// uint
		len += userKey.GetLength();
		len += 4 + StreamHelper.defaultEncoder_.GetByteCount(productId);
		len += 8;	// long
		len += 1;	// オプション完成宣言

		return(len);
	}


	public bool Save(BinaryWriter stream)  {
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, errorCode);
		if ( ! userKey.Save(stream))  return(false);
		StreamHelper.Save(stream, productId);
		StreamHelper.Save(stream, itemCount);

		// An optional-field count of zero, so Save never writes optional fields.
		byte state = 0;
		StreamHelper.Save(stream, state);

		return(true);
	}


	/// <summary>
	/// Writes the same fields as Save but not the count byte, so the output is one byte shorter
	/// than GetLength reports; read it back only with LoadWithoutOptional.
	/// </summary>
	public bool SaveWithoutOptional(BinaryWriter stream) {
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, errorCode);
		if ( ! userKey.Save(stream))  return(false);
		StreamHelper.Save(stream, productId);
		StreamHelper.Save(stream, itemCount);

		return(true);
	}


	/// <summary>
	/// Stops at the first read that fails and returns false; fields read before that point keep
	/// their new values.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder) {
		if ( ! StreamHelper.Load(stream, out seqKey, bRequareByteOrder))  return(false);
		if ( ! StreamHelper.Load(stream, out errorCode, bRequareByteOrder))  return(false);
		if ( ! userKey.Load(stream, bRequareByteOrder))  return(false);
		if ( ! StreamHelper.Load(stream, out productId, bRequareByteOrder))  return(false);
		if ( ! StreamHelper.Load(stream, out itemCount, bRequareByteOrder))  return(false);

		byte state = 0;
		if ( ! StreamHelper.Load(stream, out state, bRequareByteOrder))  return(false);

		// Skips each optional entry by the low three bits of its ushort tag. For example, tag
		// 0x000A has low bits 2, so 4 bytes are skipped. Type 4 reads an int length and then skips
		// that many bytes.
		for (uint i = 0; i < state; ++i) {
			ushort oid = 0;
			if ( ! StreamHelper.Load(stream, out oid, bRequareByteOrder))  return(false);

			ushort oid_type = (ushort)( oid & 0b0000000000000111 );		// 下位3桁
			switch (oid_type)  {
			case 0: StreamHelper.Skip(stream, 1);  break;	// byte, sbyte
			case 1: StreamHelper.Skip(stream, 2);  break;	// ushort, short
			case 2: StreamHelper.Skip(stream, 4);  break;	// uint, int, float
			case 3: StreamHelper.Skip(stream, 8);  break;	// ulong, long, double
			case 4: {	// 文字列
				int len = 0;
				if ( ! StreamHelper.Load(stream, out len, bRequareByteOrder))  return(false);
				StreamHelper.Skip(stream, len);
				} break;
			}
		}

		return(true);
	}


	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
		if ( ! StreamHelper.Load(stream, out seqKey, bRequareByteOrder))  return(false);
		if ( ! StreamHelper.Load(stream, out errorCode, bRequareByteOrder))  return(false);
		if ( ! userKey.Load(stream, bRequareByteOrder))  return(false);
		if ( ! StreamHelper.Load(stream, out productId, bRequareByteOrder))  return(false);
		if ( ! StreamHelper.Load(stream, out itemCount, bRequareByteOrder))  return(false);

		return(true);
	}


	/// <summary>
	/// Returns "{}" if SaveJSON fails partway through.
	/// </summary>
	public override string ToString() {
		var Json_root = new JsonObjectCollection();
		if ( ! SaveJSON(Json_root))	return("{}");
		return(Json_root.ToString());
	}


	public bool SaveJSON(JsonObjectCollection Json_root) {
		Json_root.Add(new JsonNumericValue("seqKey", seqKey));
		Json_root.Add(new JsonNumericValue("errorCode", errorCode));
		{
			var root = new JsonObjectCollection("userKey");
			if ( ! userKey.SaveJSON(root))  return(false);
			Json_root.Add(root);
		}
		Json_root.Add(new JsonStringValue("productId", productId));
		// itemCount goes out as a JSON string made with long.ToString, not as a number.
		Json_root.Add(new JsonStringValue("itemCount", itemCount.ToString()));

		return(true);
	}


}	// Free_PurchaseItem_Res

}	// namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
