/*
 * Holds a two-value leaderboard record, a 64-bit period and a 32-bit lastRanking, with the same
 * binary and JSON handling as HistoryInfo. Init and Clear zero both fields. Save writes period,
 * then lastRanking, then a zero option-count byte, and Load reads them back in that order before
 * stepping over any optional entries. The WithoutOptional pair drops that trailing byte, so writer
 * and reader must match.
 */
using System.Net.Json;
using System.Net.Sockets;
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar.LeaderBoard
{
    public class LastRankingInfo : IDarMsg
    {
        /// <summary>
        /// GetMessageId returns this shared static for every instance; reassigning it changes the
        /// id of all LastRankingInfo messages.
        /// </summary>
        public static uint msgid_ = 1619589655;

        public static string msgname_ = "CALVOBEX::CasinoStar::LeaderBoard::LastRankingInfo";

        // - period
        public long period;

        // - lastRanking
        public int lastRanking;

        public LastRankingInfo()
        {
            // Init gives both fields zero, the same state Clear restores.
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
            // - period
            period = 0;

            // - lastRanking
            lastRanking = 0;
        }

        public void Clear()
        {
            // - period
            period = 0;

            // - lastRanking
            lastRanking = 0;

        }

        public IDarMsg NewInstance()
        {
            return new LastRankingInfo();
        }

        /// <summary>
        /// Adds 8 for period, 4 for lastRanking and 1 for the option count, a constant 13 bytes,
        /// which is what Save writes; SaveWithoutOptional writes 12.
        /// </summary>
        public int GetLength()
        {
            int len = 0;

            // period
            len += 8;

            // lastRanking
            len += 4;

            // optional...
            len += 1;

            return len;
        }

        /// <summary>
        /// Writes period before lastRanking; Load and LoadWithoutOptional depend on this order.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream)
        {
            // period
            StreamHelper.Save(stream, period);

            // lastRanking
            StreamHelper.Save(stream, lastRanking);


            // don't use optional
            byte option_length = 0;
            StreamHelper.Save(stream, option_length);

            return true;
        }
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            // period
            StreamHelper.Save(stream, period);

            // lastRanking
            StreamHelper.Save(stream, lastRanking);

            return true;
        }
        /// <summary>
        /// Stops at the first failed read with false; a failure on lastRanking leaves period
        /// already overwritten.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            // period
            if (!StreamHelper.Load(stream, out period, bRequareByteOrder))
            {
                return false;
            }

            // lastRanking
            if (!StreamHelper.Load(stream, out lastRanking, bRequareByteOrder))
            {
                return false;
            }


            // optional...
            byte option_length = 0;
            // The count of optional entries is read but none is kept; each is only skipped.
            if (!StreamHelper.Load(stream, out option_length, bRequareByteOrder))
            {
                return false;
            }

            for (uint i = 0; i < option_length; i++)
            {
                ushort option_info = 0;
                if (!StreamHelper.Load(stream, out option_info, bRequareByteOrder))
                {
                    return false;
                }

                // The low three bits select the kind: 0 to 3 skip 1, 2, 4 or 8 bytes, and 4 reads
                // a 32-bit length and then skips that many bytes.
                ushort option_type = (ushort)(option_info & 7);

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
                    int len = 0;
                    if (!StreamHelper.Load(stream, out len, bRequareByteOrder))
                    {
                        return false;
                    }

                    StreamHelper.Skip(stream, len);
                }
            }

            return true;
        }

        /// <summary>
        /// Pairs with SaveWithoutOptional; no option-count byte is read.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            // period
            if (!StreamHelper.Load(stream, out period, bRequareByteOrder))
            {
                return false;
            }

            // lastRanking
            if (!StreamHelper.Load(stream, out lastRanking, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection root = new JsonObjectCollection();
            if (!SaveJSON(root))
            {
                return "{}";
            }

            return root.ToString();
        }
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // period, a long, is written as decimal text while lastRanking goes in as a number.
            Json_root.Add(new JsonStringValue("period", period.ToString()));
            Json_root.Add(new JsonNumericValue("lastRanking", lastRanking));
            return true;
        }
    }
}
