/*
 * Packs a login notification: a 64-bit uid, the nested UserId record and a first-login flag. Save
 * writes them in that order with a trailing zero optional count. Load reads them back in the same
 * order, then skips any tagged optional entries. SaveJSON and ToString give the same three values
 * as JSON.
 */
using System.Net.Json;
using System.IO;
///////////////////////////////////////////////////////////////////////
//
//	UserLoginNotiInfo
//
///////////////////////////////////////////////////////////////////////

namespace Telsavex.Quatano.Odin.UserManager
{
	public class UserLoginNotiInfo : IDarMsg
	{
		// Constructor
		public UserLoginNotiInfo()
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
			// The userId field is created by its initializer and is left alone here; Clear resets
			// it through UserId.Clear.
			uid = 0;
			isFirstLogin = false;
		}

		public void Clear()
		{
			uid = 0;
			userId.Clear();
			isFirstLogin = false;
		}

		public IDarMsg NewInstance()
		{
			return new UserLoginNotiInfo();
		}

		public int GetLength()
		{
			int innerLength = 0;

			// Eight bytes for the long uid, then the nested length, 1 for the flag and 1 for the
			// count byte. A 30-byte userId gives 8 + 30 + 1 + 1 = 40.
			innerLength += 8;
			innerLength += userId.GetLength();
			innerLength += 1;
			innerLength += 1;	// Optional Length

			return innerLength;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, uid);
			// Both save methods write the nested record with its full Save, including its own
			// optional byte.
			if (false == userId.Save(stream))
			{
				return false;
			}

			StreamHelper.Save(stream,isFirstLogin);
			byte optionalLength = 0;
			StreamHelper.Save(stream, optionalLength);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, uid);
			if (false == userId.Save(stream))
			{
				return false;
			}

			StreamHelper.Save(stream,isFirstLogin);
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out uid, bRequareByteOrder))
			{
				return false;
			}
			// The reads must follow the order Save writes: uid, userId, then the flag.
			if (false == userId.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			if (false == StreamHelper.Load(stream,out isFirstLogin, bRequareByteOrder))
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

				// The low three bits pick the skip: 0 to 3 skip 1, 2, 4 or 8 bytes, 4 reads an int
				// length first, and 5 to 7 consume only the tag.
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
			if (false == StreamHelper.Load(stream, out uid, bRequareByteOrder))
			{
				return false;
			}
			// The nested record is read with UserId.Load, so its optional tail is consumed here
			// too.
			if (false == userId.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream,out isFirstLogin, bRequareByteOrder))
			{
				return false;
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
			// uid goes into the JSON as decimal text, not as a number. It is added before userId,
			// so a nested failure leaves only uid in the root, which ToString discards by
			// returning "{}".
			Json_root.Add(new JsonStringValue("uid", uid.ToString()));
			JsonObjectCollection userId_json = new JsonObjectCollection("userId");
			if (false == userId.SaveJSON(userId_json))
			{
				return false;
			}

			Json_root.Add(userId_json);
			Json_root.Add(new JsonBooleanValue("isFirstLogin", isFirstLogin));
			return true;
		}

		public long uid;
		public UserId userId = new UserId();
		public bool isFirstLogin;

		public static uint msgid_ = 1210857584;
		public static string msgname_ = "Odin::UserManager::UserLoginNotiInfo";

		//CloseNamespace	UserManager
	}

}
