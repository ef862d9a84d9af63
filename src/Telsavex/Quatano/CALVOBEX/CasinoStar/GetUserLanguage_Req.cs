/*
 * Holds a request carrying a sequence key and a nested user key, with matching binary and JSON
 * conversions. Save writes seqKey, then the key, then a zero optional-count byte. Load reads them
 * back in that order and skips any optional entries it does not recognise. The WithoutOptional
 * methods drop the count byte on both sides, so they interoperate only with each other.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class GetUserLanguage_Req : IDarMsg
	{
		public static uint msgid_ = 2483659150;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetUserLanguage_Req";
		public uint seqKey;
		/// <summary>
		/// Built by the field initializer and reset by Clear, not by Init.
		/// </summary>
		public UserKey userKey = new UserKey();
		public GetUserLanguage_Req()
		{
			this.Init();
		}
		public uint GetMessageId()
		{
			return GetUserLanguage_Req.msgid_;
		}
		public string GetMessageName()
		{
			return GetUserLanguage_Req.msgname_;
		}
		public void Init()
		{
			this.seqKey = 0;
		}
		public void Clear()
		{
			this.seqKey = 0;
			this.userKey.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new GetUserLanguage_Req();
		}
		public int GetLength()
		{
			int num = 0;
			num += 4;
			num += this.userKey.GetLength();
			// Four bytes for seqKey, the key's size, and one count byte; a 12-byte key gives 17.
			return num + 1;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			if (!this.userKey.Save(stream))
			{
				return false;
			}
			byte value = 0;
			// Without this byte, Load would fail at the count read or consume the next message's
			// first byte as the count.
			StreamHelper.Save(stream, value);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			return this.userKey.Save(stream);
		}
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!this.userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			byte b;
			if (!StreamHelper.Load(stream, out b, bRequareByteOrder))
			{
				return false;
			}
			// The loop runs zero times when the count is zero, which is what Save always writes.
			for (uint num = 0; num < (uint)b; num += 1u)
			{
				ushort b2;
				if (!StreamHelper.Load(stream, out b2, bRequareByteOrder))
				{
					return false;
				}
				// Only the low three bits matter: 0x0011 masks to 1 and skips two bytes.
				ushort num2 = (ushort)(b2 & 7);
				if (num2 == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else
				{
					if (num2 == 1)
					{
						StreamHelper.Skip(stream, 2);
					}
					else
					{
						if (num2 == 2)
						{
							StreamHelper.Skip(stream, 4);
						}
						else
						{
							if (num2 == 3)
							{
								StreamHelper.Skip(stream, 8);
							}
							else
							{
								if (num2 == 4)
								{
									int count;
									// A failed count read stops the load, but the skip itself is
									// not checked.
									if (!StreamHelper.Load(stream, out count, bRequareByteOrder))
									{
										return false;
									}
									StreamHelper.Skip(stream, count);
								}
							}
						}
					}
				}
			}
			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			{
				return false;
			}
			// Leaves the stream just after the key, with no optional-count byte consumed.
			return this.userKey.Load(stream, bRequareByteOrder);
		}
		public override string ToString()
		{
			JsonObjectCollection jsonObjectCollection = new JsonObjectCollection();
			// On a false return from SaveJSON, the partially filled collection is thrown away.
			if (!this.SaveJSON(jsonObjectCollection))
			{
				return "{}";
			}
			return jsonObjectCollection.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", (long)((ulong)this.seqKey)));
			JsonObjectCollection jsonObjectCollection = new JsonObjectCollection("userKey");
			if (!this.userKey.SaveJSON(jsonObjectCollection))
			{
				return false;
			}
			Json_root.Add(jsonObjectCollection);
			return true;
		}
	}
}
