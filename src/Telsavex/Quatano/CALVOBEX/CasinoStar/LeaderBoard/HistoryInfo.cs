/*
 * Holds one per-user leaderboard record of 24 public values (one string, six 64-bit and seventeen
 * 32-bit integers) and moves it between memory, a binary stream and a JSON object. Init and Clear
 * give every field a zero or empty value. GetLength predicts the binary size, Save and
 * SaveWithoutOptional write the fields in one fixed order, and Load and LoadWithoutOptional read
 * them back in that same order. The two writers differ only in a trailing option-count byte, so
 * each writer must be paired with its matching reader. ToString and SaveJSON produce a readable
 * dump of the same fields.
 */
using System.Net.Json;
using System.Net.Sockets;
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar.LeaderBoard
{
    /// <summary>
    /// Each instance carries one record; the message id and name live in static fields shared by
    /// every instance rather than in the object.
    /// </summary>
    public class HistoryInfo : IDarMsg
    {
        /// <summary>
        /// GetMessageId returns this for every instance. As a public static field it is not
        /// read-only, so an assignment anywhere changes the id of all HistoryInfo messages at once.
        /// </summary>
        public static uint msgid_ = 1080703905;

        /// <summary>
        /// GetMessageName returns this; the text repeats the namespace path with :: separators.
        /// </summary>
        public static string msgname_ = "CALVOBEX::CasinoStar::LeaderBoard::HistoryInfo";

        // - uid
        public long uid;

        // - regRank
        public int regRank;

        // - thisYearLoginCnt
        public int thisYearLoginCnt;

        // - lastYearLoginCnt
        public int lastYearLoginCnt;

        // - slotGamePlayCnt
        public long slotGamePlayCnt;

        // - holdemPlayCnt
        public int holdemPlayCnt;

        // - blackjackPlayCnt
        public int blackjackPlayCnt;

        // - baccaratPlayCnt
        public int baccaratPlayCnt;

        // - bigPotMoney
        public long bigPotMoney;

        // - bigPotGameId
        public string bigPotGameId;

        // - bigPotRank
        public long bigPotRank;

        // - biggistMoney
        public long biggistMoney;

        // - inviteCnt
        public int inviteCnt;

        // - inviteRank
        public int inviteRank;

        // - sendGiftCnt
        public int sendGiftCnt;

        // - getGiftCnt
        public int getGiftCnt;

        // - openBoxCnt
        public int openBoxCnt;

        // - openStrongBoxCnt
        public int openStrongBoxCnt;

        // - freeCoin
        public long freeCoin;

        // - facebookBuyCount
        public int facebookBuyCount;

        // - facebookBuyRank
        public int facebookBuyRank;

        // - receiveReward
        public int receiveReward;

        // - allUserCount
        public int allUserCount;

        // - biggestOpenBoxCnt
        public int biggestOpenBoxCnt;

        public HistoryInfo()
        {
            // Running Init here means a new object never starts with a null bigPotGameId, which
            // GetLength, Save and SaveJSON all read.
            Init();
        }

        public uint GetMessageId()
        {
            // Reads the shared static, so two instances always report the same id.
            return msgid_;
        }

        public string GetMessageName()
        {
            return msgname_;
        }

        /// <summary>
        /// Sets all numeric fields to zero and bigPotGameId to string.Empty, leaving the object in
        /// the state the constructor guarantees.
        /// </summary>
        public void Init()
        {
            // - uid
            uid = 0;

            // - regRank
            regRank = 0;

            // - thisYearLoginCnt
            thisYearLoginCnt = 0;

            // - lastYearLoginCnt
            lastYearLoginCnt = 0;

            // - slotGamePlayCnt
            slotGamePlayCnt = 0;

            // - holdemPlayCnt
            holdemPlayCnt = 0;

            // - blackjackPlayCnt
            blackjackPlayCnt = 0;

            // - baccaratPlayCnt
            baccaratPlayCnt = 0;

            // - bigPotMoney
            bigPotMoney = 0;

            // - bigPotGameId
            bigPotGameId = string.Empty;

            // - bigPotRank
            bigPotRank = 0;

            // - biggistMoney
            biggistMoney = 0;

            // - inviteCnt
            inviteCnt = 0;

            // - inviteRank
            inviteRank = 0;

            // - sendGiftCnt
            sendGiftCnt = 0;

            // - getGiftCnt
            getGiftCnt = 0;

            // - openBoxCnt
            openBoxCnt = 0;

            // - openStrongBoxCnt
            openStrongBoxCnt = 0;

            // - freeCoin
            freeCoin = 0;

            // - facebookBuyCount
            facebookBuyCount = 0;

            // - facebookBuyRank
            facebookBuyRank = 0;

            // - receiveReward
            receiveReward = 0;

            // - allUserCount
            allUserCount = 0;

            // - biggestOpenBoxCnt
            biggestOpenBoxCnt = 0;
        }

        /// <summary>
        /// Resets the same fields to the same values as Init, so one instance can be emptied and
        /// refilled by another Load instead of being reallocated.
        /// </summary>
        public void Clear()
        {
            // - uid
            uid = 0;

            // - regRank
            regRank = 0;

            // - thisYearLoginCnt
            thisYearLoginCnt = 0;

            // - lastYearLoginCnt
            lastYearLoginCnt = 0;

            // - slotGamePlayCnt
            slotGamePlayCnt = 0;

            // - holdemPlayCnt
            holdemPlayCnt = 0;

            // - blackjackPlayCnt
            blackjackPlayCnt = 0;

            // - baccaratPlayCnt
            baccaratPlayCnt = 0;

            // - bigPotMoney
            bigPotMoney = 0;

            // - bigPotGameId
            bigPotGameId = string.Empty;

            // - bigPotRank
            bigPotRank = 0;

            // - biggistMoney
            biggistMoney = 0;

            // - inviteCnt
            inviteCnt = 0;

            // - inviteRank
            inviteRank = 0;

            // - sendGiftCnt
            sendGiftCnt = 0;

            // - getGiftCnt
            getGiftCnt = 0;

            // - openBoxCnt
            openBoxCnt = 0;

            // - openStrongBoxCnt
            openStrongBoxCnt = 0;

            // - freeCoin
            freeCoin = 0;

            // - facebookBuyCount
            facebookBuyCount = 0;

            // - facebookBuyRank
            facebookBuyRank = 0;

            // - receiveReward
            receiveReward = 0;

            // - allUserCount
            allUserCount = 0;

            // - biggestOpenBoxCnt
            biggestOpenBoxCnt = 0;

        }

        public IDarMsg NewInstance()
        {
            // Returns a fresh default-filled object, not a copy; none of this instance's values
            // carry over.
            return new HistoryInfo();
        }

        /// <summary>
        /// Adds a fixed width per field in the order Save writes them: 8 for each long, 4 for each
        /// int, and for the string 4 plus its encoded byte count. Six longs (48), seventeen ints
        /// (68), the string's 4 and the final 1 give a fixed part of 121, so if the encoder yields
        /// 3 bytes for bigPotGameId the result is 124.
        /// </summary>
        public int GetLength()
        {
            // The running total is an int, built only from constants and one byte count.
            int len = 0;

            // uid
            len += 8;

            // regRank
            len += 4;

            // thisYearLoginCnt
            len += 4;

            // lastYearLoginCnt
            len += 4;

            // slotGamePlayCnt
            len += 8;

            // holdemPlayCnt
            len += 4;

            // blackjackPlayCnt
            len += 4;

            // baccaratPlayCnt
            len += 4;

            // bigPotMoney
            len += 8;

            // bigPotGameId
            len += 4;
            // Counts encoded bytes, not characters, using StreamHelper.defaultEncoder_; a
            // character that encodes to several bytes adds several to the total.
            len += StreamHelper.defaultEncoder_.GetByteCount(bigPotGameId);

            // bigPotRank
            len += 8;

            // biggistMoney
            len += 8;

            // inviteCnt
            len += 4;

            // inviteRank
            len += 4;

            // sendGiftCnt
            len += 4;

            // getGiftCnt
            len += 4;

            // openBoxCnt
            len += 4;

            // openStrongBoxCnt
            len += 4;

            // freeCoin
            len += 8;

            // facebookBuyCount
            len += 4;

            // facebookBuyRank
            len += 4;

            // receiveReward
            len += 4;

            // allUserCount
            len += 4;

            // biggestOpenBoxCnt
            len += 4;

            // optional...
            len += 1;

            // The total includes the option-count byte, so it matches what Save writes;
            // SaveWithoutOptional writes one byte less for the same field values.
            return len;
        }

        /// <summary>
        /// Writes each field through StreamHelper in declaration order, then a single byte counting
        /// optional entries. It returns true in every case, since its result does not depend on the
        /// writes.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream)
        {
            // uid
            StreamHelper.Save(stream, uid);

            // regRank
            StreamHelper.Save(stream, regRank);

            // thisYearLoginCnt
            StreamHelper.Save(stream, thisYearLoginCnt);

            // lastYearLoginCnt
            StreamHelper.Save(stream, lastYearLoginCnt);

            // slotGamePlayCnt
            StreamHelper.Save(stream, slotGamePlayCnt);

            // holdemPlayCnt
            StreamHelper.Save(stream, holdemPlayCnt);

            // blackjackPlayCnt
            StreamHelper.Save(stream, blackjackPlayCnt);

            // baccaratPlayCnt
            StreamHelper.Save(stream, baccaratPlayCnt);

            // bigPotMoney
            StreamHelper.Save(stream, bigPotMoney);

            // bigPotGameId
            StreamHelper.Save(stream, bigPotGameId);

            // bigPotRank
            StreamHelper.Save(stream, bigPotRank);

            // biggistMoney
            StreamHelper.Save(stream, biggistMoney);

            // inviteCnt
            StreamHelper.Save(stream, inviteCnt);

            // inviteRank
            StreamHelper.Save(stream, inviteRank);

            // sendGiftCnt
            StreamHelper.Save(stream, sendGiftCnt);

            // getGiftCnt
            StreamHelper.Save(stream, getGiftCnt);

            // openBoxCnt
            StreamHelper.Save(stream, openBoxCnt);

            // openStrongBoxCnt
            StreamHelper.Save(stream, openStrongBoxCnt);

            // freeCoin
            StreamHelper.Save(stream, freeCoin);

            // facebookBuyCount
            StreamHelper.Save(stream, facebookBuyCount);

            // facebookBuyRank
            StreamHelper.Save(stream, facebookBuyRank);

            // receiveReward
            StreamHelper.Save(stream, receiveReward);

            // allUserCount
            StreamHelper.Save(stream, allUserCount);

            // biggestOpenBoxCnt
            StreamHelper.Save(stream, biggestOpenBoxCnt);


            // don't use optional
            byte option_length = 0;
            // A zero count makes Load's option loop run no iterations, so a reader using Load
            // stops right after this byte.
            StreamHelper.Save(stream, option_length);

            // The true result carries no information about whether the writes succeeded.
            return true;
        }

        /// <summary>
        /// Writes the same fields in the same order as Save but without the trailing count byte.
        /// Its output must be read with LoadWithoutOptional, because Load would take whatever byte
        /// comes next in the stream as the option count.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            // uid
            StreamHelper.Save(stream, uid);

            // regRank
            StreamHelper.Save(stream, regRank);

            // thisYearLoginCnt
            StreamHelper.Save(stream, thisYearLoginCnt);

            // lastYearLoginCnt
            StreamHelper.Save(stream, lastYearLoginCnt);

            // slotGamePlayCnt
            StreamHelper.Save(stream, slotGamePlayCnt);

            // holdemPlayCnt
            StreamHelper.Save(stream, holdemPlayCnt);

            // blackjackPlayCnt
            StreamHelper.Save(stream, blackjackPlayCnt);

            // baccaratPlayCnt
            StreamHelper.Save(stream, baccaratPlayCnt);

            // bigPotMoney
            StreamHelper.Save(stream, bigPotMoney);

            // bigPotGameId
            StreamHelper.Save(stream, bigPotGameId);

            // bigPotRank
            StreamHelper.Save(stream, bigPotRank);

            // biggistMoney
            StreamHelper.Save(stream, biggistMoney);

            // inviteCnt
            StreamHelper.Save(stream, inviteCnt);

            // inviteRank
            StreamHelper.Save(stream, inviteRank);

            // sendGiftCnt
            StreamHelper.Save(stream, sendGiftCnt);

            // getGiftCnt
            StreamHelper.Save(stream, getGiftCnt);

            // openBoxCnt
            StreamHelper.Save(stream, openBoxCnt);

            // openStrongBoxCnt
            StreamHelper.Save(stream, openStrongBoxCnt);

            // freeCoin
            StreamHelper.Save(stream, freeCoin);

            // facebookBuyCount
            StreamHelper.Save(stream, facebookBuyCount);

            // facebookBuyRank
            StreamHelper.Save(stream, facebookBuyRank);

            // receiveReward
            StreamHelper.Save(stream, receiveReward);

            // allUserCount
            StreamHelper.Save(stream, allUserCount);

            // biggestOpenBoxCnt
            StreamHelper.Save(stream, biggestOpenBoxCnt);

            // Like Save, this always reports success.
            return true;
        }

        /// <summary>
        /// Reads the fields in the exact order Save writes them and stops at the first failed read
        /// with false. Fields read before that point keep their new values and the rest keep what
        /// they held, so calling Clear first avoids a half-old, half-new record. bRequareByteOrder
        /// is only passed through unchanged to each StreamHelper call.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            // uid
            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder))
            {
                // Returning here leaves every later field untouched, uid included only if its own
                // read assigned it.
                return false;
            }

            // regRank
            if (!StreamHelper.Load(stream, out regRank, bRequareByteOrder))
            {
                return false;
            }

            // thisYearLoginCnt
            if (!StreamHelper.Load(stream, out thisYearLoginCnt, bRequareByteOrder))
            {
                return false;
            }

            // lastYearLoginCnt
            if (!StreamHelper.Load(stream, out lastYearLoginCnt, bRequareByteOrder))
            {
                return false;
            }

            // slotGamePlayCnt
            if (!StreamHelper.Load(stream, out slotGamePlayCnt, bRequareByteOrder))
            {
                return false;
            }

            // holdemPlayCnt
            if (!StreamHelper.Load(stream, out holdemPlayCnt, bRequareByteOrder))
            {
                return false;
            }

            // blackjackPlayCnt
            if (!StreamHelper.Load(stream, out blackjackPlayCnt, bRequareByteOrder))
            {
                return false;
            }

            // baccaratPlayCnt
            if (!StreamHelper.Load(stream, out baccaratPlayCnt, bRequareByteOrder))
            {
                return false;
            }

            // bigPotMoney
            if (!StreamHelper.Load(stream, out bigPotMoney, bRequareByteOrder))
            {
                return false;
            }

            // bigPotGameId
            if (!StreamHelper.Load(stream, out bigPotGameId, bRequareByteOrder))
            {
                // If the string read fails, all numeric fields after it keep their earlier values.
                return false;
            }

            // bigPotRank
            if (!StreamHelper.Load(stream, out bigPotRank, bRequareByteOrder))
            {
                return false;
            }

            // biggistMoney
            if (!StreamHelper.Load(stream, out biggistMoney, bRequareByteOrder))
            {
                return false;
            }

            // inviteCnt
            if (!StreamHelper.Load(stream, out inviteCnt, bRequareByteOrder))
            {
                return false;
            }

            // inviteRank
            if (!StreamHelper.Load(stream, out inviteRank, bRequareByteOrder))
            {
                return false;
            }

            // sendGiftCnt
            if (!StreamHelper.Load(stream, out sendGiftCnt, bRequareByteOrder))
            {
                return false;
            }

            // getGiftCnt
            if (!StreamHelper.Load(stream, out getGiftCnt, bRequareByteOrder))
            {
                return false;
            }

            // openBoxCnt
            if (!StreamHelper.Load(stream, out openBoxCnt, bRequareByteOrder))
            {
                return false;
            }

            // openStrongBoxCnt
            if (!StreamHelper.Load(stream, out openStrongBoxCnt, bRequareByteOrder))
            {
                return false;
            }

            // freeCoin
            if (!StreamHelper.Load(stream, out freeCoin, bRequareByteOrder))
            {
                return false;
            }

            // facebookBuyCount
            if (!StreamHelper.Load(stream, out facebookBuyCount, bRequareByteOrder))
            {
                return false;
            }

            // facebookBuyRank
            if (!StreamHelper.Load(stream, out facebookBuyRank, bRequareByteOrder))
            {
                return false;
            }

            // receiveReward
            if (!StreamHelper.Load(stream, out receiveReward, bRequareByteOrder))
            {
                return false;
            }

            // allUserCount
            if (!StreamHelper.Load(stream, out allUserCount, bRequareByteOrder))
            {
                return false;
            }

            // biggestOpenBoxCnt
            if (!StreamHelper.Load(stream, out biggestOpenBoxCnt, bRequareByteOrder))
            {
                // After this point every fixed field has been read; only the optional tail
                // remains.
                return false;
            }


            // optional...
            byte option_length = 0;
            // Reads how many optional entries follow the fixed fields. None of them is stored
            // anywhere; each is only stepped over so the reader moves past the whole message.
            if (!StreamHelper.Load(stream, out option_length, bRequareByteOrder))
            {
                return false;
            }

            // A byte-sized count limits the loop to at most 255 entries.
            for (uint i = 0; i < option_length; i++)
            {
                // Each entry begins with a 16-bit header whose low bits decide how many payload
                // bytes to step over.
                ushort option_info = 0;
                if (!StreamHelper.Load(stream, out option_info, bRequareByteOrder))
                {
                    // A truncated header aborts the load even though all fixed fields were already
                    // filled in.
                    return false;
                }

                // Only the low three bits select the payload kind and the higher header bits are
                // not examined. For a header of 0x0013, 0x13 & 7 gives 3, so 8 bytes are skipped.
                ushort option_type = (ushort)(option_info & 7);

                // Kinds 0 to 3 have fixed payload sizes of 1, 2, 4 and 8 bytes, matching the
                // widths of byte, short, int and long values.
                if (option_type == 0x00)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (option_type == 0x01)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (option_type == 0x02)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (option_type == 0x03)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (option_type == 0x04)
                {
                    // Kind 4 carries its own length: a 32-bit count is read first, then that many
                    // bytes are skipped. A header of 0x0004 followed by a length of 10 therefore
                    // consumes 2 + 4 + 10 = 16 bytes.
                    int len = 0;
                    if (!StreamHelper.Load(stream, out len, bRequareByteOrder))
                    {
                        // A failed length read ends the whole load with false.
                        return false;
                    }

                    // The number of bytes stepped over here comes straight from the stream, not
                    // from any field of this class.
                    StreamHelper.Skip(stream, len);
                }
            }

            // Reaching here means every fixed field was read and every option header was
            // processed.
            return true;
        }

        /// <summary>
        /// Performs the same field reads as Load but reads no option count, so it pairs with
        /// SaveWithoutOptional. Used on Save output, it leaves the count byte, and any entries
        /// after it, unread in the stream.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            // uid
            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder))
            {
                return false;
            }

            // regRank
            if (!StreamHelper.Load(stream, out regRank, bRequareByteOrder))
            {
                return false;
            }

            // thisYearLoginCnt
            if (!StreamHelper.Load(stream, out thisYearLoginCnt, bRequareByteOrder))
            {
                return false;
            }

            // lastYearLoginCnt
            if (!StreamHelper.Load(stream, out lastYearLoginCnt, bRequareByteOrder))
            {
                return false;
            }

            // slotGamePlayCnt
            if (!StreamHelper.Load(stream, out slotGamePlayCnt, bRequareByteOrder))
            {
                return false;
            }

            // holdemPlayCnt
            if (!StreamHelper.Load(stream, out holdemPlayCnt, bRequareByteOrder))
            {
                return false;
            }

            // blackjackPlayCnt
            if (!StreamHelper.Load(stream, out blackjackPlayCnt, bRequareByteOrder))
            {
                return false;
            }

            // baccaratPlayCnt
            if (!StreamHelper.Load(stream, out baccaratPlayCnt, bRequareByteOrder))
            {
                return false;
            }

            // bigPotMoney
            if (!StreamHelper.Load(stream, out bigPotMoney, bRequareByteOrder))
            {
                return false;
            }

            // bigPotGameId
            if (!StreamHelper.Load(stream, out bigPotGameId, bRequareByteOrder))
            {
                return false;
            }

            // bigPotRank
            if (!StreamHelper.Load(stream, out bigPotRank, bRequareByteOrder))
            {
                return false;
            }

            // biggistMoney
            if (!StreamHelper.Load(stream, out biggistMoney, bRequareByteOrder))
            {
                return false;
            }

            // inviteCnt
            if (!StreamHelper.Load(stream, out inviteCnt, bRequareByteOrder))
            {
                return false;
            }

            // inviteRank
            if (!StreamHelper.Load(stream, out inviteRank, bRequareByteOrder))
            {
                return false;
            }

            // sendGiftCnt
            if (!StreamHelper.Load(stream, out sendGiftCnt, bRequareByteOrder))
            {
                return false;
            }

            // getGiftCnt
            if (!StreamHelper.Load(stream, out getGiftCnt, bRequareByteOrder))
            {
                return false;
            }

            // openBoxCnt
            if (!StreamHelper.Load(stream, out openBoxCnt, bRequareByteOrder))
            {
                return false;
            }

            // openStrongBoxCnt
            if (!StreamHelper.Load(stream, out openStrongBoxCnt, bRequareByteOrder))
            {
                return false;
            }

            // freeCoin
            if (!StreamHelper.Load(stream, out freeCoin, bRequareByteOrder))
            {
                return false;
            }

            // facebookBuyCount
            if (!StreamHelper.Load(stream, out facebookBuyCount, bRequareByteOrder))
            {
                return false;
            }

            // facebookBuyRank
            if (!StreamHelper.Load(stream, out facebookBuyRank, bRequareByteOrder))
            {
                return false;
            }

            // receiveReward
            if (!StreamHelper.Load(stream, out receiveReward, bRequareByteOrder))
            {
                return false;
            }

            // allUserCount
            if (!StreamHelper.Load(stream, out allUserCount, bRequareByteOrder))
            {
                return false;
            }

            // biggestOpenBoxCnt
            if (!StreamHelper.Load(stream, out biggestOpenBoxCnt, bRequareByteOrder))
            {
                return false;
            }

            // Returns true once all 24 fields have been read.
            return true;
        }

        /// <summary>
        /// Builds a fresh JSON collection through SaveJSON and returns its text.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection root = new JsonObjectCollection();
            if (!SaveJSON(root))
            {
                // The "{}" fallback is returned only if SaveJSON reports failure.
                return "{}";
            }

            return root.ToString();
        }
        /// <summary>
        /// Appends one entry per field, in declaration order, to the collection the caller passes
        /// in rather than creating its own.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // The 64-bit fields uid, slotGamePlayCnt, bigPotMoney, bigPotRank, biggistMoney and
            // freeCoin are written as decimal text. The 32-bit fields go in as numbers, so a
            // consumer must parse the six long values back from strings.
            Json_root.Add(new JsonStringValue("uid", uid.ToString()));
            Json_root.Add(new JsonNumericValue("regRank", regRank));
            Json_root.Add(new JsonNumericValue("thisYearLoginCnt", thisYearLoginCnt));
            Json_root.Add(new JsonNumericValue("lastYearLoginCnt", lastYearLoginCnt));
            Json_root.Add(new JsonStringValue("slotGamePlayCnt", slotGamePlayCnt.ToString()));
            Json_root.Add(new JsonNumericValue("holdemPlayCnt", holdemPlayCnt));
            Json_root.Add(new JsonNumericValue("blackjackPlayCnt", blackjackPlayCnt));
            Json_root.Add(new JsonNumericValue("baccaratPlayCnt", baccaratPlayCnt));
            Json_root.Add(new JsonStringValue("bigPotMoney", bigPotMoney.ToString()));
            // bigPotGameId is added as is; after Init or Clear it is empty, not null.
            Json_root.Add(new JsonStringValue("bigPotGameId", bigPotGameId));
            Json_root.Add(new JsonStringValue("bigPotRank", bigPotRank.ToString()));
            Json_root.Add(new JsonStringValue("biggistMoney", biggistMoney.ToString()));
            Json_root.Add(new JsonNumericValue("inviteCnt", inviteCnt));
            Json_root.Add(new JsonNumericValue("inviteRank", inviteRank));
            Json_root.Add(new JsonNumericValue("sendGiftCnt", sendGiftCnt));
            Json_root.Add(new JsonNumericValue("getGiftCnt", getGiftCnt));
            Json_root.Add(new JsonNumericValue("openBoxCnt", openBoxCnt));
            Json_root.Add(new JsonNumericValue("openStrongBoxCnt", openStrongBoxCnt));
            Json_root.Add(new JsonStringValue("freeCoin", freeCoin.ToString()));
            Json_root.Add(new JsonNumericValue("facebookBuyCount", facebookBuyCount));
            Json_root.Add(new JsonNumericValue("facebookBuyRank", facebookBuyRank));
            Json_root.Add(new JsonNumericValue("receiveReward", receiveReward));
            Json_root.Add(new JsonNumericValue("allUserCount", allUserCount));
            Json_root.Add(new JsonNumericValue("biggestOpenBoxCnt", biggestOpenBoxCnt));
            // Returns true regardless of the field values.
            return true;
        }
    }
}
