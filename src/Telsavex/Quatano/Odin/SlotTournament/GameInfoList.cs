/*
 * Defines a message that holds a list of GameInfo records and converts it to and from a binary
 * stream and JSON text. Save writes an int count, each record, then a one-byte count of optional
 * entries (always zero here). Load reads that layout and skips any optional entries it finds. The
 * WithoutOptional variants leave out the trailing byte, so writer and reader must use matching
 * variants. GetLength gives the byte size that Save writes.
 */
using System;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.Odin.SlotTournament
{
	//
	// GameInfoList
	//
	public class GameInfoList : IDarMsg
	{
		public static uint msgid_ = 1956785745u;
		public static string msgname_ = "Odin::SlotTournament::GameInfoList";
		public System.Collections.Generic.List<GameInfo> infoList = new System.Collections.Generic.List<GameInfo>();

		//constructor
		public GameInfoList()
		{
			Init();
		}

		public uint GetMessageId()
		{
			return msgid_;
		}

		public String GetMessageName()
		{
			return msgname_;
		}

		public void Init()
		{
		}

		public void Clear()
		{
			this.infoList.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GameInfoList();
		}

		public int GetLength()
		{
			int nTotalLength = 0;

			nTotalLength += 4; // count of [infoList]
			for (int i = 0; i < this.infoList.Count; ++i)
				nTotalLength += this.infoList[i].GetLength();

			// Adds one byte for the optional-entry count that Save writes. For example, two
			// records of 10 bytes each give 4 + 20 + 1 = 25.
			nTotalLength += 1;
			
			return nTotalLength;
		}

		public bool Save(BinaryWriter stream)
		{
			int nOfinfoList = this.infoList.Count;
			StreamHelper.Save(stream, nOfinfoList);
			for (int i = 0; i < nOfinfoList; ++i)
			{ if (!this.infoList[i].Save(stream)) return false; }

			
			Byte nOfOptional = 0;
			// Writes zero, so a reader using Load finds no optional entries to skip.
			StreamHelper.Save(stream, nOfOptional);
			
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			int nOfinfoList = this.infoList.Count;
			StreamHelper.Save(stream, nOfinfoList);
			for (int i = 0; i < nOfinfoList; ++i)
			{ if (!this.infoList[i].Save(stream)) return false; }

			
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			int nOfinfoList = 0;
			if (!StreamHelper.Load(stream, out nOfinfoList, bRequareByteOrder)) return false;
			// Records are appended to the existing list rather than replacing it, so call Clear
			// before reusing an instance. If a load fails, records read before the failure stay in
			// the list.
			for (int i = 0; i < nOfinfoList; ++i)
			{
				GameInfo new_infoList = new GameInfo();
				if (!new_infoList.Load(stream, bRequareByteOrder)) return false;
				this.infoList.Add(new_infoList);
			}

			
			Byte nZeroEntOfOptional = 0;
			if (!StreamHelper.Load(stream, out nZeroEntOfOptional, bRequareByteOrder)) return false;
			for (UInt32 i = 0; i < nZeroEntOfOptional; ++i)
			{
				UInt16 nIndId = 0;
				if (!StreamHelper.Load(stream, out nIndId, bRequareByteOrder)) return false;
				// The low three bits of the tag set how much to skip: 0, 1, 2 and 3 skip 1, 2, 4
				// and 8 bytes. Value 4 reads an int length and skips that many bytes. Any other
				// value skips nothing.
				UInt16 compressInd = (UInt16)(nIndId & 7);
				if (compressInd == 0) 
					StreamHelper.Skip(stream, 1);
				else if (compressInd == 1) 
					StreamHelper.Skip(stream, 2);
				else if (compressInd == 2) 
					StreamHelper.Skip(stream, 4);
				else if (compressInd == 3) 
					StreamHelper.Skip(stream, 8);
				else if (compressInd == 4)
				{
					int length = 0;
					if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, length);
				}
			}
			
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			int nOfinfoList = 0;
			if (!StreamHelper.Load(stream, out nOfinfoList, bRequareByteOrder)) return false;
			for (int i = 0; i < nOfinfoList; ++i)
			{
				GameInfo new_infoList = new GameInfo();
				if (!new_infoList.Load(stream, bRequareByteOrder)) return false;
				this.infoList.Add(new_infoList);
			}

			
			return true;
		}

		public override String ToString()
		{
			JsonObjectCollection JsonobjectCollection = new JsonObjectCollection();
			// If any record fails to serialize, the result is the empty object "{}" rather than
			// partial JSON.
			if (!this.SaveJSON(JsonobjectCollection)) 
				return "{}";

			return JsonobjectCollection.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// infoList
			JsonArrayCollection Json_infoList = new JsonArrayCollection("infoList");
			for (int i = 0; i < this.infoList.Count; ++i)
			{
				JsonObjectCollection j = new JsonObjectCollection();
				if (!this.infoList[i].SaveJSON(j)) return false;
				Json_infoList.Add(j);
			}
			Json_root.Add(Json_infoList);
			
			return true;
		}
	} // class GameInfoList
} // namespace Telsavex.Quatano.Odin.SlotTournament
