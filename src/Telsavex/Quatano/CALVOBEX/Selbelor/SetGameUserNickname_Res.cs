/*
 * Holds the reply to a nickname change, made of a sequence key, an error code, a UserKey and the
 * nickname, and moves these values between fields, a binary stream and JSON. Save and Load use one
 * field order (seqKey, errorcode, userKey, nickname) followed by a one-byte count of optional
 * entries. The WithoutOptional pair uses the same order with no count byte. GetLength sizes the
 * Save form, and ToString renders the fields through SaveJSON.
 */
using System.IO;
using System.Net.Json;


namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
	/// <summary>
	///setgameusernickname_	res
	/// </summary>
	public class SetGameUserNickname_Res : IDarMsg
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
		///nickname
		/// </summary>
		public string nickname;
		
		
		public static uint msgid_ = 81525920;

        public static string msgname_ = "CALVOBEX::Selbelor::SetGameUserNickname_Res";

		public SetGameUserNickname_Res()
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
		/// Resets only the scalars and the nickname and leaves userKey as it is; Clear is the
		/// method that also resets userKey.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorcode = 0;
						
			nickname = string.Empty;
		}		
		
		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			nickname = string.Empty;
		}
		
		public IDarMsg NewInstance()
		{
			return new SetGameUserNickname_Res();
		}

		/// <summary>
		/// Counts the bytes of the Save form, not SaveWithoutOptional; the final 1 is the
		/// optional-count byte. Example: if userKey.GetLength() is 8 and the encoder gives 5 bytes
		/// for the nickname, the result is 4+4+8+4+5+1 = 26.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 4; //seqKey
			length += 4; //errorcode
			length += userKey.GetLength();
			// Four bytes are counted ahead of the nickname's encoded bytes, and this has to match
			// what StreamHelper.Save writes for a string.
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(nickname);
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
			StreamHelper.Save(stream, nickname);

			// This type writes no optional entries, so the count is always zero. Load still
			// accepts a nonzero count from a sender.
			byte OptionalCount_ = 0;
			StreamHelper.Save(stream, OptionalCount_);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (userKey.Save(stream) == false)
			{
				return false;
			}
			StreamHelper.Save(stream, nickname);			
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Each step returns false as soon as a read fails. Fields loaded before that keep
			// their new values, so the object can be left partly overwritten.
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

			if (StreamHelper.Load(stream, out nickname, bRequareByteOrder) == false)
			{
				return false;
			}

			// After the fixed fields comes a count of optional entries. Each entry is a ushort tag
			// followed by a payload that is skipped, not stored.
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

				// The low three bits of the tag give the payload size. Example: tag 0x000A masks
				// to 2, so four bytes are skipped.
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
				// A variable-length payload carries its own int length, which is read first and
				// then skipped.
				case 4: // kVariableLength,				
					int len = 0;
					if (StreamHelper.Load(stream, out len, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, len);
					break;
				// For masked values 5 to 7 nothing is skipped, and the loop reads the next tag
				// directly.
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

            if (StreamHelper.Load(stream, out nickname, bRequareByteOrder) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns "{}" when SaveJSON fails, which throws away any entries already added to root.
        /// </summary>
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

			// nickname
			Json_root.Add(new JsonStringValue("nickname", nickname));
			return true;
        }
    }
}
