/*
 * Carries the state for resuming a TheAgeOfExploration session: the last spin answer, the
 * free-spin result and a list of _TradeGoodsInfo entries, moved between binary streams and a JSON
 * tree. The list travels after the nested messages as an int count followed by each entry. Save
 * then adds a one-byte count of optional entries that Load reads and skips. The WithoutOptional
 * pair omits only that final byte.
 */
namespace Telsavex.Quatano.SlotMachine.Room
{
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Json;

    public class GameContinueInfo_Noti_TheAgeOfExploration : IDarMsg
    {
        public StartSpin_Ans_TheAgeOfExploration clSpinResult = new StartSpin_Ans_TheAgeOfExploration();
        public FreeSpinResult_Noti_TheAgeOfExploration clFreeSpinResult = new FreeSpinResult_Noti_TheAgeOfExploration();
        /// <summary>
        /// Load and LoadWithoutOptional append to this list without emptying it, so call Clear
        /// before reusing an instance.
        /// </summary>
        public List<_TradeGoodsInfo> lstAllGoodsCountInfo = new List<_TradeGoodsInfo>();
        public static uint msgid_ = 0x2c642dab;
        public static string msgname_ = "SlotMachine::Room::GameContinueInfo_Noti_TheAgeOfExploration";

        public GameContinueInfo_Noti_TheAgeOfExploration()
        {
            this.Init();
        }

        /// <summary>
        /// Resets both nested messages and empties the goods list; the loaders rely on this, since
        /// they only append.
        /// </summary>
        public void Clear()
        {
            this.clSpinResult.Clear();
            this.clFreeSpinResult.Clear();
            this.lstAllGoodsCountInfo.Clear();
        }

        public int GetLength()
        {
            // Counts nested lengths, 4 for the list count, each entry's own length and 1 for the
            // optional-entry count. With nested lengths 20 and 10 and three entries of 12 bytes:
            // 20 + 10 + 4 + 36 + 1 = 71.
            int num = 0;
            num += this.clSpinResult.GetLength();
            num += this.clFreeSpinResult.GetLength();
            num += 4;
            for (int i = 0; i < this.lstAllGoodsCountInfo.Count; i++)
            {
                num += this.lstAllGoodsCountInfo[i].GetLength();
            }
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
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            int num4;
            byte num5;
            if (!this.clSpinResult.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (!this.clFreeSpinResult.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            // The list count is an int; a count of zero or below loads no entries.
            if (!StreamHelper.Load(stream, out num4, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < num4; i++)
            {
                _TradeGoodsInfo item = new _TradeGoodsInfo();
                // A failed entry returns false before it is added, while entries already added
                // stay in the list.
                if (!item.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
                this.lstAllGoodsCountInfo.Add(item);
            }
            // Optional entries follow the list and are skipped by the low three bits of each tag.
            if (!StreamHelper.Load(stream, out num5, bRequareByteOrder))
            {
                return false;
            }
            for (uint j = 0; j < num5; j++)
            {
                ushort num2;
                if (!StreamHelper.Load(stream, out num2, bRequareByteOrder))
                {
                    return false;
                }
                // 0 to 3 skip 1, 2, 4 or 8 bytes, and 4 skips the number of bytes given by the
                // next int. Tag 0x1A gives 0x1A & 7 = 2, so 4 bytes are skipped.
                ushort num3 = (ushort) (num2 & 7);
                if (num3 == 0)
                {
                    StreamHelper.Skip(stream, 1);
                    continue;
                }
                if (num3 == 1)
                {
                    StreamHelper.Skip(stream, 2);
                    continue;
                }
                if (num3 == 2)
                {
                    StreamHelper.Skip(stream, 4);
                    continue;
                }
                if (num3 == 3)
                {
                    StreamHelper.Skip(stream, 8);
                    continue;
                }
                if (num3 == 4)
                {
                    int num6;
                    if (!StreamHelper.Load(stream, out num6, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, num6);
                }
            }
            return true;
        }

        /// <summary>
        /// Same as Load up to the end of the list, with no count byte; pair it with
        /// SaveWithoutOptional.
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
            int num2 = 0;
            if (!StreamHelper.Load(stream, out num2, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < num2; i++)
            {
                _TradeGoodsInfo item = new _TradeGoodsInfo();
                if (!item.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
                this.lstAllGoodsCountInfo.Add(item);
            }
            return true;
        }

        public IDarMsg NewInstance()
        {
            return new GameContinueInfo_Noti_TheAgeOfExploration();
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
            // The count is written from the list's size before any entry, so a failing entry
            // leaves the count and earlier entries already in the stream.
            int count = this.lstAllGoodsCountInfo.Count;
            StreamHelper.Save(stream, count);
            for (int i = 0; i < count; i++)
            {
                if (!this.lstAllGoodsCountInfo[i].Save(stream))
                {
                    return false;
                }
            }
            // Zero optional entries, the one byte GetLength adds last.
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
            // Each entry becomes an unnamed object inside a JSON array named after the list; an
            // empty list yields an empty array.
            JsonArrayCollection collection = new JsonArrayCollection("lstAllGoodsCountInfo");
            for (int i = 0; i < this.lstAllGoodsCountInfo.Count; i++)
            {
                JsonObjectCollection json_root = new JsonObjectCollection();
                if (!this.lstAllGoodsCountInfo[i].SaveJSON(json_root))
                {
                    return false;
                }
                collection.Add(json_root);
            }
            Json_root.Add(collection);
            return true;
        }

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
            // Same list layout as Save but with no trailing count byte.
            int count = this.lstAllGoodsCountInfo.Count;
            StreamHelper.Save(stream, count);
            for (int i = 0; i < count; i++)
            {
                if (!this.lstAllGoodsCountInfo[i].Save(stream))
                {
                    return false;
                }
            }
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection json_root = new JsonObjectCollection();
            // Returns "{}" if any nested or entry SaveJSON fails.
            return (!this.SaveJSON(json_root) ? "{}" : json_root.ToString());
        }
    }
}
