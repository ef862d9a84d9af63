/*
 * Carries one request made of a sequence key, a UserKey and a nickname, and moves it between
 * public fields, a binary stream and JSON text. Save writes the three fields in declaration order,
 * then a zero extension count byte. Load must read them back in that same order before skipping
 * whatever extension entries follow. GetLength mirrors Save's layout, the WithoutOptional pair
 * leaves out the count byte on both sides, and ToString renders through SaveJSON.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.CALVOBEX.Selbelor;


namespace Telsavex.Quatano.ESS.CALVOBEX.Selbelor {
    //--------------------------------------------------------------------------
    public class CheckGameUserNickname_Req : IDarMsg
    {
        /// <summary>
        /// Static, so every instance reports this id from GetMessageId.
        /// </summary>
        public static uint msgid_ = 48587381;
        public static string msgname_ = "ESS::CALVOBEX::Selbelor::CheckGameUserNickname_Req";
    
        public uint seqKey;
        /// <summary>
        /// The initializer runs before the constructor body, so Init, Clear and Load can use
        /// userKey at once; Init leaves it as it is, and only Clear resets it.
        /// </summary>
        public Telsavex.Quatano.CALVOBEX.Selbelor.UserKey userKey = new Telsavex.Quatano.CALVOBEX.Selbelor.UserKey();
        public string nickname;
    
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
            nickname = string.Empty;
        }
    
        public void Clear()
        {
            seqKey = 0;
            userKey.Clear();
            nickname = string.Empty;
        }
        public IDarMsg NewInstance()
        {
            return new CheckGameUserNickname_Req();
        }
    
        /// <summary>
        /// Adds 4 for seqKey, userKey's own length, 4 plus the encoded byte count for nickname, and
        /// 1 for the extension count byte. With a nickname that encodes to 6 bytes the result is 15
        /// plus userKey's length; the final 1 is the count byte that only Save writes.
        /// </summary>
        public int GetLength()
        {
            int nSize=0;
            nSize += 4;
            nSize += userKey.GetLength();
            nSize += 4;
            nSize += StreamHelper.defaultEncoder_.GetByteCount(nickname);
            nSize += 1;
    
            return nSize;
        }
    
        #region Save / Load
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (false==userKey.Save(stream)) return false;
            StreamHelper.Save(stream, nickname);
    
            //---------------------------------
            //  User Extension Data 
            //
            byte byDataCount = 0;
            // Always zero, so Save never writes extension entries even though Load can skip them.
            StreamHelper.Save(stream, byDataCount);
            
            return true;
        }
    
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (false==userKey.Save(stream)) return false;
            StreamHelper.Save(stream, nickname);
            return true;
        }
    
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (false==StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (false==userKey.Load(stream, bRequareByteOrder)) return false;
            if (false==StreamHelper.Load(stream, out nickname, bRequareByteOrder)) return false;
    
            //---------------------------------
            //  loading Extension Data 
            //
            byte optionalDataCount = 0;
            if (false==StreamHelper.Load(stream, out optionalDataCount, bRequareByteOrder)) return false;
    
            // Each entry begins with a ushort header whose low three bits choose how many bytes
            // follow; the higher bits are not looked at.
            for(uint i=0; i<optionalDataCount;++i)
            {
                ushort items;
                if (!StreamHelper.Load(stream, out items, bRequareByteOrder)) return false;
    
                // Example: header 0x0012 gives 0x12 & 7 = 2, so four bytes are skipped. Values 5
                // to 7 match no branch, so only the header is consumed.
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
                    if (false==StreamHelper.Load(stream, out nValueLength, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, nValueLength);
                    continue;
                }
            }
    
            return true;
        }
    
        /// <summary>
        /// Stops right after nickname, so it pairs with SaveWithoutOptional; on Save's output it
        /// leaves the count byte unread.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (false==StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (false==userKey.Load(stream, bRequareByteOrder)) return false;
            if (false==StreamHelper.Load(stream, out nickname, bRequareByteOrder)) return false;
            return true;
        }
        #endregion
        //--------------------------------------------
        override
        public string ToString()
        {
            JsonObjectCollection json_root = new JsonObjectCollection();
            // The partly built collection is dropped and the fixed text "{}" comes back instead.
            if (false==SaveJSON(json_root)) return "{}";
            return json_root.ToString();
        }
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
    
            JsonObjectCollection child_userKey = new JsonObjectCollection("userKey");
            // A failing userKey returns false with only seqKey already added to Json_root.
            if (false==userKey.SaveJSON(child_userKey)) return false;
            Json_root.Add(child_userKey);
            Json_root.Add(new JsonStringValue("nickname", nickname));
            return true;
        }
    
    };
    
}
