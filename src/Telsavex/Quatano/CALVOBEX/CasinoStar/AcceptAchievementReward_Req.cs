/*
 * Carries one request as a fixed sequence of fields written to or read from a binary stream,
 * ending in a one-byte count of optional entries, with a JSON form that backs ToString. Save and
 * Load mirror each other, as do SaveWithoutOptional and LoadWithoutOptional. A stream must be read
 * with the variant that wrote it, because the two pairs differ only by the trailing count byte and
 * any options after it. GetLength gives the size that Save writes.
 */
using System;
using System.IO;
using System.Net.Json;
using System.Security.Cryptography;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
public class AcceptAchievementReward_Req: IDarMsg
{
	public UInt32 seqKey;
	/// <summary>
	/// The nested key is built here, not in Init, so Init never replaces it; Clear resets it in
	/// place so an instance can be reused.
	/// </summary>
	public UserKey userKey = new UserKey();
	public Int32 code;
	public Int32 medalKind;

	public UInt32 GetMessageId()
	{
		return AcceptAchievementReward_Req.msgid_;
	}

	public string GetMessageName()
	{
		return AcceptAchievementReward_Req.msgname_;
	}

	public AcceptAchievementReward_Req()
	{
		Init();
	}

	public void Init()
	{
		seqKey = 0;
		code = 0;
		medalKind = 0;
	}

	public void Clear()
	{
		seqKey = 0;
		userKey.Clear();
		code = 0;
		medalKind = 0;
	}

	public IDarMsg NewInstance()
	{
		return new AcceptAchievementReward_Req();
	}

	/// <summary>
	/// Adds the fixed widths, the nested key's own length and 1 for the option count byte. A
	/// 10-byte key gives 4+10+4+4+1 = 23. The result matches Save; SaveWithoutOptional writes one
	/// byte less.
	/// </summary>
	public Int32 GetLength()
	{
		Int32 ret = 0;
		ret += 4; // seqKey;
		ret += userKey.GetLength();
		ret += 4; // code;
		ret += 4; // medalKind;
		ret += 1;
		return ret;
	}

	/// <summary>
	/// Fields go out in the same order Load reads them. If the nested key fails, false is returned
	/// and seqKey is already in the stream.
	/// </summary>
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);
		if (!userKey.Save(stream))
			return false;
		StreamHelper.Save(stream, code);
		StreamHelper.Save(stream, medalKind);
		// This writer never emits options, so the count is always 0.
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
		StreamHelper.Save(stream, code);
		StreamHelper.Save(stream, medalKind);
		return true;
	}

	/// <summary>
	/// A failed read returns false at once, and the fields read up to that point keep their new
	/// values.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			return false;
		if (!userKey.Load(stream, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out code, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out medalKind, bRequareByteOrder))
			return false;
		var optionalCount = (byte)0;
		if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
			return false;
		// Options are skipped, not stored, so a newer sender can append them without breaking this
		// reader.
		for (var i = (uint)0; i < optionalCount; i++) {
			var optionHeader = (UInt16)0;
			if (!StreamHelper.Load(stream, out optionHeader, bRequareByteOrder))
				return false;
			// The low three bits of the header set how much to skip. For header 0x000A, 10&7 = 2,
			// so 4 bytes are skipped. Type 4 reads an Int32 length first and skips that many
			// bytes; types 5 to 7 skip nothing.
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
		if (!StreamHelper.Load(stream, out code, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out medalKind, bRequareByteOrder))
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
	/// seqKey is widened to long before it is added as a number.
	/// </summary>
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
		var Json_userKey = new JsonObjectCollection("userKey");
		if (!userKey.SaveJSON(Json_userKey))
			return false;
		Json_root.Add(Json_userKey);
		Json_root.Add(new JsonNumericValue("code", code));
		Json_root.Add(new JsonNumericValue("medalKind", medalKind));
		return true;
	}

	public static UInt32 msgid_ = 25707173;
	public static string msgname_ = "CALVOBEX::CasinoStar::AcceptAchievementReward_Req";
}

} // namespace Telsavex.Quatano.CALVOBEX.CasinoStar
