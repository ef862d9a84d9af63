/*
 * Carries a message holding a result code, player id, bet and jackpot values, a stop-position
 * list, nested spin-result and bonus-game objects and a list of used items, and moves it between
 * the object, a binary stream and JSON. Both binary pairs use one field order, with clSpinResult
 * and clBonusGameInfo written back to back after the stop positions and before the item count.
 * Save adds a trailing zero byte counting extra fields, and Load reads that byte and skips
 * whatever fields it announces. SaveWithoutOptional and LoadWithoutOptional omit the byte, so each
 * writer must be matched with its own reader. GetLength totals Save's layout.
 */
using System.Net.Json;
using Telsavex.Quatano.FBCommon.Room;
using Telsavex.Quatano.SlotMachine;
using Telsavex.Quatano.SlotMachine.Jackpot;
using System.Collections.Generic;

namespace Telsavex.Quatano.SlotMachine.Room
{
	public class StartSpin_Ans_DragonHive : IDarMsg
	{
		/// <summary>
		/// Returned by GetMessageId; static and writable, so one assignment changes the id every
		/// instance reports.
		/// </summary>
		public static uint msgid_ = 2162469118;
		public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_DragonHive";
		public int eResult;
		public string strPlayerId;
		public ushort nBetLineCount;
		public long llBetPerLine;
		/// <summary>
		/// Sent as a 4-byte int and cast back on load without a range check, so any int value is
		/// accepted.
		/// </summary>
		public Telsavex.Quatano.SlotMachine.Jackpot.Type eJackpotType;
		public long llJackpotPrize;
		/// <summary>
		/// One byte per position after a 4-byte count; SaveJSON writes each as a string, such as
		/// "3".
		/// </summary>
		public List<byte> lstStopPosition = new List<byte>();
		public _SpinResult clSpinResult = new _SpinResult();
		/// <summary>
		/// Serialized right after clSpinResult in every layout; its own methods decide its bytes,
		/// length and JSON.
		/// </summary>
		public _BonusGameInfo clBonusGameInfo = new _BonusGameInfo();
		public List<_ItemInfo> lstUsingItem = new List<_ItemInfo>();
		public StartSpin_Ans_DragonHive()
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
		/// Resets the scalars and lstStopPosition only; clSpinResult, clBonusGameInfo and
		/// lstUsingItem keep their contents, which on construction are the new objects from the
		/// field initializers.
		/// </summary>
		public void Init()
		{
			eResult = 0;
			strPlayerId = string.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
			eJackpotType = Telsavex.Quatano.SlotMachine.Jackpot.Type.NONE;
			llJackpotPrize = 0;
			lstStopPosition.Clear();
		}
		/// <summary>
		/// Also clears clSpinResult, clBonusGameInfo and lstUsingItem, so this, not Init, empties a
		/// reused instance before Load.
		/// </summary>
		public void Clear()
		{
			eResult = 0;
			strPlayerId = string.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
			eJackpotType = Telsavex.Quatano.SlotMachine.Jackpot.Type.NONE;
			llJackpotPrize = 0;
			lstStopPosition.Clear();
			clSpinResult.Clear();
			clBonusGameInfo.Clear();
			lstUsingItem.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new StartSpin_Ans_DragonHive();
		}
		/// <summary>
		/// Sums 4 for eResult, 4 plus the encoder's byte count for strPlayerId, then 2, 8, 4 and 8
		/// for the bet and jackpot fields. Then come 4 plus one byte per stop position, both nested
		/// lengths, 4 plus each item's length, and 1 for the extra-field count byte. With six stop
		/// positions, that list adds 4 + 6 = 10 bytes.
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
			nResult += 4;
			nResult += lstStopPosition.Count;
			nResult += clSpinResult.GetLength();
			nResult += clBonusGameInfo.GetLength();
			nResult += 4;
			for (int i = 0; i < lstUsingItem.Count; i++)
			{
				nResult += lstUsingItem[i].GetLength();
			}
			nResult += 1;
			return nResult;
		}
		/// <summary>
		/// Writes the fields in order; a false from either nested object or any item returns false
		/// at once, with the earlier bytes already in the stream.
		/// </summary>
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nBetLineCount);
			StreamHelper.Save(stream, llBetPerLine);
			int eJackpotType_ = (int)eJackpotType;
			StreamHelper.Save(stream, eJackpotType_);
			StreamHelper.Save(stream, llJackpotPrize);
			StreamHelper.Save(stream, lstStopPosition.Count);
			for (int i = 0; i < lstStopPosition.Count; i++)
			{
				StreamHelper.Save(stream, lstStopPosition[i]);
			}
			if (clSpinResult.Save(stream) == false)
			{
				return false;
			}
			if (clBonusGameInfo.Save(stream) == false)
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
			// Zero because no extra fields follow, yet Load still reads this byte after the items.
			byte unknownFieldCount = 0;
			StreamHelper.Save(stream, unknownFieldCount);
			return true;
		}
		/// <summary>
		/// Same bytes as Save minus the trailing count byte, so LoadWithoutOptional, not Load, must
		/// read them.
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
			StreamHelper.Save(stream, lstStopPosition.Count);
			for (int i = 0; i < lstStopPosition.Count; i++)
			{
				StreamHelper.Save(stream, lstStopPosition[i]);
			}
			if (clSpinResult.Save(stream) == false)
			{
				return false;
			}
			if (clBonusGameInfo.Save(stream) == false)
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
		/// Reads in Save's order and returns false at the first failed read, leaving earlier fields
		/// assigned. List entries are appended to existing ones, so call Clear first when reusing
		/// an instance.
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
			int countlstStopPosition_ = 0;
			if (StreamHelper.Load(stream, out countlstStopPosition_, bRequareByteOrder) == false)
			{
				return false;
			}
			// Zero or negative counts read nothing.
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
			if (clBonusGameInfo.Load(stream, bRequareByteOrder) == false)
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
				// Only the low three bits choose how much to skip: 0 to 3 are fixed sizes, and 4
				// reads an int length first. For example, id 0x0C gives 0x0C & 0x07 = 4, and a
				// stored length of 12 then skips 12 bytes. Results 5 to 7 consume only the id.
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
		/// Matches SaveWithoutOptional: reads the same fields as Load but ends after the item list,
		/// with no extra-field byte.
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
			if (clBonusGameInfo.Load(stream, bRequareByteOrder) == false)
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
		/// Returns SaveJSON's text, or "{}" if a nested SaveJSON fails.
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
		/// A false from clSpinResult, clBonusGameInfo or any item returns false, with the members
		/// added so far left in Json_root.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("eResult", eResult));
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			Json_root.Add(new JsonNumericValue("nBetLineCount", nBetLineCount));
			// The long amounts are written as strings through ToString, while eResult,
			// nBetLineCount and the jackpot type are numbers.
			Json_root.Add(new JsonStringValue("llBetPerLine", llBetPerLine.ToString()));
			Json_root.Add(new JsonNumericValue("eJackpotType", (int)eJackpotType));
			Json_root.Add(new JsonStringValue("llJackpotPrize", llJackpotPrize.ToString()));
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
			var jsonclBonusGameInfo_ = new JsonObjectCollection("clBonusGameInfo");
			if (clBonusGameInfo.SaveJSON(jsonclBonusGameInfo_) == false)
			{
				return false;
			}
			Json_root.Add(jsonclBonusGameInfo_);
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
