/*
 * Carries a response of seqKey, an error code, a user key and a nested result, in that order. The
 * binary form ends with a zero option count byte. Each nested object writes, reads, measures and
 * converts itself to JSON through its own methods, and this class chains those calls. Any nested
 * failure makes the outer call return false at once.
 */
using System;
using System.IO;
using System.Net.Json;
using System.Security.Cryptography;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
public class AcceptCoin_Res: IDarMsg
{
	public UInt32 seqKey;
	public UInt32 errorcode;
	/// <summary>
	/// Both nested objects are created here; Init does not touch them, and Clear resets both in
	/// place.
	/// </summary>
	public UserKey userKey = new UserKey();
	public AcceptCoinResult result = new AcceptCoinResult();

	public UInt32 GetMessageId()
	{
		return AcceptCoin_Res.msgid_;
	}

	public string GetMessageName()
	{
		return AcceptCoin_Res.msgname_;
	}

	public AcceptCoin_Res()
	{
		Init();
	}

	public void Init()
	{
		seqKey = 0;
		errorcode = 0;
	}

	public void Clear()
	{
		seqKey = 0;
		errorcode = 0;
		userKey.Clear();
		result.Clear();
	}

	public IDarMsg NewInstance()
	{
		return new AcceptCoin_Res();
	}

	/// <summary>
	/// Sums 8 fixed bytes, the lengths of both nested objects and 1 for the count byte. An 8-byte
	/// key and 16-byte result give 4+4+8+16+1 = 33.
	/// </summary>
	public Int32 GetLength()
	{
		Int32 ret = 0;
		ret += 4; // seqKey;
		ret += 4; // errorcode;
		ret += userKey.GetLength();
		ret += result.GetLength();
		ret += 1;
		return ret;
	}

	/// <summary>
	/// The user key precedes the result. If the user key fails, the result is never written and
	/// false is returned.
	/// </summary>
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, errorcode);
		if (!userKey.Save(stream))
			return false;
		if (!result.Save(stream))
			return false;
		var optionalCount1 = (byte)0;
		StreamHelper.Save(stream, optionalCount1);
		return true;
	}

	// オプション以下を保存しない
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, errorcode);
		if (!userKey.Save(stream))
			return false;
		if (!result.Save(stream))
			return false;
		return true;
	}

	/// <summary>
	/// Reads in Save's order. The option loop that follows depends on every earlier field having
	/// been read in full.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
			return false;
		if (!userKey.Load(stream, bRequareByteOrder))
			return false;
		if (!result.Load(stream, bRequareByteOrder))
			return false;
		var optionalCount = (byte)0;
		if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
			return false;
		for (var i = (uint)0; i < optionalCount; i++) {
			var optionHeader = (UInt16)0;
			if (!StreamHelper.Load(stream, out optionHeader, bRequareByteOrder))
				return false;
			// Header 0x0009 masks to 1 and skips 2 bytes. Only bits 0 to 2 affect what is read.
			var optionType = (UInt16)(optionHeader&7);
			if (optionType == 0)
				StreamHelper.Skip(stream, 1);
			else if (optionType == 1)
				StreamHelper.Skip(stream, 2);
			else if (optionType == 2)
				StreamHelper.Skip(stream, 4);
			else if (optionType == 3)
				StreamHelper.Skip(stream, 8);
			else if (optionType == 4)
			{
				var optionSize = 0;
				if (!StreamHelper.Load(stream, out optionSize, bRequareByteOrder))
					return false;
				StreamHelper.Skip(stream, optionSize);
			}
		}
		return true;
	}

	// オプション以下を読み込まない
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
			return false;
		if (!userKey.Load(stream, bRequareByteOrder))
			return false;
		if (!result.Load(stream, bRequareByteOrder))
			return false;
		return true;
	}

	public override string ToString()
	{
		var json = new JsonObjectCollection();
		if (!SaveJSON(json))
			return "{}";
		return json.ToString();
	}

	/// <summary>
	/// Each nested object gets its own named collection and is attached only after it succeeds. An
	/// earlier failure leaves the root partly filled, and ToString then returns "{}".
	/// </summary>
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
		Json_root.Add(new JsonNumericValue("errorcode", (long)errorcode));
		var Json_userKey = new JsonObjectCollection("userKey");
		if (!userKey.SaveJSON(Json_userKey))
			return false;
		Json_root.Add(Json_userKey);
		var Json_result = new JsonObjectCollection("result");
		if (!result.SaveJSON(Json_result))
			return false;
		Json_root.Add(Json_result);
		return true;
	}

	/// <summary>
	/// GetMessageId and GetMessageName return these shared static values, not per-instance data.
	/// </summary>
	public static UInt32 msgid_ = 703790178;
	public static string msgname_ = "CALVOBEX::CasinoStar::AcceptCoin_Res";
}

} // namespace Telsavex.Quatano.CALVOBEX.CasinoStar
