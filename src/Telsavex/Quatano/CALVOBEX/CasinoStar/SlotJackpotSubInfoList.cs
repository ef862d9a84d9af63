/*
 * Wraps a list of SlotJackpotSubInfo records as a binary message: a 4-byte element count, each
 * element in its own encoding, then a trailing one-byte count of extension entries. Save and Load
 * walk the list in order and hand each element to its own Save or Load, and GetLength sums the
 * element lengths the same way. The WithoutOptional pair leaves out the trailing byte, so each
 * writer must be paired with its matching reader. SaveJSON nests each element as an unnamed object
 * inside a "subInfoList" array.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class SlotJackpotSubInfoList : IDarMsg
	{
		public static uint	msgid_		= 580539980u;
		public static string msgname_	= "CALVOBEX::CasinoStar::SlotJackpotSubInfoList";
		public List<SlotJackpotSubInfo> subInfoList = new List<SlotJackpotSubInfo>();

		public SlotJackpotSubInfoList() { Init(); }

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		public void Init()
		{
		}

		public void Clear()
		{
			subInfoList.Clear();
		}

		public IDarMsg NewInstance() { return new SlotJackpotSubInfoList(); }

		/// <summary>
		/// The fixed part is 4 count bytes plus 1 extension byte, so an empty list measures 5, and
		/// two elements measure 5 plus both of their lengths.
		/// </summary>
		public int GetLength()
		{
			int size_ = 0;

			size_ += 4;	// subInfoList

			for(int i = 0; i < subInfoList.Count; i++){
				size_ += subInfoList[i].GetLength();
			}

			size_ += 1; // __Extensible

			return size_;
		}

		public bool Save(BinaryWriter stream)
		{
			// The count is written first; if one element's Save fails, the count and the earlier
			// elements are already in the stream when false is returned.
			int count = subInfoList.Count;
			StreamHelper.Save(stream, count);
			for(int i=0; i < count; ++i)
			{
				if(!subInfoList[i].Save(stream)) return false;
			}

			// __Extensible
			byte __Extensible_length = 0;
			StreamHelper.Save(stream, __Extensible_length);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			int count = subInfoList.Count;
			StreamHelper.Save(stream, count);
			for(int i=0; i < count; ++i)
			{
				if(!subInfoList[i].Save(stream)) return false;
			}

			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			int subInfoList_count = 0;
			// A zero or negative count skips the loop; each element is built fresh and added only
			// after it loads, so a failing element is never appended.
			if(!StreamHelper.Load(stream, out subInfoList_count, bRequareByteOrder)) return false;
			for(int i=0; i< subInfoList_count; ++i)
			{
				SlotJackpotSubInfo temp_subInfoList = new SlotJackpotSubInfo();
				if(!temp_subInfoList.Load(stream, bRequareByteOrder)) return false;
				subInfoList.Add(temp_subInfoList);
			}

			// __Extensible
			byte __Extensible_length = 0;
			if(!StreamHelper.Load(stream, out __Extensible_length, bRequareByteOrder)) return false;
			// Each entry is read only to be skipped, with its size taken from the low three bits
			// of its header; type 4 entries carry their own 4-byte length.
			for(uint i = 0; i<__Extensible_length; ++i)
			{
				ushort __Extensible_Info = 0;
				if(!StreamHelper.Load(stream, out __Extensible_Info, bRequareByteOrder)) return false;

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
		/// Without the extension byte, this must be fed exactly what SaveWithoutOptional produced,
		/// or the next read starts one byte early.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			int subInfoList_count = 0;
			if(!StreamHelper.Load(stream, out subInfoList_count, bRequareByteOrder)) return false;
			for(int i=0; i< subInfoList_count; ++i)
			{
				SlotJackpotSubInfo temp_subInfoList = new SlotJackpotSubInfo();
				if(!temp_subInfoList.Load(stream, bRequareByteOrder)) return false;
				subInfoList.Add(temp_subInfoList);
			}

			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection jRoot = new JsonObjectCollection();
			if(!SaveJSON(jRoot)) return "{}";

			return jRoot.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			JsonArrayCollection Json_subInfoList = new JsonArrayCollection("subInfoList");
			for(int i = 0; i < subInfoList.Count; ++i)
			{
				JsonObjectCollection Json_subInfoList_element = new JsonObjectCollection();
				// A failure in any element returns false before the array is attached to
				// Json_root.
				if(!subInfoList[i].SaveJSON(Json_subInfoList_element)) return false;
				Json_subInfoList.Add(Json_subInfoList_element);
			}
			Json_root.Add(Json_subInfoList);

			return true;
		}

	}
}
