/*
 * Answers a withdrawal request with its seqKey, an errorcode, the UserKey and a nested
 * WithdrawResult, and converts it to and from binary and JSON. Save writes the fields in that
 * order and then a zero optional-count byte. Load reads them back in the same order and skips the
 * optional entries. Because withdrawResult is saved and loaded through its own full Save and Load,
 * it carries its own count byte on every path, including the WithoutOptional pair.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    public class WithdrawRevenue_Res : IDarMsg
    {
        // Use attribute.
        public static UInt32 msgid_ = (UInt32)0x6E339B54;
        public static String msgname_ = "CALVOBEX::CasinoStar::WithdrawRevenue_Res";

        // Use property.
        public UInt32 GetMessageId() { return msgid_; }
        public String GetMessageName() { return msgname_; }

        // Define.
        public UInt32 seqKey;
        public UInt32 errorcode;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        /// <summary>
        /// Created with the response, so the serializers can call it without a null check. Only
        /// Clear resets it; Init does not.
        /// </summary>
        public Telsavex.Quatano.CALVOBEX.CasinoStar.WithdrawResult withdrawResult = new Telsavex.Quatano.CALVOBEX.CasinoStar.WithdrawResult();

        public WithdrawRevenue_Res() 
        { 
          Init();
        }

        /// <summary>
        /// Resets only the two UInt32 fields. userKey and withdrawResult keep their contents until
        /// Clear is called.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            errorcode = 0;
        }

        public void Clear()
        {
            seqKey = 0;
            errorcode = 0;
            userKey.Clear();
            withdrawResult.Clear();
        }

        public IDarMsg NewInstance() 
        {
            return new WithdrawRevenue_Res();
        }

        /// <summary>
        /// withdrawResult.GetLength already includes that object's own count byte, so two count
        /// bytes are counted in total. With a 12-byte UserKey and a 45-byte result: 4+4+12+45+1 =
        /// 66.
        /// </summary>
        public Int32 GetLength()
        {
            Int32 length = 0;
            length += sizeof(UInt32);
            length += sizeof(UInt32);
            length += userKey.GetLength();
            length += withdrawResult.GetLength();
            // Delimiter.
            length += sizeof(Byte);
            return length;
        }

        public Boolean Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (!userKey.Save(stream)) return false;
            // A failure here returns false after seqKey, errorcode and userKey are already
            // written.
            if (!withdrawResult.Save(stream)) return false;
            {
                Byte optional_cnt = 0;
                StreamHelper.Save(stream, optional_cnt);
            }
            return true;
        }

        public Boolean SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (!userKey.Save(stream)) return false;
            // This calls the full Save of the nested result, so its count byte is still written.
            // Only the outer count byte is left out.
            if (!withdrawResult.Save(stream)) return false;
            return true;
        }

        /// <summary>
        /// Reads fields in the same order Save wrote them. The nested WithdrawResult reads and
        /// skips its own optional entries before the outer count byte is read.
        /// </summary>
        public Boolean Load(BinaryReader stream, Boolean bRequareByteOrder)
{
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
            if (!userKey.Load(stream, bRequareByteOrder)) return false;
            if (!withdrawResult.Load(stream, bRequareByteOrder)) return false;
            {
                Byte optional_cnt = 0;
                if (!StreamHelper.Load(stream, out optional_cnt, bRequareByteOrder)) return false;
                // Same skip rule as in the nested message. Head 0x04 gives type 4, so an Int32
                // length follows, and if that length is 10, ten bytes are skipped. Types 0 to 3
                // skip 1, 2, 4 or 8 bytes.
                for (UInt32 i = 0; i < optional_cnt ; ++i)
                {
                    UInt16 optional_head = 0;
                    if (!StreamHelper.Load(stream, out optional_head, bRequareByteOrder)) return false;
                    UInt16 optional_type = (UInt16)(optional_head & 0x07);
                    if (optional_type == 0x00) // NORMAL_0
                    {
                        StreamHelper.Skip(stream, 1);
                    }
                    else if (optional_type == 0x01) // NORMAL_1
                    {
                        StreamHelper.Skip(stream, 2);
                    }
                    else if (optional_type == 0x02) // NORMAL_2
                    {
                        StreamHelper.Skip(stream, 4);
                    }
                    else if (optional_type == 0x03) // NORMAL_3
                    {
                        StreamHelper.Skip(stream, 8);
                    }
                    else if (optional_type == 0x04) // STRING or CLASS
                    {
                        Int32 optional_length = 0;
                        if (!StreamHelper.Load(stream, out optional_length, bRequareByteOrder)) return false;
                        StreamHelper.Skip(stream, optional_length);
                    }
                }
            }
            return true;
        }

        public Boolean LoadWithoutOptional(BinaryReader stream, Boolean bRequareByteOrder)
{
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
            if (!userKey.Load(stream, bRequareByteOrder)) return false;
            // Uses the full Load of the nested result, so the nested count byte must be present.
            // This matches SaveWithoutOptional, which also writes it.
            if (!withdrawResult.Load(stream, bRequareByteOrder)) return false;
            return true;
        }

        public override String ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root)) return "{}";
            return Json_root.ToString();
        }

        /// <summary>
        /// seqKey and errorcode are widened to Int64 JSON numbers. userKey and withdrawResult
        /// become child objects. If either child fails, this returns false with the earlier entries
        /// left in Json_root, and ToString then returns "{}".
        /// </summary>
        public Boolean SaveJSON(JsonObjectCollection Json_root)
{
            Json_root.Add(new JsonNumericValue(@"seqKey", (Int64)seqKey));
            Json_root.Add(new JsonNumericValue(@"errorcode", (Int64)errorcode));
            {
                JsonObjectCollection userKeyCollection = new JsonObjectCollection(@"userKey");
                if (!userKey.SaveJSON(userKeyCollection)) return false;
                    Json_root.Add(userKeyCollection);
            }
            {
                JsonObjectCollection withdrawResultCollection = new JsonObjectCollection(@"withdrawResult");
                if (!withdrawResult.SaveJSON(withdrawResultCollection)) return false;
                    Json_root.Add(withdrawResultCollection);
            }
            return true;
        }
    }
}
