/*
 * Carries a request to set a user's active avatar, made of a sequence key, a UserKey and an
 * AvatarInfo. Save writes seqKey, userKey and avatarInfo in that order and then a zero
 * optional-count byte. Load reads the same order and steps over any optional entries it finds.
 * SaveWithoutOptional and LoadWithoutOptional drop that count byte, so the writer and the reader
 * need to use the same pair. GetLength reports the size of the Save form.
 */
using System.IO;
using System.Net.Json;


namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
	/// <summary>
	///setuseractiveavatar_	req
	/// </summary>
	public class SetUserActiveAvatar_Req : IDarMsg
    {
		/// <summary>
		///seqkey
		/// </summary>
		public uint seqKey;
		
		/// <summary>
		///userkey
		/// </summary>
		public UserKey userKey = new UserKey();
		
		/// <summary>
		///avatarinfo
		/// </summary>
		public AvatarInfo avatarInfo = new AvatarInfo();
		
		
		public static uint msgid_ = 599125633;

        public static string msgname_ = "CALVOBEX::Selbelor::SetUserActiveAvatar_Req";

		public SetUserActiveAvatar_Req()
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
		/// Sets only seqKey. userKey and avatarInfo come from their field initializers at
		/// construction and are reset only by Clear.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
		}		
		
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			avatarInfo.Clear();
		}
		
		/// <summary>
		/// Gives a caller that holds only an IDarMsg a fresh, default-initialized object of this
		/// type.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new SetUserActiveAvatar_Req();
		}

		/// <summary>
		/// Example: with userKey at 8 bytes and avatarInfo at 12, this returns 4+8+12+1 = 25. The
		/// trailing byte is the optional count, which SaveWithoutOptional output does not contain.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 4; //seqKey
			length += userKey.GetLength();
			length += avatarInfo.GetLength();
			length += 1; //end

			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			// 写内容
			StreamHelper.Save(stream, seqKey);
			// A false from a nested Save stops here after seqKey has already been written, so the
			// stream can hold a partial message.
			if (userKey.Save(stream) == false)
			{
				return false;
			}
			if (avatarInfo.Save(stream) == false)
			{
				return false;
			}

			byte OptionalCount_ = 0;
			StreamHelper.Save(stream, OptionalCount_);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (userKey.Save(stream) == false)
			{
				return false;
			}
			if (avatarInfo.Save(stream) == false)
			{
				return false;
			}			
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}

			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			if (avatarInfo.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			// Optional entries are skipped by size. Example: a tag of 0x0003 masks to 3, and eight
			// bytes are passed over.
			byte OptionalCount_ = 0;
			if (StreamHelper.Load(stream, out OptionalCount_, bRequareByteOrder) == false)
			{
				return false;
			}
			for (uint i = 0; i < OptionalCount_; ++i)
			{
				ushort temp = 0;
				if (StreamHelper.Load(stream, out temp, bRequareByteOrder) == false)
				{
					return false;
				}

				ushort dataType = (ushort)(temp & (0x0007));

				switch (dataType)
				{
				case 0:	// kSingleByte,				
					StreamHelper.Skip(stream, 1);
					break;
				case 1:	// kDoubleByte,				
					StreamHelper.Skip(stream, 2);
					break;
				case 2:	// kFourBYte,					
					StreamHelper.Skip(stream, 4);
					break;
				case 3:	// kEightBYte,				
					StreamHelper.Skip(stream, 8);
					break;
				// Here the payload size is not fixed. An int read from the stream gives the number
				// of bytes to skip.
				case 4: // kVariableLength,				
					int len = 0;
					if (StreamHelper.Load(stream, out len, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, len);
					break;
				default:
					break;
				}
			}

			return true;
		}

        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
            {
                return false;
            }

            if (userKey.Load(stream, bRequareByteOrder) == false)
            {
                return false;
            }

            if (avatarInfo.Load(stream, bRequareByteOrder) == false)
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection root = new JsonObjectCollection();
            if (this.SaveJSON(root) == false)
            {
                return "{}";
            }
            return root.ToString();
        }

        /// <summary>
        /// If avatarInfo.SaveJSON fails, ToString yields "{}" even though seqKey and userKey were
        /// already added to Json_root.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
			// seqKey
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			
			// userKey
			JsonObjectCollection objUserKey = new JsonObjectCollection("userKey");
			if (userKey.SaveJSON(objUserKey) == false)
			{
				return false;
			}
			Json_root.Add(objUserKey);
			
			// avatarInfo
			JsonObjectCollection objAvatarInfo = new JsonObjectCollection("avatarInfo");
			if (avatarInfo.SaveJSON(objAvatarInfo) == false)
			{
				return false;
			}
			Json_root.Add(objAvatarInfo);
			return true;
        }
    }
}
