/*
 * Serialises a list of SlotLobbyOption entries as a binary message: a 4-byte count, each option in
 * its own encoding, then one byte counting extension entries. Load rebuilds the list in the same
 * order and skips any extension entries it finds. GetLength adds up the same parts that Save
 * writes. The WithoutOptional methods omit the trailing byte and must be used as a pair. SaveJSON
 * writes the options as an "optionList" array of objects.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class SlotLobbyOptionList : IDarMsg
	{
		public static uint	msgid_		= 2264238898u;
		public static string msgname_	= "CALVOBEX::CasinoStar::SlotLobbyOptionList";
		public List<SlotLobbyOption> optionList = new List<SlotLobbyOption>();

		public SlotLobbyOptionList() { Init(); }

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		public void Init()
		{
		}

		public void Clear()
		{
			optionList.Clear();
		}

		public IDarMsg NewInstance() { return new SlotLobbyOptionList(); }

		/// <summary>
		/// For three options, this gives 4 + 1 plus the three option lengths; it matches Save,
		/// while SaveWithoutOptional writes one byte less.
		/// </summary>
		public int GetLength()
		{
			int size_ = 0;

			size_ += 4;	// optionList

			for(int i = 0; i < optionList.Count; i++){
				size_ += optionList[i].GetLength();
			}

			size_ += 1; // __Extensible

			return size_;
		}

		public bool Save(BinaryWriter stream)
		{
			int count = optionList.Count;
			StreamHelper.Save(stream, count);
			// Uses the count captured before the loop, so the written count and the number of
			// encoded options agree.
			for(int i=0; i < count; ++i)
			{
				if(!optionList[i].Save(stream)) return false;
			}

			// __Extensible
			byte __Extensible_length = 0;
			StreamHelper.Save(stream, __Extensible_length);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			int count = optionList.Count;
			StreamHelper.Save(stream, count);
			for(int i=0; i < count; ++i)
			{
				if(!optionList[i].Save(stream)) return false;
			}

			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			int optionList_count = 0;
			if(!StreamHelper.Load(stream, out optionList_count, bRequareByteOrder)) return false;
			// New options are appended after any already in optionList, so call Clear before
			// reusing an instance.
			for(int i=0; i< optionList_count; ++i)
			{
				SlotLobbyOption temp_optionList = new SlotLobbyOption();
				if(!temp_optionList.Load(stream, bRequareByteOrder)) return false;
				optionList.Add(temp_optionList);
			}

			// __Extensible
			byte __Extensible_length = 0;
			if(!StreamHelper.Load(stream, out __Extensible_length, bRequareByteOrder)) return false;
			for(uint i = 0; i<__Extensible_length; ++i)
			{
				ushort __Extensible_Info = 0;
				if(!StreamHelper.Load(stream, out __Extensible_Info, bRequareByteOrder)) return false;

				ushort __Extensible_Info_Type = (ushort)(__Extensible_Info & 7);
				// A header of 0x0C gives type 4, so a 4-byte length is read and that many further
				// bytes are skipped; types 5 to 7 consume only the header.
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
		/// Reads the same count and options as Load but stops before any extension byte, mirroring
		/// SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			int optionList_count = 0;
			if(!StreamHelper.Load(stream, out optionList_count, bRequareByteOrder)) return false;
			for(int i=0; i< optionList_count; ++i)
			{
				SlotLobbyOption temp_optionList = new SlotLobbyOption();
				if(!temp_optionList.Load(stream, bRequareByteOrder)) return false;
				optionList.Add(temp_optionList);
			}

			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection jRoot = new JsonObjectCollection();
			// An option that fails SaveJSON makes the whole string "{}".
			if(!SaveJSON(jRoot)) return "{}";

			return jRoot.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			JsonArrayCollection Json_optionList = new JsonArrayCollection("optionList");
			for(int i = 0; i < optionList.Count; ++i)
			{
				JsonObjectCollection Json_optionList_element = new JsonObjectCollection();
				if(!optionList[i].SaveJSON(Json_optionList_element)) return false;
				Json_optionList.Add(Json_optionList_element);
			}
			Json_root.Add(Json_optionList);

			return true;
		}

	}
}
