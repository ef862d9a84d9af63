/*
 * Wraps a list of TableUserInfo records as an IDarMsg message and converts it between memory, a
 * binary stream and JSON. The Save/Load pair uses this layout: the element count, each element's
 * own encoding, then a one-byte count of optional fields. Save always writes zero optional fields,
 * but Load skips whatever optional fields the stream announces. The WithoutOptional pair covers
 * only the count and the elements. ToString routes through SaveJSON.
 */
using System.Net.Json;

namespace Telsavex.Quatano.Odin.HostManager
{
    public class TablePromotionInfoList : IDarMsg
    {
        /// <summary>
        /// Per-type identifier and name returned by GetMessageId and GetMessageName. They are
        /// static, so every instance reports the same pair.
        /// </summary>
        public static uint msgid_ = 3021936562;
        public static string msgname_ = "Odin::HostManager::TablePromotionInfoList";
        /// <summary>
        /// Starts empty and Init does not touch it, so a new instance has no elements until Load or
        /// a caller adds some.
        /// </summary>
        public System.Collections.Generic.List<TablePromotionInfo> infoList = new System.Collections.Generic.List<TablePromotionInfo>();

        public TablePromotionInfoList()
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

        public void Init()
        {
        }

        public void Clear()
        {
            infoList.Clear();
        }

        /// <summary>
        /// Lets code that only holds an IDarMsg create a fresh, empty message of this same type.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new TablePromotionInfoList();
        }

        /// <summary>
        /// Counts 4 bytes for the element count, each element's length and 1 byte for the
        /// optional-field count. For example, two elements of 10 bytes each give 4 + 20 + 1 = 25.
        /// This matches Save; SaveWithoutOptional writes one byte less.
        /// </summary>
        public int GetLength()
        {
            int count = 0;
            count += 4;
            for (int i = 0; i < infoList.Count; i++)
            {
                count += infoList[i].GetLength();
            }
            count += 1;
            return count;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            int infoList_size = infoList.Count;
            StreamHelper.Save(stream, infoList_size);
            for (int i = 0; i < infoList_size; i++)
            {
                // Returns at the first element that fails, so the stream then ends with the count
                // and only the elements written before it.
                if (false == (infoList[i].Save(stream)))
                    return false;
            }
            // A zero here tells Load on the other side that no optional fields follow.
            byte numOperational = 0;
            StreamHelper.Save(stream, numOperational);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            int infoList_size = infoList.Count;
            StreamHelper.Save(stream, infoList_size);
            for (int i = 0; i < infoList_size; i++)
            {
                if (false == (infoList[i].Save(stream)))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Appends to whatever infoList already holds, and a count of zero or less adds nothing. If
        /// a read fails, it returns false and keeps the elements loaded up to that point.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            int infoList_size;
            if (false == StreamHelper.Load(stream, out infoList_size, bRequareByteOrder))
                return false;
            for (int i = 0; i < infoList_size; i++)
            {
                TablePromotionInfo elem = new TablePromotionInfo();
                if (false == elem.Load(stream, bRequareByteOrder))
                    return false;
                infoList.Add(elem);
            }
            byte numOperational;
            if (false == StreamHelper.Load(stream, out numOperational, bRequareByteOrder))
                return false;
            // Each optional field opens with a ushort whose low 3 bits choose how much to skip.
            // Types 0 to 3 are fixed widths of 1, 2, 4 and 8 bytes; type 4 has an int length
            // followed by that many bytes. For example, fid 0x12 gives 0x12 & 7 = 2, so 4 bytes
            // are skipped.
            for (uint iOperational = 0; iOperational < numOperational; ++iOperational)
            {
                ushort fid;
                if (false == StreamHelper.Load(stream, out fid, bRequareByteOrder))
                    return false;
                ushort fType = (ushort)(fid & 0x7);
                if (fType == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (fType == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (fType == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (fType == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (fType == 4)
                {
                    int msglength;
                    if (false == StreamHelper.Load(stream, out msglength, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, msglength);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads only the count and elements, so it pairs with SaveWithoutOptional. Data from Save
        /// would leave its trailing byte unread.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            int infoList_size;
            if (false == StreamHelper.Load(stream, out infoList_size, bRequareByteOrder))
                return false;
            for (int i = 0; i < infoList_size; i++)
            {
                TablePromotionInfo elem = new TablePromotionInfo();
                if (false == elem.Load(stream, bRequareByteOrder))
                    return false;
                infoList.Add(elem);
            }
            return true;
        }

        public override string ToString()
        {
            var root = new JsonObjectCollection();
            // If any element cannot produce JSON, this yields an empty object instead of partial
            // text.
            if (false == SaveJSON(root))
                return "{}";
            return root.ToString();
        }

        /// <summary>
        /// Fills the array completely before attaching it to Json_root. An element failure
        /// therefore returns false with Json_root left as it was.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            JsonArrayCollection Json_infoList_array = new JsonArrayCollection("infoList");
            for (int i = 0; i < infoList.Count; i++)
            {
                var elemItem = new JsonObjectCollection();
                if (false == infoList[i].SaveJSON(elemItem))
                    return false;
                Json_infoList_array.Add(elemItem);
            }
            Json_root.Add(Json_infoList_array);
            return true;
        }
    }
}
