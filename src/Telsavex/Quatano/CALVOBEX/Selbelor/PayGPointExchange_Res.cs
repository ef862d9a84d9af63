/*
 * Holds a response with a sequence key, an error code and three nested records (user key, game id
 * info, gpoint exchange info), and converts it to and from a binary stream and JSON. Save and Load
 * share one field order: two 4-byte unsigned ints, the three nested records, then a one-byte count
 * of optional entries. Save always writes that count as zero, but Load still walks any optional
 * entries in the data and skips each one by its encoded size. The WithoutOptional pair leaves out
 * the count byte, so both sides must use it together.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
    public class PayGPointExchange_Res : IDarMsg
    {
        public static uint msgid_ = 867922713U;
        public static string msgname_ = "CALVOBEX::Selbelor::PayGPointExchange_Res";

        public uint GetMessageId()
        {
            return msgid_;
        }

        public string GetMessageName()
        {
            return msgname_;
        }

        public PayGPointExchange_Res()
        {
            Init();
        }

        /// <summary>
        /// Resets only the two scalar fields; Clear also clears the nested records.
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
            gameIdInfo.Clear();
            gpointExchangeInfo.Clear();
        }

        /// <summary>
        /// Factory used through the interface: returns a new object with Init defaults and copies
        /// nothing from this one.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new PayGPointExchange_Res();
        }

        /// <summary>
        /// Gives the byte size that Save writes: 4 for seqKey, 4 for errorcode, the nested sizes,
        /// and 1 for the option count. For example, nested sizes 10, 6 and 20 give 4+4+10+6+20+1 =
        /// 45. SaveWithoutOptional writes one byte less.
        /// </summary>
        public int GetLength()
        {
            int ret = 0;
            ret += 4;
            ret += 4;
            ret += userKey.GetLength();
            ret += gameIdInfo.GetLength();
            ret += gpointExchangeInfo.GetLength();
            ret += 1;
            return ret;
        }

        /// <summary>
        /// Scalar writes are not checked; only a nested record's false result stops the save, and
        /// the stream is then left partly written.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey); // seqKey
            StreamHelper.Save(stream, errorcode); // errorcode
            if (!userKey.Save(stream)) { return false; } // userKey
            if (!gameIdInfo.Save(stream)) { return false; } // gameIdInfo
            if (!gpointExchangeInfo.Save(stream)) { return false; } // gpointExchangeInfo
            byte optCnt = (byte)((0));
            StreamHelper.Save(stream, optCnt);
            // opt param
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey); // seqKey
            StreamHelper.Save(stream, errorcode); // errorcode
            if (!userKey.Save(stream)) { return false; } // userKey
            if (!gameIdInfo.Save(stream)) { return false; } // gameIdInfo
            if (!gpointExchangeInfo.Save(stream)) { return false; } // gpointExchangeInfo
            return true;
        }

        /// <summary>
        /// Reads fields in Save's order and hands the flag unchanged to every scalar and nested
        /// load. If a read fails, the fields read before it stay overwritten.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; } // seqKey
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; } // errorcode
            if (!userKey.Load(stream, bRequareByteOrder)) { return false; } // userKey
            if (!gameIdInfo.Load(stream, bRequareByteOrder)) { return false; } // gameIdInfo
            if (!gpointExchangeInfo.Load(stream, bRequareByteOrder)) { return false; } // gpointExchangeInfo
            byte optCnt = 0;
            if (!StreamHelper.Load(stream, out optCnt, bRequareByteOrder)) { return false; } // opt param cnt
            // This message has no optional fields of its own, so each entry is skipped by its low
            // three bits: 0 to 3 mean 1, 2, 4 or 8 bytes, and 4 means a 4-byte int length followed
            // by that many bytes. For example, fieldInfo 3258 has low bits 2, so 4 bytes are
            // skipped.
            for (uint i = 0; i < optCnt; ++i)
            {
                ushort fieldInfo = 0;
                if (!StreamHelper.Load(stream, out fieldInfo, bRequareByteOrder)) { return false; }
                ushort valueType = (ushort)(fieldInfo & 0x7);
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
                    // Types 5 to 7 have no size rule; outside debug builds the loop goes on
                    // without skipping any bytes.
                    System.Diagnostics.Debug.Assert(false);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads no option count, so it matches only data written by SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; } // seqKey
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; } // errorcode
            if (!userKey.Load(stream, bRequareByteOrder)) { return false; } // userKey
            if (!gameIdInfo.Load(stream, bRequareByteOrder)) { return false; } // gameIdInfo
            if (!gpointExchangeInfo.Load(stream, bRequareByteOrder)) { return false; } // gpointExchangeInfo
            return true;
        }

        /// <summary>
        /// Returns "{}" if any nested record fails to serialize, and drops whatever was already
        /// added.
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

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
            Json_root.Add(new JsonNumericValue("errorcode", (long)errorcode));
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
            {
                var obj = new JsonObjectCollection("gpointExchangeInfo");
                if (!gpointExchangeInfo.SaveJSON(obj)) { return false; }
                Json_root.Add(obj);
            }
            return true;
        }

        public uint seqKey;
        public uint errorcode;
        public UserKey userKey = new UserKey();
        public GameIdInfo gameIdInfo = new GameIdInfo();
        public GPointExchangeInfo gpointExchangeInfo = new GPointExchangeInfo();
    }
}
