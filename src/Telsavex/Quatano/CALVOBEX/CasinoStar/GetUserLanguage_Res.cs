/*
 * Holds a reply made of a sequence key, an error code, a nested user key and a language string,
 * readable and writable as binary or JSON. The fields go to the stream in declaration-independent
 * but fixed order: seqKey, errorcode, userKey, language, then a zero optional-count byte.
 * GetLength mirrors that order and sizes the string with the same encoder the stream helper uses.
 * Load reverses Save and tolerates appended optional entries by skipping them. The WithoutOptional
 * variants leave out the count byte, so writer and reader must agree on which pair they use.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class GetUserLanguage_Res : IDarMsg
	{
		public static uint msgid_ = 1700729197;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetUserLanguage_Res";
		public uint seqKey;
		public uint errorcode;
		/// <summary>
		/// Init and Clear set this to an empty string rather than null, so GetLength and Save see a
		/// string on a freshly made or cleared message.
		/// </summary>
		public string language;
		public UserKey userKey = new UserKey();
		public GetUserLanguage_Res()
		{
			this.Init();
		}
		public uint GetMessageId()
		{
			return GetUserLanguage_Res.msgid_;
		}
		public string GetMessageName()
		{
			return GetUserLanguage_Res.msgname_;
		}
		public void Init()
		{
			this.seqKey = 0;
			this.errorcode = 0;
			// Init does not reset userKey; Clear does.
			this.language = string.Empty;
		}
		public void Clear()
		{
			this.seqKey = 0;
			this.errorcode = 0;
			this.userKey.Clear();
			this.language = string.Empty;
		}
		public IDarMsg NewInstance()
		{
			return new GetUserLanguage_Res();
		}
		public int GetLength()
		{
			int num = 0;
			num += 4;
			num += 4;
			num += this.userKey.GetLength();
			num += 4;
			// The string is counted as four bytes ahead of its encoded bytes. If the encoder
			// yields 2 bytes and userKey reports 8, the total is 4 + 4 + 8 + 4 + 2 + 1 = 23.
			num += StreamHelper.defaultEncoder_.GetByteCount(this.language);
			return num + 1;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorcode);
			if (!this.userKey.Save(stream))
			{
				return false;
			}
			// Written after userKey; the order must match Load, which reads language only once the
			// key has loaded.
			StreamHelper.Save(stream, this.language);
			byte value = 0;
			StreamHelper.Save(stream, value);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorcode);
			if (!this.userKey.Save(stream))
			{
				return false;
			}
			StreamHelper.Save(stream, this.language);
			return true;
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
			if (!this.userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			// A failure here leaves seqKey, errorcode and userKey already overwritten with the new
			// values.
			if (!StreamHelper.Load(stream, out this.language, bRequareByteOrder))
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
				// Masking with 7 yields eight possible tags; only 0 to 4 advance the stream beyond
				// the header.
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
									// The count read from the stream is passed straight to the
									// skip, so a large value moves far ahead in the stream.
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
			if (!this.userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			// Returns the string load's own result, so a truncated string reports failure.
			return StreamHelper.Load(stream, out this.language, bRequareByteOrder);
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
			JsonObjectCollection jsonObjectCollection = new JsonObjectCollection("userKey");
			if (!this.userKey.SaveJSON(jsonObjectCollection))
			{
				return false;
			}
			Json_root.Add(jsonObjectCollection);
			// Added last, after the nested key, so the JSON follows the binary field order.
			Json_root.Add(new JsonStringValue("language", this.language));
			return true;
		}
	}
}
