using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.HostManager {
    public class SetWatchTable_Res : IDarMsg {
        public static uint msgid_ = 1551250614;
        public static string msgname_ = "ESS::HostManager::SetWatchTable_Res";

        public uint seqKey;
        public uint errorCode;

        public SetWatchTable_Res () {
            Init();
        }

        public uint GetMessageId() {
            return msgid_;
        }

        public string GetMessageName() {
            return msgname_;
        }

        public void Init() {
            seqKey = 0;
            errorCode = 0;
        }

        public void Clear() {
            seqKey = 0;
            errorCode = 0;
        }

        public IDarMsg NewInstance() {
            return new SetWatchTable_Res();
        }

        public int GetLength() {
            int result = 0;
            result += sizeof(uint);
            result += sizeof(uint);

            // The trailing byte is the optional-field count, so the total is 4 + 4 + 1 = 9 bytes.
            result += sizeof(byte);

            return result;
        }

        public bool Save(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);

            // No optional fields are written, but the count byte is still needed because Load
            // always reads it.
            byte OptionalCount = 0;
            StreamHelper.Save(stream, OptionalCount);

            return true;
        }

        /// <summary>
        /// This form omits the count byte, so its output must be read with LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);

            return true;
        }

        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            // On failure the method returns false, and fields already read keep their new values.
            if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
                return false;
            }

            if (false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) {
                return false;
            }

            byte OptionalCount = 0;
            if (false == StreamHelper.Load(stream, out OptionalCount, bRequareByteOrder)) {
                return false;
            }
            // Each optional field starts with a ushort header and is skipped, never stored.
            for (uint __i = 0; __i < OptionalCount; __i++) {
                ushort TypeCount;
                if (false == StreamHelper.Load(stream, out TypeCount, bRequareByteOrder)) {
                    return false;
                }

                // Only the low three bits of the header select the field's wire type, and the
                // upper bits are ignored here. Types 5 to 7 match no case, so only the header is
                // consumed.
                ushort Type = (ushort)(TypeCount & 0x0007);
                switch (Type) {
                    case 0:
                        StreamHelper.Skip(stream, 1);
                        break;

                    case 1:
                        StreamHelper.Skip(stream, 2);
                        break;

                    case 2:
                        StreamHelper.Skip(stream, 4);
                        break;

                    case 3:
                        StreamHelper.Skip(stream, 8);
                        break;

                    // Type 4 fields are length-prefixed: a 4-byte int length, then that many
                    // bytes.
                    case 4: {
                        int OptionLength = 0;
                        if (false == StreamHelper.Load(stream, out OptionLength, bRequareByteOrder)) {
                            return false;
                        }
                        StreamHelper.Skip(stream, OptionLength);
                        break;
                    }
                }
            }

            return true;
        }

        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
                return false;
            }

            if (false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) {
                return false;
            }

            return true;
        }

        public override string ToString () {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            if (false == SaveJSON(Json_root)) {
                return "{}"; 
            } else {
                return Json_root.ToString();
            }
        }

        public bool SaveJSON(JsonObjectCollection Json_root) {
            Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
            Json_root.Add(new JsonNumericValue("errorCode", (long)errorCode));

            return true;
        }
    };
}
