/*
 * Holds a tutorial key with an int status and converts it to and from a binary stream and JSON
 * text. It uses the same layout as the other messages: key then status, followed by an
 * optional-field count that Save always writes as zero. Load uses that count to skip any optional
 * fields, while the WithoutOptional pair omit the count entirely.
 */
using System.IO;
using System;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class UserTutorialInfo : IDarMsg
	{
		public static uint msgid_ = (uint)1149062373;
		public static string msgname_ = "CALVOBEX::CasinoStar::UserTutorialInfo";
		public string key;
		public int status;
		public UserTutorialInfo()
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
		/// Setting key to "" rather than null gives GetLength and Save a real string to measure and
		/// write.
		/// </summary>
		public void Init()
		{
			this.key = "";
			this.status = (int)0;
		}

		public void Clear()
		{
			this.key = "";
			this.status = (int)0;
		}

		public IDarMsg NewInstance()
		{
			return new UserTutorialInfo();
		}

		/// <summary>
		/// For a key that encodes to 5 bytes, this gives 4+5+4+1 = 14. The final byte is the count
		/// that only Save writes.
		/// </summary>
		public int GetLength()
		{
			int size = 0;
			size += 4;
			size += StreamHelper.defaultEncoder_.GetByteCount(key);
			size += 4;
			size += 1;
			return size;
		}
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.key);
			StreamHelper.Save(stream, this.status);
			byte option_field_count = 0;
			StreamHelper.Save(stream, option_field_count);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.key);
			StreamHelper.Save(stream, this.status);
			return true;
		}
		/// <summary>
		/// Returns false at the first failed read, leaving any fields already loaded changed.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.key, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.status, bRequareByteOrder))
				return false;
			byte option_field_count;
			if (!StreamHelper.Load(stream, out option_field_count, bRequareByteOrder))
				return false;
			// The low three bits of each tag choose a skip of 1, 2, 4 or 8 bytes, or a
			// length-prefixed block for type 4. Values 5 to 7 skip nothing.
			for (uint i = 0; i < option_field_count; i++)
			{
				UInt16 option_field_tag;
				if (!StreamHelper.Load(stream, out option_field_tag, bRequareByteOrder))
					return false;
				UInt16 option_field_type = (UInt16)(option_field_tag & 7);
				if (option_field_type == 0)
				{
					StreamHelper.Skip(stream, (int)1);
				}
				else if (option_field_type == 1)
				{
					StreamHelper.Skip(stream, (int)2);
				}
				else if (option_field_type == 2)
				{
					StreamHelper.Skip(stream, (int)4);
				}
				else if (option_field_type == 3)
				{
					StreamHelper.Skip(stream, (int)8);
				}
				else if (option_field_type == 4)
				{
					int size;
					if (!StreamHelper.Load(stream, out size, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, (int)size);
				}

			}


		return true;
		}
		/// <summary>
		/// This reads no count byte, so it matches only SaveWithoutOptional output.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.key, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.status, bRequareByteOrder))
				return false;
			return true;
		}
		public override string ToString()
		{
			var Json_root = new JsonObjectCollection();
			if (false == SaveJSON(Json_root))
				return "{}";
			return Json_root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// Status goes out as a JSON number and key as a string.
			Json_root.Add(new JsonStringValue("key", this.key));
			Json_root.Add(new JsonNumericValue("status", this.status));
			return true;
		}
	}
}
