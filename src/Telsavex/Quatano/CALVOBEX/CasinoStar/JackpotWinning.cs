/*
 * Holds a userId, a tableInfo, a 64-bit jackpotMoney and an int regDate, and moves them between
 * memory, a binary stream and JSON. The binary order is fixed as userId, tableInfo, jackpotMoney,
 * regDate, followed by one byte counting optional fields. Both Load variants read the fields back
 * in that order, so changing the order on one side only would break the format. userId and
 * tableInfo write, read, size and serialize themselves. GetLength adds their lengths to 8, 4 and
 * 1.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    using System.IO;
    using System.Net.Json;
    using Telsavex.Quatano.Odin.HostManager;
    using Telsavex.Quatano.Odin.UserManager;

    public class JackpotWinning: IDarMsg
    {
        public JackpotWinning()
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
        /// Zeroes only the two numbers. userId and tableInfo come from their field initializers.
        /// </summary>
        public void Init()
        {
            jackpotMoney = 0;
            regDate = 0;
        }

        /// <summary>
        /// Unlike Init, this also clears both nested objects, which prepares the instance for
        /// another Load.
        /// </summary>
        public void Clear()
        {
            userId.Clear();
            tableInfo.Clear();
            jackpotMoney = 0;
            regDate = 0;
        }

        public IDarMsg NewInstance()
        {
            return (new JackpotWinning());
        }

        /// <summary>
        /// userId and tableInfo report their own sizes, then 8 is added for jackpotMoney, 4 for
        /// regDate and 1 for the optional count. With 12 and 20 bytes the total is 12 + 20 + 8 + 4
        /// + 1 = 45.
        /// </summary>
        public int GetLength()
        {
            int length = 0;

            //field<userId>
            length += userId.GetLength();

            //field<tableInfo>
            length += tableInfo.GetLength();

            //field<jackpotMoney>
            length += 8;

            //field<regDate>
            length += 4;

            // optional<>
            ++length;

            return length;
        }

        public bool Save(BinaryWriter stream)
        {
            //field<userId>
            {
                // A failed nested save returns false right away, and anything written before it
                // stays in the stream.
                if (!userId.Save(stream))
                {
                    return false;
                }
            }

            //field<tableInfo>
            {
                if (!tableInfo.Save(stream))
                {
                    return false;
                }
            }

            //field<jackpotMoney>
            {
                // jackpotMoney is a long, which GetLength counts as 8 bytes.
                StreamHelper.Save(stream, jackpotMoney);
            }

            //field<regDate>
            {
                // regDate is an int, which GetLength counts as 4 bytes.
                StreamHelper.Save(stream, regDate);
            }

            // optional<>
            {
                // No optional fields are written, but Load reads this zero count.
                byte field_count = 0;
                StreamHelper.Save(stream, field_count);
            }

            return true;
        }

        /// <summary>
        /// The same fields in the same order as Save, without the trailing byte. Nested objects
        /// still use their full Save, which matches the full Load calls in LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            //field<userId>
            {
                if (!userId.Save(stream))
                {
                    return false;
                }
            }

            //field<tableInfo>
            {
                if (!tableInfo.Save(stream))
                {
                    return false;
                }
            }

            //field<jackpotMoney>
            {
                StreamHelper.Save(stream, jackpotMoney);
            }

            //field<regDate>
            {
                StreamHelper.Save(stream, regDate);
            }

            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            //field<userId>
            {
                // userId is read before tableInfo because Save wrote it first.
                if (!userId.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
            }

            //field<tableInfo>
            {
                if (!tableInfo.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
            }

            //field<jackpotMoney>
            {
                // An out argument must be assigned before the call returns, so jackpotMoney is
                // overwritten even when this read reports failure.
                if (!StreamHelper.Load(stream, out jackpotMoney, bRequareByteOrder))
                {
                    return false;
                }
            }

            //field<regDate>
            {
                // regDate is overwritten in the same way, whether or not the read succeeds.
                if (!StreamHelper.Load(stream, out regDate, bRequareByteOrder))
                {
                    return false;
                }
            }

            // optional<>
            {
                // Skips any optional fields so the stream ends up after this record.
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
                    // For example, type 12 gives 12 & 7 = 4, which is the dynamic case: an int
                    // length, then that many bytes.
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
                        // The length is read with the same byte-order flag as every other field.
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
        /// Reads the form written by SaveWithoutOptional, with the same field order and no trailing
        /// byte.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            //field<userId>
            {
                if (!userId.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
            }

            //field<tableInfo>
            {
                if (!tableInfo.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
            }

            //field<jackpotMoney>
            {
                if (!StreamHelper.Load(stream, out jackpotMoney, bRequareByteOrder))
                {
                    return false;
                }
            }

            //field<regDate>
            {
                if (!StreamHelper.Load(stream, out regDate, bRequareByteOrder))
                {
                    return false;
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
        /// Writes userId and tableInfo as named nested objects, then the two numbers. If a nested
        /// part fails, this returns false and the fields after it are not added.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            //
            // field<userId>
            //
            {
                JsonObjectCollection Json_obj = new JsonObjectCollection("userId");
                if (!userId.SaveJSON(Json_obj))
                {
                    return false;
                }
                Json_root.Add(Json_obj);
            }

            //
            // field<tableInfo>
            //
            {
                JsonObjectCollection Json_obj = new JsonObjectCollection("tableInfo");
                if (!tableInfo.SaveJSON(Json_obj))
                {
                    return false;
                }
                Json_root.Add(Json_obj);
            }

            //
            // field<jackpotMoney>
            //
            {
                // jackpotMoney is written as a decimal string, so the full 64-bit value comes
                // through as text.
                Json_root.Add(new JsonStringValue("jackpotMoney", jackpotMoney.ToString()));
            }

            //
            // field<regDate>
            //
            {
                // regDate is an int and is written as a plain JSON number.
                Json_root.Add(new JsonNumericValue("regDate", regDate));
            }

            return true;
        }


        /// <summary>
        /// The numeric id that GetMessageId returns, shared by all instances.
        /// </summary>
        public static uint msgid_ = 1520003960U;
        public static string msgname_ = "CALVOBEX::CasinoStar::JackpotWinning";

        //
        // field<userId>
        //  UserId
        public UserId userId = new UserId();

        //
        // field<tableInfo>
        //  TableInfo
        public TableInfo tableInfo = new TableInfo();

        //
        // field<jackpotMoney>
        //  long long
        //  %ld
        public long jackpotMoney;

        //
        // field<regDate>
        //  int
        public int regDate;
    }
}
