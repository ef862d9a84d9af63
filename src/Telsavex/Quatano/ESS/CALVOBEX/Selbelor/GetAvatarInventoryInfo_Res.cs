/*
 * Carries a response holding a sequence key, an error code, a UserKey and an int total, converting
 * it between public fields, a binary stream and JSON. Save lays out seqKey, errorCode, userKey and
 * avatarTypeTotalCount, then a zero extension count byte. Load reads them back in that order and
 * skips extension entries whose sizes come from their headers. GetLength mirrors Save, the
 * WithoutOptional pair leaves out the count byte, and ToString renders SaveJSON's output.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.CALVOBEX.Selbelor;


namespace Telsavex.Quatano.ESS.CALVOBEX.Selbelor {
    //--------------------------------------------------------------------------
    public class GetAvatarInventoryInfo_Res : IDarMsg
    {
        public static uint msgid_ = 1474492250;
        public static string msgname_ = "ESS::CALVOBEX::Selbelor::GetAvatarInventoryInfo_Res";
    
        public uint seqKey;
        public uint errorCode;
        /// <summary>
        /// Built by the field initializer, so it exists before Init runs; Init leaves it alone and
        /// Clear resets it.
        /// </summary>
        public Telsavex.Quatano.CALVOBEX.Selbelor.UserKey userKey = new Telsavex.Quatano.CALVOBEX.Selbelor.UserKey();
        /// <summary>
        /// Signed 32-bit; GetLength counts it as 4 bytes and SaveJSON writes it as a JSON number.
        /// </summary>
        public int avatarTypeTotalCount;
    
        public GetAvatarInventoryInfo_Res()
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
            errorCode = 0;
            avatarTypeTotalCount = 0;
        }
    
        public void Clear()
        {
            seqKey = 0;
            errorCode = 0;
            userKey.Clear();
            avatarTypeTotalCount = 0;
        }
        public IDarMsg NewInstance()
        {
            return new GetAvatarInventoryInfo_Res();
        }
    
        /// <summary>
        /// Every part except userKey has a fixed size: 4 + 4 + 4 + 1 = 13 bytes plus userKey's
        /// length, so a userKey length of 20 gives 33, with the last byte being the count that
        /// SaveWithoutOptional omits.
        /// </summary>
        public int GetLength()
        {
            int nSize=0;
            nSize += 4;
            nSize += 4;
            nSize += userKey.GetLength();
            nSize += 4;
            nSize += 1;
    
            return nSize;
        }
    
        #region Save / Load
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            // Returns false if userKey fails, with seqKey and errorCode already in the stream and
            // nothing after them.
            if (false==userKey.Save(stream)) return false;
            StreamHelper.Save(stream, avatarTypeTotalCount);
    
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
            StreamHelper.Save(stream, errorCode);
            if (false==userKey.Save(stream)) return false;
            StreamHelper.Save(stream, avatarTypeTotalCount);
            return true;
        }
    
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (false==StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            // Each field is read in the exact order Save wrote it; swapping two of these lines
            // would misread every later value.
            if (false==StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
            if (false==userKey.Load(stream, bRequareByteOrder)) return false;
            if (false==StreamHelper.Load(stream, out avatarTypeTotalCount, bRequareByteOrder)) return false;
    
            //---------------------------------
            //  loading Extension Data 
            //
            byte optionalDataCount = 0;
            // Fails only if the count byte itself cannot be read; a count of 0, as Save writes,
            // skips the loop.
            if (false==StreamHelper.Load(stream, out optionalDataCount, bRequareByteOrder)) return false;
    
            for(uint i=0; i<optionalDataCount;++i)
            {
                ushort items;
                if (!StreamHelper.Load(stream, out items, bRequareByteOrder)) return false;
    
                // Header 0x001C gives 28 & 7 = 4, the string case; header 0x0010 gives 0, a
                // one-byte skip.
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
                    // A failed length read ends Load with false; the skip that follows uses that
                    // length as it is.
                    if (false==StreamHelper.Load(stream, out nValueLength, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, nValueLength);
                    continue;
                }
            }
    
            return true;
        }
    
        /// <summary>
        /// Four fields and no count byte, the mirror of SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (false==StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (false==StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
            if (false==userKey.Load(stream, bRequareByteOrder)) return false;
            if (false==StreamHelper.Load(stream, out avatarTypeTotalCount, bRequareByteOrder)) return false;
            return true;
        }
        #endregion
        //--------------------------------------------
        override
        public string ToString()
        {
            JsonObjectCollection json_root = new JsonObjectCollection();
            // When SaveJSON fails, the text "{}" is returned.
            if (false==SaveJSON(json_root)) return "{}";
            return json_root.ToString();
        }
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorCode", errorCode));
    
            JsonObjectCollection child_userKey = new JsonObjectCollection("userKey");
            // The child collection named userKey is added to the root only after userKey fills it.
            if (false==userKey.SaveJSON(child_userKey)) return false;
            Json_root.Add(child_userKey);
            // Written after the nested userKey object, matching the binary order.
            Json_root.Add(new JsonNumericValue("avatarTypeTotalCount", avatarTypeTotalCount));
            return true;
        }
    
    };
    
}
