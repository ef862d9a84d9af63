/*
 * Carries two int tag counts between objects, a binary stream and JSON. Save writes totalTagCnt,
 * then newTagCnt, then a zero optional-field count. Load reads them in that order and then skips
 * any optional entries that count lists. The WithoutOptional pair leaves the count byte out on
 * both sides.
 */
namespace Telsavex.Quatano.Odin.HostManager
{
    public class TagInfo : IDarMsg
    {
        public int totalTagCnt;
        public int newTagCnt;

        /// <summary>
        /// Init sets both counts to 0.
        /// </summary>
        public TagInfo()
        {
            Init();
        }

        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        public void Init()
        {
            totalTagCnt = 0;
            newTagCnt = 0;
        }

        public void Clear()
        {
            totalTagCnt = 0;
            newTagCnt = 0;
        }

        public IDarMsg NewInstance() { return new TagInfo(); }
        /// <summary>
        /// Both fields have a fixed size, so this is always 9: two 4-byte ints and the 1-byte
        /// count.
        /// </summary>
        public int GetLength()
        {
            int len = 0;

            len += 4;
            len += 4;
            len += 1;
            return len;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, totalTagCnt);
            StreamHelper.Save(stream, newTagCnt);

            // Always zero, so Load's skip loop never runs on data written here.
            byte optcnt = 0;

            StreamHelper.Save(stream, optcnt);
            return true;
        }

        /// <summary>
        /// Writes 8 bytes with no count byte, so it pairs with LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, totalTagCnt);
            StreamHelper.Save(stream, newTagCnt);

            return true;
        }


        /// <summary>
        /// A failed read returns false at once, and totalTagCnt may already be replaced when
        /// newTagCnt fails.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if ( !StreamHelper.Load( stream, out totalTagCnt, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out newTagCnt, bRequareByteOrder) )
                return false;

            byte optcnt = 0;
    
            if (!StreamHelper.Load(stream, out optcnt, bRequareByteOrder))
                return false;

            // Runs once for each optional entry the count byte lists, up to 255.
            for(uint i = 0; i < optcnt; ++i)
            {
                ushort head = 0;
                if(!StreamHelper.Load(stream, out head, bRequareByteOrder))
                    return false;

                // The low three bits choose the skip size. Example: head 0x000A gives 10 & 7 = 2,
                // so 4 bytes are skipped; type 4 instead reads an int length and skips that many
                // bytes.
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
            if ( !StreamHelper.Load( stream, out totalTagCnt, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out newTagCnt, bRequareByteOrder) )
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
            // Both counts are added as JSON numbers.
            Json_root.Add( new System.Net.Json.JsonNumericValue("totalTagCnt", totalTagCnt) );
            Json_root.Add( new System.Net.Json.JsonNumericValue("newTagCnt", newTagCnt) );
            return true;
        }

        static public uint msgid_ = 1257898040;
        static public string msgname_ = "Odin::HostManager::TagInfo";
    }

}
