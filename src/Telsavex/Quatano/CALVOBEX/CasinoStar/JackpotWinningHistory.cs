/*
 * Holds a list of JackpotWinning records and moves it between memory, a binary stream and JSON.
 * The binary form is an int count, then each record's full form, then one optional-count byte for
 * the list itself. Because each record goes through JackpotWinning.Save and Load, every record
 * carries its own trailing byte as well. GetLength sums the same parts, and Load only appends, so
 * Clear must come before reusing an instance.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Json;
    using Telsavex.Quatano.Odin.HostManager;
    using Telsavex.Quatano.Odin.UserManager;

    /*
        @name: 잭팟 당첨 기록
    */
    public class JackpotWinningHistory: IDarMsg
    {
        public JackpotWinningHistory()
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
        /// Has nothing to reset, because jackpotWinnings starts empty from its field initializer.
        /// </summary>
        public void Init()
        {
        }

        /// <summary>
        /// Empties the list so that the next Load does not add to old records.
        /// </summary>
        public void Clear()
        {
            jackpotWinnings.Clear();
        }

        /// <summary>
        /// Gives a new, empty instance through the IDarMsg interface.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return (new JackpotWinningHistory());
        }

        /// <summary>
        /// Counts 4 for the count, each record's GetLength and 1 for the list's optional byte. Two
        /// records of 45 bytes give 4 + 90 + 1 = 95.
        /// </summary>
        public int GetLength()
        {
            int length = 0;

            //field<jackpotWinnings>
            length += 4;
            for (int i = 0; i < jackpotWinnings.Count; ++i)
            {
                length += jackpotWinnings[i].GetLength();
            }

            // optional<>
            ++length;

            return length;
        }

        public bool Save(BinaryWriter stream)
        {
            //field<jackpotWinnings>
            {
                // The count is taken once and written first, so the list must not change while
                // records are being written.
                int countJackpotWinnings = jackpotWinnings.Count;
                StreamHelper.Save(stream, countJackpotWinnings);
                for (int i = 0; i < countJackpotWinnings; ++i)
                {
                    // Each record writes its full form, including its own zero optional byte. A
                    // failure returns false, with earlier records already in the stream.
                    if (!jackpotWinnings[i].Save(stream))
                    {
                        return false;
                    }
                }
            }

            // optional<>
            {
                // The list's own zero optional count, which Load reads after the last record.
                byte field_count = 0;
                StreamHelper.Save(stream, field_count);
            }

            return true;
        }

        /// <summary>
        /// Leaves off only the list's trailing byte. Each record still writes its full form, which
        /// matches the full JackpotWinning.Load used in LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            //field<jackpotWinnings>
            {
                int countJackpotWinnings = jackpotWinnings.Count;
                StreamHelper.Save(stream, countJackpotWinnings);
                for (int i = 0; i < countJackpotWinnings; ++i)
                {
                    if (!jackpotWinnings[i].Save(stream))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            //field<jackpotWinnings>
            {
                int countJackpotWinnings;
                // A zero or negative count reads no records.
                if (!StreamHelper.Load(stream, out countJackpotWinnings, bRequareByteOrder))
                {
                    return false;
                }
                for (int i = 0; i < countJackpotWinnings; ++i)
                {
                    // Each record is read by JackpotWinning.Load, trailing byte included, and is
                    // added only if that read succeeds. If it fails, the earlier records stay in
                    // the list.
                    JackpotWinning itemJackpotWinnings = new JackpotWinning();
                    if (!itemJackpotWinnings.Load(stream, bRequareByteOrder))
                    {
                        return false;
                    }
                    jackpotWinnings.Add(itemJackpotWinnings);
                }
            }

            // optional<>
            {
                // Reads the list's optional count and skips each field, leaving the stream after
                // this message.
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
                    // For example, type 24 gives 24 & 7 = 0, so 1 byte is skipped.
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
                        // A dynamic field starts with an int length, and that many bytes follow
                        // it.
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
        /// Reads the form written by SaveWithoutOptional and does not read the list's trailing
        /// byte.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            //field<jackpotWinnings>
            {
                int countJackpotWinnings;
                if (!StreamHelper.Load(stream, out countJackpotWinnings, bRequareByteOrder))
                {
                    return false;
                }
                for (int i = 0; i < countJackpotWinnings; ++i)
                {
                    JackpotWinning itemJackpotWinnings = new JackpotWinning();
                    if (!itemJackpotWinnings.Load(stream, bRequareByteOrder))
                    {
                        return false;
                    }
                    jackpotWinnings.Add(itemJackpotWinnings);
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
        /// Builds an array named jackpotWinnings of unnamed objects, one per record in list order.
        /// If a record fails, this returns false before the array is added to Json_root.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            //
            // field<jackpotWinnings>
            //
            {
                JsonArrayCollection Json_array_jackpotWinnings = new JsonArrayCollection("jackpotWinnings");
                for (int i = 0; i < jackpotWinnings.Count; ++i)
                {
                    JsonObjectCollection Json_array_item = new JsonObjectCollection();
                    if (!jackpotWinnings[i].SaveJSON(Json_array_item))
                    {
                        return false;
                    }
                    Json_array_jackpotWinnings.Add(Json_array_item);
                }
                Json_root.Add(Json_array_jackpotWinnings);
            }

            return true;
        }


        /// <summary>
        /// The numeric id that GetMessageId returns, shared by all instances.
        /// </summary>
        public static uint msgid_ = 2512462580U;
        public static string msgname_ = "CALVOBEX::CasinoStar::JackpotWinningHistory";

        //
        // field<jackpotWinnings>
        //  0-N
        //  JackpotWinning
        //
        public List<JackpotWinning> jackpotWinnings = new List<JackpotWinning>();
    }
}
