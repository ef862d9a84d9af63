/*
 * Carries an active-friend-info request made of a sequence key and the operator's user key, and
 * converts it to and from binary and JSON. Save writes the two fields and then a zero
 * optional-field count. Load reads the same fields and the count, then skips any tagged optional
 * entries. The WithoutOptional pair leaves the count byte out on both sides, so it must not be
 * mixed with the other pair.
 */
using System.IO;
using System.Net.Json;

using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar {

/// <summary>
/// スターサービス
/// </summary>
public class GetActiveFriendInfo_Req : IDarMsg {
	public static uint msgid_ = 2874447958;
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetActiveFriendInfo_Req";

	//! 識別子
	public uint						seqKey;
	//! オペレータのユーザ情報
	public Telsavex.Quatano.Odin.UserManager.UserKey	userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

	public GetActiveFriendInfo_Req() {
		Init();
	}

	public uint GetMessageId() { return(msgid_); }
	public string GetMessageName() { return(msgname_); }


	/// <summary>
	/// Sets only seqKey; userKey stays as constructed until Clear is called.
	/// </summary>
	public void Init() {
		seqKey = 0;
	}


	public void Clear() {
		seqKey = 0;
		userKey.Clear();
	}


	public IDarMsg NewInstance() {
		return(new GetActiveFriendInfo_Req());
	}


	/// <summary>
	/// 4 bytes for seqKey, plus userKey's own length, plus 1 for the optional count.
	/// SaveWithoutOptional writes one byte less than this.
	/// </summary>
	public int GetLength() {
		int len = 0;
		len += 4;	// uint
		len += userKey.GetLength();
		len += 1;	// オプション完成宣言

		return(len);
	}


	public bool Save(BinaryWriter stream)  {
		StreamHelper.Save(stream, seqKey);
		if ( ! userKey.Save(stream))  return(false);

		byte state = 0;
		StreamHelper.Save(stream, state);

		return(true);
	}


	public bool SaveWithoutOptional(BinaryWriter stream) {
		StreamHelper.Save(stream, seqKey);
		if ( ! userKey.Save(stream))  return(false);

		return(true);
	}


	/// <summary>
	/// A false result means a read failed; seqKey or userKey may already be overwritten by then.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder) {
		if ( ! StreamHelper.Load(stream, out seqKey, bRequareByteOrder))  return(false);
		if ( ! userKey.Load(stream, bRequareByteOrder))  return(false);

		byte state = 0;
		if ( ! StreamHelper.Load(stream, out state, bRequareByteOrder))  return(false);

		// Each optional entry starts with a ushort tag whose low three bits give the payload size:
		// 0 is 1 byte, 1 is 2, 2 is 4, 3 is 8, and 4 is an int length followed by that many bytes.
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
		if ( ! userKey.Load(stream, bRequareByteOrder))  return(false);

		return(true);
	}


	public override string ToString() {
		var Json_root = new JsonObjectCollection();
		if ( ! SaveJSON(Json_root))	return("{}");
		return(Json_root.ToString());
	}


	/// <summary>
	/// The user key is nested as an object named "userKey". If its SaveJSON fails, this returns
	/// false and ToString falls back to "{}".
	/// </summary>
	public bool SaveJSON(JsonObjectCollection Json_root) {
		Json_root.Add(new JsonNumericValue("seqKey", seqKey));
		{
			var root = new JsonObjectCollection("userKey");
			if ( ! userKey.SaveJSON(root))  return(false);
			Json_root.Add(root);
		}

		return(true);
	}


}	// GetActiveFriendInfo_Req

}	// namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
