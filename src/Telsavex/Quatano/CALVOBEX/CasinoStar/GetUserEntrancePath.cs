/*
 * Pairs a request carrying a sequence key and a user key with a response that adds an error code
 * and an entrance path string. Each class writes its fields to a binary stream in a fixed order,
 * followed by a one-byte optional-field count that Save sets to zero, and reads them back in the
 * same order. Load copes with optional entries by reading their tags and skipping their bytes,
 * while the WithoutOptional methods neither write nor expect the count. GetLength predicts the
 * size of the Save output, and ToString goes through SaveJSON.
 */
#pragma warning disable 219
#pragma warning disable 168
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    using System;
    using Telsavex.Quatano.Odin.UserManager;
    /// <summary>
    /// The request has no string field, so its layout is just seqKey, the nested user key and the
    /// count byte.
    /// </summary>
    public class GetUserEntrancePath_Req : IDarMsg
    {
        public uint seqKey;
        /// <summary>
        /// Reset in place by Clear and never reassigned; Init ignores it.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

        public GetUserEntrancePath_Req()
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
        /// Only seqKey is reset here; userKey keeps its contents until Clear is called.
        /// </summary>
        public void Init()
        {
            seqKey = 0U;
        }

        public void Clear()
        {
            seqKey = 0U;
            userKey.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetUserEntrancePath_Req();
        }

        /// <summary>
        /// The size is 4 for seqKey, plus the user key's own length, plus 1 for the count byte;
        /// with a 10-byte user key that gives 15.
        /// </summary>
        public int GetLength()
        {
            int len = 0;
            len += 4;
            len += userKey.GetLength();

            len++;
            return len;
        }

        /// <summary>
        /// The user key failing to save is the one false path, and by then seqKey has already been
        /// written.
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
            // The trailing count is zero because no optional fields are written;
            // SaveWithoutOptional omits this byte.
            byte optionalCount = 0;
            StreamHelper.Save(stream, optionalCount);

            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            {
                if (userKey.Save(stream) == false)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reads seqKey and userKey, then the count byte and any optional entries, returning false
        /// at the first failed read.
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

            #region Skip Optional Fields

            byte optionalCount = 0;
            if (false == StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
            {
                return false;
            }

            // Each optional entry starts with a 16-bit tag whose low three bits pick the skip.
            // Values 0, 1, 2 and 3 skip 1, 2, 4 and 8 bytes, and 4 means a 32-bit length followed
            // by that many bytes.
            for (uint IDX_OPT = 0; IDX_OPT < optionalCount; IDX_OPT++)
            {
                ushort tmp = 0;
                if (false == StreamHelper.Load(stream, out tmp, bRequareByteOrder))
                {
                    return false;
                }

                // For instance, a tag of 0x000B masks to 3, so an 8-byte value is skipped.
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

        /// <summary>
        /// Use this on data from SaveWithoutOptional; it stops after userKey and leaves any count
        /// byte unread.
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

            return true;
        }

        /// <summary>
        /// Returns the JSON text, or "{}" if the nested key cannot be rendered.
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
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (Int64)(seqKey)));
            {
                System.Net.Json.JsonObjectCollection subJson = new System.Net.Json.JsonObjectCollection("userKey");
                if (!userKey.SaveJSON(subJson))
                {
                    return false;
                }
                Json_root.Add(subJson);
            }

            return true;
        }

        public static uint msgid_ = 234859655;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetUserEntrancePath_Req";
    };
    /// <summary>
    /// Response carrying the user key, an error code and the entrance path string.
    /// </summary>
    public class GetUserEntrancePath_Res : IDarMsg
    {
        public uint seqKey;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        /// <summary>
        /// Init and Clear set this to empty, so GetLength and Save see a string on a new or cleared
        /// object.
        /// </summary>
        public string entrancePath;
        public uint errorcode;

        public GetUserEntrancePath_Res()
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
        /// Resets the numbers and the path but leaves userKey as it is.
        /// </summary>
        public void Init()
        {
            seqKey = 0U;
            errorcode = 0U;
            entrancePath = string.Empty;
        }

        public void Clear()
        {
            seqKey = 0U;
            errorcode = 0U;
            userKey.Clear();
            entrancePath = string.Empty;
        }

        public IDarMsg NewInstance()
        {
            return new GetUserEntrancePath_Res();
        }

        /// <summary>
        /// Worked size: with an 8-byte user key and a path that encodes to 5 bytes, 4 + 4 + 8 + 4 +
        /// 5 + 1 = 26.
        /// </summary>
        public int GetLength()
        {
            int len = 0;
            len += 4;
            len += 4;
            len += userKey.GetLength();
            // The 4 counted ahead of the path means an empty path still adds 4 bytes.
            len += 4;
            len += StreamHelper.defaultEncoder_.GetByteCount(entrancePath);

            len++;
            return len;
        }

        /// <summary>
        /// errorcode goes out second, right after seqKey and before userKey, and Load depends on
        /// that order.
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
                StreamHelper.Save(stream, entrancePath);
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
                StreamHelper.Save(stream, entrancePath);
            }

            return true;
        }

        /// <summary>
        /// Mirrors Save. Any failed read ends the method with false, and the fields read so far
        /// stay set.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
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
            if (false == StreamHelper.Load(stream, out entrancePath, bRequareByteOrder))
            {
                return false;
            }

            #region Skip Optional Fields

            // The count byte is read even though Save always writes zero, so data carrying
            // optional entries still lines up.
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

        /// <summary>
        /// Reads the four fixed fields and no count byte, matching SaveWithoutOptional.
        /// </summary>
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
            if (false == StreamHelper.Load(stream, out entrancePath, bRequareByteOrder))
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
        /// Adds seqKey and errorcode as 64-bit numbers, userKey as a nested object and entrancePath
        /// as a string. If the nested key fails, it returns false with the numbers already added.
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
            Json_root.Add(new System.Net.Json.JsonStringValue("entrancePath", entrancePath));

            return true;
        }

        /// <summary>
        /// Public mutable statics: every instance reports these through GetMessageId and
        /// GetMessageName.
        /// </summary>
        public static uint msgid_ = 2980956575;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetUserEntrancePath_Res";
    };
}
