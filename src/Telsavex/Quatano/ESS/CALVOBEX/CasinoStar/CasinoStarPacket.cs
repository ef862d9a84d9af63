/*
 * Defines three binary messages that each implement IDarMsg: one reports whether a table name can
 * be used, one holds two cash amounts, and one holds a balance result. Each message has two wire
 * forms. Save writes the fields in declaration order and then a one-byte count of trailing
 * optional entries, which is always zero. Load reads the same fields back, reads that count, and
 * skips each optional entry by the type in its tag. The WithoutOptional pair writes and reads only
 * the fields, with no count byte. A reader must therefore use the same form as the writer.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    //IsUseableTableName_Res
    public class IsUseableTableName_Res : IDarMsg
    {
        /// <summary>
        /// Save and Load handle these three fields in this order: seqKey, errorCode, tableName.
        /// Reordering them here without changing both methods would make the wire layout disagree
        /// with the reader.
        /// </summary>
        public uint seqKey;
        public uint errorCode;
        public string tableName;

        /// <summary>
        /// Runs Init so tableName starts as an empty string rather than null, which lets GetLength
        /// and Save use it straight away.
        /// </summary>
        public IsUseableTableName_Res()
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
            seqKey = 0;
            errorCode = 0;
            tableName = string.Empty;
        }

        /// <summary>
        /// Performs the same reset as Init, so an instance can be reused after a message has been
        /// handled.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;
            errorCode = 0;
            tableName = string.Empty;
        }

        /// <summary>
        /// Returns a fresh, reset object of this type through the interface, so callers holding
        /// only an IDarMsg can create one of the same kind.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new IsUseableTableName_Res();
        }

        /// <summary>
        /// Gives the byte size produced by Save, including the trailing count byte.
        /// SaveWithoutOptional writes one byte fewer than this.
        /// </summary>
        public int GetLength()
        {
            int size = 0;
            size += sizeof(uint);
            size += sizeof(uint);
            // A string counts as a uint length field plus its encoded bytes. If the encoder gives
            // 3 bytes for tableName, the total is 4 + 4 + (4 + 3) + 1 = 16.
            size += sizeof(uint) + StreamHelper.defaultEncoder_.GetByteCount(tableName);
            // Accounts for the optional-entry count byte that Save always appends.
            size += sizeof(byte);
            return size;
        }

        /// <summary>
        /// The return value is always true, and nothing here checks whether the write succeeded.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.seqKey);
            StreamHelper.Save(stream, this.errorCode);
            StreamHelper.Save(stream, this.tableName);

            // Writing a count of zero tells any Load that there are no optional entries to skip.
            byte zero_varformat_id_count = 0;
            StreamHelper.Save(stream, zero_varformat_id_count);
            return true;
        }

        /// <summary>
        /// Produces the bare field layout with no trailing count byte, so only LoadWithoutOptional
        /// can read it back correctly.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.seqKey);
            StreamHelper.Save(stream, this.errorCode);
            StreamHelper.Save(stream, this.tableName);
            return true;
        }

        /// <summary>
        /// Reads the fields in the same order Save wrote them and stops at the first failed read.
        /// Fields read before that failure keep their new values, so the object may be partly
        /// overwritten when false is returned.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) == false)
            {
                return false;
            }

            if (StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder) == false)
            {
                return false;
            }

            if (StreamHelper.Load(stream, out this.tableName, bRequareByteOrder) == false)
            {
                return false;
            }

            // This is the count of optional entries, which can be 0 to 255. Their contents are
            // skipped rather than stored, so data added after the known fields does not break this
            // reader.
            byte varformat_id_count;
            if (StreamHelper.Load(stream, out varformat_id_count, bRequareByteOrder) == false)
            {
                return false;
            }
            for (uint i = 0; i < varformat_id_count; i++)
            {
                ushort temp;
                if (StreamHelper.Load(stream, out temp, bRequareByteOrder) == false)
                {
                    return false;
                }
                // The low three bits of each tag choose how many bytes to skip. For example, a tag
                // of 0x0013 masks to 3, so 8 bytes are skipped. Values 5 to 7 match no branch, and
                // only the tag itself is consumed for them.
                ushort varformat_type = (ushort)(temp & 0x0007);
                if (varformat_type == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (varformat_type == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (varformat_type == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (varformat_type == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (varformat_type == 4)
                {
                    // Type 4 entries carry their own length: an int is read first, and then that
                    // many bytes are skipped.
                    int skip_count;
                    if (StreamHelper.Load(stream, out skip_count, bRequareByteOrder) == false)
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, skip_count);
                }
            }
            return true;
        }

        /// <summary>
        /// Mirrors SaveWithoutOptional. It reads no count byte, so it must not be used on data
        /// written by Save.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) == false)
            {
                return false;
            }

            if (StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder) == false)
            {
                return false;
            }

            if (StreamHelper.Load(stream, out this.tableName, bRequareByteOrder) == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// SaveJSON in this class always returns true, so the "{}" fallback is not reached here.
        /// </summary>
        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
            if (!SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }

        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            // The uint fields are widened to long before being placed in a numeric JSON value.
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (long)this.seqKey));
            Json_root.Add(new System.Net.Json.JsonNumericValue("errorCode", (long)this.errorCode));
            Json_root.Add(new System.Net.Json.JsonStringValue("tableName", this.tableName));
            return true;
        }

        /// <summary>
        /// This is the identifier GetMessageId returns for every instance of this type. msgname_
        /// gives the matching qualified name.
        /// </summary>
        public static uint msgid_ = (uint)0xF053EC29;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::IsUseableTableName_Res";
    }

    //JallezaCoinInfo
    public class JallezaCoinInfo : IDarMsg
    {
        /// <summary>
        /// Both amounts are fixed eight-byte values, so this message always has the same size.
        /// </summary>
        public long cashReal;
        public long cashBonus;

        public JallezaCoinInfo()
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
        /// Init and Clear set the same zero values.
        /// </summary>
        public void Init()
        {
            cashReal = 0;
            cashBonus = 0;
        }

        public void Clear()
        {
            cashReal = 0;
            cashBonus = 0;
        }

        public IDarMsg NewInstance()
        {
            return new JallezaCoinInfo();
        }

        /// <summary>
        /// The size is fixed at 8 + 8 + 1 = 17 bytes for Save, or 16 bytes for SaveWithoutOptional.
        /// </summary>
        public int GetLength()
        {
            int size = 0;
            size += sizeof(long);
            size += sizeof(long);
            size += sizeof(byte);
            return size;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.cashReal);
            StreamHelper.Save(stream, this.cashBonus);

            byte zero_varformat_id_count = 0;
            StreamHelper.Save(stream, zero_varformat_id_count);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.cashReal);
            StreamHelper.Save(stream, this.cashBonus);
            return true;
        }

        /// <summary>
        /// The first failed read ends the load with false, and cashReal may already have been
        /// overwritten by then.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out this.cashReal, bRequareByteOrder) == false)
            {
                return false;
            }

            if (StreamHelper.Load(stream, out this.cashBonus, bRequareByteOrder) == false)
            {
                return false;
            }

            byte varformat_id_count;
            if (StreamHelper.Load(stream, out varformat_id_count, bRequareByteOrder) == false)
            {
                return false;
            }
            // The skip loop is the same as in the other messages, so optional entries of any of
            // the handled types are passed over without being stored.
            for (uint i = 0; i < varformat_id_count; i++)
            {
                ushort temp;
                if (StreamHelper.Load(stream, out temp, bRequareByteOrder) == false)
                {
                    return false;
                }
                ushort varformat_type = (ushort)(temp & 0x0007);
                if (varformat_type == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (varformat_type == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (varformat_type == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (varformat_type == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (varformat_type == 4)
                {
                    int skip_count;
                    if (StreamHelper.Load(stream, out skip_count, bRequareByteOrder) == false)
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, skip_count);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads exactly the 16 bytes written by SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out this.cashReal, bRequareByteOrder) == false)
            {
                return false;
            }

            if (StreamHelper.Load(stream, out this.cashBonus, bRequareByteOrder) == false)
            {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
            if (!SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }

        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            // Both amounts are written as JSON strings through ToString, not as numbers, so a JSON
            // consumer gets text such as "1500" rather than 1500.
            Json_root.Add(new System.Net.Json.JsonStringValue("cashReal", this.cashReal.ToString()));
            Json_root.Add(new System.Net.Json.JsonStringValue("cashBonus", this.cashBonus.ToString()));
            return true;
        }

        public static uint msgid_ = (uint)0xB7A1D57B;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::JallezaCoinInfo";
    }

    //JallezaGetBalanceResult
    public class JallezaGetBalanceResult : IDarMsg
    {
        /// <summary>
        /// The result code is a signed int, while both cash values and retmsg are strings. The wire
        /// order is retcode, cashreal, cashbonus, retmsg.
        /// </summary>
        public int retcode;
        public string cashreal;
        public string cashbonus;
        public string retmsg;

        public JallezaGetBalanceResult()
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
        /// Resetting the three strings to empty keeps GetLength and Save working on a fresh or
        /// cleared instance.
        /// </summary>
        public void Init()
        {
            retcode = 0;
            cashreal = string.Empty;
            cashbonus = string.Empty;
            retmsg = string.Empty;
        }

        public void Clear()
        {
            retcode = 0;
            cashreal = string.Empty;
            cashbonus = string.Empty;
            retmsg = string.Empty;
        }

        public IDarMsg NewInstance()
        {
            return new JallezaGetBalanceResult();
        }

        /// <summary>
        /// Three strings each add a four-byte length field. With empty strings the size is 4 + 4 +
        /// 4 + 4 + 1 = 17, and each encoded byte adds one to that.
        /// </summary>
        public int GetLength()
        {
            int size = 0;
            size += sizeof(int);
            size += sizeof(uint) + StreamHelper.defaultEncoder_.GetByteCount(cashreal);
            size += sizeof(uint) + StreamHelper.defaultEncoder_.GetByteCount(cashbonus);
            size += sizeof(uint) + StreamHelper.defaultEncoder_.GetByteCount(retmsg);
            size += sizeof(byte);
            return size;
        }

        /// <summary>
        /// Writes the four fields and then a zero optional-entry count, matching what GetLength
        /// measures.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.retcode);
            StreamHelper.Save(stream, this.cashreal);
            StreamHelper.Save(stream, this.cashbonus);
            StreamHelper.Save(stream, this.retmsg);

            byte zero_varformat_id_count = 0;
            StreamHelper.Save(stream, zero_varformat_id_count);
            return true;
        }

        /// <summary>
        /// Omits the count byte, so the output is one byte shorter than GetLength reports.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.retcode);
            StreamHelper.Save(stream, this.cashreal);
            StreamHelper.Save(stream, this.cashbonus);
            StreamHelper.Save(stream, this.retmsg);
            return true;
        }

        /// <summary>
        /// Failure can happen after any of the four fields, leaving the earlier fields replaced and
        /// the later ones unchanged.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out this.retcode, bRequareByteOrder) == false)
            {
                return false;
            }

            if (StreamHelper.Load(stream, out this.cashreal, bRequareByteOrder) == false)
            {
                return false;
            }

            if (StreamHelper.Load(stream, out this.cashbonus, bRequareByteOrder) == false)
            {
                return false;
            }

            if (StreamHelper.Load(stream, out this.retmsg, bRequareByteOrder) == false)
            {
                return false;
            }

            byte varformat_id_count;
            if (StreamHelper.Load(stream, out varformat_id_count, bRequareByteOrder) == false)
            {
                return false;
            }
            for (uint i = 0; i < varformat_id_count; i++)
            {
                ushort temp;
                if (StreamHelper.Load(stream, out temp, bRequareByteOrder) == false)
                {
                    return false;
                }
                // Masking keeps only bits 0 to 2 of the tag. The upper bits of the tag are not
                // used for skipping.
                ushort varformat_type = (ushort)(temp & 0x0007);
                if (varformat_type == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (varformat_type == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (varformat_type == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (varformat_type == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (varformat_type == 4)
                {
                    // The length read here is passed to Skip as it stands, with no range check.
                    int skip_count;
                    if (StreamHelper.Load(stream, out skip_count, bRequareByteOrder) == false)
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, skip_count);
                }
            }
            return true;
        }

        /// <summary>
        /// Pairs only with SaveWithoutOptional and leaves the stream positioned right after retmsg.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out this.retcode, bRequareByteOrder) == false)
            {
                return false;
            }

            if (StreamHelper.Load(stream, out this.cashreal, bRequareByteOrder) == false)
            {
                return false;
            }

            if (StreamHelper.Load(stream, out this.cashbonus, bRequareByteOrder) == false)
            {
                return false;
            }

            if (StreamHelper.Load(stream, out this.retmsg, bRequareByteOrder) == false)
            {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
            if (!SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }

        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            // retcode goes into a numeric JSON value, while the cash fields stay strings as they
            // are stored.
            Json_root.Add(new System.Net.Json.JsonNumericValue("retcode", this.retcode));
            Json_root.Add(new System.Net.Json.JsonStringValue("cashreal", this.cashreal));
            Json_root.Add(new System.Net.Json.JsonStringValue("cashbonus", this.cashbonus));
            Json_root.Add(new System.Net.Json.JsonStringValue("retmsg", this.retmsg));
            return true;
        }

        /// <summary>
        /// This identifier and the name below are shared by all instances of this type.
        /// </summary>
        public static uint msgid_ = (uint)0x2160FE06;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::JallezaGetBalanceResult";
    }
}
