/*
 * Holds an ordered list of UserKey values and serializes it like the other list messages: a 4-byte
 * count, each key via its own Save, then a one-byte optional count of zero. Load reads the count,
 * loads and appends that many new UserKey objects, and then skips any tagged optional entries
 * after the list. GetLength adds the count field, every key's GetLength and the trailing byte, so
 * it must stay in step with Save. The JSON form is an array named userKeys, with one object per
 * key.
 */
using System.Collections.Generic;
using System.Net.Json;
using System.IO;
///////////////////////////////////////////////////////////////////////
//
//	UserKeyList : Message holding a list of UserKey
//
///////////////////////////////////////////////////////////////////////

namespace Telsavex.Quatano.Odin.UserManager
{
	public class UserKeyList : IDarMsg
	{
		// Constructor
		public UserKeyList()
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
		/// The list comes from its field initializer, so Init has nothing to set; Clear is what
		/// empties it.
		/// </summary>
		public void Init()
		{
		}

		public void Clear()
		{
			userKeys.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new UserKeyList();
		}

		public int GetLength()
		{
			int innerLength = 0;

			// Three keys of 9 bytes each would give 4 + 27 + 1 = 32.
			innerLength += 4;
			for (int i = 0; i < userKeys.Count; ++i)
			{
				innerLength += userKeys[i].GetLength();
			}

			innerLength += 1;	// Optional Length

			return innerLength;
		}

		public bool Save(BinaryWriter stream)
		{
			int userKeysCount = userKeys.Count;
			StreamHelper.Save(stream, userKeysCount);
			for (int i = 0; i < userKeysCount; ++i)
			{
				// Returning false here leaves a partial message in the stream, with the count
				// already claiming every key.
				if (false == userKeys[i].Save(stream))
				{
					return false;
				}
			}

			byte optionalLength = 0;
			StreamHelper.Save(stream, optionalLength);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			int userKeysCount = userKeys.Count;
			StreamHelper.Save(stream, userKeysCount);
			for (int i = 0; i < userKeysCount; ++i)
			{
				// Each key is still written with its full Save; only the list's trailing count
				// byte is dropped.
				if (false == userKeys[i].Save(stream))
				{
					return false;
				}
			}
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			int len = 0;
			if (false == StreamHelper.Load(stream, out len, bRequareByteOrder))
			{
				return false;
			}

			// New keys are appended after any already present, and a non-positive count loads
			// none.
			for (int i = 0; i < len; ++i)
			{
				UserKey element = new UserKey();
				if (false == element.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				userKeys.Add(element);
			}

			byte optionalLength = 0;
			if (false == StreamHelper.Load(stream, out optionalLength, bRequareByteOrder))
			{
				return false;
			}

			// The count is a byte, so at most 255 optional entries can be announced and skipped.
			for (uint i = 0; i < optionalLength; ++i)
			{
				ushort tag = 0;
				if (false == StreamHelper.Load(stream, out tag, bRequareByteOrder))
				{
					return false;
				}

				// Tag 0x0A gives 10 & 7 = 2, so 4 bytes are skipped; an encType of 4 reads an int
				// length and skips that many bytes.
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
			int len = 0;
			if (false == StreamHelper.Load(stream, out len, bRequareByteOrder))
			{
				return false;
			}

			for (int i = 0; i < len; ++i)
			{
				UserKey element = new UserKey();
				// Keys are loaded with UserKey.Load, not a without-optional variant.
				if (false == element.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				userKeys.Add(element);
			}

			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection jsonobj = new JsonObjectCollection();
			if (SaveJSON(jsonobj) == false)
			{
				return "{}";
			}
			return jsonobj.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// The array is added to the root only after every key has rendered, so a failure adds
			// nothing to the root.
			JsonArrayCollection userKeys_json = new JsonArrayCollection("userKeys");
			for (int i = 0; i < userKeys.Count; ++i)
			{
				JsonObjectCollection userKeys_item_json = new JsonObjectCollection();
				if (false == userKeys[i].SaveJSON(userKeys_item_json))
				{
					return false;
				}
				userKeys_json.Add(userKeys_item_json);
			}

			Json_root.Add(userKeys_json);
			return true;
		}

		public List<UserKey> userKeys = new List<UserKey>();

		public static uint msgid_ = 2160993134;
		public static string msgname_ = "Odin::UserManager::UserKeyList";

		//CloseNamespace	UserManager
	}

}
