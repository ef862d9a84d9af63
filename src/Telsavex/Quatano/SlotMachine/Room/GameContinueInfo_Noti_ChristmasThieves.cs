using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room
{
    /// <summary>
    /// Bundles a spin result with a free-spin result. Both are written and read in this fixed
    /// order, so the two fields must not be swapped.
    /// </summary>
    public class GameContinueInfo_Noti_ChristmasThieves : IDarMsg
    {
        public static uint msgid_ = 3859154970;
        public static string msgname_ = "SlotMachine::Room::GameContinueInfo_Noti_ChristmasThieves";
        public  StartSpin_Ans_ChristmasThieves clSpinResult = new StartSpin_Ans_ChristmasThieves();
		public  FreeSpinResult_Noti_ChristmasThieves clFreeSpinResult = new FreeSpinResult_Noti_ChristmasThieves();

        public GameContinueInfo_Noti_ChristmasThieves()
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

        public void Init(){}
        public void Clear()
        {
            clSpinResult.Clear();
            clFreeSpinResult.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GameContinueInfo_Noti_ChristmasThieves();
        }

        public int GetLength()
        {
            int length = 0;
            length += clSpinResult.GetLength();
            length += clFreeSpinResult.GetLength();

            // One byte for the option count that Save appends after the two results.
            length += 1;

            return length;
        }

        public bool Save(BinaryWriter stream)
        {
            if( !clSpinResult.Save(stream) ) {
                return false;
            }
            if( !clFreeSpinResult.Save(stream) ) {
                return false;
            }

            // No optional fields are written, so the count is always zero and the reader's option
            // loop runs no times.
            byte options = 0;

            StreamHelper.Save(stream, options);

            return true;
        }

        /// <summary>
        /// Leaves out the trailing count byte, so the output is one byte shorter than GetLength and
        /// must be read back with LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            if( !clSpinResult.Save(stream) ) {
                return false;
            }
            if( !clFreeSpinResult.Save(stream) ) {
                return false;
            }

            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if( !clSpinResult.Load(stream, bRequareByteOrder) ) {
                return false;
            }
            if( !clFreeSpinResult.Load(stream, bRequareByteOrder) ) {
                return false;
            }

            byte options = 0;
            if( !StreamHelper.Load(stream, out options, bRequareByteOrder) ) {
                return false;
            }

            // Each option is a ushort header followed by a payload sized by the header's low three
            // bits. Payloads are skipped, not kept.
            for(uint i=0; i<options; i++) {
                ushort option_bit = 0;
                if( !StreamHelper.Load(stream, out option_bit, bRequareByteOrder) ) {
                    return false;
                }
                // For example, a header of 0x0013 gives type 3, so 8 bytes are skipped.
                ushort option_type = (ushort)(option_bit & 0x0007);

                if( option_type == 0) {
                    StreamHelper.Skip(stream, 1);
                }

                else if( option_type == 1) {
                    StreamHelper.Skip(stream, 2);
                }

                else if( option_type == 2) {
                    StreamHelper.Skip(stream, 4);
                }

                else if( option_type == 3) {
                    StreamHelper.Skip(stream, 8);
                }

                else if( option_type == 4) {
                    // Type 4 carries its own 32-bit length ahead of the payload.
                    int optionSize = 0;
                    if( !StreamHelper.Load(stream, out optionSize, bRequareByteOrder) ) {
                        return false;
                    }
                    StreamHelper.Skip(stream, optionSize);
                }
            }

            return true;
        }

        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if( !clSpinResult.Load(stream, bRequareByteOrder) ) {
                return false;
            }
            if( !clFreeSpinResult.Load(stream, bRequareByteOrder) ) {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection json_root = new JsonObjectCollection();

            // If either part fails to serialize, the result is an empty object rather than partial
            // text.
            if (!SaveJSON(json_root)) {
                return "{}";
            }

            return json_root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            JsonObjectCollection Json_clSpinResult = new JsonObjectCollection("clSpinResult");
            if (!clSpinResult.SaveJSON(Json_clSpinResult)) {
                return false;
            }
            Json_root.Add(Json_clSpinResult);

            JsonObjectCollection Json_clFreeSpinResult = new JsonObjectCollection("clFreeSpinResult");
            if (!clFreeSpinResult.SaveJSON(Json_clFreeSpinResult)) {
                return false;
            }
            Json_root.Add(Json_clFreeSpinResult);

            return true;
        }
    }
}
