/*
 * Carries a 32-bit key, a nested NotiInfo record and a list of 64-bit ids, and converts them to
 * and from a binary stream and to JSON. Save writes the key, then the record, then the list as a
 * 4-byte count and 8 bytes per id, then an entry count byte of 0. Load reads in the same order and
 * skips any tagged optional entries by size class, since none are defined here. GetLength adds the
 * same pieces. Load overwrites the key but appends to the id list, so a reused instance keeps its
 * earlier ids unless Clear runs first.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Json;
    
    
    public class SendRelayNotifyToAllUser_Req : IDarMsg
    {
        public static uint msgid_ = 3975623146u;

        public static string msgname_ = "CALVOBEX::CasinoStar::SendRelayNotifyToAllUser_Req";
        
        /// <summary>
        /// First field in the binary form, taking 4 bytes. SaveJSON casts it to long, which holds
        /// every uint value.
        /// </summary>
        public uint seqKey;

        /// <summary>
        /// Created with the message. Clear clears it in place rather than replacing it.
        /// </summary>
        public NotiInfo notiInfo = new NotiInfo();

        public List<long> exclusiveUidList = new List<long>();

        public SendRelayNotifyToAllUser_Req()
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
            // Zeroes the key and empties the list but leaves notiInfo alone, so only Clear resets
            // all three fields.
            this.seqKey = 0;
            this.exclusiveUidList.Clear();
        }

        public void Clear()
        {
            this.seqKey = 0;
            this.notiInfo.Clear();
            this.exclusiveUidList.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new SendRelayNotifyToAllUser_Req();
        }

        public int GetLength()
        {
            // With no ids the total is 4 + notiInfo's length + 4 + 1. Each id adds 8, so 2 ids
            // give notiInfo's length + 25.
            int length = 0;
            length = (length + 4);
            length = (length + this.notiInfo.GetLength());
            length = (length + 4);
            length = (length + (this.exclusiveUidList.Count * 8));
            length = (length + 1);
            return length;
        }

        public bool Save(BinaryWriter stream)
        {
            int i;

            // The key goes first, and Load and LoadWithoutOptional read it first, so these orders
            // have to stay in step.
            StreamHelper.Save(stream, this.seqKey);
            // If the record's Save fails, false is returned with the key already in the stream.
            if ((this.notiInfo.Save(stream) == false))
            {
                return false;
            }
            StreamHelper.Save(stream, this.exclusiveUidList.Count);
            for (i = 0; (i < this.exclusiveUidList.Count); i = (i + 1))
            {
                StreamHelper.Save(stream, this.exclusiveUidList[i]);
            }
            // Zero optional entries. Load reads this byte and fails if it is missing.
            byte num1 = 0;
            StreamHelper.Save(stream, num1);
            return true;
        }

        // make Save(), and Load() backward compatibility
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            int i;
            // Writes the same bytes as Save minus the trailing entry count byte, which is 1 byte
            // fewer than GetLength reports.
            StreamHelper.Save(stream, this.seqKey);
            if ((this.notiInfo.Save(stream) == false))
            {
                return false;
            }
            StreamHelper.Save(stream, this.exclusiveUidList.Count);
            for (i = 0; (i < this.exclusiveUidList.Count); i = (i + 1))
            {
                StreamHelper.Save(stream, this.exclusiveUidList[i]);
            }
            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            int i;
            int num1;

            if ((StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) == false))
            {
                return false;
            }
            if ((this.notiInfo.Load(stream, bRequareByteOrder) == false))
            {
                return false;
            }
            num1 = 0;
            if ((StreamHelper.Load(stream, out num1, bRequareByteOrder) == false))
            {
                return false;
            }
            // A count of zero or less reads no ids.
            for (i = 0; (i < num1); i = (i + 1))
            {
                long memberInstance = 0;
                if ((StreamHelper.Load(stream, out memberInstance, bRequareByteOrder) == false))
                {
                    return false;
                }
                this.exclusiveUidList.Add(memberInstance);
            }
            byte num2 = 0;
            if ((StreamHelper.Load(stream, out num2, bRequareByteOrder) == false))
            {
                return false;
            }
            // Every entry is skipped by its size class. Classes 0, 1, 2 and 3 skip 1, 2, 4 and 8
            // bytes; class 4 reads a 4-byte length and skips that many bytes; classes 5 to 7 skip
            // nothing past the tag.
            for (uint i2 = 0; (i2 < num2); i2 = (i2 + 1))
            {
                ushort num3 = 0;
                if ((StreamHelper.Load(stream, out num3, bRequareByteOrder) == false))
                {
                    return false;
                }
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
            // byte.
            if ((StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) == false))
            {
                return false;
            }
            if ((this.notiInfo.Load(stream, bRequareByteOrder) == false))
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
                long memberInstance = 0;
                if ((StreamHelper.Load(stream, out memberInstance, bRequareByteOrder) == false))
                {
                    return false;
                }
                this.exclusiveUidList.Add(memberInstance);
            }
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root;

            Json_root = new JsonObjectCollection();

            if (SaveJSON(Json_root) == false)
            {
                return "{}";
            }

            return Json_root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            int i;
            // seqKey becomes a JSON number, while the ids below become strings through ToString.
            Json_root.Add(new JsonNumericValue("seqKey", (long)this.seqKey));
            {
                JsonObjectCollection notiInfo_Value = new JsonObjectCollection("notiInfo");
                if (this.notiInfo.SaveJSON(notiInfo_Value) == false)
                {
                    return false;
                }

                Json_root.Add(notiInfo_Value);
            }
            {
                JsonArrayCollection exclusiveUidListArrayCollection_Value = new JsonArrayCollection("exclusiveUidList");
                for (i = 0; (i < this.exclusiveUidList.Count); i = (i + 1))
                {
                    exclusiveUidListArrayCollection_Value.Add(new JsonStringValue(this.exclusiveUidList[i].ToString()));
                }

                Json_root.Add(exclusiveUidListArrayCollection_Value);
            }
            return true;
        }
    }
}
