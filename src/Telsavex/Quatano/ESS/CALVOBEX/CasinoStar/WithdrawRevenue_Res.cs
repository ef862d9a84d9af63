/*
 * Carries the reply to a withdrawal request: an error code, a nested withdrawal result, and
 * seqKey, userKey, tableUid and revenueMoney fields named as in the request class. It converts
 * them to and from a binary stream and JSON. Fields go in the fixed order seqKey, errorCode,
 * userKey, tableUid, revenueMoney, withdrawResult, and Save and Load add a one-byte
 * optional-member count after them. GetLength totals the same parts, so a buffer can be sized for
 * Save. Load stops on the first failed read and otherwise skips whatever optional entries the
 * count declares; the WithoutOptional pair stops after withdrawResult.
 */
using System;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{ 
    /// <summary>
    /// 출금요청에 대한 응답
    /// </summary>
    public class WithdrawRevenue_Res : IDarMsg
    {
        /// <summary>
        /// Static id returned by GetMessageId and shared by every instance.
        /// </summary>
        public static uint msgid_ = 672819405;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::WithdrawRevenue_Res";
        
        /// <summary>
        /// SeqKey
        /// </summary>
        public UInt32 seqKey; 
        /// <summary>
        /// 에러코드
        /// </summary>
        public UInt32 errorCode; 
        /// <summary>
        /// Nested key placed after errorCode in every format.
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
        /// <summary>
        /// 환전결과
        /// </summary>
        public Telsavex.Quatano.CALVOBEX.CasinoStar.WithdrawResult withdrawResult = new Telsavex.Quatano.CALVOBEX.CasinoStar.WithdrawResult(); 
    

       /// <summary>
       /// Init runs here and zeroes the four numeric fields; both nested objects come from their
       /// field initializers.
       /// </summary>
       public WithdrawRevenue_Res()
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
            tableUid = 0;
            revenueMoney = 0;
        
        }

        /// <summary>
        /// Clear covers every field, including userKey and withdrawResult, whereas Init touches
        /// only the numeric ones.
        /// </summary>
        public void Clear()
        {


            seqKey = 0;
            errorCode = 0;
            userKey.Clear();
            tableUid = 0;
            revenueMoney = 0;

            withdrawResult.Clear();
        
        }

        public IDarMsg NewInstance()
        {
            return new WithdrawRevenue_Res();
        }
        // size  
        public int GetLength()
        {
            // The fixed part is 4 + 4 + 8 + 8 = 24 bytes plus 1 count byte; with a 12-byte userKey
            // and a 20-byte withdrawResult the total is 57.
            int length = 0;
            // UInt32 seqKey
            length += sizeof (UInt32);

            // UInt32 errorCode
            length += sizeof (UInt32);

            // Member
            length += userKey.GetLength();

            // Int64 tableUid
            length += sizeof (Int64);

            // Int64 revenueMoney
            length += sizeof (Int64);

            // Member
            length += withdrawResult.GetLength();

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
                // If userKey cannot be written, seqKey and errorCode are already in the stream and
                // nothing after them is.
                return false;
            }

            // tableUid 
            StreamHelper.Save(stream, this.tableUid);

            // revenueMoney 
            StreamHelper.Save(stream, this.revenueMoney);

            // withdrawResult 
            if (!this.withdrawResult.Save(stream))
            {
                // A failure here comes after all five earlier fields have been written.
                return false;
            }


            // The count is always zero, so Save never emits optional entries and the matching Load
            // loop runs zero times.
            byte members_count = 0;
            StreamHelper.Save(stream, members_count);
            return true;
        }

        /// <summary>
        /// Writes the same bytes as Save minus the trailing count, that is GetLength() - 1 bytes.
        /// </summary>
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

            // tableUid 
            StreamHelper.Save(stream, this.tableUid);

            // revenueMoney 
            StreamHelper.Save(stream, this.revenueMoney);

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
            if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
            {
                // A false from any read returns immediately; fields loaded before it keep their
                // new values and the rest keep their old ones.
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
            if (!StreamHelper.Load(stream, out this.tableUid, bRequareByteOrder))
            {
                return false;
            }
            // Member
            if (!StreamHelper.Load(stream, out this.revenueMoney, bRequareByteOrder))
            {
                return false;
            }
            // Member
            if (!this.withdrawResult.Load(stream, bRequareByteOrder))
            {
                // withdrawResult is the last fixed field read, so the count byte below comes
                // directly after its bytes.
                return false;
            }
        

            // Because the count is read as a byte, there can be at most 255 optional entries.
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

                // A header of 44 gives 44 & 7 = 4; bits above the lowest three are ignored here.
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
                    // After the int length is read, exactly that many bytes are skipped, so the
                    // next header is read from the right position.
                    StreamHelper.Skip(stream, size);
                }
            }

            return true;
        }

        /// <summary>
        /// Reads the fixed fields in the same order as Load and leaves any trailing count byte
        /// unread.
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
            if (!StreamHelper.Load(stream, out this.tableUid, bRequareByteOrder))
            {
                return false;
            }
            // Member
            if (!StreamHelper.Load(stream, out this.revenueMoney, bRequareByteOrder))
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
            // When SaveJSON fails, the partly built collection is dropped and "{}" is returned
            // instead.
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
            // userKey goes in as a nested object named "userKey"; on failure tableUid,
            // revenueMoney and withdrawResult are never added.
            if (!userKey.SaveJSON(Json_userKey)) return false;
            Json_root.Add(Json_userKey);

            // Int64 tableUid
            Json_root.Add(new JsonStringValue("tableUid",tableUid.ToString()));

            // Int64 revenueMoney
            Json_root.Add(new JsonStringValue("revenueMoney",revenueMoney.ToString()));

            // withdrawResult
            JsonObjectCollection   Json_withdrawResult = new JsonObjectCollection("withdrawResult");
            // withdrawResult becomes the last entry, a nested object named "withdrawResult".
            if (!withdrawResult.SaveJSON(Json_withdrawResult)) return false;
            Json_root.Add(Json_withdrawResult);

            // Reached only when both nested objects were added; seqKey and errorCode are numbers
            // here, while tableUid and revenueMoney are strings.
            return true;
        }
    }
}
