/*
 * Carries a message holding a result code, player id, bet and jackpot values, multiplier,
 * stop-position and item lists and a nested spin result, and moves it between the object, a binary
 * stream and JSON. Save, SaveWithoutOptional, Load and LoadWithoutOptional all walk the fields in
 * one fixed order. That order is result code, player id, bet fields, jackpot fields, the two
 * multiplier lists, stop positions, clSpinResult, then the used items, with each list written as
 * an int count followed by its entries. Save ends with a zero byte counting extra fields, and Load
 * reads that byte and skips any fields it announces. The WithoutOptional pair leave that byte out,
 * so data written by one pair must be read back by the same pair. GetLength totals the bytes of
 * Save's layout.
 */
using System.Net.Json;
using Telsavex.Quatano.FBCommon.Room;
using Telsavex.Quatano.SlotMachine;
using Telsavex.Quatano.SlotMachine.Jackpot;
using System.Collections.Generic;

namespace Telsavex.Quatano.SlotMachine.Room
{
	public class StartSpin_Ans_Cleopatra : IDarMsg
	{
		/// <summary>
		/// Returned by GetMessageId; being static, every instance reports the same value, and being
		/// writable, one assignment changes it for all of them.
		/// </summary>
		public static uint msgid_ = 188541211;
		public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_Cleopatra";
		/// <summary>
		/// Written first in every layout as a 4-byte int, and output by SaveJSON as a JSON number.
		/// </summary>
		public int eResult;
		public string strPlayerId;
		public ushort nBetLineCount;
		public long llBetPerLine;
		/// <summary>
		/// Goes on the wire as its int value and is cast back on load; the cast accepts any int,
		/// including one that no Type member names.
		/// </summary>
		public Telsavex.Quatano.SlotMachine.Jackpot.Type eJackpotType;
		public long llJackpotPrize;
		public bool bIsJackpotMode;
		/// <summary>
		/// Each entry takes 2 bytes after a 4-byte count, so three entries cost 4 + 3*2 = 10 bytes.
		/// </summary>
		public List<ushort> lstMultiplierWild = new List<ushort>();
		public List<_CellInfo> lstMultiplierCellInfo = new List<_CellInfo>();
		/// <summary>
		/// One byte per position after a 4-byte count; SaveJSON writes each as a string, so a
		/// position of 7 appears as "7".
		/// </summary>
		public List<byte> lstStopPosition = new List<byte>();
		/// <summary>
		/// Serialized inline between the stop positions and the item list; its own Save, Load,
		/// GetLength and SaveJSON decide its bytes and JSON.
		/// </summary>
		public _SpinResult clSpinResult = new _SpinResult();
		public List<_ItemInfo> lstUsingItem = new List<_ItemInfo>();
		public StartSpin_Ans_Cleopatra()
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
		/// Resets the scalar fields and clears only lstMultiplierWild and lstStopPosition.
		/// lstMultiplierCellInfo, lstUsingItem and clSpinResult keep their contents, which right
		/// after construction are the empty objects from the field initializers.
		/// </summary>
		public void Init()
		{
			eResult = 0;
			strPlayerId = string.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
			eJackpotType = Telsavex.Quatano.SlotMachine.Jackpot.Type.NONE;
			llJackpotPrize = 0;
			bIsJackpotMode = false;
			lstMultiplierWild.Clear();
			lstStopPosition.Clear();
		}
		/// <summary>
		/// Unlike Init, also empties lstMultiplierCellInfo and lstUsingItem and calls
		/// clSpinResult.Clear, so this is the call that empties a reused instance before Load.
		/// </summary>
		public void Clear()
		{
			eResult = 0;
			strPlayerId = string.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
			eJackpotType = Telsavex.Quatano.SlotMachine.Jackpot.Type.NONE;
			llJackpotPrize = 0;
			bIsJackpotMode = false;
			lstMultiplierWild.Clear();
			lstMultiplierCellInfo.Clear();
			lstStopPosition.Clear();
			clSpinResult.Clear();
			lstUsingItem.Clear();
		}
		/// <summary>
		/// Returns a new instance of the same concrete type, so a caller holding only an IDarMsg
		/// can get a blank message to Load into.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new StartSpin_Ans_Cleopatra();
		}
		/// <summary>
		/// Sums the bytes Save writes: 4 for eResult, 4 plus the encoder's byte count for
		/// strPlayerId, 2 for nBetLineCount, 8 for llBetPerLine, 4 for the jackpot type, 8 for
		/// llJackpotPrize and 1 for the flag. After those come a 4-byte count plus the entries for
		/// each list, and the nested lengths. For example, five stop positions add 4 + 5 = 9 bytes.
		/// </summary>
		public int GetLength()
		{
			int nResult = 0;
			nResult += 4;
			nResult += 4;
			nResult += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			nResult += 2;
			nResult += 8;
			nResult += 4;
			nResult += 8;
			nResult += 1;
			nResult += 4;
			nResult += lstMultiplierWild.Count * 2;
			nResult += 4;
			for (int i = 0; i < lstMultiplierCellInfo.Count; i++)
			{
				nResult += lstMultiplierCellInfo[i].GetLength();
			}
			nResult += 4;
			nResult += lstStopPosition.Count;
			nResult += clSpinResult.GetLength();
			nResult += 4;
			for (int i = 0; i < lstUsingItem.Count; i++)
			{
				nResult += lstUsingItem[i].GetLength();
			}
			// Counts the extra-field byte that only Save writes, so the total matches Save's
			// layout rather than SaveWithoutOptional's.
			nResult += 1;
			return nResult;
		}
		/// <summary>
		/// Writes the fields in the fixed order; a false from any nested Save returns false at
		/// once, with the bytes written so far left in the stream.
		/// </summary>
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nBetLineCount);
			StreamHelper.Save(stream, llBetPerLine);
			// Written through an int so the enum takes the same 4 bytes that Load reads back into
			// an int.
			int eJackpotType_ = (int)eJackpotType;
			StreamHelper.Save(stream, eJackpotType_);
			StreamHelper.Save(stream, llJackpotPrize);
			StreamHelper.Save(stream, bIsJackpotMode);
			StreamHelper.Save(stream, lstMultiplierWild.Count);
			for (int i = 0; i < lstMultiplierWild.Count; i++)
			{
				StreamHelper.Save(stream, lstMultiplierWild[i]);
			}
			int countlstMultiplierCellInfo_ = lstMultiplierCellInfo.Count;
			StreamHelper.Save(stream, countlstMultiplierCellInfo_);
			for (int i = 0; i < countlstMultiplierCellInfo_; i++)
			{
				if (lstMultiplierCellInfo[i].Save(stream) == false)
				{
					return false;
				}
			}
			StreamHelper.Save(stream, lstStopPosition.Count);
			for (int i = 0; i < lstStopPosition.Count; i++)
			{
				StreamHelper.Save(stream, lstStopPosition[i]);
			}
			if (clSpinResult.Save(stream) == false)
			{
				return false;
			}
			int countlstUsingItem_ = lstUsingItem.Count;
			StreamHelper.Save(stream, countlstUsingItem_);
			for (int i = 0; i < countlstUsingItem_; i++)
			{
				if (lstUsingItem[i].Save(stream) == false)
				{
					return false;
				}
			}
			// Always zero, since no extra fields are written, but the byte is still needed because
			// Load reads a count after the item list.
			byte unknownFieldCount = 0;
			StreamHelper.Save(stream, unknownFieldCount);
			return true;
		}
		/// <summary>
		/// Produces Save's bytes without the final extra-field count byte; Load would expect that
		/// byte, so this output belongs with LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nBetLineCount);
			StreamHelper.Save(stream, llBetPerLine);
			int eJackpotType_ = (int)eJackpotType;
			StreamHelper.Save(stream, eJackpotType_);
			StreamHelper.Save(stream, llJackpotPrize);
			StreamHelper.Save(stream, bIsJackpotMode);
			StreamHelper.Save(stream, lstMultiplierWild.Count);
			for (int i = 0; i < lstMultiplierWild.Count; i++)
			{
				StreamHelper.Save(stream, lstMultiplierWild[i]);
			}
			int countlstMultiplierCellInfo_ = lstMultiplierCellInfo.Count;
			StreamHelper.Save(stream, countlstMultiplierCellInfo_);
			for (int i = 0; i < countlstMultiplierCellInfo_; i++)
			{
				if (lstMultiplierCellInfo[i].Save(stream) == false)
				{
					return false;
				}
			}
			StreamHelper.Save(stream, lstStopPosition.Count);
			for (int i = 0; i < lstStopPosition.Count; i++)
			{
				StreamHelper.Save(stream, lstStopPosition[i]);
			}
			if (clSpinResult.Save(stream) == false)
			{
				return false;
			}
			int countlstUsingItem_ = lstUsingItem.Count;
			StreamHelper.Save(stream, countlstUsingItem_);
			for (int i = 0; i < countlstUsingItem_; i++)
			{
				if (lstUsingItem[i].Save(stream) == false)
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Reads in Save's order, passing bRequareByteOrder to every read, and returns false at the
		/// first failed read with earlier fields already assigned. Entries are appended to whatever
		/// the lists already hold, so a reused instance needs Clear first to contain only the
		/// loaded data.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder) == false)
			{
				return false;
			}
			int eJackpotType_ = 0;
			if (StreamHelper.Load(stream, out eJackpotType_, bRequareByteOrder) == false)
			{
				return false;
			}
			eJackpotType = (Telsavex.Quatano.SlotMachine.Jackpot.Type)eJackpotType_;
			if (StreamHelper.Load(stream, out llJackpotPrize, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out bIsJackpotMode, bRequareByteOrder) == false)
			{
				return false;
			}
			int countlstMultiplierWild_ = 0;
			if (StreamHelper.Load(stream, out countlstMultiplierWild_, bRequareByteOrder) == false)
			{
				return false;
			}
			// A count of zero or a negative count reads no entries and leaves the list as it was.
			for (int i = 0; i < countlstMultiplierWild_; ++i)
			{
				ushort info = 0;
				if (StreamHelper.Load(stream, out info, bRequareByteOrder) == false)
				{
					return false;
				}
				lstMultiplierWild.Add(info);
			}
			int countlstMultiplierCellInfo_ = 0;
			if (StreamHelper.Load(stream, out countlstMultiplierCellInfo_, bRequareByteOrder) == false)
			{
				return false;
			}
			for (int i = 0; i < countlstMultiplierCellInfo_; ++i)
			{
				_CellInfo info = new _CellInfo();
				if (info.Load(stream, bRequareByteOrder) == false)
				{
					return false;
				}
				lstMultiplierCellInfo.Add(info);
			}
			int countlstStopPosition_ = 0;
			if (StreamHelper.Load(stream, out countlstStopPosition_, bRequareByteOrder) == false)
			{
				return false;
			}
			for (int i = 0; i < countlstStopPosition_; ++i)
			{
				byte info = 0;
				if (StreamHelper.Load(stream, out info, bRequareByteOrder) == false)
				{
					return false;
				}
				lstStopPosition.Add(info);
			}
			if (clSpinResult.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			int countlstUsingItem_ = 0;
			if (StreamHelper.Load(stream, out countlstUsingItem_, bRequareByteOrder) == false)
			{
				return false;
			}
			for (int i = 0; i < countlstUsingItem_; ++i)
			{
				var info = new _ItemInfo();
				if (info.Load(stream, bRequareByteOrder) == false)
				{
					return false;
				}
				lstUsingItem.Add(info);
			}
			// Number of extra fields after the known ones; each is a ushort id followed by a value
			// whose size the id encodes, so it can be passed over without knowing the field.
			byte unknownFieldCount = 0;
			if (StreamHelper.Load(stream, out unknownFieldCount, bRequareByteOrder) == false)
			{
				return false;
			}
			for (uint i = 0; i < unknownFieldCount; ++i)
			{
				ushort fieldId_ = 0;
				if (StreamHelper.Load(stream, out fieldId_, bRequareByteOrder) == false)
				{
					return false;
				}
				// The low three bits pick the value size: 0 to 3 skip SIZEOF_UBYTE, SIZEOF_UWORD,
				// SIZEOF_UDWORD or SIZEOF_UQWORD bytes, and 4 reads an int length and skips that
				// many bytes. For example, id 0x0A gives 0x0A & 0x07 = 2, so SIZEOF_UDWORD bytes
				// are skipped. Results 5 to 7 match no branch, so only the id is consumed.
				ushort realFieldId = (ushort)(fieldId_ & 0x07);
				if (realFieldId == 0)
				{
					StreamHelper.Skip(stream, DarConfig.SIZEOF_UBYTE);
				}
				else if (realFieldId == 1)
				{
					StreamHelper.Skip(stream, DarConfig.SIZEOF_UWORD);
				}
				else if (realFieldId == 2)
				{
					StreamHelper.Skip(stream, DarConfig.SIZEOF_UDWORD);
				}
				else if (realFieldId == 3)
				{
					StreamHelper.Skip(stream, DarConfig.SIZEOF_UQWORD);
				}
				else if (realFieldId == 4)
				{
					int valueLength_ = 0;
					if (StreamHelper.Load(stream, out valueLength_, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, valueLength_ );
				}
			}
			return true;
		}
		/// <summary>
		/// Reads the same fields as Load and appends to the lists the same way, but stops after the
		/// item list because SaveWithoutOptional writes no extra-field count byte.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder) == false)
			{
				return false;
			}
			int eJackpotType_ = 0;
			if (StreamHelper.Load(stream, out eJackpotType_, bRequareByteOrder) == false)
			{
				return false;
			}
			eJackpotType = (Telsavex.Quatano.SlotMachine.Jackpot.Type)eJackpotType_;
			if (StreamHelper.Load(stream, out llJackpotPrize, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out bIsJackpotMode, bRequareByteOrder) == false)
			{
				return false;
			}
			int countlstMultiplierWild_ = 0;
			if (StreamHelper.Load(stream, out countlstMultiplierWild_, bRequareByteOrder) == false)
			{
				return false;
			}
			for (int i = 0; i < countlstMultiplierWild_; ++i)
			{
				ushort info = 0;
				if (StreamHelper.Load(stream, out info, bRequareByteOrder) == false)
				{
					return false;
				}
				lstMultiplierWild.Add(info);
			}
			int countlstMultiplierCellInfo_ = 0;
			if (StreamHelper.Load(stream, out countlstMultiplierCellInfo_, bRequareByteOrder) == false)
			{
				return false;
			}
			for (int i = 0; i < countlstMultiplierCellInfo_; ++i)
			{
				_CellInfo info = new _CellInfo();
				if (info.Load(stream, bRequareByteOrder) == false)
				{
					return false;
				}
				lstMultiplierCellInfo.Add(info);
			}
			int countlstStopPosition_ = 0;
			if (StreamHelper.Load(stream, out countlstStopPosition_, bRequareByteOrder) == false)
			{
				return false;
			}
			for (int i = 0; i < countlstStopPosition_; ++i)
			{
				byte info = 0;
				if (StreamHelper.Load(stream, out info, bRequareByteOrder) == false)
				{
					return false;
				}
				lstStopPosition.Add(info);
			}
			if (clSpinResult.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			int countlstUsingItem_ = 0;
			if (StreamHelper.Load(stream, out countlstUsingItem_, bRequareByteOrder) == false)
			{
				return false;
			}
			for (int i = 0; i < countlstUsingItem_; ++i)
			{
				var info = new _ItemInfo();
				if (info.Load(stream, bRequareByteOrder) == false)
				{
					return false;
				}
				lstUsingItem.Add(info);
			}
			return true;
		}
		/// <summary>
		/// Returns SaveJSON's text, or "{}" when any nested SaveJSON reports failure.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection root = new JsonObjectCollection();
			if (SaveJSON(root) == false)
			{
				return "{}";
			}
			return root.ToString();
		}
		/// <summary>
		/// Adds one member per field, with lists as named arrays and nested objects as child
		/// collections; a false from a nested SaveJSON returns false and leaves the members added
		/// so far in Json_root.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("eResult", eResult));
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			Json_root.Add(new JsonNumericValue("nBetLineCount", nBetLineCount));
			// Both long amounts go out as JSON strings through ToString, so 1500 becomes "1500",
			// while eResult and nBetLineCount stay numbers.
			Json_root.Add(new JsonStringValue("llBetPerLine", llBetPerLine.ToString()));
			Json_root.Add(new JsonNumericValue("eJackpotType", (int)eJackpotType));
			Json_root.Add(new JsonStringValue("llJackpotPrize", llJackpotPrize.ToString()));
			Json_root.Add(new JsonBooleanValue("bIsJackpotMode", bIsJackpotMode));
			JsonArrayCollection jsonlstMultiplierWild_ = new JsonArrayCollection("lstMultiplierWild");
			for (int i = 0; i < lstMultiplierWild.Count; ++i)
			{
				jsonlstMultiplierWild_.Add(new JsonNumericValue(lstMultiplierWild[i]));
			}
			Json_root.Add(jsonlstMultiplierWild_);
			JsonArrayCollection jsonlstMultiplierCellInfo_ = new JsonArrayCollection("lstMultiplierCellInfo");
			for (int i = 0; i < lstMultiplierCellInfo.Count; ++i)
			{
				var Json_child = new JsonObjectCollection();
				if (lstMultiplierCellInfo[i].SaveJSON(Json_child) == false)
				{
					return false;
				}
				jsonlstMultiplierCellInfo_.Add(Json_child);
			}
			Json_root.Add(jsonlstMultiplierCellInfo_);
			JsonArrayCollection jsonlstStopPosition_ = new JsonArrayCollection("lstStopPosition");
			for (int i = 0; i < lstStopPosition.Count; ++i)
			{
				jsonlstStopPosition_.Add(new JsonStringValue(lstStopPosition[i].ToString()));
			}
			Json_root.Add(jsonlstStopPosition_);
			var jsonclSpinResult_ = new JsonObjectCollection("clSpinResult");
			if (clSpinResult.SaveJSON(jsonclSpinResult_) == false)
			{
				return false;
			}
			Json_root.Add(jsonclSpinResult_);
			JsonArrayCollection jsonlstUsingItem_ = new JsonArrayCollection("lstUsingItem");
			for (int i = 0; i < lstUsingItem.Count; ++i)
			{
				var Json_child = new JsonObjectCollection();
				if (lstUsingItem[i].SaveJSON(Json_child) == false)
				{
					return false;
				}
				jsonlstUsingItem_.Add(Json_child);
			}
			Json_root.Add(jsonlstUsingItem_);
			return true;
		}
	}
}
