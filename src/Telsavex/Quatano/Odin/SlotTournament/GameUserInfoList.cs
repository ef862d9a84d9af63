/*
 * Holds a list of GameUserInfo entries as a message whose binary form is an int count, each
 * entry's own encoding, then a one-byte count of optional fields. Save and Load include that
 * trailing byte, while SaveWithoutOptional and LoadWithoutOptional leave it out, so a stream must
 * be read by the partner of the method that wrote it. Load reads past any optional fields, using
 * each tag's type to know how many bytes to skip. SaveJSON and ToString give a JSON view with an
 * infoList array.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.SlotTournament
{
	public class GameUserInfoList : IDarMsg
	{
		public List<GameUserInfo> infoList = new List<GameUserInfo>();

		public static uint msgid_ = 572443853;
		public static string msgname_ = "Odin::SlotTournament::GameUserInfoList";

		public 
		GameUserInfoList()
		{
			this.Init();
		}
		public uint GetMessageId()
		{
			return GameUserInfoList.msgid_;
		}
		public string GetMessageName()
		{
			return GameUserInfoList.msgname_;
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
			return new GameUserInfoList();
		}
		public int GetLength()
		{
			// This follows the layout Save writes: 4 bytes for the count, each entry's length, and
			// 1 byte for the optional-field count, so two 10-byte entries give 4 + 20 + 1 = 25.
			int _MSG_SIZE_ = 0;
				// Data
				_MSG_SIZE_ += 4;
				for(int i = 0 ; i < infoList.Count; ++i)
				{
					_MSG_SIZE_ += infoList[i].GetLength();
				}


			_MSG_SIZE_ += 1;
			return _MSG_SIZE_;
		}

		public bool Save(BinaryWriter stream)
		{
			int infoListSize = this.infoList.Count;
			StreamHelper.Save(stream, infoListSize);
			for(int infoListIndex = 0; infoListIndex < infoListSize; infoListIndex++)
			{
				if (!this.infoList[infoListIndex].Save(stream))
				{
					return false;
				}
			}

			// This is always zero, so Save never writes optional fields, but readers still find
			// the count byte.
			byte optfieldcount = 0;
			StreamHelper.Save(stream, optfieldcount);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			int infoListSize = this.infoList.Count;
			StreamHelper.Save(stream, infoListSize);
			for(int infoListIndex = 0; infoListIndex < infoListSize; infoListIndex++)
			{
				if (!this.infoList[infoListIndex].Save(stream))
				{
					return false;
				}
			}

			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			int infoListSize = 0;
			if (!StreamHelper.Load(stream, out infoListSize, bRequareByteOrder)) {
				return false;
			}
			// Entries are appended to whatever infoList already holds, and if one fails, false is
			// returned with the earlier entries already added.
			for (int infoListIndex = 0; infoListIndex < infoListSize; infoListIndex++) 
			{
	            GameUserInfo infoList_value = new GameUserInfo();
				if(!infoList_value.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				this.infoList.Add(infoList_value);
			}

			byte optfieldcount = 0;
			if (!StreamHelper.Load(stream, out optfieldcount, bRequareByteOrder)) {
				return false;
			}
			for (uint optindex = 0; optindex < optfieldcount; ++optindex)
			{
				ushort opttag = 0;
				if (!StreamHelper.Load(stream, out opttag, bRequareByteOrder)) {
					return false;
				}
				// The low three bits of the tag pick the payload size: types 0 to 3 skip 1, 2, 4
				// or 8 bytes, type 4 reads an int length and skips that many bytes, and other
				// types skip nothing. For example, tag 0x0012 has type 2, so four bytes are
				// skipped.
				ushort opttype = (ushort)(opttag & 0x0007);
				if(opttype == 0x0000)
				{
					StreamHelper.Skip(stream, sizeof(byte));
				}
				else if(opttype == 0x0001)
				{
					StreamHelper.Skip(stream, sizeof(ushort));
				}
				else if(opttype == 0x0002)
				{
					StreamHelper.Skip(stream, sizeof(uint));
				}
				else if(opttype == 0x0003)
				{
					StreamHelper.Skip(stream, sizeof(ulong));
				}
				else if(opttype == 0x0004)
				{
					int optsize = 0;
					if (!StreamHelper.Load(stream, out optsize, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, optsize);
				}
			}

			return true;
		}

		/// <summary>
		/// No optional-field byte is read here, so this method matches SaveWithoutOptional output.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			int infoListSize = 0;
			if (!StreamHelper.Load(stream, out infoListSize, bRequareByteOrder)) {
				return false;
			}
			for (int infoListIndex = 0; infoListIndex < infoListSize; infoListIndex++) 
			{
	            GameUserInfo infoList_value = new GameUserInfo();
				if(!infoList_value.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				this.infoList.Add(infoList_value);
			}

			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			// If any entry fails to write its JSON, the partial object is dropped and "{}" is
			// returned.
			if (!this.SaveJSON(Json_root))
			{
				return "{}";
			}
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			JsonArrayCollection Json_infoList = new JsonArrayCollection("infoList");
			for(int infoListIndex = 0; infoListIndex < this.infoList.Count; infoListIndex++)
			{
				JsonObjectCollection infoList_value = new JsonObjectCollection();
				if(!this.infoList[infoListIndex].SaveJSON(infoList_value))
				{
					return false;
				}
				Json_infoList.Add(infoList_value);
			}
			Json_root.Add(Json_infoList);

			return true;
		}
	}
}
