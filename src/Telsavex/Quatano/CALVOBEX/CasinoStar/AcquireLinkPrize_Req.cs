/*
 * Defines a request message holding a sequence key, two UserId values (userId and puserId) and a
 * linktoken string, serialized through IDarMsg. Save writes the fields in declaration order,
 * followed by a zero optional-field count. Load reads them back in that order and skips any
 * optional entries. SaveJSON emits both ids as nested objects and linktoken as a JSON string.
 */
using Telsavex.Quatano.Odin.UserManager;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    public class AcquireLinkPrize_Req : IDarMsg
    {
        public static uint msgid_ = 1823947274;
        public static string msgname_ = "CALVOBEX::CasinoStar::AcquireLinkPrize_Req";

        public uint seqKey;
        public UserId userId = new UserId();
        public UserId puserId = new UserId();
        /// <summary>
        /// Both Init and Clear reset this to string.Empty, so a new or cleared instance starts with
        /// an empty string, not null.
        /// </summary>
        public string linktoken;

        public AcquireLinkPrize_Req()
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
        /// Leaves userId and puserId as their initializers built them; Clear is the call that
        /// empties them.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            linktoken = string.Empty;
        }

        public void Clear()
        {
            seqKey = 0;
            userId.Clear();
            puserId.Clear();
            linktoken = string.Empty;
        }

        public IDarMsg NewInstance()
        {
            return new AcquireLinkPrize_Req();
        }

        /// <summary>
        /// Counts the string as an int-sized prefix plus its encoded bytes from
        /// StreamHelper.defaultEncoder_. If the encoder yields 5 bytes for the token, that term is
        /// 4 + 5 = 9, and the message totals 4 + both id lengths + 9 + 1.
        /// </summary>
        public int GetLength()
        {
            int len = 0;
            len += sizeof(uint);
            len += userId.GetLength();
            len += puserId.GetLength();
            len += sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(linktoken);
            len += sizeof(byte);
            return len;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (!userId.Save(stream)) return false;
            if (!puserId.Save(stream)) return false;
            // linktoken is written after both ids, and Load depends on this exact position.
            StreamHelper.Save(stream, linktoken);
            byte optlen = 0;
            StreamHelper.Save(stream, optlen);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, (seqKey));
            if (!userId.Save(stream)) return false;
            if (!puserId.Save(stream)) return false;
            StreamHelper.Save(stream, (linktoken));
            return true;
        }

        /// <summary>
        /// Reads seqKey, userId, puserId and linktoken in Save's order and returns false at the
        /// first failed read. bRequareByteOrder is passed unchanged to every read, including the
        /// nested ones.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (!userId.Load(stream, bRequareByteOrder)) return false;
            if (!puserId.Load(stream, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out linktoken, bRequareByteOrder)) return false;

            byte optlen = 0;
            if (!StreamHelper.Load(stream, out optlen, bRequareByteOrder)) return false;
            // The count is a byte, so at most 255 optional entries follow. Each is skipped by the
            // size its tag's low three bits select, and an ARRAY entry's int length decides how
            // many bytes are skipped.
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
        /// Does the same reads as Load but without the trailing count byte, so use it only on
        /// streams written by SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (!userId.Load(stream, bRequareByteOrder)) return false;
            if (!puserId.Load(stream, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out linktoken, bRequareByteOrder)) return false;
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root)) return "{}";
            return Json_root.ToString();
        }

        /// <summary>
        /// Each id gets its own named child collection, and a false from either one ends the method
        /// before linktoken is added.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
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
            Json_root.Add(new JsonStringValue("linktoken", linktoken));
            return true;
        }
    }
}
