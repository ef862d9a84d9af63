/*
 * Defines the response paired by name with AcquireLinkPrize_Req, carrying seqKey, errorcode, the
 * two UserId values and a LinkPrizeInfo. Save writes them in declaration order plus a zero
 * optional-field count. Load reads them in that order and then skips optional entries. The
 * WithoutOptional pair handles the same fields without the count byte. SaveJSON and ToString
 * produce a JSON view with each nested value as a named child object.
 */
using Telsavex.Quatano.Odin.UserManager;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    public class AcquireLinkPrize_Res : IDarMsg
    {
        public static uint msgid_ = 4052116341;
        public static string msgname_ = "CALVOBEX::CasinoStar::AcquireLinkPrize_Res";

        public uint seqKey;
        public uint errorcode;
        public UserId userId = new UserId();
        public UserId puserId = new UserId();
        public LinkPrizeInfo linkPrizeInfo = new LinkPrizeInfo();

        public AcquireLinkPrize_Res()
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
        /// Zeros only seqKey and errorcode. The three nested objects stay as their field
        /// initializers built them until Clear is called.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            errorcode = 0;
        }

        /// <summary>
        /// Returns all five fields, nested ones included, to their empty state so the instance can
        /// be loaded again.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;
            errorcode = 0;
            userId.Clear();
            puserId.Clear();
            linkPrizeInfo.Clear();
        }

        /// <summary>
        /// Returns a new default instance of this same type through the IDarMsg interface.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new AcquireLinkPrize_Res();
        }

        /// <summary>
        /// Follows Save's layout: 8 bytes for the two uints, the three nested lengths and 1 for the
        /// optional count. If each id takes 12 bytes and linkPrizeInfo takes 30, the result is 8 +
        /// 24 + 30 + 1 = 63.
        /// </summary>
        public int GetLength()
        {
            int len = 0;
            len += sizeof(uint);
            len += sizeof(uint);
            len += userId.GetLength();
            len += puserId.GetLength();
            len += linkPrizeInfo.GetLength();
            len += sizeof(byte);
            return len;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (!userId.Save(stream)) return false;
            if (!puserId.Save(stream)) return false;
            if (!linkPrizeInfo.Save(stream)) return false;
            // No optional entries are produced, but the count byte must still be written because
            // Load reads it unconditionally.
            byte optlen = 0;
            StreamHelper.Save(stream, optlen);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, (seqKey));
            StreamHelper.Save(stream, (errorcode));
            if (!userId.Save(stream)) return false;
            if (!puserId.Save(stream)) return false;
            if (!linkPrizeInfo.Save(stream)) return false;
            return true;
        }

        /// <summary>
        /// Returns false at the first read that fails. Fields read before it keep their new values,
        /// and later fields keep their old ones.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
            if (!userId.Load(stream, bRequareByteOrder)) return false;
            if (!puserId.Load(stream, bRequareByteOrder)) return false;
            if (!linkPrizeInfo.Load(stream, bRequareByteOrder)) return false;

            byte optlen = 0;
            if (!StreamHelper.Load(stream, out optlen, bRequareByteOrder)) return false;
            // Discards optional entries. For each one a ushort tag is read, and its low three bits
            // decide the skip: 1, 2, 4 or 8 bytes for the integer kinds, or an int length followed
            // by that many bytes for ARRAY.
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
        /// Counterpart of SaveWithoutOptional: it stops after linkPrizeInfo and reads no count
        /// byte.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
            if (!userId.Load(stream, bRequareByteOrder)) return false;
            if (!puserId.Load(stream, bRequareByteOrder)) return false;
            if (!linkPrizeInfo.Load(stream, bRequareByteOrder)) return false;
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root)) return "{}";
            return Json_root.ToString();
        }

        /// <summary>
        /// Emits errorcode as a plain number next to seqKey. If a nested SaveJSON returns false,
        /// the method stops with the earlier entries already added.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorcode", errorcode));
            {
                JsonObjectCollection userIdJson = new JsonObjectCollection("userId");
                if (!userId.SaveJSON(userIdJson)) return false;
                Json_root.Add(userIdJson);
            }
            {
                JsonObjectCollection puserIdJson = new JsonObjectCollection("puserId");
                if (!puserId.SaveJSON(puserIdJson)) return false;
                Json_root.Add(puserIdJson);
            }
            {
                JsonObjectCollection linkPrizeInfoJson = new JsonObjectCollection("linkPrizeInfo");
                if (!linkPrizeInfo.SaveJSON(linkPrizeInfoJson)) return false;
                Json_root.Add(linkPrizeInfoJson);
            }
            return true;
        }
    }
}
