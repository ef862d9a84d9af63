/*
 * Serializes the ThunderLord resume state, made of a spin answer and a free-spin result, to binary
 * streams and JSON. Save writes the nested messages and then a one-byte optional-entry count,
 * always zero here. Load reads that count and skips each entry it announces. LoadWithoutOptional
 * and SaveWithoutOptional share the layout minus the count byte, so streams must be read by the
 * pair that wrote them.
 */
namespace Telsavex.Quatano.SlotMachine.Room
{
    using System.IO;
    using System.Net.Json;

    public class GameContinueInfo_Noti_ThunderLord : IDarMsg
    {
        /// <summary>
        /// Allocated with the instance; Load and Clear act on it in place.
        /// </summary>
        public StartSpin_Ans_ThunderLord clSpinResult = new StartSpin_Ans_ThunderLord();
        public FreeSpinResult_Noti_ThunderLord clFreeSpinResult = new FreeSpinResult_Noti_ThunderLord();
        /// <summary>
        /// Per-type id returned by GetMessageId.
        /// </summary>
        public static uint msgid_ = 0x9c6f2f85;
        public static string msgname_ = "SlotMachine::Room::GameContinueInfo_Noti_ThunderLord";

        public GameContinueInfo_Noti_ThunderLord()
        {
            this.Init();
        }

        /// <summary>
        /// Resets both nested messages; the type has no other fields.
        /// </summary>
        public void Clear()
        {
            this.clSpinResult.Clear();
            this.clFreeSpinResult.Clear();
        }

        public int GetLength()
        {
            // Byte count Save emits: nested lengths plus 1 for the trailing count, so lengths 30
            // and 7 give 38.
            int num = 0;
            num += this.clSpinResult.GetLength();
            num += this.clFreeSpinResult.GetLength();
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
            byte num2;
            // Each step must succeed in order; the first false aborts with earlier reads kept.
            if (!this.clSpinResult.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (!this.clFreeSpinResult.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            // Count of optional entries, read so they can be skipped.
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
                // Skip size comes from the tag's low three bits: 0 to 3 mean 1, 2, 4 or 8 bytes,
                // and 4 means an int-prefixed length. Tag 0x1B gives 0x1B & 7 = 3, so 8 bytes are
                // skipped.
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
        /// Reads only the nested messages, matching SaveWithoutOptional output.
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
            return true;
        }

        public IDarMsg NewInstance()
        {
            return new GameContinueInfo_Noti_ThunderLord();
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
            // The trailing zero is the one byte GetLength adds.
            byte val = 0;
            StreamHelper.Save(stream, val);
            return true;
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // Nested objects go under their field names and join the root only on success.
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
            return true;
        }

        /// <summary>
        /// One byte shorter than Save because the count byte is left out.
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
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection json_root = new JsonObjectCollection();
            // Prints "{}" if either nested SaveJSON fails.
            return (!this.SaveJSON(json_root) ? "{}" : json_root.ToString());
        }
    }
}
