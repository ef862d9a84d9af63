/*
 * Carries a jackpot prize record plus a list of 64-bit user ids as a binary message with one fixed
 * layout: the nested prize record, a 4-byte count, 8 bytes per id, then one byte counting
 * extension entries. Save and Load follow that order and GetLength predicts its size. The
 * WithoutOptional pair drops the trailing extension byte, so bytes written by one pair can only be
 * read back by the same pair. SaveJSON and ToString render the same fields as JSON text.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class SlotJackpotPrizeInfo_ntf : IDarMsg
	{
		/// <summary>
		/// GetMessageId returns this for every instance, and msgname_ backs GetMessageName in the
		/// same way.
		/// </summary>
		public static uint	msgid_		= 2777378511u;
		public static string msgname_	= "CALVOBEX::CasinoStar::SlotJackpotPrizeInfo_ntf";
		public SlotJackpotPrizeInfo slotJackpotPrizeInfo = new SlotJackpotPrizeInfo();
		public List<long> exclusiveUidList = new List<long>();

		public SlotJackpotPrizeInfo_ntf() { Init(); }

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		public void Init()
		{
			exclusiveUidList.Clear();
		}

		public void Clear()
		{
			slotJackpotPrizeInfo.Clear();
			exclusiveUidList.Clear();
		}

		public IDarMsg NewInstance() { return new SlotJackpotPrizeInfo_ntf(); }

		/// <summary>
		/// Matches what Save writes, not SaveWithoutOptional, which is one byte shorter; for
		/// example, three ids give the prize record's length plus 4 + 24 + 1.
		/// </summary>
		public int GetLength()
		{
			int size_ = 0;

			size_ += slotJackpotPrizeInfo.GetLength();
			size_ += 4;	// exclusiveUidList

			size_ += exclusiveUidList.Count * 8;

			size_ += 1; // __Extensible

			return size_;
		}

		public bool Save(BinaryWriter stream)
		{
			if(!slotJackpotPrizeInfo.Save(stream)) return false;

			StreamHelper.Save(stream, exclusiveUidList.Count);
			for(int i = 0; i < exclusiveUidList.Count; ++i)
			{
				StreamHelper.Save(stream, exclusiveUidList[i]);
			}

			// __Extensible
			byte __Extensible_length = 0;
			// Save always writes zero extension entries, so the extension block is this single
			// byte.
			StreamHelper.Save(stream, __Extensible_length);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			if(!slotJackpotPrizeInfo.Save(stream)) return false;

			StreamHelper.Save(stream, exclusiveUidList.Count);
			for(int i = 0; i < exclusiveUidList.Count; ++i)
			{
				StreamHelper.Save(stream, exclusiveUidList[i]);
			}

			return true;
		}

		/// <summary>
		/// Appends to exclusiveUidList instead of replacing it, so a reused instance needs Clear
		/// first; any failed read returns false with the fields partly filled.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!slotJackpotPrizeInfo.Load(stream, bRequareByteOrder)) return false;

			int exclusiveUidList_count = 0;
			if(!StreamHelper.Load(stream, out exclusiveUidList_count, bRequareByteOrder)) return false;
			for(int i = 0; i < exclusiveUidList_count; ++i)
			{
				long temp_exclusiveUidList;
				if(!StreamHelper.Load(stream, out temp_exclusiveUidList, bRequareByteOrder)) return false;
				exclusiveUidList.Add(temp_exclusiveUidList);
			}

			// __Extensible
			byte __Extensible_length = 0;
			// Extension entries are skipped, not stored, so this reader accepts messages that
			// carry extra fields it does not know.
			if(!StreamHelper.Load(stream, out __Extensible_length, bRequareByteOrder)) return false;
			for(uint i = 0; i<__Extensible_length; ++i)
			{
				ushort __Extensible_Info = 0;
				if(!StreamHelper.Load(stream, out __Extensible_Info, bRequareByteOrder)) return false;

				// The low three bits of each entry header set how many bytes to skip: 0, 1, 2 and
				// 3 mean 1, 2, 4 and 8 bytes, 4 means a 4-byte length followed by that many bytes,
				// and 5 to 7 skip nothing; a header of 0x13 gives 3 and skips 8 bytes.
				ushort __Extensible_Info_Type = (ushort)(__Extensible_Info & 7);
				if(__Extensible_Info_Type == 0) { StreamHelper.Skip(stream, 1); }
				else if(__Extensible_Info_Type == 1) { StreamHelper.Skip(stream, 2); }
				else if(__Extensible_Info_Type == 2) { StreamHelper.Skip(stream, 4); }
				else if(__Extensible_Info_Type == 3) { StreamHelper.Skip(stream, 8); }
				else if(__Extensible_Info_Type == 4)
				{
					int skip_size = 0;
					if(!StreamHelper.Load(stream, out skip_size, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, skip_size);
				}
			}

			return true;
		}

		/// <summary>
		/// Reads only what SaveWithoutOptional writes; given a stream from Save, it stops before
		/// the extension byte and leaves that byte unread.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!slotJackpotPrizeInfo.Load(stream, bRequareByteOrder)) return false;

			int exclusiveUidList_count = 0;
			if(!StreamHelper.Load(stream, out exclusiveUidList_count, bRequareByteOrder)) return false;
			for(int i = 0; i < exclusiveUidList_count; ++i)
			{
				long temp_exclusiveUidList;
				if(!StreamHelper.Load(stream, out temp_exclusiveUidList, bRequareByteOrder)) return false;
				exclusiveUidList.Add(temp_exclusiveUidList);
			}

			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection jRoot = new JsonObjectCollection();
			// If SaveJSON fails, anything it already added is discarded and the result is "{}".
			if(!SaveJSON(jRoot)) return "{}";

			return jRoot.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			JsonObjectCollection Json_slotJackpotPrizeInfo = new JsonObjectCollection("slotJackpotPrizeInfo");
			if(!slotJackpotPrizeInfo.SaveJSON(Json_slotJackpotPrizeInfo)) return false;
			Json_root.Add(Json_slotJackpotPrizeInfo);

			JsonArrayCollection Json_exclusiveUidList = new JsonArrayCollection("exclusiveUidList");
			for(int i = 0; i < exclusiveUidList.Count; ++i)
			{
				// Each id becomes a JSON string, so 42 is written as "42".
				Json_exclusiveUidList.Add(new JsonStringValue(exclusiveUidList[i].ToString()));
			}
			Json_root.Add(Json_exclusiveUidList);

			return true;
		}

	}
}
