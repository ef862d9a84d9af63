/*
 * Wraps a list of tournament game records and gives it the same binary and JSON handling. On the
 * wire the list is a 32-bit element count, then each element's full Save output including its own
 * zero optional-count byte, then this object's own optional-count byte. Load appends records as it
 * reads them, so a reused instance keeps its old entries ahead of the new ones unless it is
 * cleared first. JSON output is an array named infoList holding one object per record.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Structure class
	/// </summary>
	public class SlotTournamentUserGameHistList : IDarMsg
	{
		public static uint msgid_ = 2542078095;
		public static string msgname_ = "CALVOBEX::CasinoStar::SlotTournamentUserGameHistList";

		public System.Collections.Generic.List<SlotTournamentUserGameHist>			infoList					= new System.Collections.Generic.List<SlotTournamentUserGameHist>();

		public SlotTournamentUserGameHistList()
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
		}
		public void Clear()
		{
			infoList.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new SlotTournamentUserGameHistList();
		}
		/// <summary>
		/// Example: two records of 30 bytes each give 4 + 30 + 30 + 1 = 65 bytes, and an empty list
		/// gives 5.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += 4;
			for(int i=0; i<infoList.Count; ++i)
			{
				len += infoList[i].GetLength();
			}
			len += 1;
			return len;
		}
		public bool Save(BinaryWriter stream)
		{
			int infoListCnt = infoList.Count;
			StreamHelper.Save(stream, infoListCnt);
			for(int i=0; i<infoListCnt; ++i)
			{
				// Elements are written with their full Save, not SaveWithoutOptional. Both load
				// variants here therefore read the elements with the element's full Load.
				if(infoList[i].Save(stream) == false) 	return false;
			}
			byte optionalF_ = 0;
			StreamHelper.Save(stream, optionalF_);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			int infoListCnt = infoList.Count;
			StreamHelper.Save(stream, infoListCnt);
			for(int i=0; i<infoListCnt; ++i)
			{
				if(infoList[i].Save(stream) == false) 	return false;
			}
			return true;
		}
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			int infoListCnt = 0;
			if(StreamHelper.Load(stream, out infoListCnt, bRequareByteOrder) == false) return false;
			// A zero or negative count reads no elements. Each element is fully loaded before it
			// is added, so a record that fails midway is never appended, while records loaded
			// before it stay in the list.
			for(int i=0; i<infoListCnt; ++i)
			{
				SlotTournamentUserGameHist val_ = new SlotTournamentUserGameHist();
				if(val_.Load(stream, bRequareByteOrder) == false) return false;
				infoList.Add(val_);
			}
			byte optionalF_ = 0;
			if(StreamHelper.Load(stream, out optionalF_, bRequareByteOrder) == false) return false;
			// Skips optional entries the same way the element type does: the key's low three bits
			// pick a payload of 1, 2, 4 or 8 bytes, or a 32-bit length followed by that many
			// bytes.
			for(uint i=0; i<optionalF_; ++i)
			{
				ushort optioanlKey = 0;
				if(StreamHelper.Load(stream, out optioanlKey, bRequareByteOrder) == false) return false;
				ushort optioanlType = (ushort)(optioanlKey & 7);
				if(optioanlType == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if(optioanlType == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if(optioanlType == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if(optioanlType == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if(optioanlType == 4)
				{
					int multiLen = 0;
					if(StreamHelper.Load(stream, out multiLen, bRequareByteOrder) == false) return false;
					StreamHelper.Skip(stream, multiLen);
				}
			}
			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			int infoListCnt = 0;
			if(StreamHelper.Load(stream, out infoListCnt, bRequareByteOrder) == false) return false;
			for(int i=0; i<infoListCnt; ++i)
			{
				SlotTournamentUserGameHist val_ = new SlotTournamentUserGameHist();
				if(val_.Load(stream, bRequareByteOrder) == false) return false;
				infoList.Add(val_);
			}
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection jsonRoot_ = new JsonObjectCollection();
			if (SaveJSON(jsonRoot_) == false) return "{}";
			return jsonRoot_.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// The array is attached to the root only after every element succeeds. If any element
			// fails, the method returns false and nothing is added to the root.
			JsonArrayCollection Json_infoList = new JsonArrayCollection("infoList");
			for(int k=0; k<infoList.Count; ++k)
			{
				JsonObjectCollection Json_infoList_ = new JsonObjectCollection();
				if(infoList[k].SaveJSON(Json_infoList_) == false) return false;
				Json_infoList.Add(Json_infoList_);
			}
			Json_root.Add(Json_infoList);
			return true;
		}
	}
}
