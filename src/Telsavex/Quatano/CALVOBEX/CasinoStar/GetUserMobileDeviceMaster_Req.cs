/*
 * Holds a request made of a sequence key and a nested UserMobileDeviceMasterKey, with binary and
 * JSON conversions. Save emits seqKey, the key, and a zero optional-count byte. Load reads the
 * same sequence and skips any optional entries the writer appended. GetLength sums the same parts,
 * so callers can size a buffer before calling Save.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class GetUserMobileDeviceMaster_Req : IDarMsg
	{
		public static uint msgid_ = 1177773396;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetUserMobileDeviceMaster_Req";
		public uint seqKey;
		/// <summary>
		/// Reused across Clear calls rather than replaced; only Clear empties it.
		/// </summary>
		public UserMobileDeviceMasterKey key = new UserMobileDeviceMasterKey();
		public GetUserMobileDeviceMaster_Req()
		{
			this.Init();
		}
		public uint GetMessageId()
		{
			return GetUserMobileDeviceMaster_Req.msgid_;
		}
		public string GetMessageName()
		{
			return GetUserMobileDeviceMaster_Req.msgname_;
		}
		public void Init()
		{
			this.seqKey = 0;
		}
		public void Clear()
		{
			this.seqKey = 0;
			this.key.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new GetUserMobileDeviceMaster_Req();
		}
		public int GetLength()
		{
			int num = 0;
			num += 4;
			num += this.key.GetLength();
			// Four for seqKey, the key's length, and one for the count byte. With a key of 20
			// bytes the message takes 25.
			return num + 1;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			if (!this.key.Save(stream))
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
			// Returns the key's result directly; when it is false, seqKey has already been written
			// to the stream.
			return this.key.Save(stream);
		}
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!this.key.Load(stream, bRequareByteOrder))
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
				// A header of 0x0003 masks to 3 and skips eight bytes; a header of 0x0007 masks to
				// 7 and skips nothing.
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
									// Only here can the skip length come from the data itself
									// rather than from the tag.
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
			// Pairs only with SaveWithoutOptional, because no count byte is read after the key.
			return this.key.Load(stream, bRequareByteOrder);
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
			JsonObjectCollection jsonObjectCollection = new JsonObjectCollection("key");
			// The nested collection is attached only when the key serialises successfully.
			if (!this.key.SaveJSON(jsonObjectCollection))
			{
				return false;
			}
			Json_root.Add(jsonObjectCollection);
			return true;
		}
	}
}
