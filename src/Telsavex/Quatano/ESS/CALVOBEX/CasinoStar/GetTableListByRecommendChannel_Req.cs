/*
 * Request message with a sequence key, a user key, a game id and three integers that is sized,
 * written to and read from a binary stream, and rendered as JSON. Every path visits the fields in
 * one fixed order, and the nested userKey handles its own part. Save and Load add a trailing
 * optional-field count byte that the WithoutOptional variants leave out, so a writer and its
 * reader must use matching variants. Save, Load and SaveJSON return false as soon as a nested call
 * or a read fails.
 */
using System.Net.Json;
using System.IO;
using System.Security.Cryptography;
using Telsavex.Quatano.Odin.UserManager;


namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar {
/// <summary>
/// msgid_ and msgname_ are statics, so every instance reports the same id and name.
/// </summary>
public class GetTableListByRecommendChannel_Req : IDarMsg
{
	public GetTableListByRecommendChannel_Req()
	{
		Init();
	}

	// message id
	public static uint msgid_ = 2504055947;
	// message name
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetTableListByRecommendChannel_Req";

public uint seqKey;
/// <summary>
///  Telsavex.Quatano.Odin.UserManager.UserKey
/// </summary>
public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
/// <summary>
///  Telsavex.Quatano.Odin.Basetypes.GameIdType
/// </summary>
public string gameId;
public int recommendChannelCode;
public int startRankIndex;
public int getCnt;


	public uint GetMessageId()
	{
		return msgid_;
	}

	public string GetMessageName()
	{
		return msgname_;
	}

	/// <summary>
	/// Zeroes the scalars and empties gameId but leaves userKey alone, because its field
	/// initializer already built it; only Clear resets a userKey that holds data.
	/// </summary>
	public void Init()
	{
seqKey = 0;
// userKey
gameId = string.Empty;
recommendChannelCode = 0;
startRankIndex = 0;
getCnt = 0;
	}

	public void Clear()
	{
seqKey = 0;
userKey.Clear();
gameId = string.Empty;
recommendChannelCode = 0;
startRankIndex = 0;
getCnt = 0;
	}

	public IDarMsg NewInstance()
	{
		return new GetTableListByRecommendChannel_Req();
	}

	/// <summary>
	/// Counts 4 bytes per integer, 4 plus the encoded byte count for gameId, userKey's own length
	/// and 1 count byte; with userKey at 10 bytes and gameId at 5 that is 4+10+4+5+12+1 = 36.
	/// </summary>
	public int GetLength()
	{
		int nLength = 0;
		nLength += 4;
// userKey
nLength += userKey.GetLength();
nLength += 4;
nLength += StreamHelper.defaultEncoder_.GetByteCount(gameId);
nLength += 4;
nLength += 4;
nLength += 4;
nLength++;		// optional size

		return nLength;
	}

	/// <summary>
	/// Ends with a zero optional count, so no optional entries are ever sent; a failed userKey.Save
	/// returns false after seqKey has already been written.
	/// </summary>
	public bool Save(BinaryWriter stream)
	{
StreamHelper.Save(stream, seqKey);
if (false == userKey.Save(stream))
{
	return false;
}
StreamHelper.Save(stream, gameId);
StreamHelper.Save(stream, recommendChannelCode);
StreamHelper.Save(stream, startRankIndex);
StreamHelper.Save(stream, getCnt);

		byte optionalCount = 0;
StreamHelper.Save(stream, optionalCount);
		return true;
	}

	public bool SaveWithoutOptional(BinaryWriter stream)
	{
StreamHelper.Save(stream, seqKey);
if (false == userKey.Save(stream))
{
	return false;
}
StreamHelper.Save(stream, gameId);
StreamHelper.Save(stream, recommendChannelCode);
StreamHelper.Save(stream, startRankIndex);
StreamHelper.Save(stream, getCnt);
		return true;
	}

	/// <summary>
	/// Reads in the order Save writes, passing bRequareByteOrder to every read.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
{
	return false;
}
if (false == userKey.Load(stream, bRequareByteOrder))
{
	return false;
}
if (false == StreamHelper.Load(stream, out gameId, bRequareByteOrder))
{
	return false;
}
if (false == StreamHelper.Load(stream, out recommendChannelCode, bRequareByteOrder))
{
	return false;
}
if (false == StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder))
{
	return false;
}
if (false == StreamHelper.Load(stream, out getCnt, bRequareByteOrder))
{
	return false;
}

		byte optionalCount = 0;
		if (false == StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
		{
			return false;
		}

		// Optional entries are not kept; each is read only far enough to skip it.
		for (uint i = 0; i < optionalCount; ++i)
		{
			ushort innerIdAndType = 0;
			if (false == StreamHelper.Load(stream, out innerIdAndType, bRequareByteOrder))
			{
				return false;
			}

			// The low three bits pick the payload size: 0x0013 & 7 = 3 skips 8 bytes, 4 reads an
			// int length and skips that many, and 5 to 7 skip nothing.
			ushort type = (ushort)(innerIdAndType & (ushort)7);
			if ((ushort)0 == type)
			{
				StreamHelper.Skip(stream, 1);
			}
			else if ((ushort)1 == type)
			{
				StreamHelper.Skip(stream, 2);
			}
			else if ((ushort)2 == type)
			{
				StreamHelper.Skip(stream, 4);
			}
			else if ((ushort)3 == type)
			{
				StreamHelper.Skip(stream, 8);
			}
			else if ((ushort)4 == type)
			{
				int length = 0;
				if (false == StreamHelper.Load(stream, out length, bRequareByteOrder))
				{
					return false;
				}
				StreamHelper.Skip(stream, length);
			}
		}

		return true;
	}

	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
{
	return false;
}
if (false == userKey.Load(stream, bRequareByteOrder))
{
	return false;
}
if (false == StreamHelper.Load(stream, out gameId, bRequareByteOrder))
{
	return false;
}
if (false == StreamHelper.Load(stream, out recommendChannelCode, bRequareByteOrder))
{
	return false;
}
if (false == StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder))
{
	return false;
}
if (false == StreamHelper.Load(stream, out getCnt, bRequareByteOrder))
{
	return false;
}
		return true;
	}

	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if (false == SaveJSON(Json_root))
		{
			return "{}";
		}
		return Json_root.ToString();
	}

	/// <summary>
	/// userKey becomes a nested object, added only after its own SaveJSON succeeds; a failure
	/// leaves seqKey already in Json_root.
	/// </summary>
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
Json_root.Add(new JsonNumericValue("seqKey", seqKey));
{
	JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
	if (false == userKey.SaveJSON(Json_userKey))
	{
		return false;
	}
	Json_root.Add(Json_userKey);
}
Json_root.Add(new JsonStringValue("gameId", gameId));
Json_root.Add(new JsonNumericValue("recommendChannelCode", recommendChannelCode));
Json_root.Add(new JsonNumericValue("startRankIndex", startRankIndex));
Json_root.Add(new JsonNumericValue("getCnt", getCnt));
		return true;
	}
}


} // Telsavex
