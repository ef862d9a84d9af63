/*
 * Holds a web charge request: a sequence key, user and game records, a charge type, a 64-bit
 * amount, two strings, and three optional fields (adminId, promotionCode, productCode). It also
 * converts the request to and from binary and JSON. Save writes the required fields, then a
 * one-byte count fixed at 3, then each optional field as a 2-byte header followed by its value.
 * The header keeps the field identifier in its upper 13 bits and a value type in its low 3 bits.
 * Load reads in the same order and dispatches optional entries by identifier, skipping unknown
 * ones by value type. GetLength counts exactly what Save writes.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
    public class PayWebCharge_Req : IDarMsg
    {
        public static uint msgid_ = 2214081938U;
        public static string msgname_ = "CALVOBEX::Selbelor::PayWebCharge_Req";

        public uint GetMessageId()
        {
            return msgid_;
        }

        public string GetMessageName()
        {
            return msgname_;
        }

        public PayWebCharge_Req()
        {
            Init();
        }

        /// <summary>
        /// Sets every scalar to its default and every string to empty rather than null; the nested
        /// records are reset only by Clear.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            chargeType = WebChargeType.Shop;
            chargeMoney = 0;
            payCode = string.Empty;
            payDesc = string.Empty;
            adminId = string.Empty;
            promotionCode = 0;
            productCode = string.Empty;
        }

        public void Clear()
        {
            seqKey = 0;
            userKey.Clear();
            gameIdInfo.Clear();
            chargeType = WebChargeType.Shop;
            chargeMoney = 0;
            payCode = string.Empty;
            payDesc = string.Empty;
            adminId = string.Empty;
            promotionCode = 0;
            productCode = string.Empty;
        }

        public IDarMsg NewInstance()
        {
            return new PayWebCharge_Req();
        }

        /// <summary>
        /// Mirrors Save byte for byte: 4 for seqKey, the nested sizes, 4 for chargeType, 8 for
        /// chargeMoney, and 4 plus the encoded bytes for each of payCode and payDesc. Then 1 for
        /// the count, and per option a 2-byte header plus its value. With empty strings and nested
        /// sizes 10 and 6: 4+10+6+4+8+4+4+1+(2+4+4)+(2+4)+(2+4+4) = 67.
        /// </summary>
        public int GetLength()
        {
            int ret = 0;
            ret += 4;
            ret += userKey.GetLength();
            ret += gameIdInfo.GetLength();
            ret += 4;
            ret += 8;
            ret += 4;
            ret += StreamHelper.defaultEncoder_.GetByteCount(payCode);
            ret += 4;
            ret += StreamHelper.defaultEncoder_.GetByteCount(payDesc);
            ret += 1;
            ret += 2;
            ret += 4;
            ret += 4;
            ret += StreamHelper.defaultEncoder_.GetByteCount(adminId);
            ret += 2;
            ret += 4;
            ret += 2;
            ret += 4;
            ret += 4;
            ret += StreamHelper.defaultEncoder_.GetByteCount(productCode);
            return ret;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey); // seqKey
            if (!userKey.Save(stream)) { return false; } // userKey
            if (!gameIdInfo.Save(stream)) { return false; } // gameIdInfo
            // The enum is written as a 4-byte int, which matches the 4 bytes GetLength counts and
            // the int that Load reads back.
            int chargeType_work = (int)chargeType;
            StreamHelper.Save(stream, chargeType_work); // chargeType
            StreamHelper.Save(stream, chargeMoney); // chargeMoney
            StreamHelper.Save(stream, payCode); // payCode
            StreamHelper.Save(stream, payDesc); // payDesc
            // This count must equal the number of optional blocks written below, because Load
            // reads exactly that many headers.
            byte optCnt = (byte)((3));
            StreamHelper.Save(stream, optCnt);
            // opt param
            ushort optFieldInfo_adminId = (ushort)(((242 << 3) | 4));
            StreamHelper.Save(stream, optFieldInfo_adminId);
            // The size is the encoded byte count plus the 4 that GetLength counts beside each
            // string, so a reader that skips identifier 242 passes the whole string. An encoded
            // length of 5 gives a size of 9.
            uint optSize_adminId = (uint)(StreamHelper.defaultEncoder_.GetByteCount(adminId) + 4);
            StreamHelper.Save(stream, optSize_adminId);
            StreamHelper.Save(stream, adminId);
            // Header 407<<3 | 2 = 3258; value type 2 marks a fixed 4-byte value, so no size field
            // comes before the int.
            ushort optFieldInfo_promotionCode = (ushort)(((407 << 3) | 2));
            StreamHelper.Save(stream, optFieldInfo_promotionCode);
            StreamHelper.Save(stream, promotionCode);
            // Header 1720<<3 | 4 = 13764; identifiers up to 8191 fit, since 13 bits remain above
            // the type bits in a ushort.
            ushort optFieldInfo_productCode = (ushort)(((1720 << 3) | 4));
            StreamHelper.Save(stream, optFieldInfo_productCode);
            uint optSize_productCode = (uint)(StreamHelper.defaultEncoder_.GetByteCount(productCode) + 4);
            StreamHelper.Save(stream, optSize_productCode);
            StreamHelper.Save(stream, productCode);
            return true;
        }

        /// <summary>
        /// Writes only the required fields with no count byte, so only LoadWithoutOptional reads it
        /// back. Its output is shorter than what GetLength reports.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey); // seqKey
            if (!userKey.Save(stream)) { return false; } // userKey
            if (!gameIdInfo.Save(stream)) { return false; } // gameIdInfo
            int chargeType_work = (int)chargeType;
            StreamHelper.Save(stream, chargeType_work); // chargeType
            StreamHelper.Save(stream, chargeMoney); // chargeMoney
            StreamHelper.Save(stream, payCode); // payCode
            StreamHelper.Save(stream, payDesc); // payDesc
            return true;
        }

        /// <summary>
        /// Optional fields missing from the data keep their earlier values, which Init or Clear set
        /// to defaults. If a read fails, the fields read before it stay overwritten.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; } // seqKey
            if (!userKey.Load(stream, bRequareByteOrder)) { return false; } // userKey
            if (!gameIdInfo.Load(stream, bRequareByteOrder)) { return false; } // gameIdInfo
            int chargeType_work = 0;
            if (!StreamHelper.Load(stream, out chargeType_work, bRequareByteOrder)) { return false; } // chargeType
            // The int is cast with no range check, so any number becomes an enum value, even one
            // with no named member.
            chargeType = (WebChargeType)chargeType_work;
            if (!StreamHelper.Load(stream, out chargeMoney, bRequareByteOrder)) { return false; } // chargeMoney
            if (!StreamHelper.Load(stream, out payCode, bRequareByteOrder)) { return false; } // payCode
            if (!StreamHelper.Load(stream, out payDesc, bRequareByteOrder)) { return false; } // payDesc
            byte optCnt = 0;
            if (!StreamHelper.Load(stream, out optCnt, bRequareByteOrder)) { return false; } // opt param cnt
            for (uint i = 0; i < optCnt; ++i)
            {
                ushort fieldInfo = 0;
                if (!StreamHelper.Load(stream, out fieldInfo, bRequareByteOrder)) { return false; }
                // Splits the header: 1940 >> 3 = 242 and 1940 & 7 = 4.
                ushort ident = (ushort)((fieldInfo >> 3));
                ushort valueType = (ushort)(fieldInfo & 0x7);
                switch (ident)
                {
                    case 242: // adminId
                        // For string options the size field is consumed first, then the string is
                        // read by its own load.
                        uint optLen_adminId = 0;
                        if (!StreamHelper.Load(stream, out optLen_adminId, bRequareByteOrder)) { return false; }
                        if (!StreamHelper.Load(stream, out adminId, bRequareByteOrder)) { return false; } // adminId
                        break;
                    // The 4-byte int follows the header directly, as value type 2 implies.
                    case 407: // promotionCode
                        if (!StreamHelper.Load(stream, out promotionCode, bRequareByteOrder)) { return false; } // promotionCode
                        break;
                    case 1720: // productCode
                        uint optLen_productCode = 0;
                        if (!StreamHelper.Load(stream, out optLen_productCode, bRequareByteOrder)) { return false; }
                        if (!StreamHelper.Load(stream, out productCode, bRequareByteOrder)) { return false; } // productCode
                        break;
                    // Unknown identifiers are skipped by value type. Types 0 to 3 mean 1, 2, 4 or
                    // 8 bytes. Type 4 reads a 4-byte int and skips that many bytes, which for a
                    // Save-written string is its size field covering the prefix and the bytes.
                    default:
                        if (valueType == 0)
                        {
                            StreamHelper.Skip(stream, 1);
                        }
                        else if (valueType == 1)
                        {
                            StreamHelper.Skip(stream, 2);
                        }
                        else if (valueType == 2)
                        {
                            StreamHelper.Skip(stream, 4);
                        }
                        else if (valueType == 3)
                        {
                            StreamHelper.Skip(stream, 8);
                        }
                        else if (valueType == 4)
                        {
                            int length = 0;
                            if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) { return false; }
                            StreamHelper.Skip(stream, length);
                        }
                        else
                        {
                            // Types 5 to 7 have no size rule; outside debug builds nothing is
                            // skipped, and the next header is read from the following bytes.
                            System.Diagnostics.Debug.Assert(false);
                        }
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads no option count or optional fields, so it matches only data written by
        /// SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; } // seqKey
            if (!userKey.Load(stream, bRequareByteOrder)) { return false; } // userKey
            if (!gameIdInfo.Load(stream, bRequareByteOrder)) { return false; } // gameIdInfo
            int chargeType_work = 0;
            if (!StreamHelper.Load(stream, out chargeType_work, bRequareByteOrder)) { return false; } // chargeType
            chargeType = (WebChargeType)chargeType_work;
            if (!StreamHelper.Load(stream, out chargeMoney, bRequareByteOrder)) { return false; } // chargeMoney
            if (!StreamHelper.Load(stream, out payCode, bRequareByteOrder)) { return false; } // payCode
            if (!StreamHelper.Load(stream, out payDesc, bRequareByteOrder)) { return false; } // payDesc
            return true;
        }

        /// <summary>
        /// Returns "{}" when a nested record fails, discarding the values already added.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection root = new JsonObjectCollection();
            if (!SaveJSON(root))
            {
                return "{}";
            }
            return root.ToString();
        }

        /// <summary>
        /// chargeMoney is written as a JSON string of its decimal text, so 1500 becomes "1500",
        /// while chargeType and promotionCode are written as numbers. The optional strings are
        /// always emitted, even when empty.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
            {
                var obj = new JsonObjectCollection("userKey");
                if (!userKey.SaveJSON(obj)) { return false; }
                Json_root.Add(obj);
            }
            {
                var obj = new JsonObjectCollection("gameIdInfo");
                if (!gameIdInfo.SaveJSON(obj)) { return false; }
                Json_root.Add(obj);
            }
            Json_root.Add(new JsonNumericValue("chargeType", (int)chargeType));
            Json_root.Add(new JsonStringValue("chargeMoney", chargeMoney.ToString()));
            Json_root.Add(new JsonStringValue("payCode", payCode));
            Json_root.Add(new JsonStringValue("payDesc", payDesc));
            Json_root.Add(new JsonStringValue("adminId", adminId));
            Json_root.Add(new JsonNumericValue("promotionCode", (int)promotionCode));
            Json_root.Add(new JsonStringValue("productCode", productCode));
            return true;
        }

        public uint seqKey;
        public UserKey userKey = new UserKey();
        public GameIdInfo gameIdInfo = new GameIdInfo();
        public WebChargeType chargeType;
        public long chargeMoney;
        public string payCode;
        public string payDesc;
        public string adminId;
        public int promotionCode;
        public string productCode;
    }
}
