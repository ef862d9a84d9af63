/*
 * Carries the reply to an active-avatar change, made of seqKey, errorcode, a UserKey and an
 * AvatarInfo. Binary output from Save follows that field order and ends with a zero byte that
 * counts optional entries. Load reads the same order, then consumes and discards any optional
 * entries the sender included. The WithoutOptional variants omit the count byte entirely. SaveJSON
 * feeds ToString, which falls back to "{}" on failure.
 */
using System.IO;
using System.Net.Json;


namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
	/// <summary>
	///setuseractiveavatar_	res
	/// </summary>
	public class SetUserActiveAvatar_Res : IDarMsg
    {
		/// <summary>
		///seqkey
		/// </summary>
		public uint seqKey;
		
		/// <summary>
		///errorcode
		/// </summary>
		public uint errorcode;
		
		/// <summary>
		///userkey
		/// </summary>
		public UserKey userKey = new UserKey();
		
		/// <summary>
		///avatarinfo
		/// </summary>
		public AvatarInfo avatarInfo = new AvatarInfo();
		
		
		/// <summary>
		/// GetMessageId returns this value and GetMessageName returns msgname_. Both are static, so
		/// every instance reports the same pair.
		/// </summary>
		public static uint msgid_ = 2768096425;

        public static string msgname_ = "CALVOBEX::Selbelor::SetUserActiveAvatar_Res";

		public SetUserActiveAvatar_Res()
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
		/// Leaves userKey and avatarInfo untouched; Clear is the reset that also covers them.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorcode = 0;
		}		
		
		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			avatarInfo.Clear();
		}
		
		public IDarMsg NewInstance()
		{
			return new SetUserActiveAvatar_Res();
		}

		/// <summary>
		/// Example: a userKey of 8 bytes and an avatarInfo of 12 bytes give 4+4+8+12+1 = 29. The
		/// last byte is the optional count, which only Save writes.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 4; //seqKey
			length += 4; //errorcode
			length += userKey.GetLength();
			length += avatarInfo.GetLength();
			length += 1; //end

			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			// 写内容
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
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

		/// <summary>
		/// Uses the same order as Save minus the count byte, so the output is one byte shorter than
		/// GetLength. It reads back with LoadWithoutOptional, because Load would take the next byte
		/// as a count.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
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
			// Every read is checked in order and the first failure returns false. Fields read
			// earlier keep their loaded values.
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false)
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

			byte OptionalCount_ = 0;
			if (StreamHelper.Load(stream, out OptionalCount_, bRequareByteOrder) == false)
			{
				return false;
			}
			// OptionalCount_ is a byte, so at most 255 entries are skipped.
			for (uint i = 0; i < OptionalCount_; ++i)
			{
				ushort temp = 0;
				if (StreamHelper.Load(stream, out temp, bRequareByteOrder) == false)
				{
					return false;
				}

				// Only bits 0 to 2 of the tag choose the payload width, and the upper bits are
				// ignored here. Example: 0x00F9 & 0x0007 = 1, so two bytes are skipped.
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
				case 4: // kVariableLength,				
					int len = 0;
					if (StreamHelper.Load(stream, out len, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, len);
					break;
				// Masked values 5 to 7 skip nothing.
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

            if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false)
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

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
			// seqKey
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));

			// errorcode
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));
			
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
