/*
 * Serialises a list of SlotTournamentGameInfo entries as an int count followed by each entry's
 * full Save form, then a zero option count. Load reads the count, builds a new entry for each one,
 * loads it and appends it. After the entries it skips any tagged optional fields. SaveJSON emits
 * the entries as a JSON array of objects under "infoList".
 */
using System.IO;
using System.Net.Json;
using System.Collections.Generic;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class SlotTournamentGameInfoList : IDarMsg
	{
		public static uint msgid_ = 1308206813;
		public uint GetMessageId() { return msgid_; }

		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::SlotTournamentGameInfoList";
		public string GetMessageName() { return msgname_; }


		/// <summary>
		/// Load appends to this list rather than replacing it, so call Clear before loading into a
		/// reused instance.
		/// </summary>
		public List<SlotTournamentGameInfo> infoList = new List<SlotTournamentGameInfo>();

		public SlotTournamentGameInfoList()
		{
			Init();
		}

		public void Init()
		{
		}

		public void Clear()
		{
 			infoList.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new SlotTournamentGameInfoList();
 		}

		/// <summary>
		/// Counts 4 for the size prefix, each entry's own length (which includes that entry's
		/// option byte), and 1 for the list's option count. Two entries of G-byte GameInfo give 4 +
		/// 2 × (G + 2) + 1.
		/// </summary>
		public int GetLength()
		{
 			int length = 0;
			length += 4;
			for(int i=0; i<infoList.Count; i++)
			{
				length += infoList[i].GetLength();
			}
			length += 1;
 			return length;
		}

		public bool Save(BinaryWriter stream)
		{
 			// The count is written before the entries so the reader knows how many to load.
 			int size = infoList.Count;
 			StreamHelper.Save(stream, size);
 			for(int i=0; i<size; i++) 
 			{
 				if (false == infoList[i].Save(stream)) { return false; }
 			}

 			byte count = 0;
 			StreamHelper.Save(stream, count);
 			return true;
 		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
 			int size = infoList.Count;
 			// Only the list's own option byte is left out here; each entry still goes through its
 			// full Save, including its count byte.
 			StreamHelper.Save(stream, size);
 			for(int i=0; i<size; i++) 
 			{
 				if (false == infoList[i].Save(stream)) { return false; }
 			}

 			return true;
 		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
 			// A count of zero or below runs the loop zero times. A failure partway leaves the
 			// entries loaded so far in infoList.
 			int size = 0;
 			if (!StreamHelper.Load(stream, out size, bRequareByteOrder)) { return false; }
 			for(int i=0; i<size; i++) 
 			{
 				SlotTournamentGameInfo val = new SlotTournamentGameInfo();
 				if (false == val.Load(stream, bRequareByteOrder)) { return false; }
 				infoList.Add(val);
 			}
 			byte optioncount = 0;
 			if (!StreamHelper.Load(stream, out optioncount, bRequareByteOrder)) { return false; }
 			// Same skip rule as the entries: the low three bits of each 16-bit tag give 1, 2, 4 or
 			// 8 bytes, or an int-prefixed length for type 4.
 			for (uint j=0; j<optioncount; ++j) 
 			{
 				ushort tagAttr = 0;
 				if (!StreamHelper.Load(stream, out tagAttr, bRequareByteOrder)) { return false; }
 				ushort tagType = (ushort)(tagAttr & 0x7);
 				if (tagType == 0) StreamHelper.Skip(stream, 1);
 				else if (tagType == 1) StreamHelper.Skip(stream, 2);
 				else if (tagType == 2) StreamHelper.Skip(stream, 4);
 				else if (tagType == 3) StreamHelper.Skip(stream, 8);
 				else if (tagType == 4) { int length=0; if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) { return false; } StreamHelper.Skip(stream, length); }
 			}
 			return true;
 		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
 			int size = 0;
 			if (!StreamHelper.Load(stream, out size, bRequareByteOrder)) { return false; }
 			for(int i=0; i<size; i++) 
 			{
 				SlotTournamentGameInfo val = new SlotTournamentGameInfo();
 				if (false == val.Load(stream, bRequareByteOrder)) { return false; }
 				infoList.Add(val);
 			}
 			return true;
 		}

		public override string ToString()
		{
 			JsonObjectCollection jsonRoot = new JsonObjectCollection();

			if(false == SaveJSON(jsonRoot))
				return "{}";

			return jsonRoot.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			JsonArrayCollection Json_infoList = new JsonArrayCollection("infoList");
			for (int i = 0; i < infoList.Count; ++i)
			{
				// Each entry gets its own unnamed object, so the array holds plain objects in list
				// order.
				JsonObjectCollection jsonRootObject = new JsonObjectCollection();
				if (false == infoList[i].SaveJSON(jsonRootObject))
					return false;
				Json_infoList.Add(jsonRootObject);
			}
			Json_root.Add(Json_infoList);
			return true;
		}

	}
}
