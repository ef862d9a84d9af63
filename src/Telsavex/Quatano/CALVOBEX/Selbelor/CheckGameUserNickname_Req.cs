/*
 * Carries a request made of a sequence key, a UserKey and a nickname string, and converts it to
 * and from a binary stream and JSON. The binary layout is seqKey, the UserKey's own encoding, the
 * nickname, and a trailing byte counting optional fields. Save writes that byte as zero, and Load
 * uses it to skip optional fields. GetLength must stay in step with this layout because it reports
 * the size Save produces.
 */
using System;
using System.IO;
using System.Net.Json;


namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
    public class CheckGameUserNickname_Req : IDarMsg
    {
        public uint seqKey;
        /// <summary>
        /// Init and Clear set this to an empty string rather than null, since GetLength passes it
        /// straight to the encoder's byte count.
        /// </summary>
        public string nickname;

        public UserKey userKey = new UserKey();

        #region IDarMsg members

        public CheckGameUserNickname_Req()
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
            seqKey = 0;
			nickname = System.String.Empty;
        }

        /// <summary>
        /// Unlike Init, also resets the nested UserKey in place.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;
            userKey.Clear();
			nickname = System.String.Empty;
        }

        public IDarMsg NewInstance()
        {
            return new CheckGameUserNickname_Req();
        }

		/// <summary>
		/// Counts 4 for seqKey, the UserKey's length, 4 before the nickname plus its encoded byte
		/// count, and 1 for the optional-count byte. A nickname that encodes to 6 bytes with a
		/// 12-byte UserKey gives 4 + 12 + 4 + 6 + 1 = 27.
		/// </summary>
		public int GetLength()
        {
			var length = (int)0;
            length += 4;
            length += userKey.GetLength();
            length += 4;
            length += StreamHelper.defaultEncoder_.GetByteCount(nickname);
            length += 1;
            return length;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (userKey.Save(stream) == false) return false;
            // Save and GetLength must agree on the string's size. GetLength assumes 4 bytes plus
            // the bytes produced by StreamHelper.defaultEncoder_.
            StreamHelper.Save(stream, nickname);
            byte padding = 0;
            StreamHelper.Save(stream, padding);
            return true;
        }

        /// <summary>
        /// Omits the trailing byte, so pair it with LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (userKey.Save(stream) == false) return false;
            StreamHelper.Save(stream, nickname);
            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;
            if (userKey.Load(stream, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out nickname, bRequareByteOrder) == false) return false;
            {
                byte count = 0;
                if (StreamHelper.Load(stream, out count, bRequareByteOrder) == false) return false;
                for (uint i = 0; i < count; ++i)
                {
                    ushort optional_key = 0;
                    if (StreamHelper.Load(stream, out optional_key, bRequareByteOrder) == false) return false;
                    // The key's low three bits pick the skip size: 0, 1, 2 and 3 skip 1, 2, 4 and
                    // 8 bytes, and 4 reads a 4-byte length and skips that many. Key 0x11 gives
                    // 0x11 & 7 = 1, so 2 bytes are skipped.
                    ushort optional_type = (ushort)(optional_key & 7);
                    if (optional_type == 0)
                    {
	                    StreamHelper.Skip(stream, 1);
                    }
                    else if(optional_type == 1)
                    {
	                    StreamHelper.Skip(stream, 2);
                    }
                    else if(optional_type == 2)
                    {
	                    StreamHelper.Skip(stream, 4);
                    }
                    else if(optional_type == 3)
                    {
	                    StreamHelper.Skip(stream, 8);
                    }
                    else if(optional_type == 4)
                    {
	                    int length;
	                    if (StreamHelper.Load(stream, out length, bRequareByteOrder) == false) return false;
	                    StreamHelper.Skip(stream, length);
                    }
                }
            }
            return true;
        }

        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;
            if (userKey.Load(stream, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out nickname, bRequareByteOrder) == false) return false;
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection root = new JsonObjectCollection();
            if (SaveJSON(root) == false) return "{}";
            return root.ToString();
        }

        /// <summary>
        /// Writes seqKey, then userKey as a named nested object, then nickname. A false from the
        /// UserKey stops before nickname is added, and ToString then returns "{}".
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            {
                var o = new JsonObjectCollection("userKey");
                if (userKey.SaveJSON(o) == false) return false;
                Json_root.Add(o);
            }
            Json_root.Add(new JsonStringValue("nickname", nickname));
            return true;
        }



        public static uint msgid_ = 1764361162;
        public static string msgname_ = "CALVOBEX::Selbelor::CheckGameUserNickname_Req";

        #endregion
    }

}
