/*
 * Holds one account record (a nested UserKey, two strings and an integer site code) and converts
 * it to and from a binary stream and a JSON object. Save writes userKey, name, fbid and
 * accountSite in that order, then a one-byte optional count of zero. Load must read the fields
 * back in the same order, then consume that count and skip any tagged optional entries it
 * announces. GetLength predicts the byte size Save produces, so a field added to Save or Load must
 * also be counted there.
 */
using System;
using System.Net.Json;
using System.IO;
///////////////////////////////////////////////////////////////////////
//
//	UserId : Type for Managing accounts
//
///////////////////////////////////////////////////////////////////////

namespace Telsavex.Quatano.Odin.UserManager
{
	public class UserId : IDarMsg
	{
		// Constructor
		public UserId()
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


		public void Init()
		{
			// Init resets only the scalar fields, because userKey already exists from its field
			// initializer, which runs before the constructor calls Init.
			name = string.Empty;
			fbid = string.Empty;
			accountSite = 0;
		}

		public void Clear()
		{
			// Unlike Init, Clear also empties the nested key, so a reused instance keeps no
			// earlier key data.
			this.userKey.Clear();
			name = string.Empty;
			fbid = string.Empty;
			accountSite = 0;
		}

		public IDarMsg NewInstance()
		{
			return new UserId();
		}

		public int GetLength()
		{
			int innerLength = 0;

			innerLength += userKey.GetLength();
			// Each string counts as a 4-byte prefix plus its encoded bytes. For a name that
			// encodes to 3 bytes, an empty fbid and a key of length K, the total is K + 7 + 4 + 4
			// + 1 = K + 16.
			innerLength += 4 + StreamHelper.defaultEncoder_.GetByteCount(name);
			innerLength += 4 + StreamHelper.defaultEncoder_.GetByteCount(fbid);
			innerLength += 4;
			innerLength += 1;	// Optional Length

			return innerLength;
		}

		public bool Save(BinaryWriter stream)
		{
			if (false == userKey.Save(stream))
			{
				return false;
			}

			StreamHelper.Save(stream, name);
			StreamHelper.Save(stream, fbid);
			StreamHelper.Save(stream,accountSite);
			byte optionalLength = 0;
			// A zero count tells readers that no optional entries follow; Load still accepts a
			// nonzero count by skipping the entries.
			StreamHelper.Save(stream, optionalLength);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			// Only this record's trailing count byte is left out; the nested UserKey is still
			// written through its own Save.
			if (false == userKey.Save(stream))
			{
				return false;
			}

			StreamHelper.Save(stream, name);
			StreamHelper.Save(stream, fbid);
			StreamHelper.Save(stream,accountSite);
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}


			// Any failed read returns false at once, and fields read before it stay overwritten.
			if (false == StreamHelper.Load(stream, out name, bRequareByteOrder))
			{
				return false;
			}

			if (false == StreamHelper.Load(stream, out fbid, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream,out accountSite, bRequareByteOrder))
			{
				return false;
			}

			byte optionalLength = 0;
			if (false == StreamHelper.Load(stream, out optionalLength, bRequareByteOrder))
			{
				return false;
			}

			for (uint i = 0; i < optionalLength; ++i)
			{
				ushort tag = 0;
				if (false == StreamHelper.Load(stream, out tag, bRequareByteOrder))
				{
					return false;
				}

				// The low three bits of the tag choose how much to skip. Tag 0x13 gives 19 & 7 =
				// 3, so 8 bytes are skipped.
				ushort encType = (ushort)(tag & 7);
				if (encType == 0) // ENC_BIT_1
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (encType == 1) // ENC_BIT_2
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (encType == 2) // ENC_BIT_4
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (encType == 3) // ENC_BIT_8
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (encType == 4) // ENC_BIT_NEW
				{
					// For this encoding an int read after the tag gives the number of bytes to
					// skip. Tag values 5 to 7 match no branch and consume only the tag itself.
					int optLen = 0;
					if (false == StreamHelper.Load(stream, out optLen, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, optLen);
				}
			}



			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out name, bRequareByteOrder))
			{
				return false;
			}

			if (false == StreamHelper.Load(stream, out fbid, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream,out accountSite, bRequareByteOrder))
			{
				return false;
			}
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection jsonobj = new JsonObjectCollection();
			// Returns "{}" when the nested key cannot be rendered, rather than a partly filled
			// object.
			if (SaveJSON(jsonobj) == false)
			{
				return "{}";
			}
			return jsonobj.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			JsonObjectCollection userKey_json = new JsonObjectCollection("userKey");
			if (false == userKey.SaveJSON(userKey_json))
			{
				return false;
			}

			Json_root.Add(userKey_json);
			Json_root.Add(new JsonStringValue("name", name));
			Json_root.Add(new JsonStringValue("fbid", fbid));
			Json_root.Add(new JsonNumericValue("accountSite", accountSite));
			return true;
		}

		public string name;
		public string fbid;
		public int accountSite;
		public UserKey userKey = new UserKey();

		public static uint msgid_ = 3757679030;
		public static string msgname_ = "Odin::UserManager::UserId";

		//CloseNamespace	UserManager
	}

}
