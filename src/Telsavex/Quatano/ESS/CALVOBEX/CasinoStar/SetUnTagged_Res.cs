/*
 * Holds a reply made of a sequence number, an error code and two user keys, and writes it to or
 * reads it from a binary stream or a JSON tree. Save and Load agree on one order: seqKey,
 * errorCode, userKey, targetUserKey, then a one-byte count of optional entries. GetLength adds
 * exactly those parts. The WithoutOptional methods skip the count byte, so a message must be read
 * by the same pair that wrote it. ToString renders the SaveJSON output.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    using System.Net.Json;
    using System.IO;

    /// <summary>
    /// [ESS::CALVOBEX::CasinoStar::SetUnTagged_Res]
    /// </summary>
    public class SetUnTagged_Res : IDarMsg {
        public static uint msgid_ = 3195431031;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::SetUnTagged_Res";

        // fields
        public uint seqKey;
        /// <summary>
        /// Placed second on the wire, after seqKey; Init and Clear reset it to 0.
        /// </summary>
        public uint errorCode;
        /// <summary>
        /// Both keys are created once and never replaced, so Clear and Load always act on these
        /// objects.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        public Telsavex.Quatano.Odin.UserManager.UserKey targetUserKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        


        // method
        public SetUnTagged_Res() {
            Init();
        }

        public uint GetMessageId() {
            return msgid_;
        }

        public string GetMessageName() {
            return msgname_;
        }

        /// <summary>
        /// Resets the two numbers but leaves the keys alone; Clear covers all four fields.
        /// </summary>
        public void Init() {
            seqKey = 0;
            errorCode = 0;
        }

        public void Clear() {
            seqKey = 0;
            errorCode = 0;
            userKey.Clear();
            targetUserKey.Clear();
        }

        public IDarMsg NewInstance() {
            return new SetUnTagged_Res();
        }

        /// <summary>
        /// Totals 8 bytes for the two uints, each key's own length, and 1 count byte. Keys of N
        /// bytes each give 8 + 2N + 1; SaveWithoutOptional writes one byte less.
        /// </summary>
        public int GetLength() {
            int len = 0;
            len += sizeof(uint); // uint seqKey
            len += sizeof(uint); // uint errorCode
            len += userKey.GetLength(); // userKey
            len += targetUserKey.GetLength(); // targetUserKey
            len += 1; // optional fields.
            return len;
        }

        /// <summary>
        /// If a key fails to save, false is returned after seqKey and errorCode are already in the
        /// stream, so that output should be discarded.
        /// </summary>
        public bool Save(BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            if (!userKey.Save(stream)) {
                return false;
            }
            if (!targetUserKey.Save(stream)) {
                return false;
            }
            // Always zero, since no optional entries are sent; it keeps the byte that Load always
            // expects.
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
            if (!targetUserKey.Save(stream)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads in the order Save writes and stops with false at the first failed read; fields
        /// loaded before that point keep their new values.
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
            if (!targetUserKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            byte options_count = 0; // Optional control
            if (!StreamHelper.Load(stream, out options_count, bRequareByteOrder)) {
                return false;
            }
            // Each optional entry is a two-byte header plus a payload that is skipped, not kept,
            // so newer senders' extra entries still load. With a byte count, there are at most 255
            // entries.
            for (uint i = 0; i < options_count; i++) {
                ushort optional_header = 0;
                if (!StreamHelper.Load(stream, out optional_header, bRequareByteOrder)) {
                    return false;
                }
                // The low three bits give the payload size: a header of 0x0010 masks to 0, so 1
                // byte is skipped.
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
                    // Binary payloads begin with an int length; a length of 8 reads those 4 bytes
                    // and then skips 8.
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
            if (!targetUserKey.Load(stream, bRequareByteOrder)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns "{}" when SaveJSON fails, so a partial tree is never shown.
        /// </summary>
        public override string ToString() {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root)) {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// Adds the two numbers, then each key nested under its field name. On a nested failure it
        /// returns false, and the earlier entries stay in Json_root.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root) {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorCode", errorCode));
            {
                JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
                if (!userKey.SaveJSON(Json_userKey)) { return false; }
                Json_root.Add(Json_userKey);
            }
            {
                JsonObjectCollection Json_targetUserKey = new JsonObjectCollection("targetUserKey");
                if (!targetUserKey.SaveJSON(Json_targetUserKey)) { return false; }
                Json_root.Add(Json_targetUserKey);
            }

            return true;
        }
    }
}
