using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    public class GetHalloweenEventPrizeInfo_Req : IDarMsg
    {

        public static uint msgid_ = 1363105654;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetHalloweenEventPrizeInfo_Req";

        public UInt32 seqKey;

        public GetHalloweenEventPrizeInfo_Req()
        {
            Init();
        }

        public UInt32 GetMessageId()
        {
            return GetHalloweenEventPrizeInfo_Req.msgid_;
        }
        public string GetMessageName()
        {
            return GetHalloweenEventPrizeInfo_Req.msgname_;
        }

        public void Init()
        {
            seqKey = 0;
        }
        public void Clear()
        {
            seqKey = 0;
        }

        public  IDarMsg NewInstance()
        {
            return new GetHalloweenEventPrizeInfo_Req();
        }

        public int GetLength()
        {
            int anonymous_len_ = 0;
            anonymous_len_ += 4;		//  seqKey=4 bytes
            // Save always writes this count byte, so the full message is 4 bytes for seqKey plus
            // 1, which is 5.
            anonymous_len_ += 1;		//  Optional length
            return anonymous_len_;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            // No optional fields are sent, so the count is always zero.
            Byte OptionalItemNum_ = 0;
            StreamHelper.Save(stream, OptionalItemNum_);
            return true;
        }

        /// <summary>
        /// This writes only the 4-byte seqKey with no count byte, one byte shorter than GetLength
        /// reports. Read it back with LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            Byte OptionalItemNum_;
            if (!StreamHelper.Load(stream, out OptionalItemNum_, bRequareByteOrder))
                return false;
            // Optional fields are read only to consume their bytes. This message keeps none of
            // them, and skipping them keeps the stream aligned for whatever follows.
            for (uint OptionalLoop_ = 0; OptionalLoop_ < OptionalItemNum_; OptionalLoop_++)
            {
                UInt16 OptionalSign_;
                if (!StreamHelper.Load(stream, out OptionalSign_, bRequareByteOrder))
                    return false;
                // The low three bits of the sign pick the value type, which tells how many payload
                // bytes to skip. The other bits are not used here.
                UInt16 OptionalId_ = (UInt16)(OptionalSign_ & 7);
                switch (OptionalId_)
                {
                case 0: // Int8
                    StreamHelper.Skip(stream, 1);
                    break;
                case 1: // Int16
                    StreamHelper.Skip(stream, 2);
                    break;
                case 2: // Int32
                    StreamHelper.Skip(stream, 4);
                    break;
                case 3: // Int64
                    StreamHelper.Skip(stream, 8);
                    break;
                case 4: // string
                    Int32 OptionalStrLen_;
                    // A string field carries an Int32 length prefix, followed by that many bytes.
                    if (!StreamHelper.Load(stream, out OptionalStrLen_, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, OptionalStrLen_);
                    break;
                }
            }
            return true;
        }

        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection coll = new JsonObjectCollection();
            if (!this.SaveJSON(coll))
                return "{}";
            return coll.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // seqKey is widened to Int64 for the JSON numeric value, and every UInt32 fits.
            Json_root.Add(new JsonNumericValue("seqKey", (Int64)seqKey));
            return true;
        }

    }
}
