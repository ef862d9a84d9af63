/*
 * Signals that a withdrawal has completed, pairing a user key with a withdrawal result, and
 * serializes both to binary and JSON. Both members are nested objects, so every step delegates to
 * them in the order userKey then withdrawResult, and reading must follow that same order. Save and
 * Load add a trailing optional-member count byte, which Save always writes as zero and Load uses
 * only to skip bytes. SaveWithoutOptional and LoadWithoutOptional omit the count. There are no
 * plain numeric fields, so Init has nothing to set.
 */
using System;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{ 
    /// <summary>
    /// 출금완료 알림
    /// </summary>
    public class WithdrawRevenueComplete_Ntf : IDarMsg
    {
        /// <summary>
        /// Static id returned by GetMessageId; all instances share it.
        /// </summary>
        public static uint msgid_ = 331728989;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::WithdrawRevenueComplete_Ntf";
        
        /// <summary>
        /// Written first in every format; its own class decides how many bytes it takes.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey(); 
        /// <summary>
        /// 환전결과
        /// </summary>
        public Telsavex.Quatano.CALVOBEX.CasinoStar.WithdrawResult withdrawResult = new Telsavex.Quatano.CALVOBEX.CasinoStar.WithdrawResult(); 
    

       public WithdrawRevenueComplete_Ntf()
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

        
        }

        public void Clear()
        {

            // Clear resets both nested objects in place rather than replacing them, so outside
            // references still point at the cleared objects.
            userKey.Clear();

            withdrawResult.Clear();
        
        }

        public IDarMsg NewInstance()
        {
            return new WithdrawRevenueComplete_Ntf();
        }
        // size  
        public int GetLength()
        {
            // Sum of both nested lengths plus 1 for the count byte; a 12-byte key and a 20-byte
            // result give 33.
            int length = 0;

            // Member
            length += userKey.GetLength();

            // Member
            length += withdrawResult.GetLength();

            length += sizeof(byte); // Member Count (Optional)
            return length;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {

            // userKey 
            if (!this.userKey.Save(stream))
            {
                return false;
            }

            // withdrawResult 
            if (!this.withdrawResult.Save(stream))
            {
                // When withdrawResult fails to write, userKey's bytes are already in the stream.
                return false;
            }


            // A zero count tells a reader using Load that no optional entries follow.
            byte members_count = 0;
            StreamHelper.Save(stream, members_count);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {

            // userKey 
            if (!this.userKey.Save(stream))
            {
                return false;
            }

            // withdrawResult 
            if (!this.withdrawResult.Save(stream))
            {
                return false;
            }

            return true;
        }


        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder )
        {

            // Member
            if (!this.userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            // Member
            if (!this.withdrawResult.Load(stream, bRequareByteOrder))
            {
                // A failure here comes after userKey.Load has already run, so userKey holds
                // whatever that call read.
                return false;
            }
        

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

                // A header of 13 gives 13 & 7 = 5, and only the branch whose OptionalType value is
                // 5 would decide the skip.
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
                    if (!StreamHelper.Load(stream, out size, bRequareByteOrder))
                    {
                        return false;
                    }
                    // Skips exactly the number read into size; the int itself has already been
                    // consumed, so that length covers only the payload.
                    StreamHelper.Skip(stream, size);
                }
            }

            return true;
        }

        public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder )
        {

            // Member
            if (!this.userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            // Member
            if (!this.withdrawResult.Load(stream, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            // Returns "{}" whenever either nested SaveJSON fails.
            if (!SaveJSON(Json_root)) 
                return "{}";
            return Json_root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {

            // userKey
            JsonObjectCollection   Json_userKey = new JsonObjectCollection("userKey");
            if (!userKey.SaveJSON(Json_userKey)) return false;
            Json_root.Add(Json_userKey);

            // withdrawResult
            JsonObjectCollection   Json_withdrawResult = new JsonObjectCollection("withdrawResult");
            // Reached only after userKey has been added, so a failure here leaves the root holding
            // userKey alone.
            if (!withdrawResult.SaveJSON(Json_withdrawResult)) return false;
            Json_root.Add(Json_withdrawResult);

            return true;
        }
    }
}
