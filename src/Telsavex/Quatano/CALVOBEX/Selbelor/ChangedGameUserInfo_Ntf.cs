/*
 * Carries a notification made of a sequence key, an error code, a UserKey, a GameIdInfo and a
 * GameUserInfo, and moves it to and from a binary stream and JSON. Fields are written and read in
 * one fixed order: the two 32-bit values, each nested object's own encoding, then a byte counting
 * optional fields. Save writes that count as zero. Load skips whatever optional fields the count
 * announces, so they are consumed from the stream without being stored.
 */
using System.IO;
using System.Net.Json;


namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
    public class ChangedGameUserInfo_Ntf : IDarMsg
    {
        public uint seqKey;
        public uint errorcode;

        /// <summary>
        /// The nested parts are built once with the instance; Clear resets these same objects in
        /// place rather than replacing them.
        /// </summary>
        public UserKey userKey = new UserKey();
        public GameIdInfo gameIdInfo = new GameIdInfo();
        public GameUserInfo gameUserInfo = new GameUserInfo();

        #region IDarMsg members

        public ChangedGameUserInfo_Ntf()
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
        /// Resets only the two scalars; the nested objects were already built fresh by their field
        /// initializers.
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
            gameIdInfo.Clear();
            gameUserInfo.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new ChangedGameUserInfo_Ntf();
        }

		/// <summary>
		/// Counts the same bytes Save writes: 4 for seqKey, 4 for errorcode, each nested object's
		/// length, and 1 for the optional-count byte. If the nested parts take 8, 6 and 20 bytes,
		/// the total is 4 + 4 + 8 + 6 + 20 + 1 = 43.
		/// </summary>
		public int GetLength()
        {
			var length = (int)0;
            length += 4;
            length += 4;
            length += userKey.GetLength();
            length += gameIdInfo.GetLength();
            length += gameUserInfo.GetLength();
            length += 1;
            return length;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (userKey.Save(stream) == false) return false;
            if (gameIdInfo.Save(stream) == false) return false;
            // A failing nested Save returns false after earlier fields have already gone to the
            // stream, leaving a partial message there.
            if (gameUserInfo.Save(stream) == false) return false;
            byte padding = 0;
            StreamHelper.Save(stream, padding);
            return true;
        }

        /// <summary>
        /// Uses the same layout as Save minus the trailing byte, so pair it with
        /// LoadWithoutOptional. GetLength counts one byte more than this writes.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (userKey.Save(stream) == false) return false;
            if (gameIdInfo.Save(stream) == false) return false;
            if (gameUserInfo.Save(stream) == false) return false;
            return true;
        }

        /// <summary>
        /// The read order must match Save exactly. A failure at any step returns false, and the
        /// fields read before it are already overwritten.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false) return false;
            if (userKey.Load(stream, bRequareByteOrder) == false) return false;
            if (gameIdInfo.Load(stream, bRequareByteOrder) == false) return false;
            if (gameUserInfo.Load(stream, bRequareByteOrder) == false) return false;
            {
                byte count = 0;
                if (StreamHelper.Load(stream, out count, bRequareByteOrder) == false) return false;
                for (uint i = 0; i < count; ++i)
                {
                    ushort optional_key = 0;
                    if (StreamHelper.Load(stream, out optional_key, bRequareByteOrder) == false) return false;
                    // Only the low three bits of the key choose the skip size. Key 0x0A gives 0x0A
                    // & 7 = 2, so 4 bytes are skipped. Key 0x0C gives type 4, so a 4-byte length
                    // is read first; a length of 5 then skips 5 more bytes.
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
            if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false) return false;
            if (userKey.Load(stream, bRequareByteOrder) == false) return false;
            if (gameIdInfo.Load(stream, bRequareByteOrder) == false) return false;
            if (gameUserInfo.Load(stream, bRequareByteOrder) == false) return false;
            return true;
        }

        /// <summary>
        /// Returns "{}" when any nested part fails to write its JSON, rather than a partial object.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection root = new JsonObjectCollection();
            if (SaveJSON(root) == false) return "{}";
            return root.ToString();
        }

        /// <summary>
        /// Each nested part is written into its own named object before being added to the root, so
        /// its keys sit under userKey, gameIdInfo and gameUserInfo.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorcode", errorcode));
            {
                var o = new JsonObjectCollection("userKey");
                if (userKey.SaveJSON(o) == false) return false;
                Json_root.Add(o);
            }
            {
                var o = new JsonObjectCollection("gameIdInfo");
                if (gameIdInfo.SaveJSON(o) == false) return false;
                Json_root.Add(o);
            }
            {
                var o = new JsonObjectCollection("gameUserInfo");
                if (gameUserInfo.SaveJSON(o) == false) return false;
                Json_root.Add(o);
            }
            return true;
        }



        public static uint msgid_ = 1619969175;
        public static string msgname_ = "CALVOBEX::Selbelor::ChangedGameUserInfo_Ntf";

        #endregion
    }

}
