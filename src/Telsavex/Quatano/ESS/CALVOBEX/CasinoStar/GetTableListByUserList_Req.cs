/*
 * Request message with a sequence key, a user key, a list of target user keys, a game id and two
 * integers that is sized, written to and read from a binary stream, and rendered as JSON. Every
 * path visits the fields in one fixed order, and userKey and targetUserKeyList each handle their
 * own bytes and JSON through their Save, Load, GetLength and SaveJSON. Save and Load add a
 * trailing optional-field count byte that the WithoutOptional variants leave out, so a writer and
 * its reader must use matching variants. Save, Load and SaveJSON return false as soon as a nested
 * call or a read fails.
 */
using System.Net.Json;
using System.IO;
using System.Security.Cryptography;
using Telsavex.Quatano.Odin.UserManager;


namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar {
/// <summary>
/// msgid_ and msgname_ are statics shared by every instance.
/// </summary>
public class GetTableListByUserList_Req : IDarMsg
{
	public GetTableListByUserList_Req()
	{
		Init();
	}

	// message id
	public static uint msgid_ = 4140286073;
	// message name
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetTableListByUserList_Req";

public uint seqKey;
/// <summary>
///  Telsavex.Quatano.Odin.UserManager.UserKey
/// </summary>
public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
/// <summary>
///  Telsavex.Quatano.Odin.UserManager.UserKeyList
/// </summary>
public Telsavex.Quatano.Odin.UserManager.UserKeyList targetUserKeyList = new Telsavex.Quatano.Odin.UserManager.UserKeyList();
/// <summary>
///  Telsavex.Quatano.Odin.Basetypes.GameIdType
/// </summary>
public string gameId;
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
	/// Leaves userKey and targetUserKeyList as their field initializers built them; only Clear
	/// empties them.
	/// </summary>
	public void Init()
	{
seqKey = 0;
// userKey
// targetUserKeyList
gameId = string.Empty;
startRankIndex = 0;
getCnt = 0;
	}

	public void Clear()
	{
seqKey = 0;
userKey.Clear();
targetUserKeyList.Clear();
gameId = string.Empty;
startRankIndex = 0;
getCnt = 0;
	}

	public IDarMsg NewInstance()
	{
		return new GetTableListByUserList_Req();
	}

	/// <summary>
	/// With userKey length L, targetUserKeyList length U and gameId byte count N, the total is 17 +
	/// L + U + N: 4 for seqKey, 4 + N for gameId, 8 for the two ints and 1 count byte; L=10, U=24,
	/// N=5 gives 56.
	/// </summary>
	public int GetLength()
	{
		int nLength = 0;
		nLength += 4;
// userKey
nLength += userKey.GetLength();
// targetUserKeyList
nLength += targetUserKeyList.GetLength();
nLength += 4;
nLength += StreamHelper.defaultEncoder_.GetByteCount(gameId);
nLength += 4;
nLength += 4;
nLength++;		// optional size

		return nLength;
	}

	/// <summary>
	/// The list follows userKey and comes before gameId, and the reader relies on that order; a
	/// failed nested Save returns false after the earlier fields are written.
	/// </summary>
	public bool Save(BinaryWriter stream)
	{
StreamHelper.Save(stream, seqKey);
if (false == userKey.Save(stream))
{
	return false;
}
if (false == targetUserKeyList.Save(stream))
{
	return false;
}
StreamHelper.Save(stream, gameId);
StreamHelper.Save(stream, startRankIndex);
StreamHelper.Save(stream, getCnt);

		byte optionalCount = 0;
StreamHelper.Save(stream, optionalCount);
		return true;
	}

	/// <summary>
	/// Writes one byte fewer than GetLength counts.
	/// </summary>
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
StreamHelper.Save(stream, seqKey);
if (false == userKey.Save(stream))
{
	return false;
}
if (false == targetUserKeyList.Save(stream))
{
	return false;
}
StreamHelper.Save(stream, gameId);
StreamHelper.Save(stream, startRankIndex);
StreamHelper.Save(stream, getCnt);
		return true;
	}

	/// <summary>
	/// Reads in Save's order; a failed nested Load stops the read and returns false.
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
if (false == targetUserKeyList.Load(stream, bRequareByteOrder))
{
	return false;
}
if (false == StreamHelper.Load(stream, out gameId, bRequareByteOrder))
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

		// Entries in the optional block are skipped, not kept.
		for (uint i = 0; i < optionalCount; ++i)
		{
			ushort innerIdAndType = 0;
			if (false == StreamHelper.Load(stream, out innerIdAndType, bRequareByteOrder))
			{
				return false;
			}

			// The low three bits set the skip: 0x0009 & 7 = 1 skips 2 bytes, 4 reads an int length
			// and skips that many, and 5 to 7 skip nothing.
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

	/// <summary>
	/// Pairs with SaveWithoutOptional: nothing after getCnt is read.
	/// </summary>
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
if (false == targetUserKeyList.Load(stream, bRequareByteOrder))
{
	return false;
}
if (false == StreamHelper.Load(stream, out gameId, bRequareByteOrder))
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

	/// <summary>
	/// Returns "{}" if any nested SaveJSON fails.
	/// </summary>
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
	/// Both key objects are added as named nested collections, each only after its own SaveJSON
	/// succeeds.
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
{
	JsonObjectCollection Json_targetUserKeyList = new JsonObjectCollection("targetUserKeyList");
	if (false == targetUserKeyList.SaveJSON(Json_targetUserKeyList))
	{
		return false;
	}
	Json_root.Add(Json_targetUserKeyList);
}
Json_root.Add(new JsonStringValue("gameId", gameId));
Json_root.Add(new JsonNumericValue("startRankIndex", startRankIndex));
Json_root.Add(new JsonNumericValue("getCnt", getCnt));
		return true;
	}
}


} // Telsavex
