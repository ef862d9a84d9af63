/*
 * Holds a request made of a sequence number and two user keys, and moves it to and from a binary
 * stream or a JSON tree. Save and Load use one field order: seqKey, userKey, targetUserKey, then a
 * one-byte count of optional entries. GetLength adds up exactly those same parts. The
 * WithoutOptional pair leaves out the count byte, so the writer and the reader must use matching
 * pairs. ToString reuses SaveJSON to produce readable output.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    using System.Net.Json;
    using System.IO;

    /// <summary>
    /// [ESS::CALVOBEX::CasinoStar::SetTagged_Req]
    /// </summary>
    public class SetTagged_Req : IDarMsg {
        public static uint msgid_ = 3981844652;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::SetTagged_Req";

        // fields
        public uint seqKey;
        /// <summary>
        /// Both keys are built here and never reassigned, so Clear and Load always work on these
        /// same objects.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        public Telsavex.Quatano.Odin.UserManager.UserKey targetUserKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        


        // method
        public SetTagged_Req() {
            Init();
        }

        public uint GetMessageId() {
            return msgid_;
        }

        public string GetMessageName() {
            return msgname_;
        }

        /// <summary>
        /// Resets only seqKey and leaves both keys untouched; Clear is the method that resets every
        /// field.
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
            return new SetTagged_Req();
        }

        /// <summary>
        /// Matches the bytes Save writes: 4 for seqKey, each key's own length, and 1 for the count
        /// byte. If each key reports N bytes, the total is 4 + 2N + 1.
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
        /// If a key fails to save, false is returned after the earlier fields are already in the
        /// stream, so that output should be thrown away.
        /// </summary>
        public bool Save(BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            if (!userKey.Save(stream)) {
                return false;
            }
            if (!targetUserKey.Save(stream)) {
                return false;
            }
            // Always zero, because this side sends no optional entries; the byte is still written
            // to keep the layout that Load parses.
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
        /// Reads in Save order and returns false at the first read that fails; fields read before
        /// that point keep their new values.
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
            // Each optional entry is a two-byte header followed by a payload that is skipped, not
            // stored, so extra entries do not stop loading. Because the count is a byte, there are
            // at most 255 entries.
            for (uint i = 0; i < options_count; i++) {
                ushort optional_header = 0;
                if (!StreamHelper.Load(stream, out optional_header, bRequareByteOrder)) {
                    return false;
                }
                // The low three bits choose the payload size: a header of 0x0012 masks to 2, so 4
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
                    // A binary payload starts with an int length; with a length of 10, the 4
                    // length bytes are read and then 10 bytes are skipped.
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
        /// Returns "{}" when SaveJSON fails, so any partly built tree is dropped.
        /// </summary>
        public override string ToString() {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root)) {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// Nests each key under its field name; on a nested failure it returns false, and the
        /// entries added before that stay in Json_root.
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
