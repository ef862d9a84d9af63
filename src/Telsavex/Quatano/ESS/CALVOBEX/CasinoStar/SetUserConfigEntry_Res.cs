/*
 * Holds a reply made of a sequence number, an error code, one user key and two strings, and
 * converts it to and from a binary stream or a JSON tree. Save and Load follow the same order:
 * seqKey, errorCode, userKey, configKey, value, then a one-byte count of optional entries.
 * GetLength computes the size of that layout, counting strings by their encoded length. The
 * WithoutOptional methods omit the count byte, so reader and writer must use matching methods.
 * ToString shows the SaveJSON tree.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    using System.Net.Json;
    using System.IO;

    /// <summary>
    /// [ESS::CALVOBEX::CasinoStar::SetUserConfigEntry_Res]
    /// </summary>
    public class SetUserConfigEntry_Res : IDarMsg {
        public static uint msgid_ = 671576915;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::SetUserConfigEntry_Res";

        // fields
        public uint seqKey;
        /// <summary>
        /// Sits right after seqKey on the wire; Init and Clear both set it to 0.
        /// </summary>
        public uint errorCode;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        /// <summary>
        /// Both strings start empty through Init and return to empty through Clear, which keeps
        /// GetLength able to count them on a fresh or cleared message.
        /// </summary>
        public string configKey;
        public string value;
        


        // method
        public SetUserConfigEntry_Res() {
            Init();
        }

        public uint GetMessageId() {
            return msgid_;
        }

        public string GetMessageName() {
            return msgname_;
        }

        /// <summary>
        /// Resets the numbers and strings but not userKey; Clear resets userKey too.
        /// </summary>
        public void Init() {
            seqKey = 0;
            errorCode = 0;
            configKey = string.Empty;
            value = string.Empty;
        }

        public void Clear() {
            seqKey = 0;
            errorCode = 0;
            userKey.Clear();
            configKey = string.Empty;
            value = string.Empty;
        }

        public IDarMsg NewInstance() {
            return new SetUserConfigEntry_Res();
        }

        /// <summary>
        /// Adds 8 bytes for the two uints, the key's own length, each string, and 1 count byte.
        /// </summary>
        public int GetLength() {
            int len = 0;
            len += sizeof(uint); // uint seqKey
            len += sizeof(uint); // uint errorCode
            len += userKey.GetLength(); // userKey
            // Each string costs a 4-byte length plus its size under StreamHelper.defaultEncoder_;
            // a value that encodes to 10 bytes adds 14, and an empty string adds 4.
            len += sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(configKey); // string 
            len += sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(value); // string 
            len += 1; // optional fields.
            return len;
        }

        /// <summary>
        /// When the key fails to save, false is returned after the two uints are written but before
        /// either string, so the partial stream should be discarded.
        /// </summary>
        public bool Save(BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            if (!userKey.Save(stream)) {
                return false;
            }
            StreamHelper.Save(stream, configKey);
            StreamHelper.Save(stream, value);
            // Always zero, since this side sends no optional entries; it keeps the byte that Load
            // requires.
            byte options_count = 0;
            StreamHelper.Save(stream, options_count);

            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            if (!userKey.Save(stream)) {
                return false;
            }
            StreamHelper.Save(stream, configKey);
            StreamHelper.Save(stream, value);

            return true;
        }

        /// <summary>
        /// Reads in exactly the order Save writes and returns false at the first failed read;
        /// fields filled in earlier keep their new values.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) {
                return false;
            }
            if (!userKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out configKey, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out value, bRequareByteOrder)) {
                return false;
            }
            byte options_count = 0; // Optional control
            if (!StreamHelper.Load(stream, out options_count, bRequareByteOrder)) {
                return false;
            }
            // Every optional entry is a two-byte header and a payload that is skipped, never
            // stored, so messages with extra entries still load. The byte-sized count caps this at
            // 255 entries.
            for (uint i = 0; i < options_count; i++) {
                ushort optional_header = 0;
                if (!StreamHelper.Load(stream, out optional_header, bRequareByteOrder)) {
                    return false;
                }
                // The header's low three bits give the payload width: 0x0019 masks to 1, so 2
                // bytes are skipped.
                ushort type = (ushort)(optional_header & 0x0007);
                if (type == 0) { // BASIC_DATATYPE_1_BYTE
                    StreamHelper.Skip(stream, 1);
                } else if (type == 1) { // BASIC_DATATYPE_2_BYTE
                    StreamHelper.Skip(stream, 2);
                } else if (type == 2) { // BASIC_DATATYPE_4_BYTE
                    StreamHelper.Skip(stream, 4);
                } else if (type == 3) { // BASIC_DATATYPE_8_BYTE
                    StreamHelper.Skip(stream, 8);
                } else if (type == 4) { // BASIC_DATATYPE_BINARY
                    // A binary entry begins with an int length; a length of 20 reads 4 bytes, then
                    // skips 20.
                    int len = 0;
                    if (!StreamHelper.Load(stream, out len, bRequareByteOrder)) {
                        return false;
                    }
                    StreamHelper.Skip(stream, len);
                }
            }

            return true;
        }

        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) {
                return false;
            }
            if (!userKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out configKey, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out value, bRequareByteOrder)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns "{}" when SaveJSON fails, dropping the partial tree.
        /// </summary>
        public override string ToString() {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root)) {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// Adds the two numbers, the key as a nested object, and then both strings. A failed key
        /// save returns false before the strings are added, leaving the earlier entries in
        /// Json_root.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root) {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorCode", errorCode));
            {
                JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
                if (!userKey.SaveJSON(Json_userKey)) { return false; }
                Json_root.Add(Json_userKey);
            }
            Json_root.Add(new JsonStringValue("configKey", configKey));
            Json_root.Add(new JsonStringValue("value", value));

            return true;
        }
    }
}
