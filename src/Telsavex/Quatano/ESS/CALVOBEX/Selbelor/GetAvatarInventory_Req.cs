/*
 * Carries a request with a sequence key and two nested parts, a UserKey and a GameIdInfo,
 * converting it between public fields, a binary stream and JSON. Each nested part saves, loads,
 * sizes and renders itself. This class calls them in the fixed order seqKey, userKey, gameIdInfo,
 * adding a zero extension count byte on Save. Load reads the same order and then skips any
 * extension entries, and any false from a part ends the whole call with false.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.CALVOBEX.Selbelor;


namespace Telsavex.Quatano.ESS.CALVOBEX.Selbelor {
    //--------------------------------------------------------------------------
    public class GetAvatarInventory_Req : IDarMsg
    {
        public static uint msgid_ = 658329017;
        public static string msgname_ = "ESS::CALVOBEX::Selbelor::GetAvatarInventory_Req";
    
        public uint seqKey;
        public Telsavex.Quatano.CALVOBEX.Selbelor.UserKey userKey = new Telsavex.Quatano.CALVOBEX.Selbelor.UserKey();
        /// <summary>
        /// Like userKey, created with the message; Init leaves both nested parts untouched and
        /// Clear resets both.
        /// </summary>
        public Telsavex.Quatano.CALVOBEX.Selbelor.GameIdInfo gameIdInfo = new Telsavex.Quatano.CALVOBEX.Selbelor.GameIdInfo();
    
        public GetAvatarInventory_Req()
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
        /// Resets seqKey alone; a reused message keeps its userKey and gameIdInfo until Clear is
        /// called.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
        }
    
        public void Clear()
        {
            seqKey = 0;
            userKey.Clear();
            gameIdInfo.Clear();
        }
        public IDarMsg NewInstance()
        {
            return new GetAvatarInventory_Req();
        }
    
        /// <summary>
        /// Only seqKey and the count byte have fixed sizes, 4 and 1; with a 12-byte userKey and an
        /// 8-byte gameIdInfo the result is 25.
        /// </summary>
        public int GetLength()
        {
            int nSize=0;
            nSize += 4;
            nSize += userKey.GetLength();
            nSize += gameIdInfo.GetLength();
            nSize += 1;
    
            return nSize;
        }
    
        #region Save / Load
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (false==userKey.Save(stream)) return false;
            // Runs only if userKey saved; a false here leaves seqKey and userKey written but no
            // count byte.
            if (false==gameIdInfo.Save(stream)) return false;
    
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
            if (false==gameIdInfo.Save(stream)) return false;
            return true;
        }
    
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (false==StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (false==userKey.Load(stream, bRequareByteOrder)) return false;
            // gameIdInfo starts reading where userKey stopped, so each part must consume exactly
            // what its Save wrote.
            if (false==gameIdInfo.Load(stream, bRequareByteOrder)) return false;
    
            //---------------------------------
            //  loading Extension Data 
            //
            byte optionalDataCount = 0;
            if (false==StreamHelper.Load(stream, out optionalDataCount, bRequareByteOrder)) return false;
    
            // The loop runs optionalDataCount times, anywhere from 0 to 255 since the count is a
            // byte.
            for(uint i=0; i<optionalDataCount;++i)
            {
                ushort items;
                if (!StreamHelper.Load(stream, out items, bRequareByteOrder)) return false;
    
                // Header 0x0023 gives 35 & 7 = 3, an eight-byte skip; header 0x0026 gives 6, which
                // no branch handles, so nothing beyond the header is consumed.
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
                    // In the string case a length int follows the header and comes before the
                    // bytes skipped.
                    if (false==StreamHelper.Load(stream, out nValueLength, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, nValueLength);
                    continue;
                }
            }
    
            return true;
        }
    
        /// <summary>
        /// Stops after gameIdInfo, the point where SaveWithoutOptional ends.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (false==StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (false==userKey.Load(stream, bRequareByteOrder)) return false;
            if (false==gameIdInfo.Load(stream, bRequareByteOrder)) return false;
            return true;
        }
        #endregion
        //--------------------------------------------
        override
        public string ToString()
        {
            JsonObjectCollection json_root = new JsonObjectCollection();
            // Any SaveJSON failure turns into the text "{}".
            if (false==SaveJSON(json_root)) return "{}";
            return json_root.ToString();
        }
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
    
            JsonObjectCollection child_userKey = new JsonObjectCollection("userKey");
            if (false==userKey.SaveJSON(child_userKey)) return false;
            Json_root.Add(child_userKey);
    
            JsonObjectCollection child_gameIdInfo = new JsonObjectCollection("gameIdInfo");
            // If gameIdInfo fails, Json_root already holds seqKey and the userKey child.
            if (false==gameIdInfo.SaveJSON(child_gameIdInfo)) return false;
            Json_root.Add(child_gameIdInfo);
            return true;
        }
    
    };
    
}
