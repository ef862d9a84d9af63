/*
 * Defines a request and a response message that each write their fields to a binary stream in a
 * fixed order, read them back, measure their encoded size and render themselves as JSON. Both
 * classes follow one pattern. Save writes the fields and then a one-byte optional-field count,
 * which it sets to zero. Load reads the same fields, then reads that count and skips whatever
 * optional entries it announces. The WithoutOptional pair neither writes nor expects the count, so
 * data written by one pair must be read by the matching pair. Nested user key and result objects
 * do their own saving, loading, sizing and JSON output.
 */
#pragma warning disable 219
#pragma warning disable 168
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    using System;
    using Telsavex.Quatano.Odin.UserManager;
    /// <summary>
    /// Request half of the pair, laid out on the wire as seqKey, userKey, configKey, then the
    /// optional-field count byte.
    /// </summary>
    public class GetUserConfigEntry_Req : IDarMsg
    {
        public uint seqKey;
        /// <summary>
        /// Built once here and never reassigned; Clear resets it in place while Init leaves it
        /// untouched.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        public string configKey;

        public GetUserConfigEntry_Req()
        {
            // Init only needs to cover the number and the string, because userKey was just created
            // by its field initializer.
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
        /// Resets seqKey and configKey but not userKey, so reusing an instance needs Clear, which
        /// also clears the nested key.
        /// </summary>
        public void Init()
        {
            seqKey = 0U;
            configKey = string.Empty;
        }

        public void Clear()
        {
            seqKey = 0U;
            userKey.Clear();
            configKey = string.Empty;
        }

        /// <summary>
        /// Returns a blank object of the same concrete type, so code holding only an IDarMsg can
        /// make a fresh instance to load into.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new GetUserConfigEntry_Req();
        }

        /// <summary>
        /// Adds up the bytes Save writes; for example, if userKey reports 8 bytes and configKey
        /// encodes to 3 bytes, the total is 4 + 8 + 4 + 3 + 1 = 20.
        /// </summary>
        public int GetLength()
        {
            int len = 0;
            len += 4;
            len += userKey.GetLength();
            // Counts 4 bytes ahead of the string's encoded bytes, so an empty configKey still
            // costs 4.
            len += 4;
            len += StreamHelper.defaultEncoder_.GetByteCount(configKey);

            // The extra byte is the optional-field count, which SaveWithoutOptional leaves out, so
            // this length matches Save only.
            len++;
            return len;
        }

        /// <summary>
        /// Writes the fields in wire order. If userKey.Save fails it returns false with seqKey
        /// already on the stream, leaving a partial message there.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            {
                if (userKey.Save(stream) == false)
                {
                    return false;
                }
            }
            {
                StreamHelper.Save(stream, configKey);
            }
            // No optional fields are written, so the count is zero, but Load reads this byte
            // unconditionally and falls out of step without it.
            byte optionalCount = 0;
            StreamHelper.Save(stream, optionalCount);

            return true;
        }

        /// <summary>
        /// Same layout as Save minus the trailing count byte; pair it only with
        /// LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            {
                if (userKey.Save(stream) == false)
                {
                    return false;
                }
            }
            {
                StreamHelper.Save(stream, configKey);
            }

            return true;
        }

        /// <summary>
        /// Reads the fields in the order Save wrote them and returns false at the first failed
        /// read, with earlier fields already overwritten. bRequareByteOrder is passed unchanged to
        /// every read.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }

            if (false == userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (false == StreamHelper.Load(stream, out configKey, bRequareByteOrder))
            {
                return false;
            }

            #region Skip Optional Fields

            // Optional entries are skipped rather than stored, so data that carries some after the
            // fixed fields still loads.
            byte optionalCount = 0;
            if (false == StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
            {
                return false;
            }

            // The count is a single byte, so at most 255 optional entries follow, each opening
            // with a 16-bit tag.
            for (uint IDX_OPT = 0; IDX_OPT < optionalCount; IDX_OPT++)
            {
                ushort tmp = 0;
                if (false == StreamHelper.Load(stream, out tmp, bRequareByteOrder))
                {
                    return false;
                }

                // Only the low three bits of the tag decide how far to skip; for example, a tag of
                // 0x0012 gives 0x0012 & 0x07 = 2, so 4 bytes are skipped.
                ushort field_index = (ushort)(tmp & 0x07);
                if (field_index == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (field_index == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (field_index == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (field_index == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (field_index == 4)//"string"
                {
                    // A string-typed entry carries a 32-bit length before its bytes, so the length
                    // is read first and then that many bytes are skipped.
                    int size = 0;
                    if (false == StreamHelper.Load(stream, out size, bRequareByteOrder))
                    {
                        return false;
                    }

                    StreamHelper.Skip(stream, size);
                }
            }

            #endregion
            return true;
        }

        /// <summary>
        /// Counterpart of SaveWithoutOptional: reads the three fields and expects no count byte
        /// after them.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }
            if (false == userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (false == StreamHelper.Load(stream, out configKey, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Falls back to "{}" when SaveJSON fails, dropping any entries it had already added.
        /// </summary>
        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection obj = new System.Net.Json.JsonObjectCollection();
            if (!SaveJSON(obj))
            {
                return "{}";
            }
            return obj.ToString();
        }

        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            // The cast to Int64 holds every uint value without a sign change.
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (Int64)(seqKey)));
            {
                System.Net.Json.JsonObjectCollection subJson = new System.Net.Json.JsonObjectCollection("userKey");
                // On failure, false is returned with seqKey already in Json_root and the
                // sub-object not attached.
                if (!userKey.SaveJSON(subJson))
                {
                    return false;
                }
                Json_root.Add(subJson);
            }
            Json_root.Add(new System.Net.Json.JsonStringValue("configKey", configKey));

            return true;
        }

        /// <summary>
        /// These are public static and not readonly. GetMessageId and GetMessageName return them,
        /// so assigning them changes the id and name for every instance.
        /// </summary>
        public static uint msgid_ = 4132973124;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetUserConfigEntry_Req";
    };
    /// <summary>
    /// Response half of the pair: the request's three fields plus an error code and a nested result
    /// object.
    /// </summary>
    public class GetUserConfigEntry_Res : IDarMsg
    {
        public uint seqKey;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        public string configKey;
        public uint errorcode;
        /// <summary>
        /// Like userKey, this is created once and reset in place by Clear; Init does not touch it.
        /// </summary>
        public GetUserConfigEntryResult result = new GetUserConfigEntryResult();

        public GetUserConfigEntry_Res()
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
            seqKey = 0U;
            errorcode = 0U;
            configKey = string.Empty;
        }

        public void Clear()
        {
            seqKey = 0U;
            errorcode = 0U;
            userKey.Clear();
            configKey = string.Empty;
            result.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetUserConfigEntry_Res();
        }

        public int GetLength()
        {
            int len = 0;
            // Two 4-byte values, seqKey and errorcode, come before the user key, because the wire
            // order puts errorcode second rather than where it is declared.
            len += 4;
            len += 4;
            len += userKey.GetLength();
            len += 4;
            len += StreamHelper.defaultEncoder_.GetByteCount(configKey);
            len += result.GetLength();

            len++;
            return len;
        }

        /// <summary>
        /// Wire order is seqKey, errorcode, userKey, configKey, result, then the count byte; a
        /// failing nested Save returns false partway through the stream.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            {
                if (userKey.Save(stream) == false)
                {
                    return false;
                }
            }
            {
                StreamHelper.Save(stream, configKey);
            }
            {
                if (result.Save(stream) == false)
                {
                    return false;
                }
            }
            byte optionalCount = 0;
            StreamHelper.Save(stream, optionalCount);

            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            {
                if (userKey.Save(stream) == false)
                {
                    return false;
                }
            }
            {
                StreamHelper.Save(stream, configKey);
            }
            {
                if (result.Save(stream) == false)
                {
                    return false;
                }
            }

            return true;
        }

        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }
            // Reading errorcode out of declaration order keeps Load aligned with Save; moving it
            // would shift every later field.
            if (false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
            {
                return false;
            }

            if (false == userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (false == StreamHelper.Load(stream, out configKey, bRequareByteOrder))
            {
                return false;
            }
            // result is the last fixed field, so the optional count must follow its bytes
            // directly.
            if (false == result.Load(stream, bRequareByteOrder))
            {
                return false;
            }

            #region Skip Optional Fields

            byte optionalCount = 0;
            if (false == StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
            {
                return false;
            }

            for (uint IDX_OPT = 0; IDX_OPT < optionalCount; IDX_OPT++)
            {
                ushort tmp = 0;
                if (false == StreamHelper.Load(stream, out tmp, bRequareByteOrder))
                {
                    return false;
                }

                ushort field_index = (ushort)(tmp & 0x07);
                if (field_index == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (field_index == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (field_index == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (field_index == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (field_index == 4)//"string"
                {
                    int size = 0;
                    if (false == StreamHelper.Load(stream, out size, bRequareByteOrder))
                    {
                        return false;
                    }

                    StreamHelper.Skip(stream, size);
                }
            }

            #endregion
            return true;
        }

        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }
            if (false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
            {
                return false;
            }
            if (false == userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (false == StreamHelper.Load(stream, out configKey, bRequareByteOrder))
            {
                return false;
            }
            if (false == result.Load(stream, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection obj = new System.Net.Json.JsonObjectCollection();
            if (!SaveJSON(obj))
            {
                return "{}";
            }
            return obj.ToString();
        }

        /// <summary>
        /// JSON entries follow the binary order, with userKey and result nested as named
        /// sub-objects.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (Int64)(seqKey)));
            Json_root.Add(new System.Net.Json.JsonNumericValue("errorcode", (Int64)(errorcode)));
            {
                System.Net.Json.JsonObjectCollection subJson = new System.Net.Json.JsonObjectCollection("userKey");
                if (!userKey.SaveJSON(subJson))
                {
                    return false;
                }
                Json_root.Add(subJson);
            }
            Json_root.Add(new System.Net.Json.JsonStringValue("configKey", configKey));
            {
                System.Net.Json.JsonObjectCollection subJson = new System.Net.Json.JsonObjectCollection("result");
                if (!result.SaveJSON(subJson))
                {
                    return false;
                }
                Json_root.Add(subJson);
            }

            return true;
        }

        public static uint msgid_ = 2032142869;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetUserConfigEntry_Res";
    };
}
