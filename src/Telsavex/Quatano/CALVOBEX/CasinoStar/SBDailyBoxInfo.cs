/*
 * Holds three integers and moves them between a binary stream and a JSON view. Save writes the two
 * gauge integers in fixed order, then a count byte and one tagged optional field. Load reads the
 * same layout, picks out the tagged field by its number and skips any other tagged field by its
 * wire type. The WithoutOptional pair writes and reads only the two fixed integers, so data
 * written by one pair must be read back by the same pair. GetLength must stay in step with Save
 * when fields change.
 */
using System;
using System.IO;
using System.Net.Json;



namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    public class SBDailyBoxInfo : IDarMsg
    {
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        public static uint msgid_ = 4112521489;
        public static string msgname_ = "CALVOBEX::CasinoStar::SBDailyBoxInfo";

        public int maxGauge;

        public int curGauge;

        /// <summary>
        /// Optional field, carried as tagged field number 1064; Load leaves it unchanged when that
        /// tag is absent from the stream.
        /// </summary>
        public int rewardBoxCnt;

        public SBDailyBoxInfo()
        {
            this.Init();
        }

        public void Init()
        {
            maxGauge = 0;
            curGauge = 0;
            rewardBoxCnt = 0;
        }

        public void Clear()
        {
            maxGauge = 0;
            curGauge = 0;
            rewardBoxCnt = 0;
        }

        public IDarMsg NewInstance()
        {
            return new SBDailyBoxInfo();
        }

        /// <summary>
        /// Byte count that Save writes: with a 4-byte int, 4 + 4 + 1 + 2 + 4 = 15.
        /// </summary>
        public int GetLength()
        {
            int retval = 0;
            retval += sizeof(int); // maxGauge
            retval += sizeof(int); // curGauge
            retval++; // message_indicator_
            retval += 2; // field_id:2
            retval += sizeof(int); // rewardBoxCnt
            return retval;
        }

        public bool Save( System.IO.BinaryWriter stream )
        {
            StreamHelper.Save(stream, maxGauge);
            StreamHelper.Save(stream, curGauge);
            // Count of tagged fields that follow; Load loops this many times, so it must match the
            // number of tagged fields written below.
            byte message_indicator_ = (byte)1;
            StreamHelper.Save(stream, message_indicator_);
            // The tag packs the field number into the upper bits and the wire type into the low
            // three: (1064 << 3) + 2 = 8514.
            UInt16 tmp_field_id_rewardBoxCnt = (UInt16)((1064 << 3) + 2);
            StreamHelper.Save( stream, tmp_field_id_rewardBoxCnt );
            StreamHelper.Save(stream, rewardBoxCnt);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, maxGauge);
            StreamHelper.Save(stream, curGauge);
            return true;
        }

        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            // A failed read returns false at once, and any fields read before it stay overwritten.
            if( ! StreamHelper.Load( stream, out maxGauge, bRequareByteOrder ) )
                return false;
            if( ! StreamHelper.Load( stream, out curGauge, bRequareByteOrder ) )
                return false;
            byte message_indicator_ = 0;
            if( !StreamHelper.Load( stream, out message_indicator_, bRequareByteOrder ) )
                return false;
            for(uint i=0; i<message_indicator_; ++i)
            {
                UInt16 fieldId = 0;
                if( !StreamHelper.Load( stream, out fieldId, bRequareByteOrder ) )
                    return false;
                // Example: tag 8514 gives field number 8514 >> 3 = 1064 and wire type 8514 & 7 =
                // 2.
                UInt16 fieldno = (UInt16)(fieldId >> 3);
                UInt16 wiretype = (UInt16)(fieldId & 0x0007);
                // The known field is read as an int whatever its wire type says.
                if(fieldno == 1064) {
                    if( ! StreamHelper.Load( stream, out rewardBoxCnt, bRequareByteOrder ) )
                        return false;
                    continue;
                }
                // Unknown fields are passed over so the stream can carry fields this class does
                // not read: types 0 to 3 are fixed widths of 1, 2, 4 and 8 bytes, and type 4 is an
                // int length followed by that many bytes.
                if(wiretype == 0) {
                    StreamHelper.Skip(stream, 1);
                }
                else if(wiretype == 1) {
                    StreamHelper.Skip(stream, 2);
                }
                else if(wiretype == 2) {
                    StreamHelper.Skip(stream, 4);
                }
                else if(wiretype == 3) {
                    StreamHelper.Skip(stream, 8);
                }
                else if(wiretype == 4) {
                    int dataLen = 0;
                    if( !StreamHelper.Load(stream, out dataLen, bRequareByteOrder ) )
                        return false;
                    StreamHelper.Skip(stream, dataLen);
                }
            }
            return true;
        }

        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if( ! StreamHelper.Load( stream, out maxGauge, bRequareByteOrder ) )
                return false;
            if( ! StreamHelper.Load( stream, out curGauge, bRequareByteOrder ) )
                return false;
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection renderer = new JsonObjectCollection();
            // SaveJSON here always returns true, so the "{}" fallback is not reached.
            if( !SaveJSON( renderer ) ) {
                return "{}";
            }
            return renderer.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("maxGauge", maxGauge));
            Json_root.Add(new JsonNumericValue("curGauge", curGauge));
            Json_root.Add(new JsonNumericValue("rewardBoxCnt", rewardBoxCnt));
            return true;
        }
    }
}
