/*
 * Carries a response with a sequence key, an error code and three nested parts, UserKey,
 * GameIdInfo and AvatarInventory, converting it between public fields, a binary stream and JSON.
 * Save writes seqKey and errorCode, asks each nested part to write itself in that order, and ends
 * with a zero extension count byte. Load reads the same sequence and then skips extension entries
 * by their header sizes. GetLength sums the same pieces, the WithoutOptional methods drop the
 * count byte, and SaveJSON nests each part as a named child object.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.CALVOBEX.Selbelor;


namespace Telsavex.Quatano.ESS.CALVOBEX.Selbelor {
    //--------------------------------------------------------------------------
    public class GetAvatarInventory_Res : IDarMsg
    {
        public static uint msgid_ = 2400191649;
        public static string msgname_ = "ESS::CALVOBEX::Selbelor::GetAvatarInventory_Res";
    
        public uint seqKey;
        public uint errorCode;
        public Telsavex.Quatano.CALVOBEX.Selbelor.UserKey userKey = new Telsavex.Quatano.CALVOBEX.Selbelor.UserKey();
        public Telsavex.Quatano.CALVOBEX.Selbelor.GameIdInfo gameIdInfo = new Telsavex.Quatano.CALVOBEX.Selbelor.GameIdInfo();
        /// <summary>
        /// Holds the third nested part; like the other two, it is created with the message and
        /// reset only by Clear.
        /// </summary>
        public Telsavex.Quatano.CALVOBEX.Selbelor.AvatarInventory avatarInventory = new Telsavex.Quatano.CALVOBEX.Selbelor.AvatarInventory();
    
        public GetAvatarInventory_Res()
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
        /// Sets the two uint fields to 0 and leaves the three nested parts as they are.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            errorCode = 0;
        }
    
        /// <summary>
        /// Resets every field, including each nested part through its own Clear.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;
            errorCode = 0;
            userKey.Clear();
            gameIdInfo.Clear();
            avatarInventory.Clear();
        }
        public IDarMsg NewInstance()
        {
            return new GetAvatarInventory_Res();
        }
    
        /// <summary>
        /// 4 + 4 + 1 = 9 fixed bytes plus the three nested lengths; with userKey 12, gameIdInfo 8
        /// and avatarInventory 30, the result is 59, one more than SaveWithoutOptional's share.
        /// </summary>
        public int GetLength()
        {
            int nSize=0;
            nSize += 4;
            nSize += 4;
            nSize += userKey.GetLength();
            nSize += gameIdInfo.GetLength();
            nSize += avatarInventory.GetLength();
            nSize += 1;
    
            return nSize;
        }
    
        #region Save / Load
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            if (false==userKey.Save(stream)) return false;
            if (false==gameIdInfo.Save(stream)) return false;
            // A false from any nested Save ends the call at once, leaving the parts written so far
            // in the stream.
            if (false==avatarInventory.Save(stream)) return false;
    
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
            if (false==gameIdInfo.Save(stream)) return false;
            if (false==avatarInventory.Save(stream)) return false;
            return true;
        }
    
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (false==StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (false==StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
            if (false==userKey.Load(stream, bRequareByteOrder)) return false;
            if (false==gameIdInfo.Load(stream, bRequareByteOrder)) return false;
            // avatarInventory is read last among the fields, right before the count byte, matching
            // Save.
            if (false==avatarInventory.Load(stream, bRequareByteOrder)) return false;
    
            //---------------------------------
            //  loading Extension Data 
            //
            byte optionalDataCount = 0;
            // Save always writes 0 here, so for its own output the loop below does not run.
            if (false==StreamHelper.Load(stream, out optionalDataCount, bRequareByteOrder)) return false;
    
            for(uint i=0; i<optionalDataCount;++i)
            {
                ushort items;
                if (!StreamHelper.Load(stream, out items, bRequareByteOrder)) return false;
    
                // Header 0x0031 gives 49 & 7 = 1, a two-byte skip; header 0x0042 gives 66 & 7 = 2,
                // a four-byte skip.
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
                    // A failed length read returns false; otherwise the read length is passed to
                    // Skip unchanged.
                    if (false==StreamHelper.Load(stream, out nValueLength, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, nValueLength);
                    continue;
                }
            }
    
            return true;
        }
    
        /// <summary>
        /// Mirror of SaveWithoutOptional: five fields, no count byte and no extension entries.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (false==StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (false==StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
            if (false==userKey.Load(stream, bRequareByteOrder)) return false;
            if (false==gameIdInfo.Load(stream, bRequareByteOrder)) return false;
            if (false==avatarInventory.Load(stream, bRequareByteOrder)) return false;
            return true;
        }
        #endregion
        //--------------------------------------------
        override
        public string ToString()
        {
            JsonObjectCollection json_root = new JsonObjectCollection();
            // On failure the partial collection is discarded and "{}" is returned.
            if (false==SaveJSON(json_root)) return "{}";
            return json_root.ToString();
        }
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorCode", errorCode));
    
            JsonObjectCollection child_userKey = new JsonObjectCollection("userKey");
            // Each nested child is filled first and added to the root only after that succeeds.
            if (false==userKey.SaveJSON(child_userKey)) return false;
            Json_root.Add(child_userKey);
    
            JsonObjectCollection child_gameIdInfo = new JsonObjectCollection("gameIdInfo");
            if (false==gameIdInfo.SaveJSON(child_gameIdInfo)) return false;
            Json_root.Add(child_gameIdInfo);
    
            JsonObjectCollection child_avatarInventory = new JsonObjectCollection("avatarInventory");
            // A failure here leaves seqKey, errorCode and the userKey and gameIdInfo children in
            // Json_root.
            if (false==avatarInventory.SaveJSON(child_avatarInventory)) return false;
            Json_root.Add(child_avatarInventory);
            return true;
        }
    
    };
    
}
