/*
 * Holds the reply to a web charge: a sequence key, an error code, and user, game and charge
 * records, convertible to a binary stream and to JSON. The binary form is two 4-byte unsigned
 * ints, the three nested records in that order, then an option count that Save sets to zero. Load
 * accepts a nonzero count and discards each optional entry by its encoded size, so fields appended
 * to the data do not break reading. ToString builds its text through SaveJSON.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
    public class PayWebCharge_Res : IDarMsg
    {
        public static uint msgid_ = 2061989023U;
        public static string msgname_ = "CALVOBEX::Selbelor::PayWebCharge_Res";

        public uint GetMessageId()
        {
            return msgid_;
        }

        public string GetMessageName()
        {
            return msgname_;
        }

        public PayWebCharge_Res()
        {
            Init();
        }

        /// <summary>
        /// Resets seqKey and errorcode only; the nested records are cleared only by Clear.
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
            chargeInfo.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new PayWebCharge_Res();
        }

        /// <summary>
        /// Matches Save: 4+4 for the two ints, the nested sizes, and 1 for the zero count. With
        /// nested sizes 10, 6 and 12 the result is 37.
        /// </summary>
        public int GetLength()
        {
            int ret = 0;
            ret += 4;
            ret += 4;
            ret += userKey.GetLength();
            ret += gameIdInfo.GetLength();
            ret += chargeInfo.GetLength();
            ret += 1;
            return ret;
        }

        /// <summary>
        /// Only the nested writes report failure, and a failure leaves the stream partly written.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey); // seqKey
            StreamHelper.Save(stream, errorcode); // errorcode
            if (!userKey.Save(stream)) { return false; } // userKey
            if (!gameIdInfo.Save(stream)) { return false; } // gameIdInfo
            if (!chargeInfo.Save(stream)) { return false; } // chargeInfo
            // With no optional fields, the count is always zero and nothing follows it.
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
            if (!chargeInfo.Save(stream)) { return false; } // chargeInfo
            return true;
        }

        /// <summary>
        /// Every load gets the same flag; if a read fails, the fields read before it stay
        /// overwritten.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; } // seqKey
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; } // errorcode
            if (!userKey.Load(stream, bRequareByteOrder)) { return false; } // userKey
            if (!gameIdInfo.Load(stream, bRequareByteOrder)) { return false; } // gameIdInfo
            if (!chargeInfo.Load(stream, bRequareByteOrder)) { return false; } // chargeInfo
            byte optCnt = 0;
            if (!StreamHelper.Load(stream, out optCnt, bRequareByteOrder)) { return false; } // opt param cnt
            // All optional entries are unknown here, so each is skipped by its low three bits. For
            // example, a header of 1940 has low bits 4, so a 4-byte int length is read and that
            // many bytes are skipped.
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
                    // Types 5 to 7 have no size rule; outside debug builds no bytes are skipped
                    // for that entry.
                    System.Diagnostics.Debug.Assert(false);
                }
            }
            return true;
        }

        /// <summary>
        /// Expects no count byte, so it pairs only with SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; } // seqKey
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; } // errorcode
            if (!userKey.Load(stream, bRequareByteOrder)) { return false; } // userKey
            if (!gameIdInfo.Load(stream, bRequareByteOrder)) { return false; } // gameIdInfo
            if (!chargeInfo.Load(stream, bRequareByteOrder)) { return false; } // chargeInfo
            return true;
        }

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
        /// The two ints are widened to long so they keep their unsigned value; each nested record
        /// becomes a named child object.
        /// </summary>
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
                var obj = new JsonObjectCollection("chargeInfo");
                if (!chargeInfo.SaveJSON(obj)) { return false; }
                Json_root.Add(obj);
            }
            return true;
        }

        public uint seqKey;
        public uint errorcode;
        public UserKey userKey = new UserKey();
        public GameIdInfo gameIdInfo = new GameIdInfo();
        public ChargeInfo chargeInfo = new ChargeInfo();
    }
}
