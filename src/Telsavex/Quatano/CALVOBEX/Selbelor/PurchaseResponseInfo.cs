/*
 * Holds one long and four uint values as a binary message: Save writes them in a fixed order, Load
 * reads them back in that same order, GetLength sizes the result and ToString renders them as
 * JSON. The order of the five StreamHelper calls is the wire layout, so Save, SaveWithoutOptional,
 * Load, LoadWithoutOptional and GetLength must be changed together. Save ends with a zero
 * optional-field count, and Load skips any optional fields a sender appends after the fixed part.
 */
using System;

namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
    //!----------------------------------------------------------!
    //!
    //! 이 파일은 자동으로 생성된 파일입니다. 함부로 수정하면 안됩니다.
    //!
    //!----------------------------------------------------------!

    public class PurchaseResponseInfo : IDarMsg
    {
        /// <summary>
        /// GetMessageId returns this value. It is a public static field, so assigning it changes
        /// the id reported by every instance.
        /// </summary>
        public static uint msgid_ = 4176049510;
        public static string msgname_ = "CALVOBEX::Selbelor::PurchaseResponseInfo";
        public long GChargeNo;
        public uint AccmCash;
        public uint PGCash;
        public uint ChargeAccmCash;
        public uint ChargePGCash;

        /// <summary>
        /// Init sets all five fields to zero, so a new instance starts with every value at zero.
        /// </summary>
        public PurchaseResponseInfo()
        {
            Init();
        }

        public uint GetMessageId()
        {
            return (uint)msgid_;
        }
        public string GetMessageName()
        {
            return msgname_;
        }

        public void Init()
        {
            GChargeNo = 0;
            AccmCash = 0;
            PGCash = 0;
            ChargeAccmCash = 0;
            ChargePGCash = 0;

        }

        public void Clear()
        {
            GChargeNo = 0;
            AccmCash = 0;
            PGCash = 0;
            ChargeAccmCash = 0;
            ChargePGCash = 0;
        }
        public IDarMsg NewInstance()
        {
            return new PurchaseResponseInfo();
        }
        /// <summary>
        /// Counts 8 bytes for the long, 4 for each of the four uints and 1 for the count byte,
        /// giving 25. SaveWithoutOptional writes no count byte, so this total is one more than what
        /// it writes.
        /// </summary>
        public int GetLength()
        {
            int iLen = 0;
            iLen += (int)8; //long
            iLen += (int)4; //uint
            iLen += (int)4; //uint
            iLen += (int)4; //uint
            iLen += (int)4; //uint

            iLen += 1; //OptionalField-count
            return iLen;
        }
        public bool Save(System.IO.BinaryWriter stream)
        { 
            StreamHelper.Save(stream, GChargeNo);
            StreamHelper.Save(stream, AccmCash);
            StreamHelper.Save(stream, PGCash);
            StreamHelper.Save(stream, ChargeAccmCash);
            StreamHelper.Save(stream, ChargePGCash);

            // The count is written as zero because no optional fields are defined here. It is
            // still written because Load reads this byte to decide how many trailing fields to
            // skip.
            byte bOptionalFieldCnt = 0;
            StreamHelper.Save(stream, bOptionalFieldCnt);
            return true;
        }
        /// <summary>
        /// Pair this only with LoadWithoutOptional, because Load would take whatever byte follows
        /// in the stream as the optional-field count.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, GChargeNo);
            StreamHelper.Save(stream, AccmCash);
            StreamHelper.Save(stream, PGCash);
            StreamHelper.Save(stream, ChargeAccmCash);
            StreamHelper.Save(stream, ChargePGCash);
            return true;
        }
        /// <summary>
        /// Reads the fields in Save's order and returns false at the first failed read. Fields read
        /// before that point keep their newly loaded values.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out GChargeNo, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out AccmCash, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out PGCash, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out ChargeAccmCash, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out ChargePGCash, bRequareByteOrder)) { return false; }

            byte bOptionalFieldCnt = 0;
            if (!StreamHelper.Load(stream, out bOptionalFieldCnt, bRequareByteOrder)) { return false; }

            // The count is a byte, so at most 255 optional fields are skipped.
            for (uint i = 0; i < bOptionalFieldCnt; ++i)
            {
                UInt16 LabelValue = 0;
                if (!StreamHelper.Load(stream, out LabelValue, bRequareByteOrder)) { return false; }
                // Only the low three bits of the label choose how many bytes to skip. For example,
                // a label of 0x0013 gives type 3; the other bits are read but not used.
                UInt16 iType = (UInt16)((UInt16)LabelValue & 0x0007);
                switch (iType)
                {
                    case (UInt16)EOptionalFieldType.BYTE:
                        {
                            StreamHelper.Skip(stream, sizeof(byte));
                        }
                        break;
                    case (UInt16)EOptionalFieldType.WORD:
                        {
                            StreamHelper.Skip(stream, sizeof(UInt16));
                        }
                        break;
                    case (UInt16)EOptionalFieldType.DWORD:
                        {
                            StreamHelper.Skip(stream, sizeof(UInt32));
                        }
                        break;
                    case (UInt16)EOptionalFieldType.QWORD:
                        {                            
                            StreamHelper.Skip(stream, sizeof(UInt64));
                        }
                        break;
                    case (UInt16)EOptionalFieldType.RAW:
                        {
                            // A RAW field carries an int length prefix, and that many bytes are
                            // then skipped.
                            int iLen = 0;
                            if (!StreamHelper.Load(stream, out iLen, bRequareByteOrder)) { return false; }
                            StreamHelper.Skip(stream, iLen);
                        }
                        break;
                }
            }
            return true;
        }
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out GChargeNo, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out AccmCash, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out PGCash, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out ChargeAccmCash, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out ChargePGCash, bRequareByteOrder)) { return false; }
            return true;
        }
        /// <summary>
        /// SaveJSON always returns true, so the "{}" fallback is not taken for this class.
        /// </summary>
        public override System.String ToString()
        {
            System.Net.Json.JsonObjectCollection msg = new System.Net.Json.JsonObjectCollection();
            if (!SaveJSON(msg))
            {
                return "{}";
            }
            return msg.ToString();
        }
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            // GChargeNo is emitted as a JSON string holding its decimal text, while the four uint
            // fields are emitted as JSON numbers.
            Json_root.Add(new System.Net.Json.JsonStringValue("GChargeNo", GChargeNo.ToString()));
            Json_root.Add(new System.Net.Json.JsonNumericValue("AccmCash", AccmCash));
            Json_root.Add(new System.Net.Json.JsonNumericValue("PGCash", PGCash));
            Json_root.Add(new System.Net.Json.JsonNumericValue("ChargeAccmCash", ChargeAccmCash));
            Json_root.Add(new System.Net.Json.JsonNumericValue("ChargePGCash", ChargePGCash));

            return true;
        }
    }
}
