/*
 * Carries a VIP status snapshot as a binary message with five fixed fields: three flags and two
 * long values. It defines no optional fields, so Save writes a zero count after vipRemainTime.
 * Load still walks any optional entries a sender includes and skips each one by its type code.
 * GetLength sizes Save's output, the WithoutOptional pair leaves out the count byte, and ToString
 * builds its text through SaveJSON.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    public class PurchaseCompleteInfo : IDarMsg
    {
        public static uint msgid_ = 441849156;
        public static string msgname_ = "CALVOBEX::CasinoStar::PurchaseCompleteInfo";
        public bool isVIPUser;
        public bool isFirstAccessVIP;
        public bool isBefore60daysVIPYN;
        public long vipExpireTime;
        public long vipRemainTime;

        public PurchaseCompleteInfo() { Init(); }

        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        /// <summary>
        /// Sets all flags to false and both long values to zero; Clear repeats the same
        /// assignments.
        /// </summary>
        public void Init()
        {
            isVIPUser = false;
            isFirstAccessVIP = false;
            isBefore60daysVIPYN = false;
            vipExpireTime = 0;
            vipRemainTime = 0;
        }

        public void Clear()
        {
            isVIPUser = false;
            isFirstAccessVIP = false;
            isBefore60daysVIPYN = false;
            vipExpireTime = 0;
            vipRemainTime = 0;
        }

        public IDarMsg NewInstance() { return new PurchaseCompleteInfo(); }

        /// <summary>
        /// Counts 1+1+1 for the flags, 8+8 for the longs and 1 for the count byte, giving a
        /// constant 20. No strings are involved, so the length never depends on field values.
        /// </summary>
        public int GetLength()
        {
            int curLen = 0;
            curLen += sizeof(bool); //isVIPUser
            curLen += sizeof(bool); //isFirstAccessVIP
            curLen += sizeof(bool); //isBefore60daysVIPYN
            curLen += sizeof(long); //vipExpireTime
            curLen += sizeof(long); //vipRemainTime
            curLen += sizeof(byte); //=============end fix field===============

            return curLen;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, isVIPUser);
            StreamHelper.Save(stream, isFirstAccessVIP);
            StreamHelper.Save(stream, isBefore60daysVIPYN);
            StreamHelper.Save(stream, vipExpireTime);
            StreamHelper.Save(stream, vipRemainTime);
            // No entries follow this count, so a reader's optional-field loop does not run.
            byte optionalFieldCount = 0;
            StreamHelper.Save(stream, optionalFieldCount);

            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, isVIPUser);
            StreamHelper.Save(stream, isFirstAccessVIP);
            StreamHelper.Save(stream, isBefore60daysVIPYN);
            StreamHelper.Save(stream, vipExpireTime);
            StreamHelper.Save(stream, vipRemainTime);


            return true;
        }

        /// <summary>
        /// Any failed read returns false at once, and fields already loaded keep their new values.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if(!StreamHelper.Load(stream, out isVIPUser, bRequareByteOrder)) { return false; } //isVIPUser
            if(!StreamHelper.Load(stream, out isFirstAccessVIP, bRequareByteOrder)) { return false; } //isFirstAccessVIP
            if(!StreamHelper.Load(stream, out isBefore60daysVIPYN, bRequareByteOrder)) { return false; } //isBefore60daysVIPYN
            if(!StreamHelper.Load(stream, out vipExpireTime, bRequareByteOrder)) { return false; } //vipExpireTime
            if(!StreamHelper.Load(stream, out vipRemainTime, bRequareByteOrder)) { return false; } //vipRemainTime
            byte optionalFieldCount = 0;
            if(!StreamHelper.Load(stream, out optionalFieldCount, bRequareByteOrder)) { return false; } //optionalFieldCount
            // No field number is handled here, so every optional entry falls to the default
            // branch. The tag's low three bits decide how many bytes to skip, which lets this
            // class read messages from senders that add optional fields.
            for(uint i=0; i< optionalFieldCount; ++i)
            {
                ushort fieldId = 0;
                if(!StreamHelper.Load(stream, out fieldId, bRequareByteOrder)) { return false; }
                ushort field = (ushort)(fieldId >> 3);
                ushort type  = (ushort)(fieldId & 0x0007);
                switch (field)
                {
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
                            // A string entry holds a four-byte length and then that many bytes,
                            // and both are consumed here.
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
        /// Reads only the five fixed fields and no count byte, so it pairs with
        /// SaveWithoutOptional. Reading Save's output this way leaves the count byte unread in the
        /// stream.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if(!StreamHelper.Load(stream, out isVIPUser, bRequareByteOrder)) { return false; } //isVIPUser
            if(!StreamHelper.Load(stream, out isFirstAccessVIP, bRequareByteOrder)) { return false; } //isFirstAccessVIP
            if(!StreamHelper.Load(stream, out isBefore60daysVIPYN, bRequareByteOrder)) { return false; } //isBefore60daysVIPYN
            if(!StreamHelper.Load(stream, out vipExpireTime, bRequareByteOrder)) { return false; } //vipExpireTime
            if(!StreamHelper.Load(stream, out vipRemainTime, bRequareByteOrder)) { return false; } //vipRemainTime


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
        /// Flags become JSON booleans, while vipExpireTime and vipRemainTime are written as strings
        /// of their decimal text. Always returns true, so ToString never returns "{}".
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonBooleanValue("isVIPUser", isVIPUser));
            Json_root.Add(new JsonBooleanValue("isFirstAccessVIP", isFirstAccessVIP));
            Json_root.Add(new JsonBooleanValue("isBefore60daysVIPYN", isBefore60daysVIPYN));
            Json_root.Add(new JsonStringValue("vipExpireTime", vipExpireTime.ToString()));
            Json_root.Add(new JsonStringValue("vipRemainTime", vipRemainTime.ToString()));

            return true;
        }

    }
}
