/*
 * Carries a request made of seqKey, a user key and a 64-bit key, in that wire order, followed by a
 * one-byte option count. Load skips trailing options by their typed size. The without-optional
 * pair omits the count byte. SaveJSON writes the 64-bit key as text, not as a number.
 */
using System;
using System.IO;
using System.Net.Json;
using System.Security.Cryptography;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
public class AcceptCoin_Req: IDarMsg
{
	public UInt32 seqKey;
	public UserKey userKey = new UserKey();
	/// <summary>
	/// Occupies 8 bytes on the wire, as GetLength counts.
	/// </summary>
	public Int64 sendCoinRequestKey;

	public UInt32 GetMessageId()
	{
		return AcceptCoin_Req.msgid_;
	}

	public string GetMessageName()
	{
		return AcceptCoin_Req.msgname_;
	}

	public AcceptCoin_Req()
	{
		Init();
	}

	public void Init()
	{
		seqKey = 0;
		sendCoinRequestKey = 0;
	}

	public void Clear()
	{
		seqKey = 0;
		userKey.Clear();
		sendCoinRequestKey = 0;
	}

	public IDarMsg NewInstance()
	{
		return new AcceptCoin_Req();
	}

	/// <summary>
	/// A 10-byte user key gives 4+10+8+1 = 23. The trailing 1 is the option count byte.
	/// </summary>
	public Int32 GetLength()
	{
		Int32 ret = 0;
		ret += 4; // seqKey;
		ret += userKey.GetLength();
		ret += 8; // sendCoinRequestKey;
		ret += 1;
		return ret;
	}

	/// <summary>
	/// If the user key fails, false is returned with seqKey already written.
	/// </summary>
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);
		if (!userKey.Save(stream))
			return false;
		StreamHelper.Save(stream, sendCoinRequestKey);
		// Always 0, since this writer has no options.
		var optionalCount1 = (byte)0;
		StreamHelper.Save(stream, optionalCount1);
		return true;
	}

	// オプション以下を保存しない
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);
		if (!userKey.Save(stream))
			return false;
		StreamHelper.Save(stream, sendCoinRequestKey);
		return true;
	}

	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			return false;
		if (!userKey.Load(stream, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out sendCoinRequestKey, bRequareByteOrder))
			return false;
		var optionalCount = (byte)0;
		if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
			return false;
		// The count is one byte, so at most 255 options are skipped. With a count of 0 the loop
		// does not run.
		for (var i = (uint)0; i < optionalCount; i++) {
			var optionHeader = (UInt16)0;
			if (!StreamHelper.Load(stream, out optionHeader, bRequareByteOrder))
				return false;
			// The mask keeps bits 0 to 2. Type 1 skips 2 bytes, type 4 is length-prefixed, and
			// types 5 to 7 consume only the header.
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
		if (!userKey.Load(stream, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out sendCoinRequestKey, bRequareByteOrder))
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

	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
		var Json_userKey = new JsonObjectCollection("userKey");
		if (!userKey.SaveJSON(Json_userKey))
			return false;
		Json_root.Add(Json_userKey);
		// Unlike seqKey, this key becomes a decimal string: 1234567890123 is stored as
		// "1234567890123".
		Json_root.Add(new JsonStringValue("sendCoinRequestKey", sendCoinRequestKey.ToString()));
		return true;
	}

	public static UInt32 msgid_ = 1750051034;
	public static string msgname_ = "CALVOBEX::CasinoStar::AcceptCoin_Req";
}

} // namespace Telsavex.Quatano.CALVOBEX.CasinoStar
