/*
 * Pairs a JackpotPrizeInfoList with a list of 64-bit ids and moves both between memory, a binary
 * stream and JSON. On the wire the nested list comes first in its full form, including its own
 * trailing optional-count byte. After it come an int count, that many longs, and then this
 * message's own optional-count byte. Both Load variants read the parts in that same order, and
 * GetLength adds the same parts. Load only adds to both lists, so Clear must run before an
 * instance is reused.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Json;
    using Telsavex.Quatano.Odin.HostManager;
    using Telsavex.Quatano.Odin.UserManager;

    public class JackpotPrizeInfoList_dlv: IDarMsg
    {
        public JackpotPrizeInfoList_dlv()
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
        /// The field initializers have built both lists before the constructor calls this, so
        /// clearing exclusiveUidList just leaves it empty. The nested list is left as its own
        /// constructor set it.
        /// </summary>
        public void Init()
        {
            exclusiveUidList.Clear();
        }

        /// <summary>
        /// Unlike Init, this also empties the nested list, which makes the instance ready for
        /// another Load.
        /// </summary>
        public void Clear()
        {
            jackpotPrizeInfoList.Clear();
            exclusiveUidList.Clear();
        }

        public IDarMsg NewInstance()
        {
            return (new JackpotPrizeInfoList_dlv());
        }

        /// <summary>
        /// Adds the nested list's length, 4 for the id count, 8 for each id and 1 for the optional
        /// count. An empty nested list counts 4 + 1 = 5, so with 3 ids the total is 5 + 4 + 24 + 1
        /// = 34.
        /// </summary>
        public int GetLength()
        {
            int length = 0;

            //field<jackpotPrizeInfoList>
            length += jackpotPrizeInfoList.GetLength();

            //field<exclusiveUidList>
            length += 4;
            length += exclusiveUidList.Count * 8;

            // optional<>
            ++length;

            return length;
        }

        public bool Save(BinaryWriter stream)
        {
            //field<jackpotPrizeInfoList>
            {
                // The nested list is written in its full form, so its own zero optional byte sits
                // between it and the id count.
                if (!jackpotPrizeInfoList.Save(stream))
                {
                    return false;
                }
            }

            //field<exclusiveUidList>
            {
                // The count comes from the live list and the loop rereads Count on each pass, so
                // the list must not change during the write.
                StreamHelper.Save(stream, exclusiveUidList.Count);
                for (int i = 0; i < exclusiveUidList.Count; ++i)
                {
                    // Each id is a long, which matches the 8 bytes per id that GetLength counts.
                    StreamHelper.Save(stream, exclusiveUidList[i]);
                }
            }

            // optional<>
            {
                // No optional fields are written, but Load still reads this zero byte.
                byte field_count = 0;
                StreamHelper.Save(stream, field_count);
            }

            return true;
        }

        /// <summary>
        /// Leaves off only this message's trailing byte. The nested list still goes through its
        /// full Save, which matches LoadWithoutOptional calling the nested full Load.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            //field<jackpotPrizeInfoList>
            {
                if (!jackpotPrizeInfoList.Save(stream))
                {
                    return false;
                }
            }

            //field<exclusiveUidList>
            {
                StreamHelper.Save(stream, exclusiveUidList.Count);
                for (int i = 0; i < exclusiveUidList.Count; ++i)
                {
                    StreamHelper.Save(stream, exclusiveUidList[i]);
                }
            }

            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            //field<jackpotPrizeInfoList>
            {
                // The nested list has to be read first, together with its own optional byte,
                // because Save wrote it first.
                if (!jackpotPrizeInfoList.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
            }

            //field<exclusiveUidList>
            {
                int countExclusiveUidList;
                // A zero or negative count reads no ids.
                if (!StreamHelper.Load(stream, out countExclusiveUidList, bRequareByteOrder))
                {
                    return false;
                }
                for (int i = 0; i < countExclusiveUidList; ++i)
                {
                    long itemExclusiveUidList;
                    // A failed read returns false, and the ids read before it stay in
                    // exclusiveUidList.
                    if (!StreamHelper.Load(stream, out itemExclusiveUidList, bRequareByteOrder))
                    {
                        return false;
                    }
                    exclusiveUidList.Add(itemExclusiveUidList);
                }
            }

            // optional<>
            {
                // Skips any optional fields so that the stream ends up after this message.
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
                    // The low three bits select the skip size. For example, type 11 gives 11 & 7 =
                    // 3, so 8 bytes are skipped.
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
                        // A dynamic field is skipped by reading its int length first and then
                        // skipping that many bytes.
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
        /// Reads the form written by SaveWithoutOptional. The nested list is still read with its
        /// full Load.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            //field<jackpotPrizeInfoList>
            {
                if (!jackpotPrizeInfoList.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
            }

            //field<exclusiveUidList>
            {
                int countExclusiveUidList;
                if (!StreamHelper.Load(stream, out countExclusiveUidList, bRequareByteOrder))
                {
                    return false;
                }
                for (int i = 0; i < countExclusiveUidList; ++i)
                {
                    long itemExclusiveUidList;
                    if (!StreamHelper.Load(stream, out itemExclusiveUidList, bRequareByteOrder))
                    {
                        return false;
                    }
                    exclusiveUidList.Add(itemExclusiveUidList);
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
        /// Writes the nested list as an object named jackpotPrizeInfoList and the ids as an array
        /// named exclusiveUidList. If the nested part fails, this returns false before anything is
        /// added to Json_root.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            //
            // field<jackpotPrizeInfoList>
            //
            {
                JsonObjectCollection Json_obj = new JsonObjectCollection("jackpotPrizeInfoList");
                if (!jackpotPrizeInfoList.SaveJSON(Json_obj))
                {
                    return false;
                }
                Json_root.Add(Json_obj);
            }

            //
            // field<exclusiveUidList>
            //
            {
                JsonArrayCollection Json_array_exclusiveUidList = new JsonArrayCollection("exclusiveUidList");
                for (int i = 0; i < exclusiveUidList.Count; ++i)
                {
                    // Ids are written as decimal strings rather than JSON numbers, so the full
                    // 64-bit value comes through as text.
                    Json_array_exclusiveUidList.Add(new JsonStringValue(exclusiveUidList[i].ToString()));
                }
                Json_root.Add(Json_array_exclusiveUidList);
            }

            return true;
        }


        /// <summary>
        /// The numeric id that GetMessageId returns, shared by all instances.
        /// </summary>
        public static uint msgid_ = 3550004460U;
        public static string msgname_ = "CALVOBEX::CasinoStar::JackpotPrizeInfoList_dlv";

        //
        // field<jackpotPrizeInfoList>
        //  JackpotPrizeInfoList
        public JackpotPrizeInfoList jackpotPrizeInfoList = new JackpotPrizeInfoList();

        //
        // field<exclusiveUidList>
        //  0-N
        //  long long
        //  %ld
        public List<long> exclusiveUidList = new List<long>();
    }
}
