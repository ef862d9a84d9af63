/*
 * Reads and writes a list of ReverseTaggedUserInfo entries as a binary message with a fixed id and
 * name, and as JSON. The binary layout is an int count, then each entry's own encoding in order,
 * then one byte that counts optional tagged fields. Save always writes that byte as zero, and Load
 * reads it and skips any fields it announces. The WithoutOptional pair leaves out that trailing
 * byte, so a stream must be read back with the same pair that wrote it.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class ReverseTaggedList : IDarMsg
	{
		public ReverseTaggedList()
		{
			this.Init();
		}

		public uint GetMessageId()
		{
			return ReverseTaggedList.msgid_;
		}

		public string GetMessageName()
		{
			return ReverseTaggedList.msgname_;
		}

		public void Init()
		{
		}

		public void Clear()
		{
			this.users.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new ReverseTaggedList();
		}

		/// <summary>
		/// Matches the Save layout: 4 bytes for the count, each entry's length, and 1 byte for the
		/// optional-field count. For example, two 10-byte entries give 4 + 20 + 1 = 25.
		/// </summary>
		public int GetLength()
		{
			int num = 0;
			num += 4;
			for (int i = 0; i < this.users.Count; i++)
			{
				num += this.users[i].GetLength();
			}
			return num + 1;
		}

		public bool Save(BinaryWriter stream)
		{
			int count = this.users.Count;
			StreamHelper.Save(stream, count);
			for (int i = 0; i < count; i++)
			{
				// A failing entry stops with false, after the count and the earlier entries are
				// already in the stream.
				if (!this.users[i].Save(stream))
				{
					return false;
				}
			}
			byte b = 0;
			StreamHelper.Save(stream, b);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			int count = this.users.Count;
			StreamHelper.Save(stream, count);
			for (int i = 0; i < count; i++)
			{
				if (!this.users[i].Save(stream))
				{
					return false;
				}
			}
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			int num;
			if (!StreamHelper.Load(stream, out num, bRequareByteOrder))
			{
				return false;
			}
			// Entries are appended, so any already in users stay ahead of the loaded ones. On
			// failure the entries read so far are kept, and a negative count reads none.
			for (int i = 0; i < num; i++)
			{
				ReverseTaggedUserInfo reverseTaggedUserInfo = new ReverseTaggedUserInfo();
				if (!reverseTaggedUserInfo.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				this.users.Add(reverseTaggedUserInfo);
			}
			byte b;
			if (!StreamHelper.Load(stream, out b, bRequareByteOrder))
			{
				return false;
			}
			for (uint num2 = 0U; num2 < (uint)b; num2 += 1U)
			{
				ushort num3;
				if (!StreamHelper.Load(stream, out num3, bRequareByteOrder))
				{
					return false;
				}
				// The low three bits of each tag choose what to skip: 0 to 3 skip 1, 2, 4 or 8
				// bytes, 4 skips an int length and then that many bytes, and 5 to 7 skip nothing
				// past the tag.
				ushort num4 = (ushort)(num3 & 7);
				if (num4 == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (num4 == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (num4 == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (num4 == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (num4 == 4)
				{
					int num5;
					if (!StreamHelper.Load(stream, out num5, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, num5);
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			int num;
			if (!StreamHelper.Load(stream, out num, bRequareByteOrder))
			{
				return false;
			}
			for (int i = 0; i < num; i++)
			{
				ReverseTaggedUserInfo reverseTaggedUserInfo = new ReverseTaggedUserInfo();
				if (!reverseTaggedUserInfo.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				this.users.Add(reverseTaggedUserInfo);
			}
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection jsonObjectCollection = new JsonObjectCollection();
			if (!this.SaveJSON(jsonObjectCollection))
			{
				return "{}";
			}
			return jsonObjectCollection.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			JsonArrayCollection jsonArrayCollection = new JsonArrayCollection("users");
			for (int i = 0; i < this.users.Count; i++)
			{
				JsonObjectCollection jsonObjectCollection = new JsonObjectCollection();
				// Returning here leaves Json_root without the users array, and ToString then gives
				// "{}".
				if (!this.users[i].SaveJSON(jsonObjectCollection))
				{
					return false;
				}
				jsonArrayCollection.Add(jsonObjectCollection);
			}
			Json_root.Add(jsonArrayCollection);
			return true;
		}

		public List<ReverseTaggedUserInfo> users = new List<ReverseTaggedUserInfo>();

		public static uint msgid_ = 1633927809U;

		public static string msgname_ = "CALVOBEX::CasinoStar::ReverseTaggedList";
	}
}
