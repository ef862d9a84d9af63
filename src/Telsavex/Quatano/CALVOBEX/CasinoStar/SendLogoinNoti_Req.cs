/*
 * Carries three strings and a list of strings, and converts them to and from a binary stream and
 * to JSON. Save writes the strings in field order, then the list as a 4-byte count and its items,
 * then an entry count byte of 0. No optional entries are defined here, so Load skips any tagged
 * entries it meets by their size class. GetLength adds up the same pieces. Load replaces the three
 * strings but appends to the list, so a reused instance keeps its earlier list items unless Clear
 * runs first.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Json;
    
    
    public class SendLogoinNoti_Req : IDarMsg
    {
        /// <summary>
        /// Id returned by GetMessageId. It is static and not readonly, so an assignment changes it
        /// for every instance.
        /// </summary>
        public static uint msgid_ = 4224972789u;

        public static string msgname_ = "CALVOBEX::CasinoStar::SendLogoinNoti_Req";

        public string ID;

        public string SessionKey;

        public string uid;

        /// <summary>
        /// Written after the three strings as a 4-byte count followed by each string.
        /// </summary>
        public List<string> friendFbidList = new List<string>();

        public SendLogoinNoti_Req()
        {
            this.Init();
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
            // Init and Clear make the same resets and leave the strings empty rather than null.
            this.ID = string.Empty;
            this.SessionKey = string.Empty;
            this.uid = string.Empty;
            this.friendFbidList.Clear();
        }

        public void Clear()
        {
            this.ID = string.Empty;
            this.SessionKey = string.Empty;
            this.uid = string.Empty;
            this.friendFbidList.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new SendLogoinNoti_Req();
        }

        public int GetLength()
        {
            // With empty strings and no list items the total is 17 bytes: three 4-byte string
            // prefixes, the 4-byte list count and the 1-byte entry count. Each string then adds
            // its encoded bytes, and each list item adds 4 more plus its bytes.
            int length = 0;
            length = (length + 4);
            length = (length + StreamHelper.defaultEncoder_.GetByteCount(this.ID));
            length = (length + 4);
            length = (length + StreamHelper.defaultEncoder_.GetByteCount(this.SessionKey));
            length = (length + 4);
            length = (length + StreamHelper.defaultEncoder_.GetByteCount(this.uid));
            length = (length + 4);
            for (int i = 0; (i < this.friendFbidList.Count); i = (i + 1))
            {
                length = (length + 4);
                length = (length + StreamHelper.defaultEncoder_.GetByteCount(this.friendFbidList[i]));
            }
            // The entry count byte written at the end of Save.
            length = (length + 1);
            return length;
        }

        public bool Save(BinaryWriter stream)
        {
            int i;

            StreamHelper.Save(stream, this.ID);
            StreamHelper.Save(stream, this.SessionKey);
            StreamHelper.Save(stream, this.uid);
            StreamHelper.Save(stream, this.friendFbidList.Count);
            for (i = 0; (i < this.friendFbidList.Count); i = (i + 1))
            {
                StreamHelper.Save(stream, this.friendFbidList[i]);
            }
            // Zero optional entries. Load reads this byte and fails if it is missing.
            byte num1 = 0;
            StreamHelper.Save(stream, num1);
            return true;
        }

        // make Save(), and Load() backward compatibility
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            // Writes the same bytes as Save minus the trailing entry count byte, so the result is
            // 1 byte shorter than GetLength reports.
            int i;
            StreamHelper.Save(stream, this.ID);
            StreamHelper.Save(stream, this.SessionKey);
            StreamHelper.Save(stream, this.uid);
            StreamHelper.Save(stream, this.friendFbidList.Count);
            for (i = 0; (i < this.friendFbidList.Count); i = (i + 1))
            {
                StreamHelper.Save(stream, this.friendFbidList[i]);
            }
            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            int i;
            int num1;

            // Fields are read in Save's order. The first failed read returns false, and any
            // earlier fields have already been overwritten.
            if ((StreamHelper.Load(stream, out this.ID, bRequareByteOrder) == false))
            {
                return false;
            }
            if ((StreamHelper.Load(stream, out this.SessionKey, bRequareByteOrder) == false))
            {
                return false;
            }
            if ((StreamHelper.Load(stream, out this.uid, bRequareByteOrder) == false))
            {
                return false;
            }
            num1 = 0;
            if ((StreamHelper.Load(stream, out num1, bRequareByteOrder) == false))
            {
                return false;
            }
            // A count of zero or less reads no items.
            for (i = 0; (i < num1); i = (i + 1))
            {
                string memberInstance = string.Empty;
                if ((StreamHelper.Load(stream, out memberInstance, bRequareByteOrder) == false))
                {
                    return false;
                }
                this.friendFbidList.Add(memberInstance);
            }
            byte num2 = 0;
            if ((StreamHelper.Load(stream, out num2, bRequareByteOrder) == false))
            {
                return false;
            }
            // No entry ids are known here, so every tagged entry is skipped. Classes 0, 1, 2 and 3
            // skip 1, 2, 4 and 8 bytes; class 4 reads a 4-byte length and skips that many bytes;
            // classes 5 to 7 skip nothing past the tag.
            for (uint i2 = 0; (i2 < num2); i2 = (i2 + 1))
            {
                ushort num3 = 0;
                if ((StreamHelper.Load(stream, out num3, bRequareByteOrder) == false))
                {
                    return false;
                }
                // Only the low 3 bits matter here. The id in the upper bits is ignored.
                ushort num4 = (ushort)(num3 & 7);
                if ((num4 == 0))
                {
                    StreamHelper.Skip(stream, 1);
                }
                else
                {
                    if ((num4 == 1))
                    {
                        StreamHelper.Skip(stream, 2);
                    }
                    else
                    {
                        if ((num4 == 2))
                        {
                            StreamHelper.Skip(stream, 4);
                        }
                        else
                        {
                            if ((num4 == 3))
                            {
                                StreamHelper.Skip(stream, 8);
                            }
                            else
                            {
                                if ((num4 == 4))
                                {
                                    int optionalLength = 0;
                                    if ((StreamHelper.Load(stream, out optionalLength, bRequareByteOrder) == false))
                                    {
                                        return false;
                                    }
                                    StreamHelper.Skip(stream, optionalLength);
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        // make Save(), and Load() backward compatibility
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            int i;
            int num1;

            // Reads the layout that SaveWithoutOptional writes and stops before any entry count
            // byte. It appends list items the same way Load does.
            if ((StreamHelper.Load(stream, out this.ID, bRequareByteOrder) == false))
            {
                return false;
            }
            if ((StreamHelper.Load(stream, out this.SessionKey, bRequareByteOrder) == false))
            {
                return false;
            }
            if ((StreamHelper.Load(stream, out this.uid, bRequareByteOrder) == false))
            {
                return false;
            }
            num1 = 0;
            if ((StreamHelper.Load(stream, out num1, bRequareByteOrder) == false))
            {
                return false;
            }
            for (i = 0; (i < num1); i = (i + 1))
            {
                string memberInstance = string.Empty;
                if ((StreamHelper.Load(stream, out memberInstance, bRequareByteOrder) == false))
                {
                    return false;
                }
                this.friendFbidList.Add(memberInstance);
            }
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root;

            Json_root = new JsonObjectCollection();

            if (SaveJSON(Json_root) == false)
            {
                // Returned if SaveJSON fails. This SaveJSON has no path that returns false, so the
                // JSON text is always returned.
                return "{}";
            }

            return Json_root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            int i;

            // Adds the three strings as named values in field order, then the list as an array
            // whose items reuse the array's name.
            Json_root.Add(new JsonStringValue("ID", this.ID));
            Json_root.Add(new JsonStringValue("SessionKey", this.SessionKey));
            Json_root.Add(new JsonStringValue("uid", this.uid));
            {
                JsonArrayCollection friendFbidListArrayCollection_Value = new JsonArrayCollection("friendFbidList");
                for (i = 0; (i < this.friendFbidList.Count); i = (i + 1))
                {
                    friendFbidListArrayCollection_Value.Add(new JsonStringValue("friendFbidList", this.friendFbidList[i]));
                }

                Json_root.Add(friendFbidListArrayCollection_Value);
            }
            return true;
        }
    }
}
