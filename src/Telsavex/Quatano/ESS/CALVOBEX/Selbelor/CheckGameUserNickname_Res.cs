/*
 * Carries one response holding a sequence key, an error code, a UserKey and a nickname, converting
 * it between public fields, a binary stream and JSON. The binary layout is seqKey, errorCode,
 * userKey, nickname and then a one-byte extension count. Save, Load, GetLength and SaveJSON all
 * walk the fields in that order. Load tolerates extension entries by reading each header and
 * skipping its value, while LoadWithoutOptional stops after nickname, where SaveWithoutOptional
 * ends.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.CALVOBEX.Selbelor;


namespace Telsavex.Quatano.ESS.CALVOBEX.Selbelor {
    //--------------------------------------------------------------------------
    public class CheckGameUserNickname_Res : IDarMsg
    {
        /// <summary>
        /// Shared static value returned by GetMessageId; changing it changes the id of every
        /// instance.
        /// </summary>
        public static uint msgid_ = 2045662365;
        public static string msgname_ = "ESS::CALVOBEX::Selbelor::CheckGameUserNickname_Res";
    
        public uint seqKey;
        public uint errorCode;
        public Telsavex.Quatano.CALVOBEX.Selbelor.UserKey userKey = new Telsavex.Quatano.CALVOBEX.Selbelor.UserKey();
        public string nickname;
    
        public CheckGameUserNickname_Res()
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
        /// Resets the three plain fields; userKey is not touched, so reusing a message after Init
        /// keeps the old key, whereas Clear resets it too.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            errorCode = 0;
            nickname = string.Empty;
        }
    
        public void Clear()
        {
            seqKey = 0;
            errorCode = 0;
            userKey.Clear();
            nickname = string.Empty;
        }
        public IDarMsg NewInstance()
        {
            return new CheckGameUserNickname_Res();
        }
    
        /// <summary>
        /// Two 4-byte counts for seqKey and errorCode, userKey's length, 4 more beside the encoded
        /// nickname bytes, and the trailing count byte. For a nickname of 10 encoded bytes this is
        /// 23 plus userKey's length.
        /// </summary>
        public int GetLength()
        {
            int nSize=0;
            nSize += 4;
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
            StreamHelper.Save(stream, errorCode);
            // A false from userKey ends Save after seqKey and errorCode are already in the stream.
            if (false==userKey.Save(stream)) return false;
            StreamHelper.Save(stream, nickname);
    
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
            StreamHelper.Save(stream, nickname);
            return true;
        }
    
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            // Reads stop at the first false; fields read before that point keep their newly loaded
            // values.
            if (false==StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (false==StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
            if (false==userKey.Load(stream, bRequareByteOrder)) return false;
            if (false==StreamHelper.Load(stream, out nickname, bRequareByteOrder)) return false;
    
            //---------------------------------
            //  loading Extension Data 
            //
            byte optionalDataCount = 0;
            if (false==StreamHelper.Load(stream, out optionalDataCount, bRequareByteOrder)) return false;
    
            for(uint i=0; i<optionalDataCount;++i)
            {
                ushort items;
                if (!StreamHelper.Load(stream, out items, bRequareByteOrder)) return false;
    
                // Example: header 0x000B gives 11 & 7 = 3, so eight bytes are skipped; header
                // 0x000C gives 4 and takes the string path below.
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
                    // The int length is read first and then used as the number of bytes to skip.
                    if (false==StreamHelper.Load(stream, out nValueLength, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, nValueLength);
                    continue;
                }
            }
    
            return true;
        }
    
        /// <summary>
        /// Must see exactly the layout of SaveWithoutOptional; given Save's output, it leaves the
        /// count byte for the next reader of the stream.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (false==StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (false==StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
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
            // Falls back to "{}" rather than printing a partial object when SaveJSON fails.
            if (false==SaveJSON(json_root)) return "{}";
            return json_root.ToString();
        }
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorCode", errorCode));
    
            JsonObjectCollection child_userKey = new JsonObjectCollection("userKey");
            // Only userKey's own SaveJSON can make this method return false; in that case seqKey
            // and errorCode are already added, but userKey and nickname are not.
            if (false==userKey.SaveJSON(child_userKey)) return false;
            Json_root.Add(child_userKey);
            Json_root.Add(new JsonStringValue("nickname", nickname));
            return true;
        }
    
    };
    
}
