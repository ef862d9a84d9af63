/*
 * Response message with the same fields as GetTableListByUserList_Req, plus errorCode after seqKey
 * and totTableCnt and tableList after getCnt. It is sized, written to and read from a binary
 * stream, and rendered as JSON. Every path visits the fields in one fixed order, and userKey,
 * targetUserKeyList and tableList each handle their own bytes and JSON. Save and Load add a
 * trailing optional-field count byte that the WithoutOptional variants leave out, so a writer and
 * its reader must use matching variants. Save, Load and SaveJSON return false as soon as a nested
 * call or a read fails.
 */
using System.Net.Json;
using System.IO;
using System.Security.Cryptography;
using Telsavex.Quatano.Odin.HostManager;
using Telsavex.Quatano.Odin.UserManager;


namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar {
/// <summary>
/// All instances report the same static msgid_ and msgname_.
/// </summary>
public class GetTableListByUserList_Res : IDarMsg
{
	public GetTableListByUserList_Res()
	{
		Init();
	}

	// message id
	public static uint msgid_ = 1391977960;
	// message name
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetTableListByUserList_Res";

public uint seqKey;
/// <summary>
/// Second on the wire after seqKey; the reader expects it there.
/// </summary>
public uint errorCode;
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
public int totTableCnt;
/// <summary>
///  Telsavex.Quatano.Odin.HostManager.TableList
/// </summary>
public Telsavex.Quatano.Odin.HostManager.TableList tableList = new Telsavex.Quatano.Odin.HostManager.TableList();


	public uint GetMessageId()
	{
		return msgid_;
	}

	public string GetMessageName()
	{
		return msgname_;
	}

	/// <summary>
	/// Resets scalars only; the three nested objects keep their contents until Clear is called.
	/// </summary>
	public void Init()
	{
seqKey = 0;
errorCode = 0;
// userKey
// targetUserKeyList
gameId = string.Empty;
startRankIndex = 0;
getCnt = 0;
totTableCnt = 0;
// tableList
	}

	/// <summary>
	/// Clears userKey, targetUserKeyList and tableList as well as the scalars.
	/// </summary>
	public void Clear()
	{
seqKey = 0;
errorCode = 0;
userKey.Clear();
targetUserKeyList.Clear();
gameId = string.Empty;
startRankIndex = 0;
getCnt = 0;
totTableCnt = 0;
tableList.Clear();
	}

	/// <summary>
	/// Returns a fresh default instance; no field values carry over.
	/// </summary>
	public IDarMsg NewInstance()
	{
		return new GetTableListByUserList_Res();
	}

	/// <summary>
	/// With nested lengths L (userKey), U (targetUserKeyList), T (tableList) and gameId byte count
	/// N, the total is 25 + L + U + N + T: 8 for seqKey and errorCode, 4 + N for gameId, 12 for the
	/// three ints and 1 count byte; L=10, U=24, N=5, T=20 gives 84.
	/// </summary>
	public int GetLength()
	{
		int nLength = 0;
		nLength += 4;
nLength += 4;
// userKey
nLength += userKey.GetLength();
// targetUserKeyList
nLength += targetUserKeyList.GetLength();
nLength += 4;
nLength += StreamHelper.defaultEncoder_.GetByteCount(gameId);
nLength += 4;
nLength += 4;
nLength += 4;
// tableList
nLength += tableList.GetLength();
nLength++;		// optional size

		return nLength;
	}

	/// <summary>
	/// Writes the three nested objects in place, and a failure in any of them returns false after
	/// the earlier bytes are written; the trailing count is always zero.
	/// </summary>
	public bool Save(BinaryWriter stream)
	{
StreamHelper.Save(stream, seqKey);
StreamHelper.Save(stream, errorCode);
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
StreamHelper.Save(stream, totTableCnt);
if (false == tableList.Save(stream))
{
	return false;
}

		byte optionalCount = 0;
StreamHelper.Save(stream, optionalCount);
		return true;
	}

	/// <summary>
	/// Writes the same bytes as Save without the final count byte.
	/// </summary>
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
StreamHelper.Save(stream, seqKey);
StreamHelper.Save(stream, errorCode);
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
StreamHelper.Save(stream, totTableCnt);
if (false == tableList.Save(stream))
{
	return false;
}
		return true;
	}

	/// <summary>
	/// Mirrors Save's order field by field, passing bRequareByteOrder to each read, including the
	/// nested Loads.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
{
	return false;
}
if (false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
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
if (false == StreamHelper.Load(stream, out totTableCnt, bRequareByteOrder))
{
	return false;
}
if (false == tableList.Load(stream, bRequareByteOrder))
{
	return false;
}

		byte optionalCount = 0;
		if (false == StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
		{
			return false;
		}

		// Optional entries are consumed only to move past them.
		for (uint i = 0; i < optionalCount; ++i)
		{
			ushort innerIdAndType = 0;
			if (false == StreamHelper.Load(stream, out innerIdAndType, bRequareByteOrder))
			{
				return false;
			}

			// The low three bits decide the skip: 0x0012 & 7 = 2 skips 4 bytes, type 4 reads an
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

	/// <summary>
	/// Stops after tableList, which matches a stream written by SaveWithoutOptional.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
{
	return false;
}
if (false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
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
if (false == StreamHelper.Load(stream, out totTableCnt, bRequareByteOrder))
{
	return false;
}
if (false == tableList.Load(stream, bRequareByteOrder))
{
	return false;
}
		return true;
	}

	/// <summary>
	/// Gives "{}" if any nested SaveJSON fails.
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
	/// The three nested collections are each added only after their own SaveJSON succeeds; a
	/// failure returns false with earlier values already in Json_root.
	/// </summary>
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
Json_root.Add(new JsonNumericValue("seqKey", seqKey));
Json_root.Add(new JsonNumericValue("errorCode", errorCode));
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
Json_root.Add(new JsonNumericValue("totTableCnt", totTableCnt));
{
	JsonObjectCollection Json_tableList = new JsonObjectCollection("tableList");
	if (false == tableList.SaveJSON(Json_tableList))
	{
		return false;
	}
	Json_root.Add(Json_tableList);
}
		return true;
	}
}


} // Telsavex
