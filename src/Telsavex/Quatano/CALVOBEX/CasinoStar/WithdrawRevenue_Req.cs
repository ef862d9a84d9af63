/*
 * Requests a withdrawal of revenueMoney from a table, identified by a sequence number, a UserKey
 * and tableUid, and converts it to and from binary and JSON. The wire order is seqKey, userKey,
 * tableUid, revenueMoney, and then Save adds a zero optional-count byte. Load must read in that
 * same order and then skips any optional entries the count announces. GetLength predicts the size
 * Save writes. The WithoutOptional pair has no count byte, so each half must be used with its
 * partner.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    public class WithdrawRevenue_Req : IDarMsg
    {
        // Use attribute.
        public static UInt32 msgid_ = (UInt32)0x3ECD231D;
        public static String msgname_ = "CALVOBEX::CasinoStar::WithdrawRevenue_Req";

        // Use property.
        public UInt32 GetMessageId() { return msgid_; }
        public String GetMessageName() { return msgname_; }

        // Define.
        public UInt32 seqKey;
        /// <summary>
        /// Allocated at construction so the serializers can always call it. Only Clear empties it;
        /// Init does not.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        public Int64 tableUid;
        public Int64 revenueMoney;

        public WithdrawRevenue_Req() 
        { 
          Init();
        }

        /// <summary>
        /// Leaves userKey untouched. Clear also empties it.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            tableUid = 0;
            revenueMoney = 0;
        }

        public void Clear()
        {
            seqKey = 0;
            userKey.Clear();
            tableUid = 0;
            revenueMoney = 0;
        }

        public IDarMsg NewInstance() 
        {
            return new WithdrawRevenue_Req();
        }

        /// <summary>
        /// For a 12-byte UserKey this gives 4+12+8+8+1 = 33. The final byte is the optional count
        /// that only Save writes.
        /// </summary>
        public Int32 GetLength()
        {
            Int32 length = 0;
            length += sizeof(UInt32);
            length += userKey.GetLength();
            length += sizeof(Int64);
            length += sizeof(Int64);
            // Delimiter.
            length += sizeof(Byte);
            return length;
        }

        public Boolean Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            // A UserKey failure stops the method after seqKey has been written, so the stream
            // holds only part of the message.
            if (!userKey.Save(stream)) return false;
            StreamHelper.Save(stream, tableUid);
            StreamHelper.Save(stream, revenueMoney);
            {
                Byte optional_cnt = 0;
                StreamHelper.Save(stream, optional_cnt);
            }
            return true;
        }

        public Boolean SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (!userKey.Save(stream)) return false;
            StreamHelper.Save(stream, tableUid);
            StreamHelper.Save(stream, revenueMoney);
            return true;
        }

        /// <summary>
        /// Each Load call must mirror the order of Save. Swapping tableUid and revenueMoney here
        /// would put each value into the other field with no error.
        /// </summary>
        public Boolean Load(BinaryReader stream, Boolean bRequareByteOrder)
{
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (!userKey.Load(stream, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out tableUid, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out revenueMoney, bRequareByteOrder)) return false;
            {
                Byte optional_cnt = 0;
                if (!StreamHelper.Load(stream, out optional_cnt, bRequareByteOrder)) return false;
                // The head's low three bits set the skip width. For example, 0x13 & 0x07 = 3, so
                // eight bytes are skipped. Type 4 reads an Int32 length first and skips that many
                // bytes. All entries are discarded rather than stored.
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

        /// <summary>
        /// Stops right after revenueMoney, so it fits only output from SaveWithoutOptional.
        /// </summary>
        public Boolean LoadWithoutOptional(BinaryReader stream, Boolean bRequareByteOrder)
{
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (!userKey.Load(stream, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out tableUid, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out revenueMoney, bRequareByteOrder)) return false;
            return true;
        }

        public override String ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root)) return "{}";
            return Json_root.ToString();
        }

        /// <summary>
        /// seqKey is widened to Int64 and written as a JSON number. The two Int64 fields become
        /// decimal strings. userKey becomes a nested object, and if its SaveJSON fails, this
        /// returns false after seqKey has already been added.
        /// </summary>
        public Boolean SaveJSON(JsonObjectCollection Json_root)
{
            Json_root.Add(new JsonNumericValue(@"seqKey", (Int64)seqKey));
            {
                JsonObjectCollection userKeyCollection = new JsonObjectCollection(@"userKey");
                if (!userKey.SaveJSON(userKeyCollection)) return false;
                    Json_root.Add(userKeyCollection);
            }
            Json_root.Add(new JsonStringValue(@"tableUid", tableUid.ToString()));
            Json_root.Add(new JsonStringValue(@"revenueMoney", revenueMoney.ToString()));
            return true;
        }
    }
}
