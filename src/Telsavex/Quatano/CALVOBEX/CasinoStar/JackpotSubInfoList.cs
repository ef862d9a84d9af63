/*
 * Holds a list of JackpotSubInfo entries and moves it between memory, a binary stream and JSON.
 * The binary form is an int count, each entry's own bytes in order, and then one byte counting
 * optional fields. Save pairs with Load and SaveWithoutOptional pairs with LoadWithoutOptional,
 * because only the first pair writes and reads that trailing byte. GetLength adds the same parts
 * Save writes. Loading appends to infoList, so call Clear before reusing an instance.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Json;
    using Telsavex.Quatano.Odin.HostManager;
    using Telsavex.Quatano.Odin.UserManager;

    public class JackpotSubInfoList: IDarMsg
    {
        public JackpotSubInfoList()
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
        /// Has nothing to reset, because infoList starts empty from its field initializer.
        /// </summary>
        public void Init()
        {
        }

        /// <summary>
        /// Empties infoList. This is needed before a second Load, since Load only appends.
        /// </summary>
        public void Clear()
        {
            infoList.Clear();
        }

        /// <summary>
        /// Gives a new, empty instance through the IDarMsg interface.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return (new JackpotSubInfoList());
        }

        /// <summary>
        /// Counts 4 for the entry count, each entry's own length, and 1 for the optional count.
        /// Three entries of 8 bytes each give 4 + 24 + 1 = 29, and an empty list gives 5.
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
                // The count is written before the entries, so the list must not change during the
                // loop.
                int countInfoList = infoList.Count;
                StreamHelper.Save(stream, countInfoList);
                for (int i = 0; i < countInfoList; ++i)
                {
                    // A failing entry returns false, with the count and the earlier entries
                    // already written.
                    if (!infoList[i].Save(stream))
                    {
                        return false;
                    }
                }
            }

            // optional<>
            {
                // No optional fields are written, but this zero byte is what Load reads as their
                // count.
                byte field_count = 0;
                StreamHelper.Save(stream, field_count);
            }

            return true;
        }

        /// <summary>
        /// Matches Save except that the trailing count byte is left out.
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
                // A zero or negative count adds no entries.
                if (!StreamHelper.Load(stream, out countInfoList, bRequareByteOrder))
                {
                    return false;
                }
                for (int i = 0; i < countInfoList; ++i)
                {
                    // Each entry is read into a new object and added only if its Load succeeds. If
                    // it fails, the entries read earlier stay in infoList.
                    JackpotSubInfo itemInfoList = new JackpotSubInfo();
                    if (!itemInfoList.Load(stream, bRequareByteOrder))
                    {
                        return false;
                    }
                    infoList.Add(itemInfoList);
                }
            }

            // optional<>
            {
                // Reads the optional-field count and skips each field, which leaves the stream at
                // the end of this message.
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
                    // The low three bits give the size. For example, type 20 gives 20 & 7 = 4, so
                    // an int length is read and then that many bytes are skipped.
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
                        // The dynamic length is read with the same byte-order flag as the other
                        // fields.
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
        /// Reads the form written by SaveWithoutOptional, with no trailing byte.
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
                    JackpotSubInfo itemInfoList = new JackpotSubInfo();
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
        /// Builds an array named infoList of unnamed objects, one per entry in list order. If an
        /// entry fails, this returns false before the array reaches Json_root.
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
        /// The numeric id that GetMessageId returns, shared by all instances.
        /// </summary>
        public static uint msgid_ = 580001127U;
        public static string msgname_ = "CALVOBEX::CasinoStar::JackpotSubInfoList";

        //
        // field<infoList>
        //  0-N
        //  JackpotSubInfo
        //
        public List<JackpotSubInfo> infoList = new List<JackpotSubInfo>();
    }
}
