/*
 * Holds a GameUser and an int newFlag, and serializes them in that order to a binary stream or to
 * JSON, as a message with a fixed id and name. Save ends with a zero byte that counts optional
 * fields. Load reads that byte and skips any tagged fields it announces, the same way
 * ReverseTaggedList does. The WithoutOptional variants leave that byte out.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class ReverseTaggedUserInfo : IDarMsg
	{
		public ReverseTaggedUserInfo()
		{
			this.Init();
		}

		public uint GetMessageId()
		{
			return ReverseTaggedUserInfo.msgid_;
		}

		public string GetMessageName()
		{
			return ReverseTaggedUserInfo.msgname_;
		}

		public void Init()
		{
			// Init and Clear both reset newFlag to 0, but only Clear also empties gameUser.
			this.newFlag = 0;
		}

		public void Clear()
		{
			this.gameUser.Clear();
			this.newFlag = 0;
		}

		public IDarMsg NewInstance()
		{
			return new ReverseTaggedUserInfo();
		}

		/// <summary>
		/// This is gameUser's length, plus 4 for the int newFlag, plus 1 for the optional-field
		/// byte. For example, a 12-byte gameUser gives 12 + 4 + 1 = 17.
		/// </summary>
		public int GetLength()
		{
			int num = 0;
			num += this.gameUser.GetLength();
			num += 4;
			return num + 1;
		}

		public bool Save(BinaryWriter stream)
		{
			if (!this.gameUser.Save(stream))
			{
				return false;
			}
			StreamHelper.Save(stream, this.newFlag);
			byte b = 0;
			StreamHelper.Save(stream, b);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			if (!this.gameUser.Save(stream))
			{
				return false;
			}
			StreamHelper.Save(stream, this.newFlag);
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!this.gameUser.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			// The value is read straight into the field, so if this read fails, gameUser stays
			// loaded from the stream.
			if (!StreamHelper.Load(stream, out this.newFlag, bRequareByteOrder))
			{
				return false;
			}
			byte b;
			if (!StreamHelper.Load(stream, out b, bRequareByteOrder))
			{
				return false;
			}
			for (uint num = 0U; num < (uint)b; num += 1U)
			{
				ushort num2;
				if (!StreamHelper.Load(stream, out num2, bRequareByteOrder))
				{
					return false;
				}
				// Tag low bits 0 to 3 skip 1, 2, 4 or 8 bytes, 4 skips an int-prefixed block, and
				// any other value skips nothing.
				ushort num3 = (ushort)(num2 & 7);
				if (num3 == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (num3 == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (num3 == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (num3 == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (num3 == 4)
				{
					int num4;
					if (!StreamHelper.Load(stream, out num4, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, num4);
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!this.gameUser.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			return StreamHelper.Load(stream, out this.newFlag, bRequareByteOrder);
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
			JsonObjectCollection jsonObjectCollection = new JsonObjectCollection("gameUser");
			if (!this.gameUser.SaveJSON(jsonObjectCollection))
			{
				return false;
			}
			Json_root.Add(jsonObjectCollection);
			// newFlag is written as a JSON number next to the nested gameUser object, which is
			// added only when its own SaveJSON succeeds.
			Json_root.Add(new JsonNumericValue("newFlag", (double)this.newFlag));
			return true;
		}

		public int newFlag;

		public GameUser gameUser = new GameUser();

		public static uint msgid_ = 2890330419U;

		public static string msgname_ = "CALVOBEX::CasinoStar::ReverseTaggedUserInfo";
	}
}
