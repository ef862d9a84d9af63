/*
 * Defines a message that wraps a list of AdditionalBonusInfo items. Save writes the item count as
 * an int, then each item's own encoding, then a zero optional-field count. Load reads the count,
 * creates and loads that many new items, and skips any optional entries after them. SaveJSON emits
 * the list as a JSON array of objects.
 */
using Telsavex.Quatano.Odin.UserManager;
using System.Collections.Generic;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    public class AdditionalBonusInfos : IDarMsg
    {
        public static uint msgid_ = 3101252159;
        public static string msgname_ = "CALVOBEX::CasinoStar::AdditionalBonusInfos";

        /// <summary>
        /// Created by its initializer. Clear empties it in place, and Load appends to it.
        /// </summary>
        public List<AdditionalBonusInfo> additionalBonusInfoList = new List<AdditionalBonusInfo>();

        public AdditionalBonusInfos()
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
        /// Has nothing to reset, because the list starts empty from its initializer.
        /// </summary>
        public void Init()
        {
        }

        public void Clear()
        {
            additionalBonusInfoList.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new AdditionalBonusInfos();
        }

        /// <summary>
        /// Adds an int for the count, each item's length and one byte for the optional count. Three
        /// items of 16 bytes each give 4 + 48 + 1 = 53.
        /// </summary>
        public int GetLength()
        {
            int len = 0;
            len += sizeof(int);
            for (int i = 0; i < additionalBonusInfoList.Count; ++i)
                len += additionalBonusInfoList[i].GetLength();

            len += sizeof(byte);
            return len;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            int count = additionalBonusInfoList.Count;
            StreamHelper.Save(stream, count);
            // Stops at the first item whose Save fails and returns false, with the count and
            // earlier items already written.
            for (int i = 0; i < count; ++i)
            {
                if (!additionalBonusInfoList[i].Save(stream)) return false;
            }
            byte optlen = 0;
            StreamHelper.Save(stream, optlen);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            int count = additionalBonusInfoList.Count;
            StreamHelper.Save(stream, (count));
            for (int i = 0; i < count; ++i)
            {
                if (!additionalBonusInfoList[i].Save(stream)) return false;
            }
            return true;
        }

        /// <summary>
        /// Adds loaded items to the existing list without clearing it, so a reused instance keeps
        /// its earlier entries unless Clear is called first.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            int count = 0;
            if (!StreamHelper.Load(stream, out count, bRequareByteOrder)) return false;
            // A zero or negative count reads no items. An item that fails to load is not added,
            // but items loaded before it stay in the list.
            for (int i = 0; i < count; ++i)
            {
                AdditionalBonusInfo t = new AdditionalBonusInfo();
                if (!t.Load(stream, bRequareByteOrder)) return false;
                additionalBonusInfoList.Add(t);
            }

            byte optlen = 0;
            if (!StreamHelper.Load(stream, out optlen, bRequareByteOrder)) return false;
            // Skips optional entries after the list by tag: the low three bits pick a 1, 2, 4 or 8
            // byte payload, or an int-prefixed byte run for ARRAY.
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
        /// Uses the same appending item loop as Load but reads no optional count afterward.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            int count = 0;
            if (!StreamHelper.Load(stream, out count, bRequareByteOrder)) return false;
            for (int i = 0; i < count; ++i)
            {
                AdditionalBonusInfo t = new AdditionalBonusInfo();
                if (!t.Load(stream, bRequareByteOrder)) return false;
                additionalBonusInfoList.Add(t);
            }
            return true;
        }

        /// <summary>
        /// Falls back to "{}" when any item's SaveJSON fails.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root)) return "{}";
            return Json_root.ToString();
        }

        /// <summary>
        /// Writes each item into its own unnamed object inside the additionalBonusInfoList array.
        /// The array is added to the root only after every item succeeds.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            {
                JsonArrayCollection additionalBonusInfoListArray = new JsonArrayCollection("additionalBonusInfoList");
                for (int i = 0; i < additionalBonusInfoList.Count; ++i)
                {
                    JsonObjectCollection additionalBonusInfoListJson = new JsonObjectCollection();
                    if (!additionalBonusInfoList[i].SaveJSON(additionalBonusInfoListJson)) return false;
                    additionalBonusInfoListArray.Add(additionalBonusInfoListJson);
                }
                Json_root.Add(additionalBonusInfoListArray);
            }
            return true;
        }
    }
}
