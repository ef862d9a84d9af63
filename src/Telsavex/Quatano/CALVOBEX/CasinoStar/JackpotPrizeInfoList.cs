/*
 * Holds a list of JackpotPrizeInfo entries and moves it between memory, a binary stream and JSON.
 * The binary form is an int count, then each entry's own bytes in list order, then one byte
 * counting trailing optional fields. Save pairs with Load, and SaveWithoutOptional pairs with
 * LoadWithoutOptional. The WithoutOptional pair leaves out the trailing byte on both sides, so a
 * writer and its reader must use the same pair. GetLength adds up the same parts that Save writes.
 * Load only appends to infoList, so a reused instance needs Clear before it is loaded again.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Json;
    using Telsavex.Quatano.Odin.HostManager;
    using Telsavex.Quatano.Odin.UserManager;

    public class JackpotPrizeInfoList: IDarMsg
    {
        public JackpotPrizeInfoList()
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
        /// Has nothing to reset, because infoList already starts empty from its field initializer
        /// before the constructor runs.
        /// </summary>
        public void Init()
        {
        }

        /// <summary>
        /// Empties infoList so the instance can be loaded again; Load adds to whatever the list
        /// already holds.
        /// </summary>
        public void Clear()
        {
            infoList.Clear();
        }

        /// <summary>
        /// Gives a new, empty object of the same type through the IDarMsg interface.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return (new JackpotPrizeInfoList());
        }

        /// <summary>
        /// Counts 4 bytes for the entry count, each entry's own length, and 1 byte for the
        /// optional-field count. With two entries of 10 and 12 bytes, the result is 4 + 22 + 1 =
        /// 27.
        /// </summary>
        public int GetLength()
        {
            int length = 0;

            //field<infoList>
            length += 4;
            for (int i = 0; i < infoList.Count; ++i)
            {
                length += infoList[i].GetLength();
            }

            // optional<>
            ++length;

            return length;
        }

        public bool Save(BinaryWriter stream)
        {
            //field<infoList>
            {
                // The count is read once and written before any entry, so the list must not change
                // while the entries are being written.
                int countInfoList = infoList.Count;
                StreamHelper.Save(stream, countInfoList);
                for (int i = 0; i < countInfoList; ++i)
                {
                    // A failing entry stops the write with false, but by then the count and the
                    // earlier entries are already in the stream.
                    if (!infoList[i].Save(stream))
                    {
                        return false;
                    }
                }
            }

            // optional<>
            {
                // This type writes no optional fields, but the zero count byte must still be
                // written because Load reads it.
                byte field_count = 0;
                StreamHelper.Save(stream, field_count);
            }

            return true;
        }

        /// <summary>
        /// Writes the same bytes as Save except the trailing count byte.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            //field<infoList>
            {
                int countInfoList = infoList.Count;
                StreamHelper.Save(stream, countInfoList);
                for (int i = 0; i < countInfoList; ++i)
                {
                    if (!infoList[i].Save(stream))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            //field<infoList>
            {
                int countInfoList;
                // A zero or negative count makes the loop run no times, so the list stays as it
                // was.
                if (!StreamHelper.Load(stream, out countInfoList, bRequareByteOrder))
                {
                    return false;
                }
                for (int i = 0; i < countInfoList; ++i)
                {
                    // Each entry is decoded from the stream in place and added only after its own
                    // Load succeeds. If an entry fails, the entries read before it stay in
                    // infoList.
                    JackpotPrizeInfo itemInfoList = new JackpotPrizeInfo();
                    if (!itemInfoList.Load(stream, bRequareByteOrder))
                    {
                        return false;
                    }
                    infoList.Add(itemInfoList);
                }
            }

            // optional<>
            {
                // Reading the count and then skipping each optional field moves the stream past
                // fields this type has no member for, which leaves it at the end of this message.
                byte optional_field_count;
                if (!StreamHelper.Load(stream, out optional_field_count, bRequareByteOrder))
                {
                    return false;
                }
                for (uint field_index = 0; field_index < optional_field_count; ++field_index)
                {
                    ushort optional_field_type;
                    if (!StreamHelper.Load(stream, out optional_field_type, bRequareByteOrder))
                    {
                        return false;
                    }
                    // The low three bits of the type choose a size class. For example, type 18
                    // gives 18 & 7 = 2, so 4 bytes are skipped.
                    ushort optional_field_size_type = (ushort)(optional_field_type & 7);
                    if (optional_field_size_type == 0) // field_size: bool or unsigned char
                    {
                        StreamHelper.Skip(stream, 1);
                    }
                    else if (optional_field_size_type == 1) // field_size: unsigned short
                    {
                        StreamHelper.Skip(stream, 2);
                    }
                    else if (optional_field_size_type == 2) // field_size: unsigned int
                    {
                        StreamHelper.Skip(stream, 4);
                    }
                    else if (optional_field_size_type == 3) // field_size: unsigned long long
                    {
                        StreamHelper.Skip(stream, 8);
                    }
                    else if (optional_field_size_type == 4) // field_size: dynamic
                    {
                        // A dynamic field starts with its own int length, and that many bytes
                        // follow it.
                        int optional_field_length;
                        if (!StreamHelper.Load(stream, out optional_field_length, bRequareByteOrder))
                        {
                            return false;
                        }
                        StreamHelper.Skip(stream, optional_field_length);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Reads the form written by SaveWithoutOptional and does not read a trailing optional
        /// byte.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            //field<infoList>
            {
                int countInfoList;
                if (!StreamHelper.Load(stream, out countInfoList, bRequareByteOrder))
                {
                    return false;
                }
                for (int i = 0; i < countInfoList; ++i)
                {
                    JackpotPrizeInfo itemInfoList = new JackpotPrizeInfo();
                    if (!itemInfoList.Load(stream, bRequareByteOrder))
                    {
                        return false;
                    }
                    infoList.Add(itemInfoList);
                }
            }

            return true;
        }

        // to json string
        //   if serialize fail, return "{}"
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }


        /// <summary>
        /// Builds an array named infoList whose items are unnamed objects, each filled by that
        /// entry's SaveJSON. An empty list still gives an empty array. If an entry fails, this
        /// returns false before the array is added to Json_root.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            //
            // field<infoList>
            //
            {
                JsonArrayCollection Json_array_infoList = new JsonArrayCollection("infoList");
                for (int i = 0; i < infoList.Count; ++i)
                {
                    JsonObjectCollection Json_array_item = new JsonObjectCollection();
                    if (!infoList[i].SaveJSON(Json_array_item))
                    {
                        return false;
                    }
                    Json_array_infoList.Add(Json_array_item);
                }
                Json_root.Add(Json_array_infoList);
            }

            return true;
        }


        /// <summary>
        /// The numeric id that GetMessageId returns. It is public and static, so all instances
        /// share it.
        /// </summary>
        public static uint msgid_ = 3179445569U;
        public static string msgname_ = "CALVOBEX::CasinoStar::JackpotPrizeInfoList";

        //
        // field<infoList>
        //
        //  0-N
        //  JackpotPrizeInfo
        //
        public List<JackpotPrizeInfo> infoList = new List<JackpotPrizeInfo>();
    }
}
