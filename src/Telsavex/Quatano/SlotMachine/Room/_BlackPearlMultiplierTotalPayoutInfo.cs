/*
 * Defines a binary and JSON message that carries two lists of nested records, wild multiplier
 * entries and multiplier line payout entries, through the IDarMsg interface. Save writes each list
 * as an Int32 count followed by each element's own Save output, and then one zero byte meaning no
 * optional fields. Load reads the same order, then reads and discards as many optional fields as
 * that byte declares. The WithoutOptional pair uses the same layout minus that trailing byte, so
 * data written by one pair must be read by the same pair.
 */
using System;
using System.IO;
using System.Net.Json;
using System.Collections.Generic;

namespace Telsavex.Quatano.SlotMachine.Room
{
public class _BlackPearlMultiplierTotalPayoutInfo : IDarMsg
{
	/// <summary>
	/// These two values are returned by GetMessageId and GetMessageName, and NewInstance returns a
	/// blank object of this type.
	/// </summary>
	public static uint msgid_ = 196559024;
	public static string msgname_ = "SlotMachine::Room::_BlackPearlMultiplierTotalPayoutInfo";

	/// <summary>
	/// Both lists start empty and are never null here; Load and LoadWithoutOptional add to them
	/// without clearing them first.
	/// </summary>
	public List<_BlackPearlWildMultiplierInfo> lstWildMultiplierInfo = new List<_BlackPearlWildMultiplierInfo>();
	public List<_BlackPearlMultiplierLinePayoutInfo> lstMultiplierLinePayoutInfo = new List<_BlackPearlMultiplierLinePayoutInfo>();

	public _BlackPearlMultiplierTotalPayoutInfo()
	{
		Init();
	}

	public uint GetMessageId() {
		return msgid_;
	}

	public string GetMessageName() {
		return msgname_;
	}

	public void Init()
	{
	}

	public void Clear()
	{
		lstWildMultiplierInfo.Clear();
		lstMultiplierLinePayoutInfo.Clear();
	}

	public IDarMsg NewInstance() {
		return new _BlackPearlMultiplierTotalPayoutInfo();
	}

	/// <summary>
	/// Counts the bytes that Save writes: a count prefix plus each element's own length for each
	/// list, plus the optional-count byte. With both lists empty this is Sizeof.Int32 twice plus
	/// Sizeof.Byte. It does not match the shorter output of SaveWithoutOptional.
	/// </summary>
	public int GetLength()
	{
		int Result = 0;
		// wildMultiplierInfo의 길이
		Result += Sizeof.Int32;
		int wildMultiplierInfo_Size = lstWildMultiplierInfo.Count;
		for (int i = 0; i < wildMultiplierInfo_Size; i++)
			Result += lstWildMultiplierInfo[i].GetLength();
		// multiplierLinePayoutInfo의 길이
		Result += Sizeof.Int32;
		int multiplierLinePayoutInfoSize = lstMultiplierLinePayoutInfo.Count;
		for (int i = 0; i < multiplierLinePayoutInfoSize; i++)
			Result += lstMultiplierLinePayoutInfo[i].GetLength();
		Result += Sizeof.Byte;
		return Result;
	}

	public bool Save(BinaryWriter stream)
	{
		int lstWildMultiplierInfo_Size = lstWildMultiplierInfo.Count;
		StreamHelper.Save(stream, lstWildMultiplierInfo_Size);
		for (int i = 0; i < lstWildMultiplierInfo_Size; i++)
		{
			// Returns at the first element that fails, so bytes already written stay in the
			// stream.
			if (!lstWildMultiplierInfo[i].Save(stream))
				return false;
		}
		int lstMultiplierLinePayoutInfo_Size = lstMultiplierLinePayoutInfo.Count;
		StreamHelper.Save(stream, lstMultiplierLinePayoutInfo_Size);
		for (int i = 0; i < lstMultiplierLinePayoutInfo_Size; i++)
		{
			if (!lstMultiplierLinePayoutInfo[i].Save(stream))
				return false;
		}
		// A zero optional count tells Load to expect no optional fields after the lists.
		StreamHelper.Save(stream, (byte)0);
		return true;
	}

	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		int lstWildMultiplierInfo_Length = lstWildMultiplierInfo.Count;
		StreamHelper.Save(stream, lstWildMultiplierInfo_Length);
		for (int i = 0; i < lstWildMultiplierInfo_Length; i++)
		{
			if (!lstWildMultiplierInfo[i].Save(stream))
				return false;
		}
		int lstMultiplierLinePayoutInfo_Length = lstMultiplierLinePayoutInfo.Count;
		StreamHelper.Save(stream, lstMultiplierLinePayoutInfo_Length);
		for (int i = 0; i < lstMultiplierLinePayoutInfo_Length; i++)
		{
			if (!lstMultiplierLinePayoutInfo[i].Save(stream))
				return false;
		}
		return true;
	}

	/// <summary>
	/// Call Clear first when reusing an object, because loaded elements are appended to what the
	/// lists already hold. If Load returns false partway, the lists keep whatever was read before
	/// the failure.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		int lstWildMultiplierInfo_Length = 0;
		if (!StreamHelper.Load(stream, out lstWildMultiplierInfo_Length, bRequareByteOrder))
			return false;
		for (int i = 0; i < lstWildMultiplierInfo_Length; i++)
		{
			_BlackPearlWildMultiplierInfo tmp = new _BlackPearlWildMultiplierInfo();
			if (!tmp.Load(stream, bRequareByteOrder))
				return false;
			lstWildMultiplierInfo.Add(tmp);
		}
		int lstMultiplierLinePayoutInfo_Length = 0;
		if (!StreamHelper.Load(stream, out lstMultiplierLinePayoutInfo_Length, bRequareByteOrder))
			return false;
		for (int i = 0; i < lstMultiplierLinePayoutInfo_Length; i++)
		{
			_BlackPearlMultiplierLinePayoutInfo tmp = new _BlackPearlMultiplierLinePayoutInfo();
			if (!tmp.Load(stream, bRequareByteOrder))
				return false;
			lstMultiplierLinePayoutInfo.Add(tmp);
		}
		// Skips optional fields that this type does not read, so a stream that carries newer extra
		// fields still loads.
		byte __nOptionalInfo__ = 0;
		if (!StreamHelper.Load(stream, out __nOptionalInfo__, bRequareByteOrder))
			return false;
		for (uint i = 0; i < __nOptionalInfo__; i++)
		{
			ushort __tmphead__ = 0;
			if (!StreamHelper.Load(stream, out __tmphead__, bRequareByteOrder))
				return false;
			// The low three bits of each header choose the field width. For example, 0x000B & 7 =
			// 3 skips 8 bytes, and 0x0014 & 7 = 4 reads an Int32 length and skips that many bytes.
			// Values 5 to 7 skip nothing after the header.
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
	/// Matches SaveWithoutOptional and reads no trailing optional byte. It also appends to the
	/// existing lists.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		int lstWildMultiplierInfo_Length = 0;
		if (!StreamHelper.Load(stream, out lstWildMultiplierInfo_Length, bRequareByteOrder))
			return false;
		for (int i = 0; i < lstWildMultiplierInfo_Length; i++)
		{
			_BlackPearlWildMultiplierInfo tmp = new _BlackPearlWildMultiplierInfo();
			if (!tmp.Load(stream, bRequareByteOrder))
				return false;
			lstWildMultiplierInfo.Add(tmp);
		}
		int lstMultiplierLinePayoutInfo_Length = 0;
		if (!StreamHelper.Load(stream, out lstMultiplierLinePayoutInfo_Length, bRequareByteOrder))
			return false;
		for (int i = 0; i < lstMultiplierLinePayoutInfo_Length; i++)
		{
			_BlackPearlMultiplierLinePayoutInfo tmp = new _BlackPearlMultiplierLinePayoutInfo();
			if (!tmp.Load(stream, bRequareByteOrder))
				return false;
			lstMultiplierLinePayoutInfo.Add(tmp);
		}
		return true;
	}

	/// <summary>
	/// Returns "{}" if any nested element fails to write its JSON.
	/// </summary>
	public override string ToString()
	{
		JsonObjectCollection root = new JsonObjectCollection();
		if (!SaveJSON(root))
			return "{}";
		return root.ToString();
	}

	/// <summary>
	/// Adds two named arrays to Json_root, one nested object per element. If an element fails, it
	/// returns false and neither array is added.
	/// </summary>
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		JsonArrayCollection lstWildMultiplierInfo_Array = new JsonArrayCollection("lstWildMultiplierInfo");
		int lstWildMultiplierInfo_Size = lstWildMultiplierInfo.Count;
		for (int i = 0; i < lstWildMultiplierInfo_Size; i++)
		{
			JsonObjectCollection JsonNode_lstWildMultiplierInfo = new JsonObjectCollection();
			if (!lstWildMultiplierInfo[i].SaveJSON(JsonNode_lstWildMultiplierInfo))
				return false;
			lstWildMultiplierInfo_Array.Add(JsonNode_lstWildMultiplierInfo);
		}
		Json_root.Add(lstWildMultiplierInfo_Array);
		JsonArrayCollection lstMultiplierLinePayoutInfo_Array = new JsonArrayCollection("lstMultiplierLinePayoutInfo");
		int lstMultiplierLinePayoutInfo_Size = lstMultiplierLinePayoutInfo.Count;
		for (int i = 0; i < lstMultiplierLinePayoutInfo_Size; i++)
		{
			JsonObjectCollection JsonNode_lstMultiplierLinePayoutInfo = new JsonObjectCollection();
			if (!lstMultiplierLinePayoutInfo[i].SaveJSON(JsonNode_lstMultiplierLinePayoutInfo))
				return false;
			lstMultiplierLinePayoutInfo_Array.Add(JsonNode_lstMultiplierLinePayoutInfo);
		}
		Json_root.Add(lstMultiplierLinePayoutInfo_Array);
		return true;
	}
}
}
