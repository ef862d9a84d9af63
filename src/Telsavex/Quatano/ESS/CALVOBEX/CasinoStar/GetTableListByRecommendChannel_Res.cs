/*
 * Response message with the same fields as GetTableListByRecommendChannel_Req, plus errorCode
 * right after seqKey and totTableCnt and tableList after getCnt. It is sized, written to and read
 * from a binary stream, and rendered as JSON. Every path visits the fields in one fixed order, and
 * the nested userKey and tableList handle their own parts. Save and Load add a trailing
 * optional-field count byte that the WithoutOptional variants leave out, so a writer and its
 * reader must use matching variants. Save, Load and SaveJSON return false as soon as a nested call
 * or a read fails.
 */
using System.Net.Json;
using System.IO;
using System.Security.Cryptography;
using Telsavex.Quatano.Odin.HostManager;
using Telsavex.Quatano.Odin.UserManager;


namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar {
/// <summary>
/// Every instance shares one static id and name.
/// </summary>
public class GetTableListByRecommendChannel_Res : IDarMsg
{
	public GetTableListByRecommendChannel_Res()
	{
		Init();
	}

	// message id
	public static uint msgid_ = 1462679866;
	// message name
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetTableListByRecommendChannel_Res";

public uint seqKey;
/// <summary>
/// Second field on the wire, after seqKey; moving it would shift every later field for the reader.
/// </summary>
public uint errorCode;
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
	/// Resets scalars only; userKey and tableList keep whatever they hold, so use Clear to empty
	/// them on a reused instance.
	/// </summary>
	public void Init()
	{
seqKey = 0;
errorCode = 0;
// userKey
gameId = string.Empty;
recommendChannelCode = 0;
startRankIndex = 0;
getCnt = 0;
totTableCnt = 0;
// tableList
	}

	/// <summary>
	/// Also calls Clear on userKey and tableList, which makes this the full reset.
	/// </summary>
	public void Clear()
	{
seqKey = 0;
errorCode = 0;
userKey.Clear();
gameId = string.Empty;
recommendChannelCode = 0;
startRankIndex = 0;
getCnt = 0;
totTableCnt = 0;
tableList.Clear();
	}

	public IDarMsg NewInstance()
	{
		return new GetTableListByRecommendChannel_Res();
	}

	/// <summary>
	/// For userKey length L, gameId byte count N and tableList length T the result is 29 + L + N +
	/// T: 8 bytes for seqKey and errorCode, 4 + N for gameId, 16 for the four ints and 1 for the
	/// count byte; L=10, N=5, T=20 gives 64.
	/// </summary>
	public int GetLength()
	{
		int nLength = 0;
		nLength += 4;
nLength += 4;
// userKey
nLength += userKey.GetLength();
nLength += 4;
nLength += StreamHelper.defaultEncoder_.GetByteCount(gameId);
nLength += 4;
nLength += 4;
nLength += 4;
nLength += 4;
// tableList
nLength += tableList.GetLength();
nLength++;		// optional size

		return nLength;
	}

	/// <summary>
	/// Writes a zero optional count last; if tableList.Save fails it returns false with every
	/// earlier field already in the stream.
	/// </summary>
	public bool Save(BinaryWriter stream)
	{
StreamHelper.Save(stream, seqKey);
StreamHelper.Save(stream, errorCode);
if (false == userKey.Save(stream))
{
	return false;
}
StreamHelper.Save(stream, gameId);
StreamHelper.Save(stream, recommendChannelCode);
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
	/// Writes one byte fewer than GetLength counts, because the count byte is left out.
	/// </summary>
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
StreamHelper.Save(stream, seqKey);
StreamHelper.Save(stream, errorCode);
if (false == userKey.Save(stream))
{
	return false;
}
StreamHelper.Save(stream, gameId);
StreamHelper.Save(stream, recommendChannelCode);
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
	/// Reads in the order Save writes, so totTableCnt is read before tableList, and
	/// bRequareByteOrder goes to every read.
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

		// Each optional entry is skipped, not stored.
		for (uint i = 0; i < optionalCount; ++i)
		{
			ushort innerIdAndType = 0;
			if (false == StreamHelper.Load(stream, out innerIdAndType, bRequareByteOrder))
			{
				return false;
			}

			// Type 0 skips 1 byte, 1 skips 2, 2 skips 4, 3 skips 8, and 4 reads an int length
			// first; 0x000C & 7 = 4 takes that last path.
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
	/// Must pair with SaveWithoutOptional; on a stream written by Save it leaves the count byte
	/// unread.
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
	/// The nested userKey and tableList objects are added only when their own SaveJSON succeeds; a
	/// tableList failure returns false with all earlier values already in Json_root.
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
Json_root.Add(new JsonStringValue("gameId", gameId));
Json_root.Add(new JsonNumericValue("recommendChannelCode", recommendChannelCode));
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
