/*
 * Defines a binary and JSON message holding three UInt16 counters and a list of Int64 prize
 * values. The binary layout is the three counters in field order, an Int32 prize count, each
 * prize, and then, in the Save/Load pair only, one optional-count byte. Load discards any optional
 * fields that byte declares.
 */
using System;
using System.IO;
using System.Net.Json;
using System.Collections.Generic;

namespace Telsavex.Quatano.SlotMachine.Room
{
public class _BonusGameInfo : IDarMsg
{
	public static uint msgid_ = 1103356760;
	public static string msgname_ = "SlotMachine::Room::_BonusGameInfo";

	public ushort nBonusSymbolCount;
	public ushort nPayLineNumber;
	public ushort nPrizeMultiplier;
	public List<long> lstPrize = new List<long>();

	public _BonusGameInfo()
	{
		Init();
	}

	public uint GetMessageId() {
		return msgid_;
	}

	public string GetMessageName() {
		return msgname_;
	}

	/// <summary>
	/// Called from the constructor and does the same work as Clear, returning all counters to zero
	/// and emptying the prize list.
	/// </summary>
	public void Init()
	{
		nBonusSymbolCount = 0;
		nPayLineNumber = 0;
		nPrizeMultiplier = 0;
		lstPrize.Clear();
	}

	public void Clear()
	{
		nBonusSymbolCount = 0;
		nPayLineNumber = 0;
		nPrizeMultiplier = 0;
		lstPrize.Clear();
	}

	public IDarMsg NewInstance() {
		return new _BonusGameInfo();
	}

	/// <summary>
	/// Adds three Sizeof.UInt16, one Sizeof.Int32, Sizeof.Int64 per prize and one Sizeof.Byte. With
	/// 2, 4, 8 and 1-byte widths and three prizes, that is 2+2+2+4+24+1 = 35. It covers Save only,
	/// because SaveWithoutOptional omits the last byte.
	/// </summary>
	public int GetLength()
	{
		int Result = 0;
		Result += Sizeof.UInt16;
		Result += Sizeof.UInt16;
		Result += Sizeof.UInt16;
		// Prize의 길이
		Result += Sizeof.Int32;
		Result += lstPrize.Count * Sizeof.Int64;
		Result += Sizeof.Byte;
		return Result;
	}

	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, nBonusSymbolCount);
		StreamHelper.Save(stream, nPayLineNumber);
		StreamHelper.Save(stream, nPrizeMultiplier);
		int lstPrize_Size = lstPrize.Count;
		StreamHelper.Save(stream, lstPrize_Size);
		for (int i = 0; i < lstPrize_Size; i++)
		{
			StreamHelper.Save(stream, lstPrize[i]);
		}
		// A zero optional count is written because this type declares no optional fields.
		StreamHelper.Save(stream, (byte)0);
		return true;
	}

	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, nBonusSymbolCount);
		StreamHelper.Save(stream, nPayLineNumber);
		StreamHelper.Save(stream, nPrizeMultiplier);
		int lstPrize_Length = lstPrize.Count;
		StreamHelper.Save(stream, lstPrize_Length);
		for (int i = 0; i < lstPrize_Length; i++)
		{
			StreamHelper.Save(stream, lstPrize[i]);
		}
		return true;
	}

	/// <summary>
	/// The three counters are read straight into the fields, so a failure partway leaves earlier
	/// fields updated. Prizes are appended to lstPrize, so clear it first when reusing the object.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if (!StreamHelper.Load(stream, out nBonusSymbolCount, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out nPayLineNumber, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out nPrizeMultiplier, bRequareByteOrder))
			return false;
		int lstPrize_Length = 0;
		if (!StreamHelper.Load(stream, out lstPrize_Length, bRequareByteOrder))
			return false;
		// A negative or zero count adds no prizes.
		for (int i = 0; i < lstPrize_Length; i++)
		{
			long tmp;
			if (!StreamHelper.Load(stream, out tmp, bRequareByteOrder))
				return false;
			lstPrize.Add(tmp);
		}
		byte __nOptionalInfo__ = 0;
		if (!StreamHelper.Load(stream, out __nOptionalInfo__, bRequareByteOrder))
			return false;
		// Each optional field has a ushort header whose low three bits select the skip. Values 0
		// to 3 skip 1, 2, 4 or 8 bytes, value 4 reads an Int32 length and skips that many, and
		// values 5 to 7 skip nothing.
		for (uint i = 0; i < __nOptionalInfo__; i++)
		{
			ushort __tmphead__ = 0;
			if (!StreamHelper.Load(stream, out __tmphead__, bRequareByteOrder))
				return false;
			ushort __hhhh = (ushort)(__tmphead__ & 0x0007);
			if (__hhhh == 0)
				StreamHelper.Skip(stream, 1);
			else if (__hhhh == 1)
				StreamHelper.Skip(stream, 2);
			else if (__hhhh == 2)
				StreamHelper.Skip(stream, 4);
			else if (__hhhh == 3)
				StreamHelper.Skip(stream, 8);
			else if (__hhhh == 4)
			{
				int __skip__ = 0;
				if (!StreamHelper.Load(stream, out __skip__, bRequareByteOrder))
					return false;
				StreamHelper.Skip(stream, __skip__);
			}
		}
		return true;
	}

	/// <summary>
	/// Pairs only with SaveWithoutOptional, since it stops after the prizes without reading an
	/// optional-count byte.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if (!StreamHelper.Load(stream, out nBonusSymbolCount, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out nPayLineNumber, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out nPrizeMultiplier, bRequareByteOrder))
			return false;
		int lstPrize_Length = 0;
		if (!StreamHelper.Load(stream, out lstPrize_Length, bRequareByteOrder))
			return false;
		for (int i = 0; i < lstPrize_Length; i++)
		{
			long tmp;
			if (!StreamHelper.Load(stream, out tmp, bRequareByteOrder))
				return false;
			lstPrize.Add(tmp);
		}
		return true;
	}

	public override string ToString()
	{
		JsonObjectCollection root = new JsonObjectCollection();
		if (!SaveJSON(root))
			return "{}";
		return root.ToString();
	}

	/// <summary>
	/// The counters are widened to int for JSON numbers, while each prize is written as its decimal
	/// text in a JSON string.
	/// </summary>
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("nBonusSymbolCount", (int)nBonusSymbolCount));
		Json_root.Add(new JsonNumericValue("nPayLineNumber", (int)nPayLineNumber));
		Json_root.Add(new JsonNumericValue("nPrizeMultiplier", (int)nPrizeMultiplier));
		JsonArrayCollection lstPrize_Array = new JsonArrayCollection("lstPrize");
		int lstPrize_Size = lstPrize.Count;
		for (int i = 0; i < lstPrize_Size; i++)
		{
			lstPrize_Array.Add(new JsonStringValue(lstPrize[i].ToString()));
		}
		Json_root.Add(lstPrize_Array);
		return true;
	}
}
}
