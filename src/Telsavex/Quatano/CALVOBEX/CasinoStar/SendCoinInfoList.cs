/*
 * Carries a list of SendCoinInfo items, a list of strings, lists of InboxTournamentResultNoti and
 * UserInboxMessageInfo items and a long timestamp, and converts them to and from a binary stream
 * and to JSON. The first two lists form a fixed part. The other three fields travel as tagged
 * optional entries, each led by a 16-bit tag: the upper 13 bits name the entry and the low 3 bits
 * give a size class, so a reader can skip an entry it does not know. GetLength adds up the same
 * pieces, in the same order, that Save writes. Load appends to the lists, so a reused instance
 * keeps its earlier items unless Clear runs first.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Json;
    
    
    public class SendCoinInfoList : IDarMsg
    {
        /// <summary>
        /// Id returned by GetMessageId. It is static and not readonly, so any assignment changes
        /// the id for every instance.
        /// </summary>
        public static uint msgid_ = 3233278154u;

        /// <summary>
        /// Name returned by GetMessageName, shared by all instances in the same way as the id.
        /// </summary>
        public static string msgname_ = "CALVOBEX::CasinoStar::SendCoinInfoList";

        /// <summary>
        /// Sent as the optional entry with id 3963. Load leaves it untouched when that entry is
        /// absent.
        /// </summary>
        public long currentDate;

        /// <summary>
        /// First field of the fixed part, written as a 4-byte count followed by each item's own
        /// encoding.
        /// </summary>
        public List<SendCoinInfo> coinInfoList = new List<SendCoinInfo>();

        /// <summary>
        /// Second field of the fixed part. Each string is counted as a 4-byte prefix plus its
        /// encoded bytes.
        /// </summary>
        public List<string> myLastSendGiftFbidList = new List<string>();

        /// <summary>
        /// Sent as the optional entry with id 6987. A byte length comes before it, so readers that
        /// lack that id can skip it.
        /// </summary>
        public List<InboxTournamentResultNoti> tournamentNotiList = new List<InboxTournamentResultNoti>();

        /// <summary>
        /// Sent as the optional entry with id 4254, laid out the same way as the tournament entry.
        /// </summary>
        public List<UserInboxMessageInfo> userInboxMessageInfoList = new List<UserInboxMessageInfo>();

        public SendCoinInfoList()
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
            // Resets only this list and the timestamp. The other lists rely on their field
            // initializers, so Init on a used instance leaves them filled.
            this.myLastSendGiftFbidList.Clear();
            this.currentDate = 0L;
        }

        public void Clear()
        {
            // Empties every list and zeroes the timestamp, which is the state Load needs because
            // it only appends.
            this.coinInfoList.Clear();
            this.myLastSendGiftFbidList.Clear();
            this.tournamentNotiList.Clear();
            this.currentDate = 0L;
            this.userInboxMessageInfoList.Clear();
        }

        public IDarMsg NewInstance()
        {
            // Returns a new empty instance, not a copy of this one's data.
            return new SendCoinInfoList();
        }

        public int GetLength()
        {
            // With every list empty the total is 39 bytes: 4 + 4 for the two fixed counts, 1 for
            // the entry count, 2 + 4 + 4 for the first entry's tag, length and count, 2 + 8 for
            // the timestamp entry, and 2 + 4 + 4 for the last entry.
            int length = 0;
            length = (length + 4);
            for (int i = 0; (i < this.coinInfoList.Count); i = (i + 1))
            {
                length = (length + this.coinInfoList[i].GetLength());
            }
            length = (length + 4);
            for (int i = 0; (i < this.myLastSendGiftFbidList.Count); i = (i + 1))
            {
                length = (length + 4);
                // The byte count comes from StreamHelper.defaultEncoder_, not from the character
                // count. A string that encodes to 5 bytes therefore adds 9 once its prefix is
                // included.
                length = (length + StreamHelper.defaultEncoder_.GetByteCount(this.myLastSendGiftFbidList[i]));
            }
            // These three cover the entry count byte, the first entry's tag and its 4-byte length
            // field.
            length = (length + 1); // Optionals
            length = (length + 2); // Optionals
            length = (length + 4); // Optionals
            length = (length + 4);
            for (int i = 0; (i < this.tournamentNotiList.Count); i = (i + 1))
            {
                length = (length + this.tournamentNotiList[i].GetLength());
            }
            // Tag and 8-byte value of the timestamp entry, followed by the tag and length field of
            // the inbox entry.
            length = (length + 2); // Optionals
            length = (length + 8); // Optionals
            length = (length + 2); // Optionals
            length = (length + 4); // Optionals
            length = (length + 4);
            for (int i = 0; (i < this.userInboxMessageInfoList.Count); i = (i + 1))
            {
                length = (length + this.userInboxMessageInfoList[i].GetLength());
            }
            return length;
        }

        /// <summary>
        /// Returns false as soon as a nested item's Save fails, and the bytes written up to that
        /// point stay in the stream.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            int i;
            int count;
            int count2;
            int num3;

            count = this.coinInfoList.Count;
            StreamHelper.Save(stream, count);
            for (i = 0; (i < count); i = (i + 1))
            {
                if ((this.coinInfoList[i].Save(stream) == false))
                {
                    return false;
                }
            }
            StreamHelper.Save(stream, this.myLastSendGiftFbidList.Count);
            for (i = 0; (i < this.myLastSendGiftFbidList.Count); i = (i + 1))
            {
                StreamHelper.Save(stream, this.myLastSendGiftFbidList[i]);
            }
            {
                // Count of the optional entries that follow. Load reads exactly this many tags, so
                // the value has to match the three entries written below.
                byte num4 = 3;
                StreamHelper.Save(stream, num4);
            }
            {
                // 55900 >> 3 is 6987 and 55900 & 7 is 4. Load's case 6987 therefore takes this
                // entry, and class 4 tells other readers that a 4-byte length comes next.
                ushort num5 = 55900;
                StreamHelper.Save(stream, num5);
            }
            {
                uint Optional_Length;
                // Starts at 4 to cover the count written next, so a reader that skips by this
                // length passes the count and every item. With no items it stays 4.
                Optional_Length = 4;
                for (num3 = 0; (num3 < this.tournamentNotiList.Count); num3 = (num3 + 1))
                {
                    Optional_Length = (uint)(Optional_Length + this.tournamentNotiList[num3].GetLength());
                }
                StreamHelper.Save(stream, Optional_Length);
            }
            count2 = this.tournamentNotiList.Count;
            StreamHelper.Save(stream, count2);
            for (num3 = 0; (num3 < count2); num3 = (num3 + 1))
            {
                if ((this.tournamentNotiList[num3].Save(stream) == false))
                {
                    return false;
                }
            }
            {
                // 31707 is 3963 * 8 + 3, meaning id 3963 with class 3. That is the 8-byte class,
                // matching the long written next, so no length field is needed.
                ushort num6 = 31707; // Optional Id
                StreamHelper.Save(stream, num6);
            }
            StreamHelper.Save(stream, this.currentDate);
            {
                // 34036 is 4254 * 8 + 4, meaning id 4254 with class 4, so a length field follows
                // as it does for the tournament entry.
                ushort num7 = 34036; // Optional Id
                StreamHelper.Save(stream, num7);
            }
            {
                uint Optional_Length;
                // Again 4 for the count plus each item's length.
                Optional_Length = 4;
                for (num3 = 0; (num3 < this.userInboxMessageInfoList.Count); num3 = (num3 + 1))
                {
                    Optional_Length = (uint)(Optional_Length + this.userInboxMessageInfoList[num3].GetLength());
                }
                StreamHelper.Save(stream, Optional_Length);
            }
            count2 = this.userInboxMessageInfoList.Count;
            StreamHelper.Save(stream, count2);
            for (num3 = 0; (num3 < count2); num3 = (num3 + 1))
            {
                if ((this.userInboxMessageInfoList[num3].Save(stream) == false))
                {
                    return false;
                }
            }
            return true;
        }

        // make Save(), and Load() backward compatibility
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            int i;
            int count;

            // Writes the fixed part exactly as Save does and stops without an entry count byte.
            // LoadWithoutOptional reads this layout back.
            count = this.coinInfoList.Count;
            StreamHelper.Save(stream, count);
            for (i = 0; (i < count); i = (i + 1))
            {
                if ((this.coinInfoList[i].Save(stream) == false))
                {
                    return false;
                }
            }
            StreamHelper.Save(stream, this.myLastSendGiftFbidList.Count);
            for (i = 0; (i < this.myLastSendGiftFbidList.Count); i = (i + 1))
            {
                StreamHelper.Save(stream, this.myLastSendGiftFbidList[i]);
            }
            return true;
        }

        /// <summary>
        /// Returns false at the first failed read, and whatever was already read stays in the
        /// fields.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            int i;
            int count;
            int count2;
            int num3;

            count = 0;
            if ((StreamHelper.Load(stream, out count, bRequareByteOrder) == false))
            {
                return false;
            }
            // A count of zero or less reads no items.
            for (i = 0; (i < count); i = (i + 1))
            {
                SendCoinInfo instance = new SendCoinInfo();
                if ((instance.Load(stream, bRequareByteOrder) == false))
                {
                    return false;
                }
                this.coinInfoList.Add(instance);
            }
            count2 = 0;
            if ((StreamHelper.Load(stream, out count2, bRequareByteOrder) == false))
            {
                return false;
            }
            for (i = 0; (i < count2); i = (i + 1))
            {
                string memberInstance = string.Empty;
                if ((StreamHelper.Load(stream, out memberInstance, bRequareByteOrder) == false))
                {
                    return false;
                }
                this.myLastSendGiftFbidList.Add(memberInstance);
            }
            // Entry count written by Save. A value of 0 means the message ends after the fixed
            // part.
            byte num4 = 0;
            if ((StreamHelper.Load(stream, out num4, bRequareByteOrder) == false))
            {
                return false;
            }
            // Each entry is dispatched by its tag, so entries can arrive in any order. A repeated
            // id appends its items again or overwrites the timestamp.
            for (uint i2 = 0; (i2 < num4); i2 = (uint)(i2 + 1))
            {
                ushort num5 = 0;
                if ((StreamHelper.Load(stream, out num5, bRequareByteOrder) == false))
                {
                    return false;
                }
                // The upper 13 bits give the entry id and the low 3 bits the size class, so 55900
                // yields id 6987 and class 4.
                ushort num6 = (ushort)(num5 >> 3);
                ushort num7 = (ushort)(num5 & 7);
                switch (num6)
                {
                    case 6987:
                        uint optionalLength;
                        optionalLength = 0;
                        // The length is read to step past it. The items themselves are then parsed
                        // from their count.
                        if ((StreamHelper.Load(stream, out optionalLength, bRequareByteOrder) == false))
                        {
                            return false;
                        }
                        count2 = 0;
                        if ((StreamHelper.Load(stream, out count2, bRequareByteOrder) == false))
                        {
                            return false;
                        }
                        for (num3 = 0; (num3 < count2); num3 = (num3 + 1))
                        {
                            InboxTournamentResultNoti instance_1 = new InboxTournamentResultNoti();
                            if ((instance_1.Load(stream, bRequareByteOrder) == false))
                            {
                                return false;
                            }
                            this.tournamentNotiList.Add(instance_1);
                        }
                        break;
                    case 3963:
                        // This is the only path in Load that sets currentDate.
                        if ((StreamHelper.Load(stream, out this.currentDate, bRequareByteOrder) == false))
                        {
                            return false;
                        }
                        break;
                    case 4254:
                        uint optionalLength_2;
                        optionalLength_2 = 0;
                        if ((StreamHelper.Load(stream, out optionalLength_2, bRequareByteOrder) == false))
                        {
                            return false;
                        }
                        count2 = 0;
                        if ((StreamHelper.Load(stream, out count2, bRequareByteOrder) == false))
                        {
                            return false;
                        }
                        for (num3 = 0; (num3 < count2); num3 = (num3 + 1))
                        {
                            UserInboxMessageInfo instance_2 = new UserInboxMessageInfo();
                            if ((instance_2.Load(stream, bRequareByteOrder) == false))
                            {
                                return false;
                            }
                            this.userInboxMessageInfoList.Add(instance_2);
                        }
                        break;
                    default:
                        // Unknown ids are skipped by size class. Classes 0, 1, 2 and 3 skip 1, 2,
                        // 4 and 8 bytes; class 4 reads a 4-byte length and skips that many bytes;
                        // classes 5 to 7 skip nothing past the tag.
                        if ((num7 == 0))
                        {
                            StreamHelper.Skip(stream, 1);
                        }
                        else
                        {
                            if ((num7 == 1))
                            {
                                StreamHelper.Skip(stream, 2);
                            }
                            else
                            {
                                if ((num7 == 2))
                                {
                                    StreamHelper.Skip(stream, 4);
                                }
                                else
                                {
                                    if ((num7 == 3))
                                    {
                                        StreamHelper.Skip(stream, 8);
                                    }
                                    else
                                    {
                                        if ((num7 == 4))
                                        {
                                            int optionalLength_4 = 0;
                                            if ((StreamHelper.Load(stream, out optionalLength_4, bRequareByteOrder) == false))
                                            {
                                                return false;
                                            }
                                            StreamHelper.Skip(stream, optionalLength_4);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            return true;
        }

        // make Save(), and Load() backward compatibility
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            // Reads only the fixed part and appends to both lists. It reads no entry count byte,
            // so on data from Save the optional entries stay unread in the stream.
            int i;
            int count;
            int num2;

            count = 0;
            if ((StreamHelper.Load(stream, out count, bRequareByteOrder) == false))
            {
                return false;
            }
            for (i = 0; (i < count); i = (i + 1))
            {
                SendCoinInfo instance = new SendCoinInfo();
                if ((instance.Load(stream, bRequareByteOrder) == false))
                {
                    return false;
                }
                this.coinInfoList.Add(instance);
            }
            num2 = 0;
            if ((StreamHelper.Load(stream, out num2, bRequareByteOrder) == false))
            {
                return false;
            }
            for (i = 0; (i < num2); i = (i + 1))
            {
                string memberInstance = string.Empty;
                if ((StreamHelper.Load(stream, out memberInstance, bRequareByteOrder) == false))
                {
                    return false;
                }
                this.myLastSendGiftFbidList.Add(memberInstance);
            }
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root;

            // Returns "{}" when any nested SaveJSON fails, and the partly built object is
            // discarded.
            Json_root = new JsonObjectCollection();

            if (SaveJSON(Json_root) == false)
            {
                return "{}";
            }

            return Json_root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // Adds, in order, the coin list, the string list, the tournament list, the timestamp
            // and the inbox list. It returns false at the first nested failure, leaving Json_root
            // partly filled.
            int i;

            {
                JsonArrayCollection coinInfoListArrayCollection_Value = new JsonArrayCollection("coinInfoList");
                for (i = 0; (i < this.coinInfoList.Count); i = (i + 1))
                {
                    JsonObjectCollection Json_coinInfoListArrayCollection_Value = new JsonObjectCollection();
                    if (this.coinInfoList[i].SaveJSON(Json_coinInfoListArrayCollection_Value) == false)
                    {
                        return false;
                    }

                    coinInfoListArrayCollection_Value.Add(Json_coinInfoListArrayCollection_Value);
                }

                Json_root.Add(coinInfoListArrayCollection_Value);
            }
            {
                JsonArrayCollection myLastSendGiftFbidListArrayCollection_Value = new JsonArrayCollection("myLastSendGiftFbidList");
                for (i = 0; (i < this.myLastSendGiftFbidList.Count); i = (i + 1))
                {
                    // Each string becomes a named value that reuses the array's name.
                    myLastSendGiftFbidListArrayCollection_Value.Add(new JsonStringValue("myLastSendGiftFbidList", this.myLastSendGiftFbidList[i]));
                }

                Json_root.Add(myLastSendGiftFbidListArrayCollection_Value);
            }
            {
                JsonArrayCollection tournamentNotiListArrayCollection_Value = new JsonArrayCollection("tournamentNotiList");
                for (i = 0; (i < this.tournamentNotiList.Count); i = (i + 1))
                {
                    JsonObjectCollection Json_tournamentNotiListArrayCollection_Value = new JsonObjectCollection();
                    if (this.tournamentNotiList[i].SaveJSON(Json_tournamentNotiListArrayCollection_Value) == false)
                    {
                        return false;
                    }

                    tournamentNotiListArrayCollection_Value.Add(Json_tournamentNotiListArrayCollection_Value);
                }

                Json_root.Add(tournamentNotiListArrayCollection_Value);
            }
            // ToString turns the long into decimal text, so JSON readers see a string rather than
            // a number.
            Json_root.Add(new JsonStringValue("currentDate", this.currentDate.ToString()));
            {
                JsonArrayCollection userInboxMessageInfoListArrayCollection_Value = new JsonArrayCollection("userInboxMessageInfoList");
                for (i = 0; (i < this.userInboxMessageInfoList.Count); i = (i + 1))
                {
                    JsonObjectCollection Json_userInboxMessageInfoListArrayCollection_Value = new JsonObjectCollection();
                    if (this.userInboxMessageInfoList[i].SaveJSON(Json_userInboxMessageInfoListArrayCollection_Value) == false)
                    {
                        return false;
                    }

                    userInboxMessageInfoListArrayCollection_Value.Add(Json_userInboxMessageInfoListArrayCollection_Value);
                }

                Json_root.Add(userInboxMessageInfoListArrayCollection_Value);
            }
            return true;
        }
    }
}
