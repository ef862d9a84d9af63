/*
 * Carries the ad-info response: a sequence key, the operator's user key, an error code and a
 * nested ad-info object. It converts this to and from binary and JSON. Save and Load handle the
 * fields in that order and hand the two nested objects their own streams. Load also reads a
 * trailing optional-field count and skips tagged entries it does not keep. The WithoutOptional
 * pair omits the count byte.
 */
using System.IO;
using System.Net.Json;

using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar {

/// <summary>
/// スターサービス
/// </summary>
public class GetAdInfo_Res : IDarMsg {
	public static uint msgid_ = 3787604779;
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetAdInfo_Res";

	//! 識別子
	public uint						seqKey;
	//! オペレータのユーザ情報
	public Telsavex.Quatano.Odin.UserManager.UserKey	userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
	//! エラーコード
	public uint						errorCode;
	/// <summary>
	/// Allocated once with the message; Clear resets it in place, and Init leaves it alone.
	/// </summary>
	public Telsavex.Quatano.CALVOBEX.CasinoStar.AdInfo	adInfo = new Telsavex.Quatano.CALVOBEX.CasinoStar.AdInfo();

	public GetAdInfo_Res() {
		Init();
	}

	public uint GetMessageId() { return(msgid_); }
	public string GetMessageName() { return(msgname_); }


	/// <summary>
	/// Resets only seqKey and errorCode; userKey and adInfo keep their contents.
	/// </summary>
	public void Init() {
		seqKey = 0;
		errorCode = 0;
	}


	public void Clear() {
		seqKey = 0;
		errorCode = 0;
		userKey.Clear();
		adInfo.Clear();
	}


	public IDarMsg NewInstance() {
		return(new GetAdInfo_Res());
	}


	/// <summary>
	/// Two 4-byte uints, the lengths of userKey and adInfo, and 1 byte for the optional count. For
	/// example, with userKey at 12 bytes and adInfo at 30, the total is 51.
	/// </summary>
	public int GetLength() {
		int len = 0;
		len += 4;	// uint
		len += 4;	// uint
		len += userKey.GetLength();
		len += adInfo.GetLength();
		len += 1;	// オプション完成宣言

		return(len);
	}


	/// <summary>
	/// If either nested Save fails, this returns false before writing the count byte.
	/// </summary>
	public bool Save(BinaryWriter stream)  {
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, errorCode);
		if ( ! userKey.Save(stream))  return(false);
		if ( ! adInfo.Save(stream))  return(false);

		byte state = 0;
		StreamHelper.Save(stream, state);

		return(true);
	}


	/// <summary>
	/// Writes the same fields as Save but leaves out the count byte, so its output is one byte
	/// shorter than GetLength reports.
	/// </summary>
	public bool SaveWithoutOptional(BinaryWriter stream) {
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, errorCode);
		if ( ! userKey.Save(stream))  return(false);
		if ( ! adInfo.Save(stream))  return(false);

		return(true);
	}


	/// <summary>
	/// Mirrors Save's order; a false return means some read failed, and fields read before it stay
	/// changed.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder) {
		if ( ! StreamHelper.Load(stream, out seqKey, bRequareByteOrder))  return(false);
		if ( ! StreamHelper.Load(stream, out errorCode, bRequareByteOrder))  return(false);
		if ( ! userKey.Load(stream, bRequareByteOrder))  return(false);
		if ( ! adInfo.Load(stream, bRequareByteOrder))  return(false);

		byte state = 0;
		if ( ! StreamHelper.Load(stream, out state, bRequareByteOrder))  return(false);

		// Each optional entry is skipped by the low three bits of its tag. For example, tag 0x0011
		// has low bits 1, so 2 bytes are skipped.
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
		if ( ! adInfo.Load(stream, bRequareByteOrder))  return(false);

		return(true);
	}


	public override string ToString() {
		var Json_root = new JsonObjectCollection();
		if ( ! SaveJSON(Json_root))	return("{}");
		return(Json_root.ToString());
	}


	/// <summary>
	/// Adds the two numbers, then nested "userKey" and "adInfo" objects, and returns false on the
	/// first nested failure.
	/// </summary>
	public bool SaveJSON(JsonObjectCollection Json_root) {
		Json_root.Add(new JsonNumericValue("seqKey", seqKey));
		Json_root.Add(new JsonNumericValue("errorCode", errorCode));
		{
			var root = new JsonObjectCollection("userKey");
			if ( ! userKey.SaveJSON(root))  return(false);
			Json_root.Add(root);
		}
		{
			var root = new JsonObjectCollection("adInfo");
			if ( ! adInfo.SaveJSON(root))  return(false);
			Json_root.Add(root);
		}

		return(true);
	}


}	// GetAdInfo_Res

}	// namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
