/*
 * Holds a reply made of a sequence key, an error code and a nested user-id list, and converts it
 * between memory, a binary stream and JSON. Save writes the fields in declaration order and then a
 * zero byte announcing no optional entries, and GetLength predicts exactly that many bytes. Load
 * reads the same order and then steps past any optional entries another writer appended. The
 * WithoutOptional pair omits that trailing byte, so a stream must be read with the method that
 * matches how it was written. ToString builds its text through SaveJSON.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class GetUserIdFromFBIdList_Res : IDarMsg
	{
		public static uint msgid_ = 2414622988;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetUserIdFromFBIdList_Res";
		public uint seqKey;
		public uint errorcode;
		/// <summary>
		/// Allocated once with the message and emptied in place by Clear; Init leaves it untouched,
		/// which only works in the constructor because the list is freshly built there.
		/// </summary>
		public UserIdList userIdList = new UserIdList();
		public GetUserIdFromFBIdList_Res()
		{
			this.Init();
		}
		public uint GetMessageId()
		{
			return GetUserIdFromFBIdList_Res.msgid_;
		}
		public string GetMessageName()
		{
			return GetUserIdFromFBIdList_Res.msgname_;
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
			this.userIdList.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new GetUserIdFromFBIdList_Res();
		}
		public int GetLength()
		{
			int num = 0;
			num += 4;
			num += 4;
			num += this.userIdList.GetLength();
			// Two four-byte integers, plus the list's own size, plus one for the optional-count
			// byte; a list reporting 10 bytes gives 4 + 4 + 10 + 1 = 19.
			return num + 1;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorcode);
			if (!this.userIdList.Save(stream))
			{
				return false;
			}
			// A count of zero tells the reader that no optional entries follow.
			byte value = 0;
			StreamHelper.Save(stream, value);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorcode);
			return this.userIdList.Save(stream);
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
			if (!this.userIdList.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			byte b;
			if (!StreamHelper.Load(stream, out b, bRequareByteOrder))
			{
				return false;
			}
			// Each optional entry begins with a two-byte header whose low three bits choose how
			// far to skip; a header of 0x000A masks to 2 and skips four bytes, whatever its upper
			// bits hold.
			for (uint num = 0; num < (uint)b; num += 1u)
			{
				ushort b2;
				if (!StreamHelper.Load(stream, out b2, bRequareByteOrder))
				{
					return false;
				}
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
								// Tag 4 is variable length: a four-byte count follows the header
								// and that many bytes are skipped. Tags 5 to 7 consume only the
								// header.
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
			return this.userIdList.Load(stream, bRequareByteOrder);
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
			// Widening through ulong keeps values above int.MaxValue positive, so 4294967295
			// appears as 4294967295 rather than -1.
			Json_root.Add(new JsonNumericValue("seqKey", (long)((ulong)this.seqKey)));
			Json_root.Add(new JsonNumericValue("errorcode", (long)((ulong)this.errorcode)));
			JsonObjectCollection jsonObjectCollection = new JsonObjectCollection("userIdList");
			// If this fails, seqKey and errorcode are already in Json_root, but ToString discards
			// the collection and returns "{}".
			if (!this.userIdList.SaveJSON(jsonObjectCollection))
			{
				return false;
			}
			Json_root.Add(jsonObjectCollection);
			return true;
		}
	}
}
