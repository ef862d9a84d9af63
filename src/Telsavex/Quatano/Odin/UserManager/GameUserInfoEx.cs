/*
 * Holds one user's game statistics as a message object and moves it between three forms: a binary
 * stream, a byte count for that stream, and a JSON object. Save, Load and GetLength each walk the
 * same 35 fields in the same order, which is also their declaration order at the bottom of the
 * class. Adding, removing or reordering a field therefore means changing all of them together,
 * along with SaveWithoutOptional, LoadWithoutOptional, SaveJSON, Init and Clear. Save ends the
 * record with a count byte of optional entries, which it writes as zero. Load reads that count and
 * skips any entries it finds, while the WithoutOptional pair leaves the byte out entirely.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.UserManager
{
    /// <summary>
    /// Every field is public and mutable, so callers fill the object directly before Save and read
    /// it directly after Load; nothing here validates values.
    /// </summary>
    public class GameUserInfoEx : IDarMsg
    {
        /// <summary>
        /// Starts every instance from the same zeroed state as Init, so both strings are empty
        /// rather than null before they are measured, written or added to JSON.
        /// </summary>
        public GameUserInfoEx() { Init(); }
        /// <summary>
        /// Returns the static msgid_, so every instance reports the same id; because msgid_ is a
        /// public static that is not readonly, reassigning it changes the id for all instances at
        /// once.
        /// </summary>
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        /// <summary>
        /// Resets each of the 35 fields to 0 or the empty string, so a reused object loses
        /// everything an earlier Load put into it.
        /// </summary>
        public void Init()
        {
            uid = 0;
            gameId = string.Empty;
            bestHands = string.Empty;
            numberOfMade = 0;
            gameCount = 0;
            winCount = 0;
            biggestWonMoney = 0;
            biggestWonRank = 0;
            biggestJackpotMoney = 0;
            biggestJackpotRank = 0;
            maxWinStreak = 0;
            netProfitMoney = 0;
            netProfitRank = 0;
            winningRateRank = 0;
            doubleDownWinCount = 0;
            splitWinCount = 0;
            megaTMWinCount = 0;
            roundTMWinCount = 0;
            RTMWinCnt1000 = 0;
            RTMWinCnt1002 = 0;
            RTMWinCnt2000 = 0;
            RTMWinCnt2002 = 0;
            RTMWinCnt3000 = 0;
            RTMWinCnt3002 = 0;
            RTMWinCnt4000 = 0;
            RTMWinCnt4002 = 0;
            RTMWinCnt5000 = 0;
            RTMWinCnt5002 = 0;
            RTMWinCnt100000 = 0;
            RTMWinCnt200000 = 0;
            RTMWinCnt300000 = 0;
            RTMWinCnt400000 = 0;
            Top100Cnt1000 = 0;
            LeagueWon = 0;
            DealerBlackjack = 0;
        }

        /// <summary>
        /// Identical to Init field for field; keep the two lists in step when a field is added, or
        /// one of them will leave the new field holding stale data.
        /// </summary>
        public void Clear()
        {
            uid = 0;
            gameId = string.Empty;
            bestHands = string.Empty;
            numberOfMade = 0;
            gameCount = 0;
            winCount = 0;
            biggestWonMoney = 0;
            biggestWonRank = 0;
            biggestJackpotMoney = 0;
            biggestJackpotRank = 0;
            maxWinStreak = 0;
            netProfitMoney = 0;
            netProfitRank = 0;
            winningRateRank = 0;
            doubleDownWinCount = 0;
            splitWinCount = 0;
            megaTMWinCount = 0;
            roundTMWinCount = 0;
            RTMWinCnt1000 = 0;
            RTMWinCnt1002 = 0;
            RTMWinCnt2000 = 0;
            RTMWinCnt2002 = 0;
            RTMWinCnt3000 = 0;
            RTMWinCnt3002 = 0;
            RTMWinCnt4000 = 0;
            RTMWinCnt4002 = 0;
            RTMWinCnt5000 = 0;
            RTMWinCnt5002 = 0;
            RTMWinCnt100000 = 0;
            RTMWinCnt200000 = 0;
            RTMWinCnt300000 = 0;
            RTMWinCnt400000 = 0;
            Top100Cnt1000 = 0;
            LeagueWon = 0;
            DealerBlackjack = 0;
        }

        /// <summary>
        /// Gives a new zeroed object of the same type through the IDarMsg interface, so code that
        /// holds only an interface reference can make an empty message ready for Load.
        /// </summary>
        public IDarMsg NewInstance() { return new GameUserInfoEx(); }

        /// <summary>
        /// Both the id and the name are static and not readonly, so any code can reassign them for
        /// the whole type; GetMessageId and GetMessageName read them on each call.
        /// </summary>
        public static uint msgid_ = 3310931412;
        public static string msgname_ = "Odin::UserManager::GameUserInfoEx";

        /// <summary>
        /// Adds up the fixed widths of the fields in Save's order plus the encoded length of the
        /// two strings, which mirrors what Save writes. With both strings empty the total is 157
        /// bytes: 32 for the four long fields, 116 for the 29 int fields, 8 for the two string
        /// prefixes and 1 for the optional count. That is one byte more than SaveWithoutOptional
        /// writes for the same object.
        /// </summary>
        public int GetLength()
        {
            int len = 0;


            // 8 bytes for uid, which is a long.
            len += 8;
            // Each string is counted as a 4-byte prefix followed by its encoded bytes from
            // StreamHelper.defaultEncoder_, so its size is measured in bytes, not characters.
            len += 4;
            len += StreamHelper.defaultEncoder_.GetByteCount(gameId);
            len += 4;
            len += StreamHelper.defaultEncoder_.GetByteCount(bestHands);
            len += 4;
            len += 4;
            len += 4;
            // The long money fields take 8 bytes each, here and at the lines for
            // biggestJackpotMoney and netProfitMoney; every other numeric field takes 4.
            len += 8;
            len += 4;
            len += 8;
            len += 4;
            len += 4;
            len += 8;
            len += 4;
            len += 4;
            len += 4;
            len += 4;
            len += 4;
            len += 4;
            len += 4;
            len += 4;
            len += 4;
            len += 4;
            len += 4;
            len += 4;
            len += 4;
            len += 4;
            len += 4;
            len += 4;
            len += 4;
            len += 4;
            len += 4;
            len += 4;
            len += 4;
            len += 4;
            len += 4;


            // The single byte Save appends for the optional entry count; leave it out when sizing
            // output from SaveWithoutOptional.
            len += 1;

            return len;
        }

        /// <summary>
        /// Writes the 35 fields in declaration order and then a zero optional count, so a reader
        /// using Load finds no optional entries to skip. It returns true on every path, so the
        /// return value does not signal a write failure.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, uid);
            StreamHelper.Save(stream, gameId);
            StreamHelper.Save(stream, bestHands);
            StreamHelper.Save(stream, numberOfMade);
            StreamHelper.Save(stream, gameCount);
            StreamHelper.Save(stream, winCount);
            StreamHelper.Save(stream, biggestWonMoney);
            StreamHelper.Save(stream, biggestWonRank);
            StreamHelper.Save(stream, biggestJackpotMoney);
            StreamHelper.Save(stream, biggestJackpotRank);
            StreamHelper.Save(stream, maxWinStreak);
            StreamHelper.Save(stream, netProfitMoney);
            StreamHelper.Save(stream, netProfitRank);
            StreamHelper.Save(stream, winningRateRank);
            StreamHelper.Save(stream, doubleDownWinCount);
            StreamHelper.Save(stream, splitWinCount);
            StreamHelper.Save(stream, megaTMWinCount);
            StreamHelper.Save(stream, roundTMWinCount);
            StreamHelper.Save(stream, RTMWinCnt1000);
            StreamHelper.Save(stream, RTMWinCnt1002);
            StreamHelper.Save(stream, RTMWinCnt2000);
            StreamHelper.Save(stream, RTMWinCnt2002);
            StreamHelper.Save(stream, RTMWinCnt3000);
            StreamHelper.Save(stream, RTMWinCnt3002);
            StreamHelper.Save(stream, RTMWinCnt4000);
            StreamHelper.Save(stream, RTMWinCnt4002);
            StreamHelper.Save(stream, RTMWinCnt5000);
            StreamHelper.Save(stream, RTMWinCnt5002);
            StreamHelper.Save(stream, RTMWinCnt100000);
            StreamHelper.Save(stream, RTMWinCnt200000);
            StreamHelper.Save(stream, RTMWinCnt300000);
            StreamHelper.Save(stream, RTMWinCnt400000);
            StreamHelper.Save(stream, Top100Cnt1000);
            StreamHelper.Save(stream, LeagueWon);
            StreamHelper.Save(stream, DealerBlackjack);

            // Written as one byte, matching the 1 counted in GetLength and the byte that Load
            // reads before its skip loop.
            byte optional_count_ = 0;
            StreamHelper.Save(stream, optional_count_);

            return true;
        }

        /// <summary>
        /// Writes the same fields in the same order as Save but no trailing count byte. Only
        /// LoadWithoutOptional fits this form, since Load would go on to read one more byte.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, uid);
            StreamHelper.Save(stream, gameId);
            StreamHelper.Save(stream, bestHands);
            StreamHelper.Save(stream, numberOfMade);
            StreamHelper.Save(stream, gameCount);
            StreamHelper.Save(stream, winCount);
            StreamHelper.Save(stream, biggestWonMoney);
            StreamHelper.Save(stream, biggestWonRank);
            StreamHelper.Save(stream, biggestJackpotMoney);
            StreamHelper.Save(stream, biggestJackpotRank);
            StreamHelper.Save(stream, maxWinStreak);
            StreamHelper.Save(stream, netProfitMoney);
            StreamHelper.Save(stream, netProfitRank);
            StreamHelper.Save(stream, winningRateRank);
            StreamHelper.Save(stream, doubleDownWinCount);
            StreamHelper.Save(stream, splitWinCount);
            StreamHelper.Save(stream, megaTMWinCount);
            StreamHelper.Save(stream, roundTMWinCount);
            StreamHelper.Save(stream, RTMWinCnt1000);
            StreamHelper.Save(stream, RTMWinCnt1002);
            StreamHelper.Save(stream, RTMWinCnt2000);
            StreamHelper.Save(stream, RTMWinCnt2002);
            StreamHelper.Save(stream, RTMWinCnt3000);
            StreamHelper.Save(stream, RTMWinCnt3002);
            StreamHelper.Save(stream, RTMWinCnt4000);
            StreamHelper.Save(stream, RTMWinCnt4002);
            StreamHelper.Save(stream, RTMWinCnt5000);
            StreamHelper.Save(stream, RTMWinCnt5002);
            StreamHelper.Save(stream, RTMWinCnt100000);
            StreamHelper.Save(stream, RTMWinCnt200000);
            StreamHelper.Save(stream, RTMWinCnt300000);
            StreamHelper.Save(stream, RTMWinCnt400000);
            StreamHelper.Save(stream, Top100Cnt1000);
            StreamHelper.Save(stream, LeagueWon);
            StreamHelper.Save(stream, DealerBlackjack);

            return true;
        }

        /// <summary>
        /// Reads the fields in Save's order into this object and returns false at the first
        /// StreamHelper.Load that fails. Fields read before the failure keep their new values and
        /// later fields keep their old ones, so a false result can leave the object half updated;
        /// call Init or Clear first if that matters. The bRequareByteOrder flag is passed unchanged
        /// to every StreamHelper.Load call.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out bestHands, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out numberOfMade, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out gameCount, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out winCount, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out biggestWonMoney, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out biggestWonRank, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out biggestJackpotMoney, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out biggestJackpotRank, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out maxWinStreak, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out netProfitMoney, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out netProfitRank, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out winningRateRank, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out doubleDownWinCount, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out splitWinCount, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out megaTMWinCount, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out roundTMWinCount, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt1000, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt1002, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt2000, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt2002, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt3000, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt3002, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt4000, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt4002, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt5000, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt5002, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt100000, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt200000, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt300000, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt400000, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out Top100Cnt1000, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out LeagueWon, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out DealerBlackjack, bRequareByteOrder)) return false;


            // After the known fields comes a one-byte count of optional entries, so at most 255
            // can follow. Each one is skipped rather than stored, so its contents are not kept on
            // this object.
            byte optional_count_ = 0;
            if (!StreamHelper.Load(stream, out optional_count_, bRequareByteOrder)) return false;
            for (uint i = 0; i < optional_count_; ++i)
            {
                // Each entry starts with a ushort whose low three bits choose how much payload to
                // skip; the upper bits are not used here.
                ushort ob = 0;
                if (!StreamHelper.Load(stream, out ob, bRequareByteOrder)) return false;
                // For example, ob = 0x000A gives 0x000A & 0x0007 = 2, so the branch below skips
                // four bytes.
                ushort size_type = (ushort)(ob & 0x0007);
                // Types 0 to 3 are fixed widths of 1, 2, 4 and 8 bytes; types 5 to 7 match no
                // branch, so nothing after their ushort is skipped.
                if (size_type == 0)
                {
                    StreamHelper.Skip(stream, sizeof(byte));
                }
                else if (size_type == 1)
                {
                    StreamHelper.Skip(stream, sizeof(ushort));
                }
                else if (size_type == 2)
                {
                    StreamHelper.Skip(stream, sizeof(uint));
                }
                else if (size_type == 3)
                {
                    StreamHelper.Skip(stream, sizeof(ulong));
                }
                else if (size_type == 4)
                {
                    // Type 4 carries its own length: an int is read first and that many payload
                    // bytes are then skipped, so a size of 12 consumes 4 + 12 bytes after the
                    // ushort.
                    int ex_size = 0;
                    if (!StreamHelper.Load(stream, out ex_size, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, ex_size);
                }
            }

            // True here means all 35 fields, the count byte and every entry header were read.
            return true;
        }

        /// <summary>
        /// Reads the layout written by SaveWithoutOptional, with the same fields and the same early
        /// return on failure but no count byte and no skip loop. Any bytes after DealerBlackjack
        /// stay unread in the stream for the caller.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out bestHands, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out numberOfMade, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out gameCount, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out winCount, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out biggestWonMoney, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out biggestWonRank, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out biggestJackpotMoney, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out biggestJackpotRank, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out maxWinStreak, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out netProfitMoney, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out netProfitRank, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out winningRateRank, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out doubleDownWinCount, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out splitWinCount, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out megaTMWinCount, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out roundTMWinCount, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt1000, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt1002, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt2000, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt2002, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt3000, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt3002, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt4000, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt4002, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt5000, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt5002, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt100000, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt200000, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt300000, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out RTMWinCnt400000, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out Top100Cnt1000, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out LeagueWon, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out DealerBlackjack, bRequareByteOrder)) return false;


            return true;
        }

        /// <summary>
        /// Renders the object as JSON text by passing a fresh collection to SaveJSON; the "{}"
        /// branch runs only if SaveJSON returns false, which the SaveJSON below never does.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection json_root = new JsonObjectCollection();

            if (!SaveJSON(json_root)) return "{}";

            return json_root.ToString();
        }

        /// <summary>
        /// Adds one entry per field to the caller's collection, keyed by the field name, and does
        /// not clear entries already there. The four long fields are added as strings through
        /// ToString, while the int fields are added as numbers. As text, the 64-bit values keep
        /// every digit, whereas a reader that parses JSON numbers as doubles holds integers exactly
        /// only up to 2^53.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // gameId and bestHands are added as they stand; after Init or Clear both are empty
            // strings.
            Json_root.Add(new JsonStringValue("uid", uid.ToString()));
            Json_root.Add(new JsonStringValue("gameId", gameId));
            Json_root.Add(new JsonStringValue("bestHands", bestHands));
            Json_root.Add(new JsonNumericValue("numberOfMade", numberOfMade));
            Json_root.Add(new JsonNumericValue("gameCount", gameCount));
            Json_root.Add(new JsonNumericValue("winCount", winCount));
            Json_root.Add(new JsonStringValue("biggestWonMoney", biggestWonMoney.ToString()));
            Json_root.Add(new JsonNumericValue("biggestWonRank", biggestWonRank));
            Json_root.Add(new JsonStringValue("biggestJackpotMoney", biggestJackpotMoney.ToString()));
            Json_root.Add(new JsonNumericValue("biggestJackpotRank", biggestJackpotRank));
            Json_root.Add(new JsonNumericValue("maxWinStreak", maxWinStreak));
            Json_root.Add(new JsonStringValue("netProfitMoney", netProfitMoney.ToString()));
            Json_root.Add(new JsonNumericValue("netProfitRank", netProfitRank));
            Json_root.Add(new JsonNumericValue("winningRateRank", winningRateRank));
            Json_root.Add(new JsonNumericValue("doubleDownWinCount", doubleDownWinCount));
            Json_root.Add(new JsonNumericValue("splitWinCount", splitWinCount));
            Json_root.Add(new JsonNumericValue("megaTMWinCount", megaTMWinCount));
            Json_root.Add(new JsonNumericValue("roundTMWinCount", roundTMWinCount));
            Json_root.Add(new JsonNumericValue("RTMWinCnt1000", RTMWinCnt1000));
            Json_root.Add(new JsonNumericValue("RTMWinCnt1002", RTMWinCnt1002));
            Json_root.Add(new JsonNumericValue("RTMWinCnt2000", RTMWinCnt2000));
            Json_root.Add(new JsonNumericValue("RTMWinCnt2002", RTMWinCnt2002));
            Json_root.Add(new JsonNumericValue("RTMWinCnt3000", RTMWinCnt3000));
            Json_root.Add(new JsonNumericValue("RTMWinCnt3002", RTMWinCnt3002));
            Json_root.Add(new JsonNumericValue("RTMWinCnt4000", RTMWinCnt4000));
            Json_root.Add(new JsonNumericValue("RTMWinCnt4002", RTMWinCnt4002));
            Json_root.Add(new JsonNumericValue("RTMWinCnt5000", RTMWinCnt5000));
            Json_root.Add(new JsonNumericValue("RTMWinCnt5002", RTMWinCnt5002));
            Json_root.Add(new JsonNumericValue("RTMWinCnt100000", RTMWinCnt100000));
            Json_root.Add(new JsonNumericValue("RTMWinCnt200000", RTMWinCnt200000));
            Json_root.Add(new JsonNumericValue("RTMWinCnt300000", RTMWinCnt300000));
            Json_root.Add(new JsonNumericValue("RTMWinCnt400000", RTMWinCnt400000));
            Json_root.Add(new JsonNumericValue("Top100Cnt1000", Top100Cnt1000));
            Json_root.Add(new JsonNumericValue("LeagueWon", LeagueWon));
            Json_root.Add(new JsonNumericValue("DealerBlackjack", DealerBlackjack));

            return true;
        }

        /// <summary>
        /// Declaration order here matches the order used by Save, Load and SaveJSON. uid and the
        /// three money fields are long, the two strings have variable length, and every other field
        /// is an int.
        /// </summary>
        public long uid;
        public string gameId;
        public string bestHands;
        public int numberOfMade;
        public int gameCount;
        public int winCount;
        public long biggestWonMoney;
        public int biggestWonRank;
        public long biggestJackpotMoney;
        public int biggestJackpotRank;
        public int maxWinStreak;
        public long netProfitMoney;
        public int netProfitRank;
        public int winningRateRank;
        public int doubleDownWinCount;
        public int splitWinCount;
        public int megaTMWinCount;
        public int roundTMWinCount;
        public int RTMWinCnt1000;
        public int RTMWinCnt1002;
        public int RTMWinCnt2000;
        public int RTMWinCnt2002;
        public int RTMWinCnt3000;
        public int RTMWinCnt3002;
        public int RTMWinCnt4000;
        public int RTMWinCnt4002;
        public int RTMWinCnt5000;
        public int RTMWinCnt5002;
        public int RTMWinCnt100000;
        public int RTMWinCnt200000;
        public int RTMWinCnt300000;
        public int RTMWinCnt400000;
        public int Top100Cnt1000;
        public int LeagueWon;
        public int DealerBlackjack;
    }

}
