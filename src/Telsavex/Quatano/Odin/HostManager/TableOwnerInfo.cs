/*
 * Carries a table owner's numeric uid, two text ids and an int account site between objects, a
 * binary stream and JSON. Save writes the four fields in declaration order and then a one-byte
 * optional-field count, which is always zero here. Load reads the fields back in that order and
 * then skips any optional entries the count announces. The WithoutOptional pair keeps the field
 * order but drops the count byte, so data must be read by the Load method that matches the Save
 * that wrote it. GetLength predicts the size of Save's output.
 */
namespace Telsavex.Quatano.Odin.HostManager
{
    public class TableOwnerInfo : IDarMsg
    {
        public long tableOwnerUid;
        public string tableOwnerUserId;
        public string tableOwnerFbId;
        public int tableOwnerAccountSite;

        /// <summary>
        /// Runs Init so a new object starts with zero numbers and empty, not null, strings.
        /// </summary>
        public TableOwnerInfo()
        {
            Init();
        }

        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        public void Init()
        {
            tableOwnerUid = 0L;
            tableOwnerUserId = string.Empty;
            tableOwnerFbId = string.Empty;
            tableOwnerAccountSite = 0;
        }

        /// <summary>
        /// Gives the same state as Init, so one instance can be refilled for another message.
        /// </summary>
        public void Clear()
        {
            tableOwnerUid = 0L;
            tableOwnerUserId = string.Empty;
            tableOwnerFbId = string.Empty;
            tableOwnerAccountSite = 0;
        }

        public IDarMsg NewInstance() { return new TableOwnerInfo(); }
        /// <summary>
        /// Counts Save's bytes: 8 for the long, 4 plus the encoded byte count for each string, 4
        /// for the int and 1 for the optional-count byte. Example: a userId of 3 encoded bytes and
        /// an empty fbId give 8 + 7 + 4 + 4 + 1 = 24. SaveWithoutOptional writes one byte fewer.
        /// </summary>
        public int GetLength()
        {
            int len = 0;

            len += 8;
            len += 4 + StreamHelper.defaultEncoder_.GetByteCount( tableOwnerUserId );
            len += 4 + StreamHelper.defaultEncoder_.GetByteCount( tableOwnerFbId );
            len += 4;
            len += 1;
            return len;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, tableOwnerUid);
            StreamHelper.Save(stream, tableOwnerUserId);
            StreamHelper.Save(stream, tableOwnerFbId);
            StreamHelper.Save(stream, tableOwnerAccountSite);

            byte optcnt = 0;

            StreamHelper.Save(stream, optcnt);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, tableOwnerUid);
            StreamHelper.Save(stream, tableOwnerUserId);
            StreamHelper.Save(stream, tableOwnerFbId);
            StreamHelper.Save(stream, tableOwnerAccountSite);

            return true;
        }


        /// <summary>
        /// Reads the fields in Save's order and returns false at the first failed read, leaving the
        /// fields read so far already overwritten.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if ( !StreamHelper.Load( stream, out tableOwnerUid, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out tableOwnerUserId, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out tableOwnerFbId, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out tableOwnerAccountSite, bRequareByteOrder) )
                return false;

            byte optcnt = 0;
    
            if (!StreamHelper.Load(stream, out optcnt, bRequareByteOrder))
                return false;

            // Optional entries are skipped, not stored, so a stream that carries extra fields
            // still loads these four.
            for(uint i = 0; i < optcnt; ++i)
            {
                ushort head = 0;
                if(!StreamHelper.Load(stream, out head, bRequareByteOrder))
                    return false;

                // The low three bits of the header choose the skip: types 0, 1, 2 and 3 skip 1, 2,
                // 4 and 8 bytes, and type 4 reads an int length and skips that many bytes.
                // Example: head 0x0013 gives 0x13 & 7 = 3, so 8 bytes are skipped.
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
            if ( !StreamHelper.Load( stream, out tableOwnerUid, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out tableOwnerUserId, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out tableOwnerFbId, bRequareByteOrder) )
                return false;
            if ( !StreamHelper.Load( stream, out tableOwnerAccountSite, bRequareByteOrder) )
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
            // The long uid is written as a JSON string of its digits, while the int site below is
            // written as a number.
            Json_root.Add( new System.Net.Json.JsonStringValue("tableOwnerUid", tableOwnerUid.ToString()) );
            Json_root.Add( new System.Net.Json.JsonStringValue("tableOwnerUserId", tableOwnerUserId) );
            Json_root.Add( new System.Net.Json.JsonStringValue("tableOwnerFbId", tableOwnerFbId) );
            Json_root.Add( new System.Net.Json.JsonNumericValue("tableOwnerAccountSite", tableOwnerAccountSite) );
            return true;
        }

        static public uint msgid_ = 3678978139;
        static public string msgname_ = "Odin::HostManager::TableOwnerInfo";
    }

}
