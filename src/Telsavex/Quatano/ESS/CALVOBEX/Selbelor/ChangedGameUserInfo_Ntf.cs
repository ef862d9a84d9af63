/*
 * Signals that a user's game information has changed, carrying a sequence key, an error code, a
 * user key, game identity data and game user data. Every format writes these in that order: the
 * two UInt32 values first, then the three nested objects, each of which serializes itself. Save
 * and Load follow them with a one-byte optional-member count that Save always sets to zero and
 * Load uses only to skip entries. The WithoutOptional methods leave the count out. Any nested
 * failure ends the operation with false.
 */
using System;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.ESS.CALVOBEX.Selbelor
{ 
    /// <summary>
    /// 사용자의 게임정보 변경(션3골프전용)
    /// </summary>
    public class ChangedGameUserInfo_Ntf : IDarMsg
    {
        /// <summary>
        /// Static id returned by GetMessageId; changing it changes the value every instance
        /// reports.
        /// </summary>
        public static uint msgid_ = 2800500738;
        public static string msgname_ = "ESS::CALVOBEX::Selbelor::ChangedGameUserInfo_Ntf";
        
        /// <summary>
        /// 요청 SequenceKey
        /// </summary>
        public UInt32 seqKey; 
        /// <summary>
        /// 에러코드
        /// </summary>
        public UInt32 errorCode; 
        /// <summary>
        /// 사용자 키
        /// </summary>
        public Telsavex.Quatano.CALVOBEX.Selbelor.UserKey userKey = new Telsavex.Quatano.CALVOBEX.Selbelor.UserKey(); 
        /// <summary>
        /// 게임고유 정보
        /// </summary>
        public Telsavex.Quatano.CALVOBEX.Selbelor.GameIdInfo gameIdInfo = new Telsavex.Quatano.CALVOBEX.Selbelor.GameIdInfo(); 
        /// <summary>
        /// 게임사용자 정보
        /// </summary>
        public Telsavex.Quatano.CALVOBEX.Selbelor.GameUserInfo gameUserInfo = new Telsavex.Quatano.CALVOBEX.Selbelor.GameUserInfo(); 
    

       public ChangedGameUserInfo_Ntf()
        { 
            // After Init, seqKey and errorCode are 0, and the three nested members are new objects
            // from their initializers.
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
        
        }

        /// <summary>
        /// Resets the two numbers and clears all three nested objects in place.
        /// </summary>
        public void Clear()
        {


            seqKey = 0;
            errorCode = 0;
            userKey.Clear();
            gameIdInfo.Clear();

            gameUserInfo.Clear();
        
        }

        public IDarMsg NewInstance()
        {
            // Returns a new instance with default values; nothing from this object is carried
            // over.
            return new ChangedGameUserInfo_Ntf();
        }
        // size  
        public int GetLength()
        {
            // Counts 4 + 4 bytes for the two UInt32 fields, the three nested lengths, and 1 for
            // the count; with nested sizes 12, 8 and 30 this gives 59.
            int length = 0;
            // UInt32 seqKey
            length += sizeof (UInt32);

            // UInt32 errorCode
            length += sizeof (UInt32);

            // Member
            length += userKey.GetLength();

            // Member
            length += gameIdInfo.GetLength();

            // Member
            length += gameUserInfo.GetLength();

            length += sizeof(byte); // Member Count (Optional)
            return length;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {

            // seqKey 
            StreamHelper.Save(stream, this.seqKey);

            // errorCode 
            StreamHelper.Save(stream, this.errorCode);

            // userKey 
            if (!this.userKey.Save(stream))
            {
                return false;
            }

            // gameIdInfo 
            if (!this.gameIdInfo.Save(stream))
            {
                // gameIdInfo is written only after userKey succeeds, so the order of these checks
                // is the wire order.
                return false;
            }

            // gameUserInfo 
            if (!this.gameUserInfo.Save(stream))
            {
                // A failure here leaves every earlier field already written.
                return false;
            }


            // Zero optional members follow the fixed fields.
            byte members_count = 0;
            StreamHelper.Save(stream, members_count);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {

            // seqKey 
            StreamHelper.Save(stream, this.seqKey);

            // errorCode 
            StreamHelper.Save(stream, this.errorCode);

            // userKey 
            if (!this.userKey.Save(stream))
            {
                return false;
            }

            // gameIdInfo 
            if (!this.gameIdInfo.Save(stream))
            {
                return false;
            }

            // gameUserInfo 
            if (!this.gameUserInfo.Save(stream))
            {
                return false;
            }

            return true;
        }


        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder )
        {

            // Member
            if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
            {
                // Reading stops at the first failure; fields already loaded keep their new values.
                return false;
            }
            // Member
            if (!StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder))
            {
                return false;
            }
            // Member
            if (!this.userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            // Member
            if (!this.gameIdInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            // Member
            if (!this.gameUserInfo.Load(stream, bRequareByteOrder))
            {
                // The last nested member must be read in full before the count byte, because the
                // count sits right after it.
                return false;
            }
        

            // The loop below runs member_count times, anywhere from 0 up to 255.
            byte member_count = 0;

            if (!StreamHelper.Load(stream, out member_count, bRequareByteOrder))
            {
                return false;
            }            
            // Skip Optional...
            for (UInt32 i = 0; i < member_count; i++)
            {
                UInt16 OptionalMember = 0;
                if (!StreamHelper.Load(stream, out OptionalMember, bRequareByteOrder))
                {
                    return false;
                }

                // A header of 9 gives 9 & 7 = 1; only the enum values named below cause a skip.
                UInt16 type = (UInt16)(OptionalMember & 7);
                if (type == (UInt16)StreamHelper.OptionalType.Int8)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (type == (UInt16)StreamHelper.OptionalType.Int16)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (type == (UInt16)StreamHelper.OptionalType.Int32)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (type == (UInt16)StreamHelper.OptionalType.Int64)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (type == (UInt16)StreamHelper.OptionalType.Custom)
                {
                    int size = 0;
                    // A Custom entry's payload length is read as an int using the same byte-order
                    // flag.
                    if (!StreamHelper.Load(stream, out size, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, size);
                }
            }

            return true;
        }

        /// <summary>
        /// Reads in the same order as Load but without the count byte, so a count byte written by
        /// Save is left unread.
        /// </summary>
        public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder )
        {

            // Member
            if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
            {
                return false;
            }
            // Member
            if (!StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder))
            {
                return false;
            }
            // Member
            if (!this.userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            // Member
            if (!this.gameIdInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            // Member
            if (!this.gameUserInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            // Falls back to "{}" when any nested SaveJSON fails.
            if (!SaveJSON(Json_root)) 
                return "{}";
            return Json_root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {

            // UInt32 seqKey
            Json_root.Add(new JsonNumericValue("seqKey", (Int64)seqKey));

            // UInt32 errorCode
            Json_root.Add(new JsonNumericValue("errorCode", (Int64)errorCode));

            // userKey
            JsonObjectCollection   Json_userKey = new JsonObjectCollection("userKey");
            // Each nested object gets its own named collection, which is added to the root only if
            // filling it succeeds.
            if (!userKey.SaveJSON(Json_userKey)) return false;
            Json_root.Add(Json_userKey);

            // gameIdInfo
            JsonObjectCollection   Json_gameIdInfo = new JsonObjectCollection("gameIdInfo");
            if (!gameIdInfo.SaveJSON(Json_gameIdInfo)) return false;
            Json_root.Add(Json_gameIdInfo);

            // gameUserInfo
            JsonObjectCollection   Json_gameUserInfo = new JsonObjectCollection("gameUserInfo");
            // gameUserInfo is the last entry; a failure here leaves the root with every entry
            // added before it.
            if (!gameUserInfo.SaveJSON(Json_gameUserInfo)) return false;
            Json_root.Add(Json_gameUserInfo);

            // The UInt32 fields were widened to Int64 for JSON, so values above 2147483647 stay
            // positive; 4000000000 prints as 4000000000.
            return true;
        }
    }
}
