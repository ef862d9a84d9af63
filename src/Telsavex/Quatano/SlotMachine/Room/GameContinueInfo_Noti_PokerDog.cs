/*
 * Carries what a client needs to resume a PokerDog session: the last spin answer, the free-spin
 * result, a completed free-spin count and a completed bonus prize. It moves them between binary
 * streams and a JSON tree. Save and Load walk one fixed order: nested messages first, then the int
 * and the long, then a one-byte count of optional trailing entries. The WithoutOptional pair keeps
 * that order but drops the count byte, so each reader must meet output from its matching writer.
 */
namespace Telsavex.Quatano.SlotMachine.Room
{
    using System.IO;
    using System.Net.Json;

    public class GameContinueInfo_Noti_PokerDog : IDarMsg
    {
        /// <summary>
        /// Built once with the instance; Clear and Load reset or fill it in place rather than
        /// replacing it.
        /// </summary>
        public StartSpin_Ans_PokerDog clSpinResult = new StartSpin_Ans_PokerDog();
        public FreeSpinResult_Noti_PokerDog clFreeSpinResult = new FreeSpinResult_Noti_PokerDog();
        public int nCompletedFreeSpinCount;
        public long llCompletedBonusGamePrize;
        /// <summary>
        /// Shared by all instances and returned by GetMessageId; msgname_ below holds the matching
        /// qualified name.
        /// </summary>
        public static uint msgid_ = 0x1f62b0bc;
        public static string msgname_ = "SlotMachine::Room::GameContinueInfo_Noti_PokerDog";

        public GameContinueInfo_Noti_PokerDog()
        {
            // Init resets only the two scalar fields; the nested messages are already new from
            // their field initializers.
            this.Init();
        }

        /// <summary>
        /// Unlike Init, Clear also resets both nested messages, which readies a reused instance for
        /// another Load.
        /// </summary>
        public void Clear()
        {
            this.clSpinResult.Clear();
            this.clFreeSpinResult.Clear();
            this.nCompletedFreeSpinCount = 0;
            this.llCompletedBonusGamePrize = 0L;
        }

        public int GetLength()
        {
            // Sums the bytes Save writes: both nested lengths, 4 for the int count, 8 for the long
            // prize and 1 for the optional-entry count. With nested lengths 20 and 10 the total is
            // 20 + 10 + 4 + 8 + 1 = 43.
            int num = 0;
            num += this.clSpinResult.GetLength();
            num += this.clFreeSpinResult.GetLength();
            num += 4;
            num += 8;
            return (num + 1);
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
            this.nCompletedFreeSpinCount = 0;
            this.llCompletedBonusGamePrize = 0L;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            byte num2;
            // Fields are read in Save's order; the first failed read returns false, leaving fields
            // read before it already overwritten.
            if (!this.clSpinResult.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (!this.clFreeSpinResult.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.nCompletedFreeSpinCount, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.llCompletedBonusGamePrize, bRequareByteOrder))
            {
                return false;
            }
            // This byte counts optional trailing entries; none are kept, and each is read only so
            // the stream ends up past it.
            if (!StreamHelper.Load(stream, out num2, bRequareByteOrder))
            {
                return false;
            }
            for (uint i = 0; i < num2; i++)
            {
                ushort num4;
                if (!StreamHelper.Load(stream, out num4, bRequareByteOrder))
                {
                    return false;
                }
                // The low three bits of the tag pick the payload size: 0 to 3 skip 1, 2, 4 or 8
                // bytes, and 4 reads an int length then skips that many. For tag 0x13, 0x13 & 7 =
                // 3, so 8 bytes are skipped.
                ushort num5 = (ushort) (num4 & 7);
                if (num5 == 0)
                {
                    StreamHelper.Skip(stream, 1);
                    continue;
                }
                if (num5 == 1)
                {
                    StreamHelper.Skip(stream, 2);
                    continue;
                }
                if (num5 == 2)
                {
                    StreamHelper.Skip(stream, 4);
                    continue;
                }
                if (num5 == 3)
                {
                    StreamHelper.Skip(stream, 8);
                    continue;
                }
                if (num5 == 4)
                {
                    int num3;
                    if (!StreamHelper.Load(stream, out num3, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, num3);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the four fixed fields with no count byte, matching SaveWithoutOptional; given
        /// Save's output it leaves that final byte unread.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!this.clSpinResult.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (!this.clFreeSpinResult.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.nCompletedFreeSpinCount, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.llCompletedBonusGamePrize, bRequareByteOrder))
            {
                return false;
            }
            return true;
        }

        public IDarMsg NewInstance()
        {
            return new GameContinueInfo_Noti_PokerDog();
        }

        public bool Save(BinaryWriter stream)
        {
            if (!this.clSpinResult.Save(stream))
            {
                return false;
            }
            if (!this.clFreeSpinResult.Save(stream))
            {
                return false;
            }
            // The int precedes the long; both readers take them in this order.
            StreamHelper.Save(stream, this.nCompletedFreeSpinCount);
            StreamHelper.Save(stream, this.llCompletedBonusGamePrize);
            // A zero count declares no optional entries and is the one byte GetLength reserves for
            // this section.
            byte val = 0;
            StreamHelper.Save(stream, val);
            return true;
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            JsonObjectCollection obj2 = new JsonObjectCollection("clSpinResult");
            if (!this.clSpinResult.SaveJSON(obj2))
            {
                return false;
            }
            Json_root.Add(obj2);
            JsonObjectCollection obj3 = new JsonObjectCollection("clFreeSpinResult");
            if (!this.clFreeSpinResult.SaveJSON(obj3))
            {
                return false;
            }
            Json_root.Add(obj3);
            Json_root.Add(new JsonNumericValue("nCompletedFreeSpinCount", this.nCompletedFreeSpinCount));
            // The prize goes out as its decimal text through JsonStringValue, while the free-spin
            // count stays a JSON number.
            Json_root.Add(new JsonStringValue("llCompletedBonusGamePrize", this.llCompletedBonusGamePrize.ToString()));
            return true;
        }

        /// <summary>
        /// Same layout as Save without the trailing count byte, so its output is one byte shorter
        /// than GetLength.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            if (!this.clSpinResult.Save(stream))
            {
                return false;
            }
            if (!this.clFreeSpinResult.Save(stream))
            {
                return false;
            }
            StreamHelper.Save(stream, this.nCompletedFreeSpinCount);
            StreamHelper.Save(stream, this.llCompletedBonusGamePrize);
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection json_root = new JsonObjectCollection();
            // Yields "{}" whenever SaveJSON reports a failure from either nested message.
            return (!this.SaveJSON(json_root) ? "{}" : json_root.ToString());
        }
    }
}
