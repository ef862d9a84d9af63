/*
 * Holds one payout record as a message: a symbol id, a streak count and a 64-bit payout prize.
 * Save writes these in that order, followed by a zero optional-field count. Load reads them back
 * and skips any optional entries, while the WithoutOptional pair leaves out the count byte.
 * GetLength matches Save's layout.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room
{
	public class _PayoutData : IDarMsg
	{

		public static uint	msgid_ = 851938989;
		public static string	msgname_ = "SlotMachine::Room::_PayoutData";

		public ushort	nSymbolId;
		public byte	nStreakCount;
		public long	llPayoutPrize;

		public _PayoutData()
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

		public void Init()
		{
			nSymbolId = 0;
			nStreakCount = 0;
			llPayoutPrize = 0;
		}

		/// <summary>
		/// Sets the same defaults as Init, so an instance can be reused.
		/// </summary>
		public void Clear()
		{
			nSymbolId = 0;
			nStreakCount = 0;
			llPayoutPrize = 0;
		}

		public IDarMsg NewInstance()
		{
			return new _PayoutData();
		}

		/// <summary>
		/// Always 12: 2 for the symbol id, 1 for the streak count, 8 for the prize and 1 for the
		/// count byte that Save adds; SaveWithoutOptional writes 11.
		/// </summary>
		public int GetLength()
		{
			int Length = 0;
			Length = Length +		  2;
			Length = Length +		  1;
			Length = Length +		  8;
			Length = Length +		  1;
			return Length;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, nSymbolId);
			StreamHelper.Save(stream, nStreakCount);
			StreamHelper.Save(stream, llPayoutPrize);
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, nSymbolId);
			StreamHelper.Save(stream, nStreakCount);
			StreamHelper.Save(stream, llPayoutPrize);
			return true;
		}

		/// <summary>
		/// Returns false at the first failed read, and fields read before that point keep their new
		/// values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out nSymbolId, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out nStreakCount, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out llPayoutPrize, bRequareByteOrder) == false)
				return false;
			byte optionalCount = 0;
			if(StreamHelper.Load(stream, out optionalCount, bRequareByteOrder) == false)
				return false;
			// Each optional entry is a ushort id whose low three bits give the width of the value
			// to step over: 1, 2, 4 or 8 bytes, or an int size followed by that many bytes.
			// Nothing from these entries is kept.
			for(uint i = 0; i < optionalCount; i++)
			{
				ushort fieldId = 0;
				if(StreamHelper.Load(stream, out fieldId, bRequareByteOrder) == false)
					return false;
				ushort type = (ushort)(fieldId & 0x07);
				if(type == (ushort)StreamHelper.SaveType.BYTE1)
					StreamHelper.Skip(stream, 1);
				else if(type == (ushort)StreamHelper.SaveType.BYTE2)
					StreamHelper.Skip(stream, 2);
				else if(type == (ushort)StreamHelper.SaveType.BYTE4)
					StreamHelper.Skip(stream, 4);
				else if(type == (ushort)StreamHelper.SaveType.BYTE8)
					StreamHelper.Skip(stream, 8);
				else if(type == (ushort)StreamHelper.SaveType.BYTES)
				{
					int size = 0;
					if(StreamHelper.Load(stream, out size, bRequareByteOrder) == false)
						return false;
					StreamHelper.Skip(stream, size);
				}
			}
			return true;
		}

		/// <summary>
		/// Pairs only with SaveWithoutOptional, because no count byte is read.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out nSymbolId, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out nStreakCount, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out llPayoutPrize, bRequareByteOrder) == false)
				return false;
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(SaveJSON(Json_root) == false)
			{
				return "{}";
			}
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("nSymbolId", nSymbolId));
			// The streak count and the 64-bit prize become decimal strings in the JSON, while the
			// symbol id stays a number.
			Json_root.Add(new JsonStringValue("nStreakCount", nStreakCount.ToString()));
			Json_root.Add(new JsonStringValue("llPayoutPrize", llPayoutPrize.ToString()));
			return true;
		}
	}
}
