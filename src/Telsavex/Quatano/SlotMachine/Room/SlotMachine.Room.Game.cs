/*
 * Two answer messages for starting a slot-machine spin, one for each of two machine variants, that
 * convert between fields and a binary stream and can render themselves as JSON. Each class writes
 * its fields in one fixed order in Save and reads them back in the same order in Load. A nested
 * _SpinResult and a list of _ItemInfo entries are delegated to their own Save, Load, GetLength and
 * SaveJSON methods. Save ends the record with a count byte of trailing optional fields. Load reads
 * that byte and skips over any such fields it finds; the WithoutOptional pair neither writes nor
 * reads it.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Json;
using Telsavex.Quatano.SlotMachine.Room;
namespace Telsavex.Quatano.SlotMachine.Room
{
	//Start a new spin - FoodFighter. 
	public class StartSpin_Ans_FoodFighter : IDarMsg
	{

		/// <summary>
		/// Field initializers already create the three collections, so Init only has to set the
		/// scalars and empty the stop list.
		/// </summary>
		public StartSpin_Ans_FoodFighter()
		{
			Init();
		}
		public uint GetMessageId()
		{
			return msgid_;
		}
		public string GetMessageName()
		{ 
			return msgname_;
		}
		/// <summary>
		/// Init leaves clSpinResult and lstUsingItem untouched, while Clear also empties those two.
		/// </summary>
		public void Init()
		{
			eResult = (int)0;
			strPlayerId = string.Empty;
			nBetLineCount = (ushort)0;
			llBetPerLine = (long)0;
			lstStopPosition.Clear();
		}
		public void Clear()
		{
			eResult = (int)0;
			strPlayerId = string.Empty;
			nBetLineCount = (ushort)0;
			llBetPerLine = (long)0;
			lstStopPosition.Clear();
			clSpinResult.Clear();
			lstUsingItem.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new StartSpin_Ans_FoodFighter();
		}
		/// <summary>
		/// Predicts the byte size of Save's output. For a player ID of n encoded bytes, k stop
		/// positions and no items, the fixed parts sum to 4+4+2+8+4+4+1 = 27, so the total is 27 +
		/// n + k + clSpinResult.GetLength().
		/// </summary>
		public int GetLength()
		{
			int ret = 0;
			ret += sizeof(int); // eResult
			ret += sizeof(int); //	length of strPlayerId
			// The string is stored as an int length followed by the bytes produced by
			// StreamHelper's default encoder, so the byte count, not the character count, is what
			// matters.
			ret += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId); 
			ret += sizeof(ushort); // nBetLineCount
			ret += sizeof(long); // llBetPerLine
			ret += sizeof(int); // lstStopPosition item count
			// Each stop position counts as one byte here because the list holds byte values.
			ret += lstStopPosition.Count; 
			ret += clSpinResult.GetLength();
			ret += sizeof(int); // lstUsingItem value count
			for (int idx0 = 0; idx0 < lstUsingItem.Count; ++idx0)
			{
				ret += lstUsingItem[idx0].GetLength();
			}
			// This byte is the optional-field count that only Save writes, so the result is one
			// byte more than SaveWithoutOptional's output.
			ret += 1;// terminate code
			return ret;
		}
		/// <summary>
		/// The write order here is the wire format: Load reads the same fields in the same
		/// sequence, so reordering or adding a field means changing both. A false return from the
		/// spin result or an item stops the method, and whatever was already written stays in the
		/// stream.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nBetLineCount);
			StreamHelper.Save(stream, llBetPerLine);
			// lstStopPosition
			StreamHelper.Save(stream, lstStopPosition.Count);
			for (int idx0 = 0; idx0 < lstStopPosition.Count; ++idx0)
			{
				StreamHelper.Save(stream, lstStopPosition[idx0]);
			}
			if (false == clSpinResult.Save(stream))
			{
				return false;
			}
			// The item count is written before the items, and each item then writes itself.
			int lstUsingItem_Count = lstUsingItem.Count;
			StreamHelper.Save(stream, lstUsingItem_Count);
			for (int ll = 0; ll < lstUsingItem_Count; ++ll)
			{
				if (false == lstUsingItem[ll].Save(stream))
				{
					return false;
				}
			}
			// Writes zero optional fields, so a reader running Load finds nothing to skip after
			// the items.
			byte bTerminateCode = 0;
			StreamHelper.Save(stream, bTerminateCode);
			return true;
		}
		/// <summary>
		/// Same layout as Save without the trailing count byte; LoadWithoutOptional is its matching
		/// reader.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nBetLineCount);
			StreamHelper.Save(stream, llBetPerLine);
			// lstStopPosition
			StreamHelper.Save(stream, lstStopPosition.Count);
			for (int idx0 = 0; idx0 < lstStopPosition.Count; ++idx0)
			{
				StreamHelper.Save(stream, lstStopPosition[idx0]);
			}
			if (false == clSpinResult.Save(stream))
			{
				return false;
			}
			int lstUsingItem_Count = lstUsingItem.Count;
			StreamHelper.Save(stream, lstUsingItem_Count);
			for (int ll = 0; ll < lstUsingItem_Count; ++ll)
			{
				if (false == lstUsingItem[ll].Save(stream))
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Reads fields in Save's order, with bRequareByteOrder passed through to every
		/// StreamHelper and nested Load call. Each read that fails returns false at once and leaves
		/// the fields read so far in place. List entries are appended to whatever the lists already
		/// hold.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out eResult, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder))
			{
				return false;
			}
			// lstStopPosition
			{
				// A count of zero or less adds no elements because the loop body never runs.
				int lstStopPosition_cnt = 0;
				if (false == StreamHelper.Load(stream, out lstStopPosition_cnt, bRequareByteOrder))
				{
					return false;
				}
				for (int lst_idx = 0; lst_idx < lstStopPosition_cnt; ++lst_idx)
				{
					byte element;
					if (false == StreamHelper.Load(stream, out element, bRequareByteOrder))
					{
						return false;
					}
					lstStopPosition.Add(element);
				}
			}
			if (false == clSpinResult.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			// lstUsingItem
			{
				int lstUsingItem_cnt = 0;
				if (false == StreamHelper.Load(stream, out lstUsingItem_cnt, bRequareByteOrder))
				{
					return false;
				}
				for (int lst_idx = 0; lst_idx < lstUsingItem_cnt; ++lst_idx)
				{
					// A fresh _ItemInfo is created for every entry so each list element is its own
					// object.
					Telsavex.Quatano.FBCommon.Room._ItemInfo element = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
					if (false == element.Load(stream, bRequareByteOrder))
					{
						return false;
					}
					lstUsingItem.Add(element);
				}
			}
			// This byte holds the number of optional trailing fields that follow; Save writes
			// zero.
			byte bTerminateCode;
			if (false == StreamHelper.Load(stream, out bTerminateCode, bRequareByteOrder))
			{
				return false;
			}
			// Each optional field starts with a ushort header; its low three bits select a type,
			// and the method skips that many bytes without keeping the value.
			for (uint binterminatecode_idx = 0; binterminatecode_idx < bTerminateCode; ++binterminatecode_idx)
			{
				ushort usNaviSize;
				if (false == StreamHelper.Load(stream, out usNaviSize, bRequareByteOrder))
				{
					return false;
				}
				// Masking keeps only the low three bits, so a header of 0x002B gives 0x0003, which
				// is then compared with the DataType codes below.
				ushort usDataType = (ushort)(usNaviSize & 0x7);
				if (usDataType == (ushort)DataType.DarCode_Byte)
				{
					StreamHelper.Skip(stream, sizeof(byte));
				}
				else if (usDataType == (ushort)DataType.DarCode_Short)
				{
					StreamHelper.Skip(stream, sizeof(ushort));
				}
				else if (usDataType == (ushort)DataType.DarCode_Integer)
				{
					StreamHelper.Skip(stream, sizeof(uint));
				}
				else if (usDataType == (ushort)DataType.DarCode_Long)
				{
					StreamHelper.Skip(stream, sizeof(ulong));
				}
				else if (usDataType == (ushort)DataType.DarCode_Blob)
				{
					// A blob carries an int length in front of its data, and exactly that many
					// bytes are skipped.
					int lens = 0;
					if (false == StreamHelper.Load(stream, out lens, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, lens);	// : blob_datas lens
				}
			}
			return true;	
		}
		/// <summary>
		/// Reader for SaveWithoutOptional's output: it stops after the items and expects no count
		/// byte, so it must not be paired with Save's output if more data follows.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out eResult, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder))
			{
				return false;
			}
			// lstStopPosition
			{
				int lstStopPosition_cnt = 0;
				if (false == StreamHelper.Load(stream, out lstStopPosition_cnt, bRequareByteOrder))
				{
					return false;
				}
				for (int lst_idx = 0; lst_idx < lstStopPosition_cnt; ++lst_idx)
				{
					byte element;
					if (false == StreamHelper.Load(stream, out element, bRequareByteOrder))
					{
						return false;
					}
					lstStopPosition.Add(element);
				}
			}
			if (false == clSpinResult.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			// lstUsingItem
			{
				int lstUsingItem_cnt = 0;
				if (false == StreamHelper.Load(stream, out lstUsingItem_cnt, bRequareByteOrder))
				{
					return false;
				}
				for (int lst_idx = 0; lst_idx < lstUsingItem_cnt; ++lst_idx)
				{
					Telsavex.Quatano.FBCommon.Room._ItemInfo element = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
					if (false == element.Load(stream, bRequareByteOrder))
					{
						return false;
					}
					lstUsingItem.Add(element);
				}
			}
			return true;	
		}
		/// <summary>
		/// Falls back to the text {} when SaveJSON reports a failure from a nested object.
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
		/// Adds one JSON member per field in the same order as the binary layout. The 64-bit bet is
		/// written as a string, which keeps its exact digits for readers that parse JSON numbers as
		/// doubles.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// eResult
			Json_root.Add(new JsonNumericValue("eResult", eResult));
			// strPlayerId
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			// nBetLineCount
			Json_root.Add(new JsonNumericValue("nBetLineCount", nBetLineCount));
			// llBetPerLine
			Json_root.Add(new JsonStringValue("llBetPerLine", llBetPerLine.ToString()));
			// lstStopPosition
			JsonArrayCollection lstStopPositionArray = new JsonArrayCollection("lstStopPosition");
			// Stop positions are written as JSON strings here, e.g. the byte 7 becomes "7"; the
			// GoldenBell class writes them as numbers instead.
			for (int i0 = 0; i0 < lstStopPosition.Count; ++i0)
			{
				lstStopPositionArray.Add(new JsonStringValue(lstStopPosition[i0].ToString()));
			}
			Json_root.Add(lstStopPositionArray);
			// clSpinResult
			JsonObjectCollection clSpinResultObject = new JsonObjectCollection("clSpinResult");
			// A failure inside the nested spin result aborts the whole conversion, so ToString
			// then falls back to {}.
			if (false == clSpinResult.SaveJSON(clSpinResultObject))
			{
				return false;
			}
			Json_root.Add(clSpinResultObject);
			// lstUsingItem
			JsonArrayCollection lstUsingItemArray = new JsonArrayCollection("lstUsingItem");
			// Each item writes into its own unnamed JSON object, which is then added to the array.
			for (int i1 = 0; i1 < lstUsingItem.Count; ++i1)
			{
				JsonObjectCollection tempObj = new JsonObjectCollection();
				if (false == lstUsingItem[i1].SaveJSON(tempObj))
				{
					return false;
				}
				lstUsingItemArray.Add(tempObj);
			}
			Json_root.Add(lstUsingItemArray);
			return true;
		}

		/// <summary>
		/// Fixed identifier returned by GetMessageId for every instance of this class.
		/// </summary>
		public static uint msgid_ = 3438725845;
		public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_FoodFighter";
		public int eResult;
		public string strPlayerId;
		public ushort nBetLineCount;
		public long llBetPerLine;
		/// <summary>
		/// Stop positions are single bytes, so each one holds a value from 0 to 255.
		/// </summary>
		public List<byte> lstStopPosition = new List<byte>();
		public _SpinResult clSpinResult = new _SpinResult();
		public List<Telsavex.Quatano.FBCommon.Room._ItemInfo> lstUsingItem = new List<Telsavex.Quatano.FBCommon.Room._ItemInfo>();
	}
	//Start a new spin - GoldenBell. 
	public class StartSpin_Ans_GoldenBell : IDarMsg
	{

		/// <summary>
		/// As in the other class, the constructor relies on Init for the scalar defaults and the
		/// empty stop list.
		/// </summary>
		public StartSpin_Ans_GoldenBell()
		{
			Init();
		}
		public uint GetMessageId()
		{
			return msgid_;
		}
		public string GetMessageName()
		{ 
			return msgname_;
		}
		/// <summary>
		/// Besides the shared fields, the jackpot type resets to NONE and the prize to zero.
		/// </summary>
		public void Init()
		{
			eResult = (int)0;
			strPlayerId = string.Empty;
			nBetLineCount = (ushort)0;
			llBetPerLine = (long)0;
			eJackpotType = Telsavex.Quatano.SlotMachine.Jackpot.Type.NONE;
			llJackpotPrize = (long)0;
			lstStopPosition.Clear();
		}
		public void Clear()
		{
			eResult = (int)0;
			strPlayerId = string.Empty;
			nBetLineCount = (ushort)0;
			llBetPerLine = (long)0;
			eJackpotType = Telsavex.Quatano.SlotMachine.Jackpot.Type.NONE;
			llJackpotPrize = (long)0;
			lstStopPosition.Clear();
			clSpinResult.Clear();
			lstUsingItem.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new StartSpin_Ans_GoldenBell();
		}
		/// <summary>
		/// The jackpot fields add 4 and 8 bytes, and stop positions take four bytes each. For n
		/// player ID bytes and k stops with no items, the total is 39 + n + 4k +
		/// clSpinResult.GetLength().
		/// </summary>
		public int GetLength()
		{
			int ret = 0;
			ret += sizeof(int); // eResult
			ret += sizeof(int); //	length of strPlayerId
			ret += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId); 
			ret += sizeof(ushort); // nBetLineCount
			ret += sizeof(long); // llBetPerLine
			ret += sizeof(int); // eJackpotType
			ret += sizeof(long); // llJackpotPrize
			ret += sizeof(int); // lstStopPosition item count
			// Four bytes per stop position because this variant stores them as uint.
			ret += lstStopPosition.Count * sizeof(uint); 
			ret += clSpinResult.GetLength();
			ret += sizeof(int); // lstUsingItem value count
			for (int idx0 = 0; idx0 < lstUsingItem.Count; ++idx0)
			{
				ret += lstUsingItem[idx0].GetLength();
			}
			ret += 1;// terminate code
			return ret;
		}
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nBetLineCount);
			StreamHelper.Save(stream, llBetPerLine);
			// The jackpot enum goes on the wire as its int value, four bytes, matching the
			// sizeof(int) counted in GetLength.
			StreamHelper.Save(stream, (int)eJackpotType);
			StreamHelper.Save(stream, llJackpotPrize);
			// lstStopPosition
			StreamHelper.Save(stream, lstStopPosition.Count);
			for (int idx0 = 0; idx0 < lstStopPosition.Count; ++idx0)
			{
				StreamHelper.Save(stream, lstStopPosition[idx0]);
			}
			if (false == clSpinResult.Save(stream))
			{
				return false;
			}
			int lstUsingItem_Count = lstUsingItem.Count;
			StreamHelper.Save(stream, lstUsingItem_Count);
			for (int ll = 0; ll < lstUsingItem_Count; ++ll)
			{
				if (false == lstUsingItem[ll].Save(stream))
				{
					return false;
				}
			}
			// A zero count of optional fields, the same trailer as in the other class.
			byte bTerminateCode = 0;
			StreamHelper.Save(stream, bTerminateCode);
			return true;
		}
		/// <summary>
		/// Identical to Save except for the missing trailing count byte.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nBetLineCount);
			StreamHelper.Save(stream, llBetPerLine);
			StreamHelper.Save(stream, (int)eJackpotType);
			StreamHelper.Save(stream, llJackpotPrize);
			// lstStopPosition
			StreamHelper.Save(stream, lstStopPosition.Count);
			for (int idx0 = 0; idx0 < lstStopPosition.Count; ++idx0)
			{
				StreamHelper.Save(stream, lstStopPosition[idx0]);
			}
			if (false == clSpinResult.Save(stream))
			{
				return false;
			}
			int lstUsingItem_Count = lstUsingItem.Count;
			StreamHelper.Save(stream, lstUsingItem_Count);
			for (int ll = 0; ll < lstUsingItem_Count; ++ll)
			{
				if (false == lstUsingItem[ll].Save(stream))
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Same reading sequence as Save's writing sequence, including the jackpot type and prize
		/// after the bet fields.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out eResult, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder))
			{
				return false;
			}
			{
				int val;
				if (false == StreamHelper.Load(stream, out val, bRequareByteOrder))
				{
					return false;
				}
				// The int is cast straight to the enum type, so a value with no named member is
				// kept as is rather than rejected.
				eJackpotType = (Telsavex.Quatano.SlotMachine.Jackpot.Type)val;
			}
			if (false == StreamHelper.Load(stream, out llJackpotPrize, bRequareByteOrder))
			{
				return false;
			}
			// lstStopPosition
			{
				int lstStopPosition_cnt = 0;
				if (false == StreamHelper.Load(stream, out lstStopPosition_cnt, bRequareByteOrder))
				{
					return false;
				}
				for (int lst_idx = 0; lst_idx < lstStopPosition_cnt; ++lst_idx)
				{
					// Each stop position is read as a four-byte uint, matching the uint list and
					// GetLength.
					uint element = 0;
					if (false == StreamHelper.Load(stream, out element, bRequareByteOrder))
					{
						return false;
					}
					lstStopPosition.Add(element);
				}
			}
			if (false == clSpinResult.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			// lstUsingItem
			{
				int lstUsingItem_cnt = 0;
				if (false == StreamHelper.Load(stream, out lstUsingItem_cnt, bRequareByteOrder))
				{
					return false;
				}
				for (int lst_idx = 0; lst_idx < lstUsingItem_cnt; ++lst_idx)
				{
					Telsavex.Quatano.FBCommon.Room._ItemInfo element = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
					if (false == element.Load(stream, bRequareByteOrder))
					{
						return false;
					}
					lstUsingItem.Add(element);
				}
			}
			byte bTerminateCode;
			if (false == StreamHelper.Load(stream, out bTerminateCode, bRequareByteOrder))
			{
				return false;
			}
			// Skips the optional trailing fields exactly as in the FoodFighter class, by the type
			// in each header's low three bits.
			for (uint binterminatecode_idx = 0; binterminatecode_idx < bTerminateCode; ++binterminatecode_idx)
			{
				ushort usNaviSize;
				if (false == StreamHelper.Load(stream, out usNaviSize, bRequareByteOrder))
				{
					return false;
				}
				// For example a header of 0x0014 masks to 0x0004, the low three bits, which are
				// then matched against the DataType codes.
				ushort usDataType = (ushort)(usNaviSize & 0x7);
				if (usDataType == (ushort)DataType.DarCode_Byte)
				{
					StreamHelper.Skip(stream, sizeof(byte));
				}
				else if (usDataType == (ushort)DataType.DarCode_Short)
				{
					StreamHelper.Skip(stream, sizeof(ushort));
				}
				else if (usDataType == (ushort)DataType.DarCode_Integer)
				{
					StreamHelper.Skip(stream, sizeof(uint));
				}
				else if (usDataType == (ushort)DataType.DarCode_Long)
				{
					StreamHelper.Skip(stream, sizeof(ulong));
				}
				else if (usDataType == (ushort)DataType.DarCode_Blob)
				{
					int lens = 0;
					if (false == StreamHelper.Load(stream, out lens, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, lens);	// : blob_datas lens
				}
			}
			return true;	
		}
		/// <summary>
		/// Stops after the item list, so it only lines up with SaveWithoutOptional's output.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out eResult, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder))
			{
				return false;
			}
			{
				int val;
				if (false == StreamHelper.Load(stream, out val, bRequareByteOrder))
				{
					return false;
				}
				eJackpotType = (Telsavex.Quatano.SlotMachine.Jackpot.Type)val;
			}
			if (false == StreamHelper.Load(stream, out llJackpotPrize, bRequareByteOrder))
			{
				return false;
			}
			// lstStopPosition
			{
				int lstStopPosition_cnt = 0;
				if (false == StreamHelper.Load(stream, out lstStopPosition_cnt, bRequareByteOrder))
				{
					return false;
				}
				for (int lst_idx = 0; lst_idx < lstStopPosition_cnt; ++lst_idx)
				{
					uint element = 0;
					if (false == StreamHelper.Load(stream, out element, bRequareByteOrder))
					{
						return false;
					}
					lstStopPosition.Add(element);
				}
			}
			if (false == clSpinResult.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			// lstUsingItem
			{
				int lstUsingItem_cnt = 0;
				if (false == StreamHelper.Load(stream, out lstUsingItem_cnt, bRequareByteOrder))
				{
					return false;
				}
				for (int lst_idx = 0; lst_idx < lstUsingItem_cnt; ++lst_idx)
				{
					Telsavex.Quatano.FBCommon.Room._ItemInfo element = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
					if (false == element.Load(stream, bRequareByteOrder))
					{
						return false;
					}
					lstUsingItem.Add(element);
				}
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
		/// The jackpot type is written as its int value and the prize as a string, the same way as
		/// the bet per line.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// eResult
			Json_root.Add(new JsonNumericValue("eResult", eResult));
			// strPlayerId
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			// nBetLineCount
			Json_root.Add(new JsonNumericValue("nBetLineCount", nBetLineCount));
			// llBetPerLine
			Json_root.Add(new JsonStringValue("llBetPerLine", llBetPerLine.ToString()));
			// eJackpotType
			Json_root.Add(new JsonNumericValue("eJackpotType", (int)eJackpotType));
			// llJackpotPrize
			Json_root.Add(new JsonStringValue("llJackpotPrize", llJackpotPrize.ToString()));
			// lstStopPosition
			JsonArrayCollection lstStopPositionArray = new JsonArrayCollection("lstStopPosition");
			for (int i0 = 0; i0 < lstStopPosition.Count; ++i0)
			{
				// Unlike the FoodFighter class, stop positions are written as JSON numbers through
				// a cast to long.
				lstStopPositionArray.Add(new JsonNumericValue((long)lstStopPosition[i0]));
			}
			Json_root.Add(lstStopPositionArray);
			// clSpinResult
			JsonObjectCollection clSpinResultObject = new JsonObjectCollection("clSpinResult");
			if (false == clSpinResult.SaveJSON(clSpinResultObject))
			{
				return false;
			}
			Json_root.Add(clSpinResultObject);
			// lstUsingItem
			JsonArrayCollection lstUsingItemArray = new JsonArrayCollection("lstUsingItem");
			for (int i1 = 0; i1 < lstUsingItem.Count; ++i1)
			{
				JsonObjectCollection tempObj = new JsonObjectCollection();
				if (false == lstUsingItem[i1].SaveJSON(tempObj))
				{
					return false;
				}
				lstUsingItemArray.Add(tempObj);
			}
			Json_root.Add(lstUsingItemArray);
			return true;
		}

		/// <summary>
		/// Message identifier for this variant, distinct from the FoodFighter one.
		/// </summary>
		public static uint msgid_ = 1089211566;
		public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_GoldenBell";
		public int eResult;
		public string strPlayerId;
		public ushort nBetLineCount;
		public long llBetPerLine;
		public Telsavex.Quatano.SlotMachine.Jackpot.Type eJackpotType;
		public long llJackpotPrize;
		/// <summary>
		/// Stop positions here are uint values, and four bytes each are counted and read for them.
		/// </summary>
		public List<uint> lstStopPosition = new List<uint>();
		public _SpinResult clSpinResult = new _SpinResult();
		public List<Telsavex.Quatano.FBCommon.Room._ItemInfo> lstUsingItem = new List<Telsavex.Quatano.FBCommon.Room._ItemInfo>();
	}
}
