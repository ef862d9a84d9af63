/*
 * Defines the response paired by name with AchieveSBBox_Req, carrying seqKey, an errorcode, the
 * UserKey and an SBAchieveBoxResult. Save writes those four in that order and ends with a zero
 * optional-field count. Load reads them back in the same order and then skips whatever optional
 * entries follow. The WithoutOptional variants drop only that trailing count byte. ToString and
 * SaveJSON render the same fields as a JSON object, with userKey and result as nested child
 * objects.
 */
using Telsavex.Quatano.Odin.UserManager;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    public class AchieveSBBox_Res : IDarMsg
    {
        public static uint msgid_ = 2212618992;
        public static string msgname_ = "CALVOBEX::CasinoStar::AchieveSBBox_Res";

        public uint seqKey;
        public uint errorcode;
        public UserKey userKey = new UserKey();
        public SBAchieveBoxResult result = new SBAchieveBoxResult();

        public AchieveSBBox_Res()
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
        /// Sets the two scalars to zero. The nested userKey and result come from field initializers
        /// and are emptied only by Clear.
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
            result.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new AchieveSBBox_Res();
        }

        /// <summary>
        /// Adds two 4-byte uints, both nested lengths and the 1-byte optional count. With nested
        /// lengths of 10 and 20, this gives 4 + 4 + 10 + 20 + 1 = 39.
        /// </summary>
        public int GetLength()
        {
            int len = 0;
            len += sizeof(uint);
            len += sizeof(uint);
            len += userKey.GetLength();
            len += result.GetLength();
            len += sizeof(byte);
            return len;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (!userKey.Save(stream)) return false;
            if (!result.Save(stream)) return false;
            // Always zero, because this message writes no optional entries; Load on the reading
            // side still reads this count.
            byte optlen = 0;
            StreamHelper.Save(stream, optlen);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, (seqKey));
            StreamHelper.Save(stream, (errorcode));
            if (!userKey.Save(stream)) return false;
            if (!result.Save(stream)) return false;
            return true;
        }

        /// <summary>
        /// Field order here must match Save exactly, because the fixed fields carry no tags.
        /// Swapping the seqKey and errorcode reads would silently exchange their values.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
            if (!userKey.Load(stream, bRequareByteOrder)) return false;
            if (!result.Load(stream, bRequareByteOrder)) return false;

            byte optlen = 0;
            if (!StreamHelper.Load(stream, out optlen, bRequareByteOrder)) return false;
            // Skips optional entries by tag. The low three bits select a 1, 2, 4 or 8 byte
            // payload, or an int-prefixed byte run for ARRAY, and any other kind consumes only the
            // 2-byte tag. Nothing from these entries is kept.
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

        /// <summary>
        /// Pairs only with SaveWithoutOptional; reading a stream written by Save would leave its
        /// trailing count byte unread.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
            if (!userKey.Load(stream, bRequareByteOrder)) return false;
            if (!result.Load(stream, bRequareByteOrder)) return false;
            return true;
        }

        /// <summary>
        /// Returns "{}" instead of a partial object when a nested SaveJSON fails.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root)) return "{}";
            return Json_root.ToString();
        }

        /// <summary>
        /// Adds entries to the caller's collection as it goes, so on a false return the collection
        /// already holds the fields added before the failure.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorcode", errorcode));
            {
                JsonObjectCollection userKeyJson = new JsonObjectCollection("userKey");
                if (!userKey.SaveJSON(userKeyJson)) return false;
                Json_root.Add(userKeyJson);
            }
            {
                JsonObjectCollection resultJson = new JsonObjectCollection("result");
                if (!result.SaveJSON(resultJson)) return false;
                Json_root.Add(resultJson);
            }
            return true;
        }
    }
}
