/*
 * Carries a lobby answer holding a result code, a player id, common player information and
 * blackjack player information, with binary and JSON conversion. The binary order of eResult, the
 * id string, clCommon and clBlackjack is shared by GetLength, Save and Load, and changing one
 * without the others breaks round trips. Save appends a one-byte optional count, which Load reads
 * before skipping the entries it announces. SaveWithoutOptional and LoadWithoutOptional form a
 * separate pair with no trailing byte, so streams from one pair cannot be read by the other.
 */
using System;
using System.Numerics;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.FBCommon.Lobby
{
public class GetPlayerInfoBlackjack_Ans : IDarMsg
{
	public static uint msgid_ = 0x32646533u;
	public static string msgname_ = "FBCommon::Lobby::GetPlayerInfoBlackjack_Ans";

	public Int32 eResult;
	public String strPlayerId;
	public _PlayerInfoCommon clCommon = new _PlayerInfoCommon();
	/// <summary>
	/// The nested blocks are built at construction and reused. Clear empties them, but Init leaves
	/// them untouched.
	/// </summary>
	public _PlayerInfoBlackjack clBlackjack = new _PlayerInfoBlackjack();

	public GetPlayerInfoBlackjack_Ans()
	{
		Init();
	}

	public UInt32 GetMessageId()
	{
		return msgid_;
	}

	public String GetMessageName()
	{
		return msgname_;
	}

	/// <summary>
	/// Only eResult and strPlayerId go back to defaults here. Reuse calls for Clear so that the
	/// nested blocks are emptied too.
	/// </summary>
	public void Init()
	{

		eResult = 0;
		strPlayerId = String.Empty;
	}

	public void Clear()
	{

		eResult = 0;
		strPlayerId = String.Empty;
		clCommon.Clear();
		clBlackjack.Clear();
	}

	public IDarMsg NewInstance()
	{
		return new GetPlayerInfoBlackjack_Ans();
	}

	/// <summary>
	/// This one byte is the optional count written at the end of Save.
	/// </summary>
	const int headerLength_ = 1;

	/// <summary>
	/// Mirrors Save byte for byte. For example, with an id of 5 encoded bytes: 4 + 4 + 5 + clCommon
	/// + clBlackjack + 1.
	/// </summary>
	public Int32 GetLength()
	{
		Int32 iRes = 0;
		iRes += sizeof(Int32);	// eResult;
		iRes += sizeof(UInt32);	// (UInt32)strPlayerId.Length
		iRes += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);	// strPlayerId;
		iRes += clCommon.GetLength();
		iRes += clBlackjack.GetLength();
		iRes += headerLength_;
		return iRes;
	}

	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, eResult);
		StreamHelper.Save(stream, strPlayerId);
		// Returns false on the first nested failure without undoing the bytes written before it.
		if (!clCommon.Save(stream))
		{
			return false;
		}
		if (!clBlackjack.Save(stream))
		{
			return false;
		}
		// Writes a zero count, so no optional entries are produced by this class.
		const byte optionalHeader = 0;
		StreamHelper.Save(stream, optionalHeader);
		return true;
	}

	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, eResult);
		StreamHelper.Save(stream, strPlayerId);
		if (!clCommon.Save(stream))
		{
			return false;
		}
		if (!clBlackjack.Save(stream))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Reads fields in the order Save wrote them. A failure part way through leaves earlier fields
	/// overwritten.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
		{
			return false;
		}
		if (!clCommon.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		if (!clBlackjack.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		Byte optionalLength;
		if (!StreamHelper.Load(stream, out optionalLength, bRequareByteOrder))
		{
			return false;
		}
		for (UInt32 optionalCount = 0; optionalCount < optionalLength; optionalCount++)
		{
			UInt16 optionalHeader;
			if (!StreamHelper.Load(stream, out optionalHeader, bRequareByteOrder))
			{
				return false;
			}
			// The type sits in the low three bits of the header. Values 0 to 3 mean fixed payloads
			// of 1, 2, 4 or 8 bytes, value 4 means an Int32 length followed by that many bytes,
			// and values 5 to 7 consume only the header. For example, header 0x0003 skips 8 bytes.
			UInt16 optionalType = (UInt16)(optionalHeader & (UInt16)0x0007);
			if (optionalType == (UInt16)0)
			{
				StreamHelper.Skip(stream, 1);
			}
			else if (optionalType == (UInt16)1)
			{
				StreamHelper.Skip(stream, 2);
			}
			else if (optionalType == (UInt16)2)
			{
				StreamHelper.Skip(stream, 4);
			}
			else if (optionalType == (UInt16)3)
			{
				StreamHelper.Skip(stream, 8);
			}
			else if (optionalType == (UInt16)4)
			{
				Int32 optionalValueLength;
				if (!StreamHelper.Load(stream, out optionalValueLength, bRequareByteOrder))
				{
					return false;
				}
				StreamHelper.Skip(stream, (int)optionalValueLength);
			}
		}
		return true;
	}

	/// <summary>
	/// Pairs with SaveWithoutOptional, which writes no trailing count byte.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
		{
			return false;
		}
		if (!clCommon.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		if (!clBlackjack.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Falls back to "{}" when SaveJSON reports a nested failure.
	/// </summary>
	public override string ToString()
	{
		var Json_root = new JsonObjectCollection();
		if (!SaveJSON(Json_root))
		{
			return "{}";
		}
		return Json_root.ToString();
	}

	/// <summary>
	/// Adds scalars as named values and each nested block as a named sub-object. On failure,
	/// Json_root keeps the entries added before it.
	/// </summary>
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("eResult", eResult));
		Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
		{
			var Json_clCommon = new JsonObjectCollection("clCommon");
			if (!clCommon.SaveJSON(Json_clCommon))
			{
				return false;
			}
			Json_root.Add(Json_clCommon);
		}
		{
			var Json_clBlackjack = new JsonObjectCollection("clBlackjack");
			if (!clBlackjack.SaveJSON(Json_clBlackjack))
			{
				return false;
			}
			Json_root.Add(Json_clBlackjack);
		}
		return true;
	}
}

} // Telsavex.Quatano.FBCommon.Lobby
