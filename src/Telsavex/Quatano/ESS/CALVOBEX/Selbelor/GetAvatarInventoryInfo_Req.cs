/*
 * Carries a request made only of a sequence key and a UserKey, converting it between public
 * fields, a binary stream and JSON. Save writes seqKey, then userKey, then a zero extension count
 * byte. Load reads the same two fields and then skips any extension entries it is given. GetLength
 * follows Save's layout, and the WithoutOptional pair reads and writes the two fields alone.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.CALVOBEX.Selbelor;


namespace Telsavex.Quatano.ESS.CALVOBEX.Selbelor {
    //--------------------------------------------------------------------------
    public class GetAvatarInventoryInfo_Req : IDarMsg
    {
        public static uint msgid_ = 2816020632;
        public static string msgname_ = "ESS::CALVOBEX::Selbelor::GetAvatarInventoryInfo_Req";
    
        public uint seqKey;
        /// <summary>
        /// Constructed with the message, so it is never null here; Clear resets it but Init does
        /// not.
        /// </summary>
        public Telsavex.Quatano.CALVOBEX.Selbelor.UserKey userKey = new Telsavex.Quatano.CALVOBEX.Selbelor.UserKey();
    
        public GetAvatarInventoryInfo_Req()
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
        }
    
        public void Clear()
        {
            seqKey = 0;
            userKey.Clear();
        }
        public IDarMsg NewInstance()
        {
            return new GetAvatarInventoryInfo_Req();
        }
    
        /// <summary>
        /// 4 for seqKey, userKey's length and 1 for the extension count byte; if userKey reports
        /// 12, the result is 17, and the last of those bytes is the count that only Save writes.
        /// </summary>
        public int GetLength()
        {
            int nSize=0;
            nSize += 4;
            nSize += userKey.GetLength();
            nSize += 1;
    
            return nSize;
        }
    
        #region Save / Load
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            // A failing userKey stops Save after seqKey is written and before the count byte.
            if (false==userKey.Save(stream)) return false;
    
            //---------------------------------
            //  User Extension Data 
            //
            byte byDataCount = 0;
            StreamHelper.Save(stream, byDataCount);
            
            return true;
        }
    
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (false==userKey.Save(stream)) return false;
            return true;
        }
    
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (false==StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            // userKey reads its own bytes right after seqKey, so the order here must match Save.
            if (false==userKey.Load(stream, bRequareByteOrder)) return false;
    
            //---------------------------------
            //  loading Extension Data 
            //
            byte optionalDataCount = 0;
            // The count is a byte, so at most 255 extension entries are walked.
            if (false==StreamHelper.Load(stream, out optionalDataCount, bRequareByteOrder)) return false;
    
            for(uint i=0; i<optionalDataCount;++i)
            {
                ushort items;
                if (!StreamHelper.Load(stream, out items, bRequareByteOrder)) return false;
    
                // Only the low three bits count: header 0x0009 gives 9 & 7 = 1, so two bytes are
                // skipped, and values 5 to 7 skip nothing past the header.
                ushort dataTypeBits = (ushort)(items & 7);
                //
                // * Type(3bit)
                // byte: 0;
                // ushort: 1
                // uint: 2;
                // ulonglong: 3
                //
                if(dataTypeBits == 0)
                {
                    StreamHelper.Skip(stream, 1);
                    continue;
                }
                else if(dataTypeBits == 1)  // PACK_TYPE_SHORT
                {
                    StreamHelper.Skip(stream, 2);
                    continue;
                }
                else if(dataTypeBits == 2)  // PACK_TYPE_INT
                {
                    StreamHelper.Skip(stream, 4);
                    continue;
                }
                else if(dataTypeBits == 3)  // PACK_TYPE_LONGLONG
                {
                    StreamHelper.Skip(stream, 8);
                    continue;
                }
                else if(dataTypeBits == 4)  // PACK_TYPE_STRING
                {
                    int nValueLength = 0;
                    // The entry's own int length decides how far Skip moves the stream.
                    if (false==StreamHelper.Load(stream, out nValueLength, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, nValueLength);
                    continue;
                }
            }
    
            return true;
        }
    
        /// <summary>
        /// Reads seqKey and userKey and nothing more, matching SaveWithoutOptional's output.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (false==StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (false==userKey.Load(stream, bRequareByteOrder)) return false;
            return true;
        }
        #endregion
        //--------------------------------------------
        override
        public string ToString()
        {
            JsonObjectCollection json_root = new JsonObjectCollection();
            // A failure in SaveJSON yields the fixed text "{}".
            if (false==SaveJSON(json_root)) return "{}";
            return json_root.ToString();
        }
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
    
            JsonObjectCollection child_userKey = new JsonObjectCollection("userKey");
            // userKey fills its own child collection, which is added to the root only after that
            // succeeds.
            if (false==userKey.SaveJSON(child_userKey)) return false;
            Json_root.Add(child_userKey);
            return true;
        }
    
    };
    
}
