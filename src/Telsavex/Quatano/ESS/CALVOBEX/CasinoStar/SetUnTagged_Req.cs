/*
 * Holds a request made of a sequence number and two user keys, and converts it to and from a
 * binary stream or a JSON tree. Save and Load use the same order: seqKey, userKey, targetUserKey,
 * then a one-byte count of optional entries. GetLength sums exactly those parts.
 * SaveWithoutOptional and LoadWithoutOptional drop the count byte, so the two ends must use the
 * same pair. ToString prints what SaveJSON builds.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    using System.Net.Json;
    using System.IO;

    /// <summary>
    /// [ESS::CALVOBEX::CasinoStar::SetUnTagged_Req]
    /// </summary>
    public class SetUnTagged_Req : IDarMsg {
        public static uint msgid_ = 526708495;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::SetUnTagged_Req";

        // fields
        public uint seqKey;
        /// <summary>
        /// The keys are built here and are never reassigned; Clear and Load modify these same
        /// instances.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        public Telsavex.Quatano.Odin.UserManager.UserKey targetUserKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        


        // method
        public SetUnTagged_Req() {
            Init();
        }

        public uint GetMessageId() {
            return msgid_;
        }

        public string GetMessageName() {
            return msgname_;
        }

        /// <summary>
        /// Resets seqKey only, leaving both keys as they are; Clear resets the keys as well.
        /// </summary>
        public void Init() {
            seqKey = 0;
        }

        public void Clear() {
            seqKey = 0;
            userKey.Clear();
            targetUserKey.Clear();
        }

        public IDarMsg NewInstance() {
            return new SetUnTagged_Req();
        }

        /// <summary>
        /// Adds up what Save writes: 4 bytes for seqKey, each key's own length, and 1 count byte.
        /// For keys of N bytes each, this gives 4 + 2N + 1.
        /// </summary>
        public int GetLength() {
            int len = 0;
            len += sizeof(uint); // uint seqKey
            len += userKey.GetLength(); // userKey
            len += targetUserKey.GetLength(); // targetUserKey
            len += 1; // optional fields.
            return len;
        }

        /// <summary>
        /// If either key fails to save, false is returned with part of the message already written,
        /// so the stream's contents should not be sent.
        /// </summary>
        public bool Save(BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            if (!userKey.Save(stream)) {
                return false;
            }
            if (!targetUserKey.Save(stream)) {
                return false;
            }
            // Always zero, because no optional entries are produced; the byte is still needed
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
            if (!targetUserKey.Save(stream)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Follows Save order and returns false at the first failed read; fields already read keep
        /// their new values.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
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
            // Each optional entry is a two-byte header followed by a payload that is skipped
            // rather than kept, so additional entries do not break loading. There are at most 255,
            // since the count is a byte.
            for (uint i = 0; i < options_count; i++) {
                ushort optional_header = 0;
                if (!StreamHelper.Load(stream, out optional_header, bRequareByteOrder)) {
                    return false;
                }
                // The low three bits decide the skip width: a header of 0x0011 masks to 1, so 2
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
                    // A binary payload is an int length followed by that many bytes; a length of
                    // 12 reads 4 bytes and skips 12.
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
            if (!targetUserKey.Load(stream, bRequareByteOrder)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns "{}" if SaveJSON fails, dropping any partial entries.
        /// </summary>
        public override string ToString() {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root)) {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// Places each key under its field name as a nested object; on a nested failure it returns
        /// false, and earlier entries remain in Json_root.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root) {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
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
