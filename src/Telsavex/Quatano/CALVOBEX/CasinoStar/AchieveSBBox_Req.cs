/*
 * Defines a request message that carries a sequence key and a UserKey, with binary and JSON
 * serialization through IDarMsg. Save writes seqKey, then the UserKey, then a one-byte
 * optional-field count that is always zero. Load reads the same fields in the same order, then
 * reads and skips any optional entries that follow. The WithoutOptional pair handles the same
 * fields without that trailing count byte, so the two forms cannot be mixed on one stream.
 */
using Telsavex.Quatano.Odin.UserManager;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    public class AchieveSBBox_Req : IDarMsg
    {
        /// <summary>
        /// Identifier returned by GetMessageId; msgname_ is the matching name that GetMessageName
        /// returns.
        /// </summary>
        public static uint msgid_ = 2140688094;
        public static string msgname_ = "CALVOBEX::CasinoStar::AchieveSBBox_Req";

        public uint seqKey;
        public UserKey userKey = new UserKey();

        public AchieveSBBox_Req()
        {
            Init();
        }

        public uint GetMessageId()
        {
            return msgid_;
        }

        public string GetMessageName()
        {
            return msgname_;
        }

        /// <summary>
        /// Resets only seqKey. userKey is already a new object from its field initializer, and only
        /// Clear empties it.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
        }

        public void Clear()
        {
            seqKey = 0;
            userKey.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new AchieveSBBox_Req();
        }

        /// <summary>
        /// Counts the bytes Save writes: 4 for seqKey, the UserKey's own length, and 1 for the
        /// optional count. That is one byte more than SaveWithoutOptional writes.
        /// </summary>
        public int GetLength()
        {
            int len = 0;
            len += sizeof(uint);
            len += userKey.GetLength();
            len += sizeof(byte);
            return len;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (!userKey.Save(stream)) return false;
            // No optional entries are ever written, but this byte is still needed because Load
            // always reads it.
            byte optlen = 0;
            StreamHelper.Save(stream, optlen);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, (seqKey));
            if (!userKey.Save(stream)) return false;
            return true;
        }

        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            // Returns false at the first failed read, and fields read before it keep their new
            // values.
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (!userKey.Load(stream, bRequareByteOrder)) return false;

            byte optlen = 0;
            if (!StreamHelper.Load(stream, out optlen, bRequareByteOrder)) return false;
            // Each optional entry is a ushort tag whose low three bits choose how much payload to
            // skip; for a tag of 0x0013, kind is 0x0013 & 0x07 = 3. An ARRAY entry carries an int
            // length, and that many bytes are skipped. A kind that matches none of the five enum
            // values skips nothing after the tag.
            for (uint i = 0; i < optlen; ++i)
            {
                ushort type;
                if (!StreamHelper.Load(stream, out type, bRequareByteOrder)) return false;
                var kind = type & 0x07;
                if (kind == (ushort)OptionalDataType.OPTIONAL_DATA_TYPE_INT8)
                {
                    StreamHelper.Skip(stream, sizeof(byte));
                }
                else if (kind == (ushort)OptionalDataType.OPTIONAL_DATA_TYPE_INT16)
                {
                    StreamHelper.Skip(stream, sizeof(short));
                }
                else if (kind == (ushort)OptionalDataType.OPTIONAL_DATA_TYPE_INT32)
                {
                    StreamHelper.Skip(stream, sizeof(int));
                }
                else if (kind == (ushort)OptionalDataType.OPTIONAL_DATA_TYPE_INT64)
                {
                    StreamHelper.Skip(stream, sizeof(long));
                }
                else if (kind == (ushort)OptionalDataType.OPTIONAL_DATA_TYPE_ARRAY)
                {
                    int arraySize = 0;
                    if (!StreamHelper.Load(stream, out arraySize, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, arraySize);
                }
            }

            return true;
        }

        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (!userKey.Load(stream, bRequareByteOrder)) return false;
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root)) return "{}";
            return Json_root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            {
                JsonObjectCollection userKeyJson = new JsonObjectCollection("userKey");
                if (!userKey.SaveJSON(userKeyJson)) return false;
                Json_root.Add(userKeyJson);
            }
            return true;
        }
    }
}
