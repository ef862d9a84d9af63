/*
 * Holds the result of a withdrawal as three Int64 fields plus an embedded TableInfo, and converts
 * it to and from a binary stream and a JSON tree. Save and Load are a matched pair: they handle
 * the fields in a fixed order, then a one-byte count of optional entries, which Save always writes
 * as zero and Load reads and steps over. The WithoutOptional pair leaves out that byte completely.
 * GetLength gives the size Save writes, and ToString builds its text through SaveJSON.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    public class WithdrawResult : IDarMsg
    {
        // Use attribute.
        public static UInt32 msgid_ = (UInt32)0xEA205617;
        public static String msgname_ = "CALVOBEX::CasinoStar::WithdrawResult";

        // Use property.
        public UInt32 GetMessageId() { return msgid_; }
        public String GetMessageName() { return msgname_; }

        // Define.
        public Int64 tableUid;
        public Int64 revenueMoney;
        public Int64 currentDeposit;
        /// <summary>
        /// Created together with the object so that Clear, GetLength, Save and Load can call it
        /// straight away. Init leaves it as it is, while Clear resets it.
        /// </summary>
        public Telsavex.Quatano.Odin.HostManager.TableInfo tableInfo = new Telsavex.Quatano.Odin.HostManager.TableInfo();

        public WithdrawResult() 
        { 
          Init();
        }

        /// <summary>
        /// Resets only the three Int64 fields, so the nested TableInfo keeps its contents until
        /// Clear is called.
        /// </summary>
        public void Init()
        {
            tableUid = 0;
            revenueMoney = 0;
            currentDeposit = 0;
        }

        public void Clear()
        {
            tableUid = 0;
            revenueMoney = 0;
            currentDeposit = 0;
            tableInfo.Clear();
        }

        public IDarMsg NewInstance() 
        {
            return new WithdrawResult();
        }

        /// <summary>
        /// Fixed widths, plus the nested length, plus the trailing count byte. With a 20-byte
        /// TableInfo this gives 8+8+8+20+1 = 45. The result matches Save; SaveWithoutOptional
        /// writes one byte fewer.
        /// </summary>
        public Int32 GetLength()
        {
            Int32 length = 0;
            length += sizeof(Int64);
            length += sizeof(Int64);
            length += sizeof(Int64);
            length += tableInfo.GetLength();
            // Delimiter.
            length += sizeof(Byte);
            return length;
        }

        public Boolean Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, tableUid);
            StreamHelper.Save(stream, revenueMoney);
            StreamHelper.Save(stream, currentDeposit);
            // If TableInfo fails, this returns false after the three fields are already in the
            // stream.
            if (!tableInfo.Save(stream)) return false;
            {
                Byte optional_cnt = 0;
                StreamHelper.Save(stream, optional_cnt);
            }
            return true;
        }

        public Boolean SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, tableUid);
            StreamHelper.Save(stream, revenueMoney);
            StreamHelper.Save(stream, currentDeposit);
            if (!tableInfo.Save(stream)) return false;
            return true;
        }

        /// <summary>
        /// Reads in the order Save wrote. Any failed read returns false at once, and the fields
        /// loaded before it keep their new values.
        /// </summary>
        public Boolean Load(BinaryReader stream, Boolean bRequareByteOrder)
{
            if (!StreamHelper.Load(stream, out tableUid, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out revenueMoney, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out currentDeposit, bRequareByteOrder)) return false;
            if (!tableInfo.Load(stream, bRequareByteOrder)) return false;
            {
                Byte optional_cnt = 0;
                if (!StreamHelper.Load(stream, out optional_cnt, bRequareByteOrder)) return false;
                // Each optional entry begins with a UInt16 head whose low three bits pick how much
                // to skip: types 0 to 3 skip 1, 2, 4 or 8 bytes, and type 4 reads an Int32 length
                // and skips that many bytes. For a head of 0x0A, 0x0A & 0x07 = 2, so four bytes
                // are skipped. Nothing from these entries is kept.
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
        /// Pairs only with SaveWithoutOptional. On a stream written by Save, this leaves the count
        /// byte unread.
        /// </summary>
        public Boolean LoadWithoutOptional(BinaryReader stream, Boolean bRequareByteOrder)
{
            if (!StreamHelper.Load(stream, out tableUid, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out revenueMoney, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out currentDeposit, bRequareByteOrder)) return false;
            if (!tableInfo.Load(stream, bRequareByteOrder)) return false;
            return true;
        }

        public override String ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root)) return "{}";
            return Json_root.ToString();
        }

        /// <summary>
        /// The Int64 fields are written as decimal strings, and TableInfo goes into a child object
        /// named tableInfo. If the child fails, this returns false with the three fields already
        /// added, and ToString then returns "{}".
        /// </summary>
        public Boolean SaveJSON(JsonObjectCollection Json_root)
{
            Json_root.Add(new JsonStringValue(@"tableUid", tableUid.ToString()));
            Json_root.Add(new JsonStringValue(@"revenueMoney", revenueMoney.ToString()));
            Json_root.Add(new JsonStringValue(@"currentDeposit", currentDeposit.ToString()));
            {
                JsonObjectCollection tableInfoCollection = new JsonObjectCollection(@"tableInfo");
                if (!tableInfo.SaveJSON(tableInfoCollection)) return false;
                    Json_root.Add(tableInfoCollection);
            }
            return true;
        }
    }
}
