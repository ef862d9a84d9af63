/*
 * Defines request and response messages that write themselves to a fixed binary layout, read back
 * from it, report their byte size and render themselves as JSON. Each class writes its mandatory
 * fields in a set order, and Save then adds a one-byte option count followed by tagged optional
 * entries; Load reads in that same order and then skips or decodes the tagged entries. GetLength
 * must total exactly the bytes Save writes, and Save and Load must stay in step field by field,
 * because nothing on the wire marks where the mandatory part ends. The WithoutOptional pair leaves
 * out the option section entirely, so a stream written by one can only be read back by the other.
 * Nested UserKey, UserKeyList and TableInfo objects handle their own bytes and JSON through the
 * same calls.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar {
    /// <summary>
    /// Response carrying seqKey, errorCode and a user key. Its Save writes no optional entries, but
    /// its Load still accepts and skips any tagged entries a sender adds after the user key.
    /// </summary>
    public class ClearInboxTouranmentNotiInfo_Res : IDarMsg {
        public uint seqKey;
        public uint errorCode;
        /// <summary>
        /// The shown methods never replace this instance; Clear resets it in place, and Init leaves
        /// it untouched.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        public ClearInboxTouranmentNotiInfo_Res() {
            // Init sets only the scalar fields, because the nested user key is already fresh from
            // its field initialiser, which runs before this constructor body.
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
        /// <summary>
        /// Unlike Init, this also resets the nested user key, so a reused instance returns to the
        /// same state as a newly built one.
        /// </summary>
        public void Clear() {
            seqKey = 0;
            errorCode = 0;
            userKey.Clear();
        }
        public IDarMsg NewInstance() {
            return new ClearInboxTouranmentNotiInfo_Res();
        }
        /// <summary>
        /// Counts the bytes Save produces: 4 for seqKey, 4 for errorCode, the user key's own
        /// length, and 1 for the option count. With a 12-byte user key the total is 21.
        /// </summary>
        public int GetLength() {
            var size = 0;
            size += 4;
            size += 4;
            size += userKey.GetLength();
            size += 1;
            return size;
        }
        /// <summary>
        /// Returns false only when the nested user key fails to write; the primitive writes are not
        /// checked, and bytes already written stay in the stream.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            if (!userKey.Save(stream)) {
                return false;
            }
            // The count is written as zero, so a reader using Load finds no tagged entries after
            // the user key.
            byte optionCount = 0;
            StreamHelper.Save(stream, optionCount);
            return true;
        }
        /// <summary>
        /// Same layout as Save without the trailing count byte, so the output is one byte shorter
        /// than GetLength and must be read back with LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            if (!userKey.Save(stream)) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reads fields in the order Save writes them and stops at the first failed read. Fields
        /// read before the failure keep their new values.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) {
                return false;
            }
            if (!userKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            // A one-byte count limits the section to at most 255 tagged entries.
            byte optionCount = 0;
            if (!StreamHelper.Load(stream, out optionCount, bRequareByteOrder)) {
                return false;
            }
            // This class has no optional fields of its own, so each entry is skipped by its wire
            // type without looking at its field number.
            for (uint i = 0; i < optionCount; ++i) {
                ushort temp = 0;
                if (!StreamHelper.Load(stream, out temp, bRequareByteOrder)) {
                    return false;
                }
                // The low three bits of each two-byte header give the wire type. Types 0 to 3 are
                // fixed widths of 1, 2, 4 and 8 bytes.
                var wireType = (ushort)(temp & 0x0007);
                if (wireType == 0x0000) {
                    StreamHelper.Skip(stream, 1);
                }
                else if (wireType == 0x0001) {
                    StreamHelper.Skip(stream, 2);
                }
                else if (wireType == 0x0002) {
                    StreamHelper.Skip(stream, 4);
                }
                else if (wireType == 0x0003) {
                    StreamHelper.Skip(stream, 8);
                }
                else if (wireType == 0x0004) {
                    // Wire type 4 carries its own length: a four-byte count is read here, and then
                    // that many bytes are skipped.
                    int length = 0;
                    if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) {
                        return false;
                    }
                    StreamHelper.Skip(stream, length);
                }
            }
            return true;
        }
        /// <summary>
        /// Expects the mandatory fields with no count byte after them. If it is given Save output,
        /// the count byte and any entries after it are left unread in the stream.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) {
                return false;
            }
            if (!userKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            return true;
        }
        // override object.ToString
        public override string ToString() {
            // If the nested JSON write fails, the partly filled collection is discarded and the
            // literal {} is returned.
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
            if (!this.SaveJSON(Json_root)) {
                return "{}";
            }
            return Json_root.ToString();
        }
        /// <summary>
        /// Adds each field under its own name, in wire order. Returns false if the user key cannot
        /// render itself, and entries added before that point stay in Json_root.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root) {
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new System.Net.Json.JsonNumericValue("errorCode", errorCode));
            System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
            if (!this.userKey.SaveJSON(Json_userKey)) {
                return false;
            }
            Json_root.Add(Json_userKey);
            return true;
        }
        /// <summary>
        /// GetMessageId reads this static field, so every instance of the class reports the same
        /// identifier.
        /// </summary>
        public static uint msgid_ = 0xddfb54f8;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::ClearInboxTouranmentNotiInfo_Res";
    }
    /// <summary>
    /// Request whose wire order is seqKey, userKey, gameUid, which differs from the order the
    /// fields are declared in. Save, Load and both WithoutOptional methods all follow the wire
    /// order.
    /// </summary>
    public class ClearInboxTouranmentNotiInfo2_Req : IDarMsg {
        public uint seqKey;
        public long gameUid;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        public ClearInboxTouranmentNotiInfo2_Req() {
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
            gameUid = 0;
        }
        /// <summary>
        /// Resets the nested user key as well as the scalars, unlike Init.
        /// </summary>
        public void Clear() {
            seqKey = 0;
            userKey.Clear();
            gameUid = 0;
        }
        public IDarMsg NewInstance() {
            return new ClearInboxTouranmentNotiInfo2_Req();
        }
        /// <summary>
        /// Adds 4 for seqKey, the user key's length, 8 for the 64-bit gameUid and 1 for the option
        /// count. With a 12-byte user key the total is 25.
        /// </summary>
        public int GetLength() {
            var size = 0;
            size += 4;
            size += userKey.GetLength();
            size += 8;
            size += 1;
            return size;
        }
        public bool Save(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            if (!userKey.Save(stream)) {
                return false;
            }
            // gameUid comes after the user key, so a reader finds it only if the user key consumes
            // exactly its own bytes.
            StreamHelper.Save(stream, gameUid);
            byte optionCount = 0;
            StreamHelper.Save(stream, optionCount);
            return true;
        }
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            if (!userKey.Save(stream)) {
                return false;
            }
            StreamHelper.Save(stream, gameUid);
            return true;
        }
        /// <summary>
        /// Mirrors Save field by field. The trailing entries are only skipped, because this request
        /// defines no optional fields.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
                return false;
            }
            if (!userKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out gameUid, bRequareByteOrder)) {
                return false;
            }
            byte optionCount = 0;
            if (!StreamHelper.Load(stream, out optionCount, bRequareByteOrder)) {
                return false;
            }
            // Each pass reads one two-byte header and then moves past the entry's payload
            // according to its wire type.
            for (uint i = 0; i < optionCount; ++i) {
                ushort temp = 0;
                if (!StreamHelper.Load(stream, out temp, bRequareByteOrder)) {
                    return false;
                }
                var wireType = (ushort)(temp & 0x0007);
                if (wireType == 0x0000) {
                    StreamHelper.Skip(stream, 1);
                }
                else if (wireType == 0x0001) {
                    StreamHelper.Skip(stream, 2);
                }
                else if (wireType == 0x0002) {
                    StreamHelper.Skip(stream, 4);
                }
                else if (wireType == 0x0003) {
                    StreamHelper.Skip(stream, 8);
                }
                else if (wireType == 0x0004) {
                    int length = 0;
                    if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) {
                        return false;
                    }
                    StreamHelper.Skip(stream, length);
                }
            }
            return true;
        }
        /// <summary>
        /// Reads the three mandatory fields and stops, so it pairs only with SaveWithoutOptional
        /// output.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
                return false;
            }
            if (!userKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out gameUid, bRequareByteOrder)) {
                return false;
            }
            return true;
        }
        // override object.ToString
        public override string ToString() {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
            if (!this.SaveJSON(Json_root)) {
                return "{}";
            }
            return Json_root.ToString();
        }
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root) {
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));
            System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
            if (!this.userKey.SaveJSON(Json_userKey)) {
                return false;
            }
            Json_root.Add(Json_userKey);
            // gameUid is written as its decimal text, so the exact 64-bit value appears in the
            // JSON whatever a reader does with large numbers.
            Json_root.Add(new System.Net.Json.JsonStringValue("gameUid", gameUid.ToString()));
            return true;
        }
        public static uint msgid_ = 0x2aa2d26f;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::ClearInboxTouranmentNotiInfo2_Req";
    }
    /// <summary>
    /// Response whose wire order is seqKey, errorCode, userKey, gameUid, then the option count.
    /// Save always writes that count as zero.
    /// </summary>
    public class ClearInboxTouranmentNotiInfo2_Res : IDarMsg {
        public uint seqKey;
        public uint errorCode;
        public long gameUid;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        public ClearInboxTouranmentNotiInfo2_Res() {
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
            gameUid = 0;
        }
        public void Clear() {
            seqKey = 0;
            errorCode = 0;
            userKey.Clear();
            gameUid = 0;
        }
        public IDarMsg NewInstance() {
            return new ClearInboxTouranmentNotiInfo2_Res();
        }
        /// <summary>
        /// Adds 4 for seqKey, 4 for errorCode, the user key's length, 8 for gameUid and 1 for the
        /// count. With a 12-byte user key the total is 29.
        /// </summary>
        public int GetLength() {
            var size = 0;
            size += 4;
            size += 4;
            size += userKey.GetLength();
            size += 8;
            size += 1;
            return size;
        }
        public bool Save(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            if (!userKey.Save(stream)) {
                return false;
            }
            // Written after the nested user key, as in the request, so the user key's length
            // decides where gameUid sits in the stream.
            StreamHelper.Save(stream, gameUid);
            byte optionCount = 0;
            StreamHelper.Save(stream, optionCount);
            return true;
        }
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            if (!userKey.Save(stream)) {
                return false;
            }
            StreamHelper.Save(stream, gameUid);
            return true;
        }
        /// <summary>
        /// Reads back in Save's order. A failure at any step leaves the later fields as they were
        /// before the call.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) {
                return false;
            }
            if (!userKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out gameUid, bRequareByteOrder)) {
                return false;
            }
            byte optionCount = 0;
            if (!StreamHelper.Load(stream, out optionCount, bRequareByteOrder)) {
                return false;
            }
            for (uint i = 0; i < optionCount; ++i) {
                ushort temp = 0;
                if (!StreamHelper.Load(stream, out temp, bRequareByteOrder)) {
                    return false;
                }
                // The header's field number is ignored here, because every tagged entry is skipped
                // by width alone.
                var wireType = (ushort)(temp & 0x0007);
                if (wireType == 0x0000) {
                    StreamHelper.Skip(stream, 1);
                }
                else if (wireType == 0x0001) {
                    StreamHelper.Skip(stream, 2);
                }
                else if (wireType == 0x0002) {
                    StreamHelper.Skip(stream, 4);
                }
                else if (wireType == 0x0003) {
                    StreamHelper.Skip(stream, 8);
                }
                else if (wireType == 0x0004) {
                    int length = 0;
                    if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) {
                        return false;
                    }
                    StreamHelper.Skip(stream, length);
                }
            }
            return true;
        }
        /// <summary>
        /// Counterpart of SaveWithoutOptional; it stops after gameUid and expects no count byte.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) {
                return false;
            }
            if (!userKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out gameUid, bRequareByteOrder)) {
                return false;
            }
            return true;
        }
        // override object.ToString
        public override string ToString() {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
            if (!this.SaveJSON(Json_root)) {
                return "{}";
            }
            return Json_root.ToString();
        }
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root) {
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new System.Net.Json.JsonNumericValue("errorCode", errorCode));
            System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
            if (!this.userKey.SaveJSON(Json_userKey)) {
                return false;
            }
            Json_root.Add(Json_userKey);
            // gameUid is written as text here too, while seqKey and errorCode stay numeric.
            Json_root.Add(new System.Net.Json.JsonStringValue("gameUid", gameUid.ToString()));
            return true;
        }
        public static uint msgid_ = 0x312e37b7;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::ClearInboxTouranmentNotiInfo2_Res";
    }
    /// <summary>
    /// Request naming a table by tableUid. Its layout matches the gameUid request, with tableUid in
    /// place of gameUid: seqKey, userKey, tableUid, then the count byte.
    /// </summary>
    public class CloseTable_Req : IDarMsg {
        public uint seqKey;
        public long tableUid;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        public CloseTable_Req() {
            Init();
        }
        public uint GetMessageId() {
            return msgid_;
        }
        public string GetMessageName() {
            return msgname_;
        }
        /// <summary>
        /// The user key is not reset here; the constructor relies on its field initialiser, and
        /// Clear resets it on reuse.
        /// </summary>
        public void Init() {
            seqKey = 0;
            tableUid = 0;
        }
        public void Clear() {
            seqKey = 0;
            userKey.Clear();
            tableUid = 0;
        }
        public IDarMsg NewInstance() {
            return new CloseTable_Req();
        }
        /// <summary>
        /// Adds 4 for seqKey, the user key's length, 8 for tableUid and 1 for the count byte. With
        /// a 12-byte user key the total is 25.
        /// </summary>
        public int GetLength() {
            var size = 0;
            size += 4;
            size += userKey.GetLength();
            size += 8;
            size += 1;
            return size;
        }
        public bool Save(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            if (!userKey.Save(stream)) {
                return false;
            }
            // tableUid follows the user key on the wire even though it is declared before it.
            StreamHelper.Save(stream, tableUid);
            byte optionCount = 0;
            StreamHelper.Save(stream, optionCount);
            return true;
        }
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            if (!userKey.Save(stream)) {
                return false;
            }
            StreamHelper.Save(stream, tableUid);
            return true;
        }
        /// <summary>
        /// Reads the mandatory fields and then skips every tagged entry by wire type, since this
        /// request defines none of its own.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
                return false;
            }
            if (!userKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out tableUid, bRequareByteOrder)) {
                return false;
            }
            byte optionCount = 0;
            if (!StreamHelper.Load(stream, out optionCount, bRequareByteOrder)) {
                return false;
            }
            for (uint i = 0; i < optionCount; ++i) {
                ushort temp = 0;
                if (!StreamHelper.Load(stream, out temp, bRequareByteOrder)) {
                    return false;
                }
                var wireType = (ushort)(temp & 0x0007);
                if (wireType == 0x0000) {
                    StreamHelper.Skip(stream, 1);
                }
                else if (wireType == 0x0001) {
                    StreamHelper.Skip(stream, 2);
                }
                else if (wireType == 0x0002) {
                    StreamHelper.Skip(stream, 4);
                }
                else if (wireType == 0x0003) {
                    StreamHelper.Skip(stream, 8);
                }
                else if (wireType == 0x0004) {
                    int length = 0;
                    if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) {
                        return false;
                    }
                    // The skip width comes from the stream itself, so a wrong length prefix moves
                    // the reader to a wrong position for the next header.
                    StreamHelper.Skip(stream, length);
                }
            }
            return true;
        }
        /// <summary>
        /// Pairs only with SaveWithoutOptional, because it expects no count byte after tableUid.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
                return false;
            }
            if (!userKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out tableUid, bRequareByteOrder)) {
                return false;
            }
            return true;
        }
        // override object.ToString
        public override string ToString() {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
            if (!this.SaveJSON(Json_root)) {
                return "{}";
            }
            return Json_root.ToString();
        }
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root) {
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));
            System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
            if (!this.userKey.SaveJSON(Json_userKey)) {
                return false;
            }
            Json_root.Add(Json_userKey);
            // tableUid is written as decimal text, like the other 64-bit identifiers in this
            // namespace.
            Json_root.Add(new System.Net.Json.JsonStringValue("tableUid", tableUid.ToString()));
            return true;
        }
        public static uint msgid_ = 0x7ac489cf;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::CloseTable_Req";
    }
    /// <summary>
    /// Response in which tableInfo and isReserved travel only as tagged optional entries. Save
    /// writes them after the option count, while the WithoutOptional methods leave both out.
    /// </summary>
    public class CloseTable_Res : IDarMsg {
        public uint seqKey;
        public uint errorCode;
        public bool isReserved;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        /// <summary>
        /// Like userKey, this is built with the object and reset in place by Clear; Init does not
        /// touch it.
        /// </summary>
        public Telsavex.Quatano.Odin.HostManager.TableInfo tableInfo = new Telsavex.Quatano.Odin.HostManager.TableInfo();
        public CloseTable_Res() {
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
            // Init resets isReserved but not tableInfo, which is already fresh from its
            // initialiser when the constructor runs. Clear resets both.
            isReserved = false;
        }
        public void Clear() {
            seqKey = 0;
            errorCode = 0;
            userKey.Clear();
            tableInfo.Clear();
            isReserved = false;
        }
        public IDarMsg NewInstance() {
            return new CloseTable_Res();
        }
        /// <summary>
        /// Adds the mandatory 4 + 4 + user key + 1 count byte, plus 2 header + 4 length + tableInfo
        /// for the first entry and 2 header + 1 bool for the second. The statements are not in wire
        /// order, but the sum matches Save. With a 12-byte user key and a 20-byte tableInfo the
        /// total is 12 + 20 + 18 = 50.
        /// </summary>
        public int GetLength() {
            var size = 0;
            size += 4;
            size += 4;
            size += userKey.GetLength();
            size += 1;
            size += 2;
            size += 4;
            size += tableInfo.GetLength();
            size += 2;
            size += 1;
            return size;
        }
        public bool Save(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            if (!userKey.Save(stream)) {
                return false;
            }
            // Both entries are always written, even when tableInfo is empty and isReserved is
            // false.
            byte optionCount = 2;
            StreamHelper.Save(stream, optionCount);
            // Shifted right by three, this header gives 0x1c78, and its low three bits give 4.
            // That matches the tableInfo case in Load and the length-prefixed skip used by readers
            // that have no case for it.
            ushort optionHeader1 = 0xe3c4;
            StreamHelper.Save(stream, optionHeader1);
            // The length is taken from GetLength before writing, so TableInfo's GetLength must
            // equal what its Save writes, or a reader that skips this entry lands in the wrong
            // place.
            var optionLength1 = (uint)tableInfo.GetLength();
            StreamHelper.Save(stream, optionLength1);
            if (!tableInfo.Save(stream)) {
                return false;
            }
            // Shifted right by three, this is 0x00cd with wire type 0. That matches the isReserved
            // case in Load and the one-byte skip used by readers without that case.
            ushort optionHeader2 = 0x0668;
            StreamHelper.Save(stream, optionHeader2);
            StreamHelper.Save(stream, isReserved);
            return true;
        }
        /// <summary>
        /// Writes only seqKey, errorCode and the user key, with no count byte, so tableInfo and
        /// isReserved are not carried on this path.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            if (!userKey.Save(stream)) {
                return false;
            }
            return true;
        }
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) {
                return false;
            }
            if (!userKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            byte optionCount = 0;
            if (!StreamHelper.Load(stream, out optionCount, bRequareByteOrder)) {
                return false;
            }
            // Entries are matched by field number, so they can arrive in any order and either can
            // be missing. A missing entry leaves its field at the value it had before Load.
            for (uint i = 0; i < optionCount; ++i) {
                ushort temp = 0;
                if (!StreamHelper.Load(stream, out temp, bRequareByteOrder)) {
                    return false;
                }
                // The field number is the header above its low three bits; for example, 0xe3c4 >>
                // 3 gives 0x1c78.
                var fieldNumber = (ushort)(temp >> 3);
                var wireType = (ushort)(temp & 0x0007);
                switch (fieldNumber) {
                case 0x1c78:
                    // The length prefix is read only to move past it; tableInfo.Load then reads
                    // its own bytes directly from the stream.
                    uint length1 = 0;
                    if (!StreamHelper.Load(stream, out length1, bRequareByteOrder)) {
                        return false;
                    }
                    if (!tableInfo.Load(stream, bRequareByteOrder)) {
                        return false;
                    }
                    break;
                case 0x00cd:
                    // isReserved is read as a single value directly after its header, with no
                    // length prefix, matching how Save writes it.
                    if (!StreamHelper.Load(stream, out isReserved, bRequareByteOrder)) {
                        return false;
                    }
                    break;
                // Entries with no matching case are passed over by the same wire-type widths the
                // other classes use.
                default:
                    if (wireType == 0x0000) {
                        StreamHelper.Skip(stream, 1);
                    }
                    else if (wireType == 0x0001) {
                        StreamHelper.Skip(stream, 2);
                    }
                    else if (wireType == 0x0002) {
                        StreamHelper.Skip(stream, 4);
                    }
                    else if (wireType == 0x0003) {
                        StreamHelper.Skip(stream, 8);
                    }
                    else if (wireType == 0x0004) {
                        int length = 0;
                        if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) {
                            return false;
                        }
                        StreamHelper.Skip(stream, length);
                    }
                    break;
                }
            }
            return true;
        }
        /// <summary>
        /// Reads only the three mandatory fields, so tableInfo and isReserved keep whatever values
        /// they held before the call.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) {
                return false;
            }
            if (!userKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            return true;
        }
        // override object.ToString
        public override string ToString() {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
            if (!this.SaveJSON(Json_root)) {
                return "{}";
            }
            return Json_root.ToString();
        }
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root) {
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new System.Net.Json.JsonNumericValue("errorCode", errorCode));
            System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
            if (!this.userKey.SaveJSON(Json_userKey)) {
                return false;
            }
            Json_root.Add(Json_userKey);
            // tableInfo and isReserved are always included, so after a WithoutOptional load the
            // JSON shows their default or earlier values.
            System.Net.Json.JsonObjectCollection Json_tableInfo = new System.Net.Json.JsonObjectCollection("tableInfo");
            if (!this.tableInfo.SaveJSON(Json_tableInfo)) {
                return false;
            }
            Json_root.Add(Json_tableInfo);
            // isReserved is written as a JSON boolean, not as a number.
            Json_root.Add(new System.Net.Json.JsonBooleanValue("isReserved", isReserved));
            return true;
        }
        public static uint msgid_ = 0x8890fdfc;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::CloseTable_Res";
    }
    /// <summary>
    /// Request carrying the sender's user key and a list of target user keys. Both are nested
    /// objects that size and write themselves, and the class has no optional fields.
    /// </summary>
    public class DeleteJallezaStarFriends_Req : IDarMsg {
        public uint seqKey;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        public Telsavex.Quatano.Odin.UserManager.UserKeyList targetUserKeyList = new Telsavex.Quatano.Odin.UserManager.UserKeyList();
        public DeleteJallezaStarFriends_Req() {
            Init();
        }
        public uint GetMessageId() {
            return msgid_;
        }
        public string GetMessageName() {
            return msgname_;
        }
        /// <summary>
        /// Only seqKey needs setting here, because both nested objects come from field
        /// initialisers; Clear resets them when the instance is reused.
        /// </summary>
        public void Init() {
            seqKey = 0;
        }
        public void Clear() {
            seqKey = 0;
            userKey.Clear();
            targetUserKeyList.Clear();
        }
        public IDarMsg NewInstance() {
            return new DeleteJallezaStarFriends_Req();
        }
        /// <summary>
        /// Adds 4 for seqKey, the user key's length, the list's length and 1 for the count byte.
        /// With a 12-byte key and a 30-byte list the total is 47.
        /// </summary>
        public int GetLength() {
            var size = 0;
            size += 4;
            size += userKey.GetLength();
            size += targetUserKeyList.GetLength();
            size += 1;
            return size;
        }
        public bool Save(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            if (!userKey.Save(stream)) {
                return false;
            }
            // The list follows the user key with no length prefix written here, so Load depends on
            // UserKeyList.Load to find where the list ends.
            if (!targetUserKeyList.Save(stream)) {
                return false;
            }
            byte optionCount = 0;
            StreamHelper.Save(stream, optionCount);
            return true;
        }
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            if (!userKey.Save(stream)) {
                return false;
            }
            if (!targetUserKeyList.Save(stream)) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reads in Save's order and stops at the first nested or primitive read that fails.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
                return false;
            }
            if (!userKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            // A failure inside the list returns false before the count byte is read, so the stream
            // is left partway through the list.
            if (!targetUserKeyList.Load(stream, bRequareByteOrder)) {
                return false;
            }
            byte optionCount = 0;
            if (!StreamHelper.Load(stream, out optionCount, bRequareByteOrder)) {
                return false;
            }
            for (uint i = 0; i < optionCount; ++i) {
                ushort temp = 0;
                if (!StreamHelper.Load(stream, out temp, bRequareByteOrder)) {
                    return false;
                }
                var wireType = (ushort)(temp & 0x0007);
                if (wireType == 0x0000) {
                    StreamHelper.Skip(stream, 1);
                }
                else if (wireType == 0x0001) {
                    StreamHelper.Skip(stream, 2);
                }
                else if (wireType == 0x0002) {
                    StreamHelper.Skip(stream, 4);
                }
                else if (wireType == 0x0003) {
                    StreamHelper.Skip(stream, 8);
                }
                else if (wireType == 0x0004) {
                    int length = 0;
                    if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) {
                        return false;
                    }
                    StreamHelper.Skip(stream, length);
                }
            }
            return true;
        }
        /// <summary>
        /// Counterpart of SaveWithoutOptional; it stops after the list and expects no count byte.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
                return false;
            }
            if (!userKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            if (!targetUserKeyList.Load(stream, bRequareByteOrder)) {
                return false;
            }
            return true;
        }
        // override object.ToString
        public override string ToString() {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
            if (!this.SaveJSON(Json_root)) {
                return "{}";
            }
            return Json_root.ToString();
        }
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root) {
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));
            System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
            if (!this.userKey.SaveJSON(Json_userKey)) {
                return false;
            }
            Json_root.Add(Json_userKey);
            // The list renders into its own named sub-collection, which is added to the root only
            // if that render succeeds.
            System.Net.Json.JsonObjectCollection Json_targetUserKeyList = new System.Net.Json.JsonObjectCollection("targetUserKeyList");
            if (!this.targetUserKeyList.SaveJSON(Json_targetUserKeyList)) {
                return false;
            }
            Json_root.Add(Json_targetUserKeyList);
            return true;
        }
        /// <summary>
        /// GetMessageId returns this static value for every instance of the class, and
        /// GetMessageName returns the matching static name.
        /// </summary>
        public static uint msgid_ = 0xa988d5c4;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::DeleteJallezaStarFriends_Req";
    }
}
