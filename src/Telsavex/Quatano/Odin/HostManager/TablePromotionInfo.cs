/*
 * Carries one promotion entry (a game id, an int number, two doubles and a description) between
 * objects, a binary stream and JSON. Save writes the five fields in declaration order plus a
 * trailing optional-field count of zero. Load reads the same order and then skips any optional
 * entries that count announces. The WithoutOptional methods omit that count byte on both sides, so
 * they pair only with each other. GetLength returns the byte size Save produces.
 */
namespace Telsavex.Quatano.Odin.HostManager
{
    public class TablePromotionInfo : IDarMsg
    {
        public string gameId;
        public int promotionNo;
        public double probability;
        public double rewards;
        public string promotionDesc;

        /// <summary>
        /// New objects go through Init, so strings start empty and numbers start at zero.
        /// </summary>
        public TablePromotionInfo()
        {
            Init();
        }

        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        public void Init()
        {
            gameId = string.Empty;
            promotionNo = 0;
            probability = 0.0;
            rewards = 0.0;
            promotionDesc = string.Empty;
        }

        /// <summary>
        /// Resets to Init's state so the same instance can be reused.
        /// </summary>
        public void Clear()
        {
            gameId = string.Empty;
            promotionNo = 0;
            probability = 0.0;
            rewards = 0.0;
            promotionDesc = string.Empty;
        }

        /// <summary>
        /// Creates a default object of this type for callers that only hold an IDarMsg.
        /// </summary>
        public IDarMsg NewInstance() { return new TablePromotionInfo(); }
        /// <summary>
        /// Each string costs 4 bytes plus its encoded length, the int costs 4, each double costs 8,
        /// and the last byte is the optional count. Example: a gameId of 5 encoded bytes and an
        /// empty promotionDesc give 9 + 4 + 8 + 8 + 4 + 1 = 34.
        /// </summary>
        public int GetLength()
        {
            int len = 0;

            len += 4 + StreamHelper.defaultEncoder_.GetByteCount( gameId );
            len += 4;
            len += 8;
            len += 8;
            len += 4 + StreamHelper.defaultEncoder_.GetByteCount( promotionDesc );
            len += 1;
            return len;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, gameId);
            StreamHelper.Save(stream, promotionNo);
            StreamHelper.Save(stream, probability);
            StreamHelper.Save(stream, rewards);
            StreamHelper.Save(stream, promotionDesc);

            // No optional fields are written, so the reader's skip loop runs zero times.
            byte optcnt = 0;

            StreamHelper.Save(stream, optcnt);
            return true;
        }

        /// <summary>
        /// Output is one byte shorter than Save's and carries no count, so it pairs with
        /// LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, gameId);
            StreamHelper.Save(stream, promotionNo);
            StreamHelper.Save(stream, probability);
            StreamHelper.Save(stream, rewards);
            StreamHelper.Save(stream, promotionDesc);

            return true;
        }


        /// <summary>
        /// Any failed read returns false at once, and fields loaded before it keep their new
        /// values.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if ( !StreamHelper.Load( stream, out gameId, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out promotionNo, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out probability, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out rewards, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out promotionDesc, bRequareByteOrder) )
                return false;

            byte optcnt = 0;
    
            if (!StreamHelper.Load(stream, out optcnt, bRequareByteOrder))
                return false;

            // optcnt is a byte, so at most 255 optional entries are skipped.
            for(uint i = 0; i < optcnt; ++i)
            {
                ushort head = 0;
                if(!StreamHelper.Load(stream, out head, bRequareByteOrder))
                    return false;

                // Masking with 7 keeps the wire type in the low three bits. For example, head
                // 0x002C gives 0x2C & 7 = 4, so an int length is read and that many bytes are
                // skipped. Types 0 to 3 skip a fixed 1, 2, 4 or 8 bytes.
                ushort wiretype = (ushort)(head & 7);     
                if(wiretype == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if(wiretype == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if(wiretype == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if(wiretype == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if(wiretype == 4)
                {
                    int len = 0;
                    if(!StreamHelper.Load(stream, out len, bRequareByteOrder))
                        return false;

                    StreamHelper.Skip(stream, len);
                }
            }
            return true;
        }

        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if ( !StreamHelper.Load( stream, out gameId, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out promotionNo, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out probability, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out rewards, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out promotionDesc, bRequareByteOrder) )
                return false;

            return true;
        }

        override public string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
            if(!SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }

        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            Json_root.Add( new System.Net.Json.JsonStringValue("gameId", gameId) );
            // The doubles and the int go out as JSON numbers, and the two strings go out as JSON
            // strings.
            Json_root.Add( new System.Net.Json.JsonNumericValue("promotionNo", promotionNo) );
            Json_root.Add( new System.Net.Json.JsonNumericValue("probability", probability) );
            Json_root.Add( new System.Net.Json.JsonNumericValue("rewards", rewards) );
            Json_root.Add( new System.Net.Json.JsonStringValue("promotionDesc", promotionDesc) );
            return true;
        }

        static public uint msgid_ = 3933667255;
        static public string msgname_ = "Odin::HostManager::TablePromotionInfo";
    }

}
