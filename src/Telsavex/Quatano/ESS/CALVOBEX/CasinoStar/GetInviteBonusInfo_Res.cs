/*
 * Holds a reply made of a sequence key, an error code, a nested UserKey, two int counters and a
 * list of strings, and writes them to and reads them from a binary stream in that order. The list
 * is written as an int count followed by each string. GetLength adds up the same pieces so that it
 * matches what Save writes. Save and Load also handle a trailing optional-entry section that the
 * WithoutOptional pair leaves out. SaveJSON mirrors the fields as a JSON object, with the list as
 * an array, and ToString renders that object.
 */
using Telsavex.Quatano.Odin.UserManager;
using System.Collections.Generic;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetInviteBonusInfo_Res : IDarMsg
	{
		public uint seqKey;
		public uint errorCode;
		public UserKey userKey;
		public int inviteCount;
		public int step;
		/// <summary>
		/// Allocated in the constructor and never reassigned; Init, Clear and both Load methods all
		/// work on this one list.
		/// </summary>
		public List<string> productList;

		public static uint msgid_ = 654246323u;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetInviteBonusInfo_Res";

		public GetInviteBonusInfo_Res()
		{
			this.userKey = new UserKey();
			// The list must exist before Init runs, because Init calls Clear on it.
			this.productList = new List<string>();

			this.Init();
		}

		public uint GetMessageId()
		{
			return GetInviteBonusInfo_Res.msgid_;
		}

		public string GetMessageName()
		{
			return GetInviteBonusInfo_Res.msgname_;
		}

		public void Init()
		{
			this.seqKey = 0;
			this.errorCode = 0;
			this.inviteCount = 0;
			this.step = 0;
			// Init does not touch userKey, while Clear does.
			this.productList.Clear();
		}
		public void Clear()
		{
			this.seqKey = 0;
			this.errorCode = 0;
			this.userKey.Clear();
			this.inviteCount = 0;
			this.step = 0;
			this.productList.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new GetInviteBonusInfo_Res();
		}

		public int GetLength()
		{
			int length = 0;
			length += 4;
			length += 4;
			length += this.userKey.GetLength();
			length += 4;
			length += 4;
			// The three 4-byte slots are inviteCount, step and the list count that Save writes
			// before the strings.
			length += 4;
			for (int i = 0; i < this.productList.Count; ++i)
			{
				// Each string takes a 4-byte prefix plus its encoded bytes. With an encoder that
				// gives one byte per character, the list ["ab", "c"] adds 6 + 5 = 11, so the total
				// is 4 + 4 + U + 12 + 11 + 1 = 32 + U for a UserKey length U.
				length += 4 + StreamHelper.defaultEncoder_.GetByteCount(this.productList[i]);
			}
			// The final byte is the optional count written after the list.
			++length;
			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			if (!this.userKey.Save(stream)) return false;
			StreamHelper.Save(stream, this.inviteCount);
			StreamHelper.Save(stream, this.step);
			// The count goes out before the elements so that the reader knows how many strings
			// follow; an empty list writes only a count of 0.
			StreamHelper.Save(stream, this.productList.Count);

			for (int i = 0; i < this.productList.Count; ++i)
			{
				StreamHelper.Save(stream, this.productList[i]);
			}
			byte optFlag = 0;
			StreamHelper.Save(stream, optFlag);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			if (!this.userKey.Save(stream)) return false;
			StreamHelper.Save(stream, this.inviteCount);
			StreamHelper.Save(stream, this.step);
			StreamHelper.Save(stream, this.productList.Count);

			for (int i = 0; i < this.productList.Count; ++i)
			{
				StreamHelper.Save(stream, this.productList[i]);
			}
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder)) return false;
			if (!this.userKey.Load(stream, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out this.inviteCount, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out this.step, bRequareByteOrder)) return false;
			
			int productListCount = 0;
			// A count of zero or less makes the loop read no strings.
			if (!StreamHelper.Load(stream, out productListCount, bRequareByteOrder)) return false;
			for (int productListLoop = 0; productListLoop < productListCount; productListLoop++)
			{
				string productList_1 = string.Empty;
				if (!StreamHelper.Load(stream, out productList_1, bRequareByteOrder)) return false;
				// Loaded strings are appended to whatever productList already holds; calling Clear
				// first empties it when an instance is reused.
				this.productList.Add(productList_1);
			}

			// The optional section begins right after the last string.
			byte optcount = 0;
			if (!StreamHelper.Load(stream, out optcount, bRequareByteOrder)) return false;
			for (uint optloop = 0; optloop < optcount; ++optloop)
			{
				ushort optID = 0;
				if (!StreamHelper.Load(stream, out optID, bRequareByteOrder)) return false;
				// Low bits 0 to 3 skip 1, 2, 4 or 8 bytes, and 4 means an int length comes first;
				// for example, a length of 5 skips the next 5 bytes.
				ushort opt_typeinfo = (ushort)(optID & 0x0007);
				if (opt_typeinfo == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (opt_typeinfo == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (opt_typeinfo == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (opt_typeinfo == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (opt_typeinfo == 4)
				{
					int optlength = 0;
					if (!StreamHelper.Load(stream, out optlength, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, optlength);
				}
			}

			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder)) return false;
			if (!this.userKey.Load(stream, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out this.inviteCount, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out this.step, bRequareByteOrder)) return false;
			
			int productListCount = 0;
			if (!StreamHelper.Load(stream, out productListCount, bRequareByteOrder)) return false;
			for (int productListLoop = 0; productListLoop < productListCount; productListLoop++)
			{
				string productList_1 = string.Empty;
				if (!StreamHelper.Load(stream, out productList_1, bRequareByteOrder)) return false;
				// As in Load, strings are appended to any existing contents of the list.
				this.productList.Add(productList_1);
			}

			return true;
		}

		public override string ToString()
		{
			JsonCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root as JsonObjectCollection)) return "{}";

			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", this.seqKey));
			Json_root.Add(new JsonNumericValue("errorCode", this.errorCode));
			{
				JsonObjectCollection temp = new JsonObjectCollection("userKey");
				if (!this.userKey.SaveJSON(temp)) return false;
				Json_root.Add(temp);
			}
			Json_root.Add(new JsonNumericValue("inviteCount", this.inviteCount));
			Json_root.Add(new JsonNumericValue("step", this.step));
			{
				// The list becomes a JSON array named after the field, and each element is created
				// with that same name.
				JsonArrayCollection temp = new JsonArrayCollection("productList");
				for (int i = 0; i < this.productList.Count; ++i)
				{
					temp.Add(new JsonStringValue("productList", this.productList[i]));
				}
				Json_root.Add(temp);
			}

			return true;
		}

	};
}
