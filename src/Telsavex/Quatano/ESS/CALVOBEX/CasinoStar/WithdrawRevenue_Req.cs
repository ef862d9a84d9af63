/*
 * Represents a withdrawal request holding a sequence key, a user key, a table id and an amount,
 * and converts it between fields, a binary stream and JSON. The binary order is seqKey, userKey,
 * tableUid, revenueMoney, followed in Save and Load by an optional-member count. GetLength adds up
 * the same parts, so a caller can size a buffer before calling Save. Load reads the fields in that
 * order and stops at the first failed read, then skips any optional entries. In JSON the two Int64
 * fields are written as strings, while seqKey is a number.
 */
using System;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{ 
    /// <summary>
    /// 출금요청
    /// </summary>
    public class WithdrawRevenue_Req : IDarMsg
    {
        /// <summary>
        /// Static id returned by GetMessageId for this message class.
        /// </summary>
        public static uint msgid_ = 932960392;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::WithdrawRevenue_Req";
        
        /// <summary>
        /// SeqKey
        /// </summary>
        public UInt32 seqKey; 
        /// <summary>
        /// Nested key written between seqKey and tableUid; its byte count comes from its own
        /// GetLength.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey(); 
        /// <summary>
        /// 테이블 UID
        /// </summary>
        public Int64 tableUid; 
        /// <summary>
        /// 수익금
        /// </summary>
        public Int64 revenueMoney; 
    

       public WithdrawRevenue_Req()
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
        /// Init zeroes only the numeric fields; userKey keeps its current state, which on
        /// construction is a new object.
        /// </summary>
        public void Init()
        {


            seqKey = 0;
            tableUid = 0;
            revenueMoney = 0;
        
        }

        /// <summary>
        /// Clear also resets userKey, so it is the method to call before reusing an instance.
        /// </summary>
        public void Clear()
        {


            seqKey = 0;
            userKey.Clear();
            tableUid = 0;
            revenueMoney = 0;

        }

        /// <summary>
        /// Returns a fresh object with default values, not a copy of this one.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new WithdrawRevenue_Req();
        }
        // size  
        public int GetLength()
        {
            // Adds 4 (seqKey), the userKey length, 8 (tableUid), 8 (revenueMoney) and 1 (count);
            // with a 12-byte userKey the total is 33.
            int length = 0;
            // UInt32 seqKey
            length += sizeof (UInt32);

            // Member
            length += userKey.GetLength();

            // Int64 tableUid
            length += sizeof (Int64);

            // Int64 revenueMoney
            length += sizeof (Int64);

            length += sizeof(byte); // Member Count (Optional)
            return length;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {

            // seqKey 
            StreamHelper.Save(stream, this.seqKey);

            // userKey 
            if (!this.userKey.Save(stream))
            {
                // After a failed userKey write, seqKey is already in the stream and tableUid and
                // revenueMoney are never written.
                return false;
            }

            // tableUid 
            StreamHelper.Save(stream, this.tableUid);

            // revenueMoney 
            StreamHelper.Save(stream, this.revenueMoney);


            // The count is a constant zero, so readers using Load find no optional entries.
            byte members_count = 0;
            StreamHelper.Save(stream, members_count);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {

            // seqKey 
            StreamHelper.Save(stream, this.seqKey);

            // userKey 
            if (!this.userKey.Save(stream))
            {
                return false;
            }

            // tableUid 
            StreamHelper.Save(stream, this.tableUid);

            // revenueMoney 
            StreamHelper.Save(stream, this.revenueMoney);

            return true;
        }


        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder )
        {

            // Member
            if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
            {
                // Each read returns false at the first failure; fields read earlier keep the
                // values already loaded.
                return false;
            }
            // Member
            if (!this.userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            // Member
            if (!StreamHelper.Load(stream, out this.tableUid, bRequareByteOrder))
            {
                return false;
            }
            // Member
            if (!StreamHelper.Load(stream, out this.revenueMoney, bRequareByteOrder))
            {
                return false;
            }
        

            // This byte is read only after all four fixed fields, so a stream written by
            // SaveWithoutOptional has no byte here.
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

                // The low three bits select the payload size: 1, 2, 4 or 8 bytes for the fixed
                // kinds, or a length-prefixed block for Custom.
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
                    // The block's length is read as an int with the same byte-order flag before
                    // the block is skipped.
                    if (!StreamHelper.Load(stream, out size, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, size);
                }
            }

            return true;
        }

        public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder )
        {

            // Member
            if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
            {
                return false;
            }
            // Member
            if (!this.userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            // Member
            if (!StreamHelper.Load(stream, out this.tableUid, bRequareByteOrder))
            {
                return false;
            }
            // Member
            if (!StreamHelper.Load(stream, out this.revenueMoney, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            // "{}" is returned if SaveJSON fails; otherwise the root collection is rendered as
            // text.
            if (!SaveJSON(Json_root)) 
                return "{}";
            return Json_root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {

            // UInt32 seqKey
            Json_root.Add(new JsonNumericValue("seqKey", (Int64)seqKey));

            // userKey
            JsonObjectCollection   Json_userKey = new JsonObjectCollection("userKey");
            // userKey appears as a nested object named "userKey"; a failure returns before
            // tableUid and revenueMoney are added.
            if (!userKey.SaveJSON(Json_userKey)) return false;
            Json_root.Add(Json_userKey);

            // Int64 tableUid
            Json_root.Add(new JsonStringValue("tableUid",tableUid.ToString()));

            // Int64 revenueMoney
            Json_root.Add(new JsonStringValue("revenueMoney",revenueMoney.ToString()));

            // tableUid and revenueMoney have been stored as decimal strings, so 9007199254740993
            // appears as "9007199254740993" and the full 64-bit value is kept as text rather than
            // as a JSON number.
            return true;
        }
    }
}
