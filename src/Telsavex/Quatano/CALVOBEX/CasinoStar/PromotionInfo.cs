/*
 * Carries a promotion record as a binary message: four fixed fields, then an optional section
 * holding strVal as field 5560. Save and Load mirror each other. They handle key, val1, val2 and
 * bonusMoney in that order, then a count byte and tagged optional entries. GetLength predicts the
 * size of exactly what Save writes. The WithoutOptional pair stops after bonusMoney, so data must
 * be read back with the same pair that wrote it.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    public class PromotionInfo : IDarMsg
    {
        public static uint msgid_ = 1722403114;
        public static string msgname_ = "CALVOBEX::CasinoStar::PromotionInfo";
        public string key;
        public int val1;
        public int val2;
        public long bonusMoney;
        public string strVal;

        public PromotionInfo() { Init(); }

        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        /// <summary>
        /// Clear makes the same assignments, so a cleared object matches a newly built one.
        /// </summary>
        public void Init()
        {
            key = string.Empty;
            val1 = 0;
            val2 = 0;
            bonusMoney = 0;
            strVal = string.Empty;
        }

        public void Clear()
        {
            key = string.Empty;
            val1 = 0;
            val2 = 0;
            bonusMoney = 0;
            strVal = string.Empty;
        }

        public IDarMsg NewInstance() { return new PromotionInfo(); }

        /// <summary>
        /// Counts each string as a four-byte length plus its encoded bytes. With k and s the
        /// encoded byte counts of key and strVal, the parts are 4+k, 4, 4, 8, then the count byte
        /// 1, then the tag 2, the size 4 and 4+s, for a total of 31 + k + s.
        /// </summary>
        public int GetLength()
        {
            int curLen = 0;
            curLen += sizeof(int); //key
            curLen += StreamHelper.defaultEncoder_.GetByteCount(key);
            curLen += sizeof(int); //val1
            curLen += sizeof(int); //val2
            curLen += sizeof(long); //bonusMoney
            curLen += sizeof(byte); //=============end fix field===============
            curLen += sizeof(ushort); //optional field id
            curLen += sizeof(uint); //optional field length
            curLen += sizeof(int); //strVal
            curLen += StreamHelper.defaultEncoder_.GetByteCount(strVal); //strVal

            return curLen;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, key);
            StreamHelper.Save(stream, val1);
            StreamHelper.Save(stream, val2);
            StreamHelper.Save(stream, bonusMoney);
            // strVal is the only optional field, so the count is always 1 and strVal is written
            // even when empty.
            byte optionalFieldCount = 1;
            StreamHelper.Save(stream, optionalFieldCount);
            // The tag packs the field number above a three-bit type code. 5560 << 3 is 44480, and
            // adding type 4, the string code in Load's skip table, gives 44484, which still fits
            // in a ushort.
            ushort fieldId = (5560 << 3) + 4;
            StreamHelper.Save(stream, fieldId);
            // The size covers the four-byte length prefix plus the encoded text, the same bytes
            // GetLength counts for strVal.
            uint fieldSize = (uint)StreamHelper.defaultEncoder_.GetByteCount(strVal) + sizeof(uint);
            StreamHelper.Save(stream, fieldSize);
            StreamHelper.Save(stream, strVal);

            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, key);
            StreamHelper.Save(stream, val1);
            StreamHelper.Save(stream, val2);
            StreamHelper.Save(stream, bonusMoney);


            return true;
        }

        /// <summary>
        /// bRequareByteOrder goes unchanged to every read. A failed read returns false at once, and
        /// fields already read keep their new values.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if(!StreamHelper.Load(stream, out key, bRequareByteOrder)) { return false; } //key
            if(!StreamHelper.Load(stream, out val1, bRequareByteOrder)) { return false; } //val1
            if(!StreamHelper.Load(stream, out val2, bRequareByteOrder)) { return false; } //val2
            if(!StreamHelper.Load(stream, out bonusMoney, bRequareByteOrder)) { return false; } //bonusMoney
            byte optionalFieldCount = 0;
            if(!StreamHelper.Load(stream, out optionalFieldCount, bRequareByteOrder)) { return false; } //optionalFieldCount
            // The tag's high bits give the field number and its low three bits give the type code
            // used to skip entries this class does not handle.
            for(uint i=0; i< optionalFieldCount; ++i)
            {
                ushort fieldId = 0;
                if(!StreamHelper.Load(stream, out fieldId, bRequareByteOrder)) { return false; }
                ushort field = (ushort)(fieldId >> 3);
                ushort type  = (ushort)(fieldId & 0x0007);
                switch (field)
                {
                    case 5560:
                    {
                        // The size is read to move past it but is not compared with anything;
                        // strVal is then read with its own length prefix.
                        uint fieldSize = 0;
                        if(!StreamHelper.Load(stream, out fieldSize, bRequareByteOrder)) { return false; }
                        if(!StreamHelper.Load(stream, out strVal, bRequareByteOrder)) { return false; } //strVal
                        break;
                    }
                    // Unknown fields are skipped by type, so messages with extra optional entries
                    // still load. Types 0 to 3 have fixed widths, and type 4 is a four-byte length
                    // followed by that many bytes.
                    default:
                    {
                        switch(type)
                        {
                            case 0: //SINT8/UINT8
                                StreamHelper.Skip(stream, sizeof(byte));
                                break;
                            case 1: //SINT16/UINT16
                                StreamHelper.Skip(stream, sizeof(ushort));
                                break;
                            case 2: //SINT32/UINT32/FLOAT
                                StreamHelper.Skip(stream, sizeof(uint));
                                break;
                            case 3: //SINT64/UINT64/DOUBLE
                                StreamHelper.Skip(stream, sizeof(ulong));
                                break;
                            case 4: //STRING
                            {
                                int strSize = 0;
                                if(!StreamHelper.Load(stream, out strSize, bRequareByteOrder)) { return false; }
                                StreamHelper.Skip(stream, strSize);
                                break;
                            }
                            default:
                                break;
                        }
                        break;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Reads only the fixed fields and leaves strVal as it was. It does not consume a count
        /// byte or any optional entries.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if(!StreamHelper.Load(stream, out key, bRequareByteOrder)) { return false; } //key
            if(!StreamHelper.Load(stream, out val1, bRequareByteOrder)) { return false; } //val1
            if(!StreamHelper.Load(stream, out val2, bRequareByteOrder)) { return false; } //val2
            if(!StreamHelper.Load(stream, out bonusMoney, bRequareByteOrder)) { return false; } //bonusMoney


            return true;
        }



        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if(!this.SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// Always returns true, so ToString never falls back to "{}". bonusMoney is emitted as a
        /// JSON string of its decimal text, while val1 and val2 are JSON numbers.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("key", key));
            Json_root.Add(new JsonNumericValue("val1", val1));
            Json_root.Add(new JsonNumericValue("val2", val2));
            Json_root.Add(new JsonStringValue("bonusMoney", bonusMoney.ToString()));
            Json_root.Add(new JsonStringValue("strVal", strVal));

            return true;
        }

    }
}
