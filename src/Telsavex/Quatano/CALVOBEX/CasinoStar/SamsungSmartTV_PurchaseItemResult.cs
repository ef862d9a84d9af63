/*
 * Stands for a message with no fields of its own. Save writes one zero count byte, and Load reads
 * a count byte, then reads and discards that many tagged fields, so it still reads streams that
 * carry fields. The WithoutOptional pair writes and reads nothing at all, so its output is zero
 * bytes and cannot be read back by Load. GetLength reports the single byte that Save writes.
 */
using System;
using System.IO;
using System.Net.Json;



namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    public class SamsungSmartTV_PurchaseItemResult : IDarMsg
    {
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        public static uint msgid_ = 1737223985;
        public static string msgname_ = "CALVOBEX::CasinoStar::SamsungSmartTV_PurchaseItemResult";

        public SamsungSmartTV_PurchaseItemResult()
        {
            this.Init();
        }

        /// <summary>
        /// There are no fields to reset, so Init and Clear do nothing.
        /// </summary>
        public void Init()
        {
        }

        public void Clear()
        {
        }

        public IDarMsg NewInstance()
        {
            return new SamsungSmartTV_PurchaseItemResult();
        }

        public int GetLength()
        {
            int retval = 0;
            retval++; // message_indicator_
            return retval;
        }

        public bool Save( System.IO.BinaryWriter stream )
        {
            // Zero tells Load that no tagged fields follow.
            byte message_indicator_ = (byte)0;
            StreamHelper.Save(stream, message_indicator_);
            return true;
        }

        public bool SaveWithoutOptional( System.IO.BinaryWriter stream )
        {
            return true;
        }

        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            byte message_indicator_ = 0;
            if( !StreamHelper.Load( stream, out message_indicator_, bRequareByteOrder ) )
                return false;
            // The low three bits of each tag pick the skip size; the field number is never looked
            // at because every field is discarded.
            for(uint i=0; i<message_indicator_; ++i)
            {
                UInt16 fieldId = 0;
                if( !StreamHelper.Load( stream, out fieldId, bRequareByteOrder ) )
                    return false;
                UInt16 wiretype = (UInt16)(fieldId & 0x0007);
                if(wiretype == 0) {
                    StreamHelper.Skip(stream, 1);
                }
                else if(wiretype == 1) {
                    StreamHelper.Skip(stream, 2);
                }
                else if(wiretype == 2) {
                    StreamHelper.Skip(stream, 4);
                }
                else if(wiretype == 3) {
                    StreamHelper.Skip(stream, 8);
                }
                else if(wiretype == 4) {
                    // Type 4 carries its own int length, which is read first and then skipped
                    // past.
                    int dataLen = 0;
                    if( !StreamHelper.Load(stream, out dataLen, bRequareByteOrder ) )
                        return false;
                    StreamHelper.Skip(stream, dataLen);
                }
            }
            return true;
        }

        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection renderer = new JsonObjectCollection();
            if( !SaveJSON( renderer ) ) {
                return "{}";
            }
            return renderer.ToString();
        }

        /// <summary>
        /// Adds nothing, so ToString renders an empty JSON collection.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            return true;
        }
    }
}
