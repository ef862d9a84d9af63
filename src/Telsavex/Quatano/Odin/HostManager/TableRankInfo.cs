/*
 * Carries three int ranks between objects, a binary stream and JSON. Save writes fameRank,
 * revenueRank and tableEventRank in that order and then a zero optional-field count. Load reads
 * the three ints in the same order and then skips any optional entries that count lists. The
 * WithoutOptional methods use the same order without the count byte, so each Save must be read by
 * its matching Load.
 */
namespace Telsavex.Quatano.Odin.HostManager
{
    public class TableRankInfo : IDarMsg
    {
        public int fameRank;
        public int revenueRank;
        public int tableEventRank;

        /// <summary>
        /// All three ranks start at 0 through Init.
        /// </summary>
        public TableRankInfo()
        {
            Init();
        }

        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        public void Init()
        {
            fameRank = 0;
            revenueRank = 0;
            tableEventRank = 0;
        }

        /// <summary>
        /// Zeroes the ranks again, matching Init.
        /// </summary>
        public void Clear()
        {
            fameRank = 0;
            revenueRank = 0;
            tableEventRank = 0;
        }

        public IDarMsg NewInstance() { return new TableRankInfo(); }
        /// <summary>
        /// Every field has a fixed size, so the result is always 13: three 4-byte ints plus 1 byte
        /// for the optional count.
        /// </summary>
        public int GetLength()
        {
            int len = 0;

            len += 4;
            len += 4;
            len += 4;
            len += 1;
            return len;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, fameRank);
            StreamHelper.Save(stream, revenueRank);
            StreamHelper.Save(stream, tableEventRank);

            // Always zero, so nothing follows this byte for Load's loop to skip.
            byte optcnt = 0;

            StreamHelper.Save(stream, optcnt);
            return true;
        }

        /// <summary>
        /// Writes 12 bytes, one fewer than GetLength reports, because the count byte is left out.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, fameRank);
            StreamHelper.Save(stream, revenueRank);
            StreamHelper.Save(stream, tableEventRank);

            return true;
        }


        /// <summary>
        /// Returns false at the first failed read; ranks read before it keep their new values.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if ( !StreamHelper.Load( stream, out fameRank, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out revenueRank, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out tableEventRank, bRequareByteOrder) )
                return false;

            byte optcnt = 0;
    
            if (!StreamHelper.Load(stream, out optcnt, bRequareByteOrder))
                return false;

            // Each optional entry starts with a ushort header, and its contents are skipped, not
            // kept.
            for(uint i = 0; i < optcnt; ++i)
            {
                ushort head = 0;
                if(!StreamHelper.Load(stream, out head, bRequareByteOrder))
                    return false;

                // The low three bits decide the skip. Example: head 0x0009 gives 9 & 7 = 1, so 2
                // bytes are skipped; type 4 reads an int length before skipping that many bytes.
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
            if ( !StreamHelper.Load( stream, out fameRank, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out revenueRank, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out tableEventRank, bRequareByteOrder) )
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
            // Each rank is added as a JSON number under its field name.
            Json_root.Add( new System.Net.Json.JsonNumericValue("fameRank", fameRank) );
            Json_root.Add( new System.Net.Json.JsonNumericValue("revenueRank", revenueRank) );
            Json_root.Add( new System.Net.Json.JsonNumericValue("tableEventRank", tableEventRank) );
            return true;
        }

        static public uint msgid_ = 91671469;
        static public string msgname_ = "Odin::HostManager::TableRankInfo";
    }

}
