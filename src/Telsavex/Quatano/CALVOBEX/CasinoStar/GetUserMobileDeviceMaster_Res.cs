/*
 * Holds a reply made of a sequence key, an error code, the lookup key and the found
 * UserMobileDeviceMaster record, converted to and from binary and JSON. Save writes seqKey,
 * errorcode, key and result in that order, then a zero optional-count byte. Load reads the same
 * order and discards any optional entries that follow. The two nested objects are allocated with
 * the message, and Clear empties them in place. GetLength adds their reported sizes to the fixed
 * parts so it matches Save.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class GetUserMobileDeviceMaster_Res : IDarMsg
	{
		public static uint msgid_ = 1186136512;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetUserMobileDeviceMaster_Res";
		public uint seqKey;
		public uint errorcode;
		public UserMobileDeviceMasterKey key = new UserMobileDeviceMasterKey();
		/// <summary>
		/// Like key, this is never reassigned; Init leaves it as constructed and Clear resets it.
		/// </summary>
		public UserMobileDeviceMaster result = new UserMobileDeviceMaster();
		public GetUserMobileDeviceMaster_Res()
		{
			this.Init();
		}
		public uint GetMessageId()
		{
			return GetUserMobileDeviceMaster_Res.msgid_;
		}
		public string GetMessageName()
		{
			return GetUserMobileDeviceMaster_Res.msgname_;
		}
		public void Init()
		{
			this.seqKey = 0;
			this.errorcode = 0;
		}
		public void Clear()
		{
			this.seqKey = 0;
			this.errorcode = 0;
			this.key.Clear();
			this.result.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new GetUserMobileDeviceMaster_Res();
		}
		public int GetLength()
		{
			int num = 0;
			num += 4;
			num += 4;
			num += this.key.GetLength();
			num += this.result.GetLength();
			// Eight bytes for the two integers, both nested sizes, and the count byte. A 12-byte
			// key and a 40-byte result give 8 + 12 + 40 + 1 = 61.
			return num + 1;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorcode);
			if (!this.key.Save(stream))
			{
				return false;
			}
			// Returning early skips the trailing count byte, so a partial write leaves the stream
			// unreadable by Load.
			if (!this.result.Save(stream))
			{
				return false;
			}
			byte value = 0;
			StreamHelper.Save(stream, value);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorcode);
			if (!this.key.Save(stream))
			{
				return false;
			}
			return this.result.Save(stream);
		}
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder))
			{
				return false;
			}
			if (!this.key.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			// The result is decoded after the key because Save writes it after the key; swapping
			// either side would misalign every later field.
			if (!this.result.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			byte b;
			if (!StreamHelper.Load(stream, out b, bRequareByteOrder))
			{
				return false;
			}
			for (uint num = 0; num < (uint)b; num += 1u)
			{
				ushort b2;
				if (!StreamHelper.Load(stream, out b2, bRequareByteOrder))
				{
					return false;
				}
				// Header 0x0004 masks to 4, so the next four bytes are read as a length and that
				// many bytes are skipped; header 0x0014 gives the same tag.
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
			if (!StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder))
			{
				return false;
			}
			if (!this.key.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			// The nested result's own success decides the overall outcome.
			return this.result.Load(stream, bRequareByteOrder);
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
			Json_root.Add(new JsonNumericValue("seqKey", (long)((ulong)this.seqKey)));
			Json_root.Add(new JsonNumericValue("errorcode", (long)((ulong)this.errorcode)));
			JsonObjectCollection jsonObjectCollection = new JsonObjectCollection("key");
			if (!this.key.SaveJSON(jsonObjectCollection))
			{
				return false;
			}
			Json_root.Add(jsonObjectCollection);
			JsonObjectCollection jsonObjectCollection2 = new JsonObjectCollection("result");
			// If the result fails, the key collection has already been added to Json_root.
			if (!this.result.SaveJSON(jsonObjectCollection2))
			{
				return false;
			}
			Json_root.Add(jsonObjectCollection2);
			return true;
		}
	}
}
