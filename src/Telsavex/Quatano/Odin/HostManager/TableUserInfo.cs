/*
 * Carries one user's data at a table (account uid, two text ids, account site, table money,
 * position and a count) between objects, a binary stream and JSON. Save writes the seven fields in
 * declaration order and ends with a one-byte optional-field count that is always zero. Load reads
 * them back in the same order and then skips the optional entries that count names. The
 * WithoutOptional methods share the field order but not the count byte, so data written by one
 * Save is read by its paired Load. GetLength reports the size of Save's output.
 */
namespace Telsavex.Quatano.Odin.HostManager
{
    public class TableUserInfo : IDarMsg
    {
        public long accountUid;
        public string fbId;
        public string userId;
        public int accountSite;
        public long tableMoney;
        public int position;
        public int tableCnt;

        /// <summary>
        /// Init fills in defaults, so fbId and userId start as empty strings rather than null.
        /// </summary>
        public TableUserInfo()
        {
            Init();
        }

        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        public void Init()
        {
            accountUid = 0L;
            fbId = string.Empty;
            userId = string.Empty;
            accountSite = 0;
            tableMoney = 0L;
            position = 0;
            tableCnt = 0;
        }

        /// <summary>
        /// Returns the fields to Init's defaults so the instance can be reused.
        /// </summary>
        public void Clear()
        {
            accountUid = 0L;
            fbId = string.Empty;
            userId = string.Empty;
            accountSite = 0;
            tableMoney = 0L;
            position = 0;
            tableCnt = 0;
        }

        /// <summary>
        /// Gives a new default TableUserInfo to callers that only see the IDarMsg interface.
        /// </summary>
        public IDarMsg NewInstance() { return new TableUserInfo(); }
        /// <summary>
        /// The fixed parts add up to 29 bytes: two longs at 8, three ints at 4 and the count byte.
        /// Each of the two strings adds 4 plus its encoded byte count. Example: an fbId of 10
        /// encoded bytes and a userId of 6 give 29 + 14 + 10 = 53.
        /// </summary>
        public int GetLength()
        {
            int len = 0;

            len += 8;
            len += 4 + StreamHelper.defaultEncoder_.GetByteCount( fbId );
            len += 4 + StreamHelper.defaultEncoder_.GetByteCount( userId );
            len += 4;
            len += 8;
            len += 4;
            len += 4;
            len += 1;
            return len;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, accountUid);
            StreamHelper.Save(stream, fbId);
            StreamHelper.Save(stream, userId);
            StreamHelper.Save(stream, accountSite);
            StreamHelper.Save(stream, tableMoney);
            StreamHelper.Save(stream, position);
            StreamHelper.Save(stream, tableCnt);

            // Zero optional entries are written, so GetLength's final byte is exactly this count.
            byte optcnt = 0;

            StreamHelper.Save(stream, optcnt);
            return true;
        }

        /// <summary>
        /// Writes one byte fewer than GetLength reports, with no count for a reader to find.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, accountUid);
            StreamHelper.Save(stream, fbId);
            StreamHelper.Save(stream, userId);
            StreamHelper.Save(stream, accountSite);
            StreamHelper.Save(stream, tableMoney);
            StreamHelper.Save(stream, position);
            StreamHelper.Save(stream, tableCnt);

            return true;
        }


        /// <summary>
        /// Fields are read in Save's order. The first failed read returns false and leaves the
        /// fields before it already overwritten.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if ( !StreamHelper.Load( stream, out accountUid, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out fbId, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out userId, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out accountSite, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out tableMoney, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out position, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out tableCnt, bRequareByteOrder) )
                return false;

            byte optcnt = 0;
    
            if (!StreamHelper.Load(stream, out optcnt, bRequareByteOrder))
                return false;

            // Optional entries are read past, not stored, so extra data after the seven fields
            // does not stop the load.
            for(uint i = 0; i < optcnt; ++i)
            {
                ushort head = 0;
                if(!StreamHelper.Load(stream, out head, bRequareByteOrder))
                    return false;

                // The low three bits give the entry's size: types 0 to 3 skip 1, 2, 4 and 8 bytes,
                // and type 4 reads an int length and then skips that many bytes. Example: head
                // 0x0010 gives 16 & 7 = 0, so one byte is skipped.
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
            if ( !StreamHelper.Load( stream, out accountUid, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out fbId, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out userId, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out accountSite, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out tableMoney, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out position, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out tableCnt, bRequareByteOrder) )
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
            // Both longs, accountUid here and tableMoney below, go out as JSON strings of their
            // digits, and the ints go out as JSON numbers.
            Json_root.Add( new System.Net.Json.JsonStringValue("accountUid", accountUid.ToString()) );
            Json_root.Add( new System.Net.Json.JsonStringValue("fbId", fbId) );
            Json_root.Add( new System.Net.Json.JsonStringValue("userId", userId) );
            Json_root.Add( new System.Net.Json.JsonNumericValue("accountSite", accountSite) );
            Json_root.Add( new System.Net.Json.JsonStringValue("tableMoney", tableMoney.ToString()) );
            Json_root.Add( new System.Net.Json.JsonNumericValue("position", position) );
            Json_root.Add( new System.Net.Json.JsonNumericValue("tableCnt", tableCnt) );
            return true;
        }

        static public uint msgid_ = 3277978507;
        static public string msgname_ = "Odin::HostManager::TableUserInfo";
    }

}
