/*
 * Holds a request made of a sequence number, one user key and two strings, and moves it to and
 * from a binary stream or a JSON tree. Save and Load share one order: seqKey, userKey, configKey,
 * value, then a one-byte count of optional entries. GetLength predicts the size of that layout,
 * counting each string by its encoded length. The WithoutOptional pair drops the count byte, so
 * both ends must use the same pair. ToString renders what SaveJSON builds.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    using System.Net.Json;
    using System.IO;

    /// <summary>
    /// [ESS::CALVOBEX::CasinoStar::SetUserConfigEntry_Req]
    /// </summary>
    public class SetUserConfigEntry_Req : IDarMsg {
        public static uint msgid_ = 2001722347;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::SetUserConfigEntry_Req";

        // fields
        public uint seqKey;
        /// <summary>
        /// The key is built here and never reassigned; Clear and Load act on this same object.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        /// <summary>
        /// Init and Clear set both strings to empty, so a new or cleared message has a length
        /// GetLength can compute.
        /// </summary>
        public string configKey;
        public string value;
        


        // method
        public SetUserConfigEntry_Req() {
            Init();
        }

        public uint GetMessageId() {
            return msgid_;
        }

        public string GetMessageName() {
            return msgname_;
        }

        /// <summary>
        /// Resets seqKey and both strings but not userKey; Clear resets userKey as well.
        /// </summary>
        public void Init() {
            seqKey = 0;
            configKey = string.Empty;
            value = string.Empty;
        }

        public void Clear() {
            seqKey = 0;
            userKey.Clear();
            configKey = string.Empty;
            value = string.Empty;
        }

        public IDarMsg NewInstance() {
            return new SetUserConfigEntry_Req();
        }

        /// <summary>
        /// Adds 4 for seqKey, the key's own length, each string, and 1 for the count byte.
        /// </summary>
        public int GetLength() {
            int len = 0;
            len += sizeof(uint); // uint seqKey
            len += userKey.GetLength(); // userKey
            // Each string counts as a 4-byte int length plus its byte count under
            // StreamHelper.defaultEncoder_; a configKey that encodes to 3 bytes adds 7, and an
            // empty one adds 4.
            len += sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(configKey); // string 
            len += sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(value); // string 
            len += 1; // optional fields.
            return len;
        }

        /// <summary>
        /// If the key fails to save, false is returned with seqKey already written and neither
        /// string written, so the output should be dropped.
        /// </summary>
        public bool Save(BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            if (!userKey.Save(stream)) {
                return false;
            }
            StreamHelper.Save(stream, configKey);
            StreamHelper.Save(stream, value);
            // Always zero, because this side sends no optional entries; the byte is still written
            // because Load reads it.
            byte options_count = 0;
            StreamHelper.Save(stream, options_count);

            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            if (!userKey.Save(stream)) {
                return false;
            }
            StreamHelper.Save(stream, configKey);
            StreamHelper.Save(stream, value);

            return true;
        }

        /// <summary>
        /// Reads in Save order and returns false at the first failed read; fields read before that,
        /// including either string, keep their new values.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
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
            // Each optional entry is a two-byte header and a payload that is skipped without being
            // stored, so extra entries do not stop loading. At most 255 can follow, since the
            // count is a byte.
            for (uint i = 0; i < options_count; i++) {
                ushort optional_header = 0;
                if (!StreamHelper.Load(stream, out optional_header, bRequareByteOrder)) {
                    return false;
                }
                // The low three bits select the width: a header of 0x000A masks to 2, so 4 bytes
                // are skipped.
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
                    // A binary payload is an int length followed by that many bytes; a length of 5
                    // reads 4 bytes, then skips 5.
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
        /// Returns "{}" if SaveJSON fails, so any partial entries are discarded.
        /// </summary>
        public override string ToString() {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root)) {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// Adds seqKey, the key as a nested object, and then both strings. If the key fails, it
        /// returns false before either string is added.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root) {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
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
