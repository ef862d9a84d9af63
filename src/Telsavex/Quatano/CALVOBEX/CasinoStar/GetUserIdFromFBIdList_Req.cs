/*
 * Request message carrying a sequence key, a user key and a list of strings. Save writes seqKey,
 * the nested user key, a 32-bit item count, each string in list order, and then a one-byte
 * optional-field count set to zero. Load reads the same layout and skips any optional entries the
 * count announces, while the WithoutOptional methods drop that trailing count. GetLength predicts
 * the size of the Save output, and SaveJSON renders the list as a JSON array.
 */
#pragma warning disable 219
#pragma warning disable 168
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    using System;
    using Telsavex.Quatano.Odin.UserManager;
    public class GetUserIdFromFBIdList_Req : IDarMsg
    {
        public uint seqKey;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        /// <summary>
        /// Created once with the object; Init and Clear empty it in place rather than replacing it,
        /// so references held to the list stay valid.
        /// </summary>
        public System.Collections.Generic.List<string> fbidList = new System.Collections.Generic.List<string>();

        public GetUserIdFromFBIdList_Req()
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
            fbidList.Clear();
        }

        public void Clear()
        {
            seqKey = 0U;
            userKey.Clear();
            fbidList.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetUserIdFromFBIdList_Req();
        }

        /// <summary>
        /// Each string costs 4 bytes plus its encoded bytes; for example, two strings encoding to 3
        /// and 5 bytes with a 6-byte user key give 4 + 6 + 4 + (4 + 3) + (4 + 5) + 1 = 31.
        /// </summary>
        public int GetLength()
        {
            int len = 0;
            len += 4;
            len += userKey.GetLength();
            // The item count is always counted, so an empty list still adds 4 bytes.
            len += 4;
            for(int i = 0; i < fbidList.Count; i++)
            {
                len += 4;
                len += StreamHelper.defaultEncoder_.GetByteCount(fbidList[i]);
            }

            len++;
            return len;
        }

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
                // The count goes out before the strings so Load knows how many to read. It is
                // taken once, so the list must not change while the loop runs.
                int count = fbidList.Count;
                StreamHelper.Save(stream, count);
                for (int j = 0; j < count; j++)
                {
                        StreamHelper.Save(stream, fbidList[j]);
                }
            }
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
            {
                int count = fbidList.Count;
                StreamHelper.Save(stream, count);
                for (int j = 0; j < count; j++)
                {
                        StreamHelper.Save(stream, fbidList[j]);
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

            if (false == userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            {
                // Load appends to fbidList without emptying it, so loading into a used instance
                // keeps the old items ahead of the new ones; Clear or NewInstance gives an empty
                // list first.
                int count;
                if (false == StreamHelper.Load(stream, out count, bRequareByteOrder))
                {
                    return false;
                }
                // A count of zero or less reads no strings and goes straight to the optional count
                // byte.
                for (int j = 0; j < count; j++)
                {
                        string temp;
                        if (false == StreamHelper.Load(stream, out temp, bRequareByteOrder))
                        {
                            return false;
                        }
                        fbidList.Add(temp);
                }
            }

            #region Skip Optional Fields

            byte optionalCount = 0;
            if (false == StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
            {
                return false;
            }

            // Optional entries are skipped by tag, using the low three bits to choose a fixed
            // width of 1, 2, 4 or 8 bytes, or a 32-bit length followed by that many bytes.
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
            if (false == userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            {
                int count;
                if (false == StreamHelper.Load(stream, out count, bRequareByteOrder))
                {
                    return false;
                }
                // Also appends rather than replaces, so the same empty-list precondition applies
                // here.
                for (int j = 0; j < count; j++)
                {
                        string temp;
                        if (false == StreamHelper.Load(stream, out temp, bRequareByteOrder))
                        {
                            return false;
                        }
                        fbidList.Add(temp);
                }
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
            {
                // Each item becomes a string value named "fbidList" inside the array of the same
                // name, in list order; an empty list yields an empty array.
                System.Net.Json.JsonArrayCollection jsonArray = new System.Net.Json.JsonArrayCollection("fbidList");
                int i = 0; 
                while (i < fbidList.Count)
                {
                    jsonArray.Add(new System.Net.Json.JsonStringValue("fbidList", fbidList[i]));
                    i++;
                } 
                Json_root.Add(jsonArray);
            }

            return true;
        }

        /// <summary>
        /// Public static and writable, so changing them changes what every instance returns from
        /// GetMessageId and GetMessageName.
        /// </summary>
        public static uint msgid_ = 2042959031;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetUserIdFromFBIdList_Req";
    };
}
