/*
 * Five binary messages of the CasinoStar protocol are defined here, each implementing IDarMsg so
 * that generic code can create, size, write, read and print any of them without knowing the
 * concrete type. Every message writes its fields in one fixed order through StreamHelper, then one
 * byte that counts optional entries, which Save always sets to zero. Load reads the same order,
 * then steps over whatever optional entries the count announces, so that those bytes are consumed
 * and not left in the stream. The WithoutOptional pair reads and writes the same fields with no
 * count byte, and the writer and reader must use the same form. GetLength mirrors Save byte for
 * byte, and SaveJSON mirrors the field order into a JSON tree that ToString prints.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar {
    using UserManager = Telsavex.Quatano.Odin.UserManager;
    
    /// <summary>
    /// Message carrying a web access key, an entry path, a user agent, a referer and a country code
    /// for one userKey. It has no seqKey, and userKey is serialized first even though it is
    /// declared last.
    /// </summary>
    public class GenerateUserGameFlowLog_Dlv : IDarMsg {
        public uint webAccessKey;
        public string webEntrancePath;
        public string httpUserAgent;
        public string referer;
        public string countryCode;
        /// <summary>
        /// The field initializer creates this object before the constructor body runs, so Init can
        /// leave it alone. Clear resets it in place and does not replace it.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        
        /// <summary>
        /// Init runs after the field initializers, so a new message starts with zero and
        /// empty-string fields and a fresh userKey.
        /// </summary>
        public GenerateUserGameFlowLog_Dlv() {
            this.Init();
        }
        
        /// <summary>
        /// Returns the static id shared by every instance, so the value depends on the type and not
        /// on the object.
        /// </summary>
        public uint GetMessageId() {
            return msgid_;
        }
        
        public string GetMessageName() {
            return msgname_;
        }
        
        /// <summary>
        /// Resets only the scalar and string fields and leaves userKey untouched. To reset an
        /// existing object for reuse, call Clear, which also clears userKey.
        /// </summary>
        public void Init() {
            this.webAccessKey = 0;
            this.webEntrancePath = string.Empty;
            this.httpUserAgent = string.Empty;
            this.referer = string.Empty;
            this.countryCode = string.Empty;
        }
        
        /// <summary>
        /// Returns the object to its constructor state, including userKey, without allocating new
        /// nested objects.
        /// </summary>
        public void Clear() {
            this.userKey.Clear();
            this.webAccessKey = 0;
            this.webEntrancePath = string.Empty;
            this.httpUserAgent = string.Empty;
            this.referer = string.Empty;
            this.countryCode = string.Empty;
        }
        
        /// <summary>
        /// Gives a new, Init-ed object of the same type through the interface and leaves this
        /// instance unchanged.
        /// </summary>
        public IDarMsg NewInstance() {
            return new GenerateUserGameFlowLog_Dlv();
        }
        
        /// <summary>
        /// Size in bytes of what Save writes. It counts userKey's own size, 4 for webAccessKey, 4
        /// plus the encoded byte count for each of the four strings, and 1 for the count byte. A
        /// countryCode that encodes to 2 bytes adds 6. SaveWithoutOptional writes one byte fewer
        /// than this.
        /// </summary>
        public int GetLength() {
            int ret = 0;
            ret += this.userKey.GetLength();
            ret += 4;
            ret += 4;
            // The counts use StreamHelper.defaultEncoder_, and they must match the encoding
            // StreamHelper.Save applies to strings, or the computed size will differ from the
            // bytes actually written.
            ret += StreamHelper.defaultEncoder_.GetByteCount(this.webEntrancePath);
            ret += 4;
            ret += StreamHelper.defaultEncoder_.GetByteCount(this.httpUserAgent);
            ret += 4;
            ret += StreamHelper.defaultEncoder_.GetByteCount(this.referer);
            ret += 4;
            ret += StreamHelper.defaultEncoder_.GetByteCount(this.countryCode);
            // Accounts for the optional-count byte that Save appends after countryCode.
            ret += 1;
            return ret;
        }
        
        /// <summary>
        /// Writes fields in the same order Load reads them, and returns false only when
        /// userKey.Save fails. userKey is the first write here, so on that failure none of the
        /// later fields have been written.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream) {
            if (!this.userKey.Save(stream)) {
                return false;
            }
            StreamHelper.Save(stream, this.webAccessKey);
            StreamHelper.Save(stream, this.webEntrancePath);
            StreamHelper.Save(stream, this.httpUserAgent);
            StreamHelper.Save(stream, this.referer);
            StreamHelper.Save(stream, this.countryCode);
            // This message has no optional fields, so the count is always zero. A reader using
            // Load still expects this byte.
            byte opUsed_ = 0;
            StreamHelper.Save(stream, opUsed_);
            return true;
        }
        
        /// <summary>
        /// Produces the same bytes as Save without the trailing count byte. Only
        /// LoadWithoutOptional reads this output correctly, because Load would take whatever byte
        /// follows in the stream as the count.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
            if (!this.userKey.Save(stream)) {
                return false;
            }
            StreamHelper.Save(stream, this.webAccessKey);
            StreamHelper.Save(stream, this.webEntrancePath);
            StreamHelper.Save(stream, this.httpUserAgent);
            StreamHelper.Save(stream, this.referer);
            StreamHelper.Save(stream, this.countryCode);
            return true;
        }
        
        /// <summary>
        /// Reads the fields in Save's order and stops at the first failed read. Fields read before
        /// the failure keep their new values, so a false result leaves the object partly
        /// overwritten.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if (!this.userKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.webAccessKey, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.webEntrancePath, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.httpUserAgent, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.referer, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.countryCode, bRequareByteOrder)) {
                return false;
            }
            // Number of optional entries that follow. It is zero from this code's own Save, so the
            // loop does not run for such input.
            byte opUsed_ = 0;
            if (!StreamHelper.Load(stream, out opUsed_, bRequareByteOrder)) {
                return false;
            }
            // Each entry starts with a ushort header whose low three bits give the size of the
            // data to step over, and no value is kept. Type 0 skips 1 byte, 1 skips 2, 2 skips 4,
            // 3 skips 8, and 4 reads an int length and skips that many. A header of 0x0012 has low
            // bits 2 and skips 4 bytes.
            for (uint __i = 0; (__i < opUsed_); __i = (__i + 1)) {
                ushort op_ = 0;
                if (!StreamHelper.Load(stream, out op_, bRequareByteOrder)) {
                    return false;
                }
                // Only the low three bits decide the skip; the higher bits of the header are not
                // examined.
                ushort opType_ = ((ushort)((op_ & 7)));
                if ((opType_ == 0)) {
                    StreamHelper.Skip(stream, 1);
                }
                else {
                    if ((opType_ == 1)) {
                        StreamHelper.Skip(stream, 2);
                    }
                    else {
                        if ((opType_ == 2)) {
                            StreamHelper.Skip(stream, 4);
                        }
                        else {
                            if ((opType_ == 3)) {
                                StreamHelper.Skip(stream, 8);
                            }
                            else {
                                if ((opType_ == 4)) {
                                    // A variable-length entry stores its byte count as an int
                                    // right after the header, ahead of the data.
                                    int opLength_ = 0;
                                    if (!StreamHelper.Load(stream, out opLength_, bRequareByteOrder)) {
                                        return false;
                                    }
                                    StreamHelper.Skip(stream, opLength_);
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// Counterpart of SaveWithoutOptional. It reads the same fields as Load but expects no
        /// count byte after countryCode, so the stream ends up positioned right after that string.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if (!this.userKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.webAccessKey, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.webEntrancePath, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.httpUserAgent, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.referer, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.countryCode, bRequareByteOrder)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Builds a JSON object with SaveJSON and prints it. If userKey cannot be rendered, the
        /// partial tree is dropped and "{}" is returned.
        /// </summary>
        public override string ToString() {
            System.Net.Json.JsonObjectCollection Json_root_ = new System.Net.Json.JsonObjectCollection();
            if (!this.SaveJSON(Json_root_)) {
                return "{}";
            }
            else {
                return Json_root_.ToString();
            }
        }
        
        /// <summary>
        /// Adds userKey as a nested object named "userKey", then each scalar and string under its
        /// field name. userKey comes first, so when it fails, the method returns false before
        /// adding anything to Json_root.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root) {
            // The nested collection is attached to the root only after userKey has filled it
            // successfully.
            System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
            if (!this.userKey.SaveJSON(Json_userKey)) {
                return false;
            }
            Json_root.Add(Json_userKey);
            Json_root.Add(new System.Net.Json.JsonNumericValue("webAccessKey", this.webAccessKey));
            Json_root.Add(new System.Net.Json.JsonStringValue("webEntrancePath", this.webEntrancePath));
            Json_root.Add(new System.Net.Json.JsonStringValue("httpUserAgent", this.httpUserAgent));
            Json_root.Add(new System.Net.Json.JsonStringValue("referer", this.referer));
            Json_root.Add(new System.Net.Json.JsonStringValue("countryCode", this.countryCode));
            return true;
        }
        
        /// <summary>
        /// This field is public, static and shared by every instance, and GetMessageId reads it at
        /// call time, so a change to it changes the id for all instances.
        /// </summary>
        public static uint msgid_ = 409649693u;
        
        public static string msgname_ = "CALVOBEX::CasinoStar::GenerateUserGameFlowLog_Dlv";
    }
    
    /// <summary>
    /// Request made of a seqKey and a userKey. On the wire it holds seqKey, then userKey, then the
    /// count byte.
    /// </summary>
    public class GetActiveFriendInfo_Req : IDarMsg {
        public uint seqKey;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        
        public GetActiveFriendInfo_Req() {
            this.Init();
        }
        
        public uint GetMessageId() {
            return msgid_;
        }
        
        public string GetMessageName() {
            return msgname_;
        }
        
        /// <summary>
        /// When the constructor calls this, userKey is already fresh from its initializer, so only
        /// seqKey needs setting.
        /// </summary>
        public void Init() {
            this.seqKey = 0;
        }
        
        public void Clear() {
            this.seqKey = 0;
            this.userKey.Clear();
        }
        
        public IDarMsg NewInstance() {
            return new GetActiveFriendInfo_Req();
        }
        
        /// <summary>
        /// Counts 4 for seqKey, userKey's size, and 1 for the count byte. If userKey.GetLength()
        /// returned 8, the total would be 13.
        /// </summary>
        public int GetLength() {
            int ret = 0;
            ret += 4;
            ret += this.userKey.GetLength();
            ret += 1;
            return ret;
        }
        
        /// <summary>
        /// seqKey is written before userKey, so when userKey.Save fails, those 4 bytes are already
        /// in the stream as false comes back.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, this.seqKey);
            if (!this.userKey.Save(stream)) {
                return false;
            }
            byte opUsed_ = 0;
            StreamHelper.Save(stream, opUsed_);
            return true;
        }
        
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, this.seqKey);
            if (!this.userKey.Save(stream)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Mirror of Save. Reading stops at the first failure, and seqKey keeps the value already
        /// read.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) {
                return false;
            }
            if (!this.userKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            byte opUsed_ = 0;
            if (!StreamHelper.Load(stream, out opUsed_, bRequareByteOrder)) {
                return false;
            }
            // Steps over optional entries by the same header rules as the other messages. The
            // bound is a byte, so at most 255 entries are skipped.
            for (uint __i = 0; (__i < opUsed_); __i = (__i + 1)) {
                ushort op_ = 0;
                if (!StreamHelper.Load(stream, out op_, bRequareByteOrder)) {
                    return false;
                }
                ushort opType_ = ((ushort)((op_ & 7)));
                if ((opType_ == 0)) {
                    StreamHelper.Skip(stream, 1);
                }
                else {
                    if ((opType_ == 1)) {
                        StreamHelper.Skip(stream, 2);
                    }
                    else {
                        if ((opType_ == 2)) {
                            StreamHelper.Skip(stream, 4);
                        }
                        else {
                            if ((opType_ == 3)) {
                                StreamHelper.Skip(stream, 8);
                            }
                            else {
                                if ((opType_ == 4)) {
                                    int opLength_ = 0;
                                    if (!StreamHelper.Load(stream, out opLength_, bRequareByteOrder)) {
                                        return false;
                                    }
                                    StreamHelper.Skip(stream, opLength_);
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// Reads output of SaveWithoutOptional only, because it does not consume the count byte
        /// that Save appends.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) {
                return false;
            }
            if (!this.userKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Returns "{}" instead of a half-built object when userKey cannot be rendered.
        /// </summary>
        public override string ToString() {
            System.Net.Json.JsonObjectCollection Json_root_ = new System.Net.Json.JsonObjectCollection();
            if (!this.SaveJSON(Json_root_)) {
                return "{}";
            }
            else {
                return Json_root_.ToString();
            }
        }
        
        /// <summary>
        /// seqKey is added before userKey is tried, so on false the caller's Json_root already
        /// holds seqKey. ToString discards that root.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root) {
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", this.seqKey));
            System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
            if (!this.userKey.SaveJSON(Json_userKey)) {
                return false;
            }
            Json_root.Add(Json_userKey);
            return true;
        }
        
        /// <summary>
        /// Fixed type id that GetMessageId returns for every instance of this request.
        /// </summary>
        public static uint msgid_ = 3847439787u;
        
        public static string msgname_ = "CALVOBEX::CasinoStar::GetActiveFriendInfo_Req";
    }
    
    /// <summary>
    /// Message carrying seqKey, errorcode, userKey and an ActiveFriendInfo body, serialized in that
    /// order and followed by the count byte.
    /// </summary>
    public class GetActiveFriendInfo_Res : IDarMsg {
        public uint seqKey;
        public uint errorcode;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        /// <summary>
        /// This message owns the nested body, and Clear resets it in place. Its own Save, Load,
        /// GetLength and SaveJSON produce the nested bytes and JSON.
        /// </summary>
        public ActiveFriendInfo info = new ActiveFriendInfo();
        
        public GetActiveFriendInfo_Res() {
            this.Init();
        }
        
        public uint GetMessageId() {
            return msgid_;
        }
        
        public string GetMessageName() {
            return msgname_;
        }
        
        /// <summary>
        /// Sets only the two uints. Clear also resets userKey and info, while Init does not,
        /// because the constructor has just created them.
        /// </summary>
        public void Init() {
            this.seqKey = 0;
            this.errorcode = 0;
        }
        
        public void Clear() {
            this.seqKey = 0;
            this.errorcode = 0;
            this.userKey.Clear();
            this.info.Clear();
        }
        
        public IDarMsg NewInstance() {
            return new GetActiveFriendInfo_Res();
        }
        
        /// <summary>
        /// Counts 8 bytes for the two uints, then the nested sizes, then 1 for the count byte. With
        /// userKey at 8 bytes and info at 20, the total is 37.
        /// </summary>
        public int GetLength() {
            int ret = 0;
            ret += 4;
            ret += 4;
            ret += this.userKey.GetLength();
            ret += this.info.GetLength();
            ret += 1;
            return ret;
        }
        
        /// <summary>
        /// Eight bytes are written before the first nested Save, so a false result can follow a
        /// partly written message.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, this.seqKey);
            StreamHelper.Save(stream, this.errorcode);
            if (!this.userKey.Save(stream)) {
                return false;
            }
            if (!this.info.Save(stream)) {
                return false;
            }
            byte opUsed_ = 0;
            StreamHelper.Save(stream, opUsed_);
            return true;
        }
        
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, this.seqKey);
            StreamHelper.Save(stream, this.errorcode);
            if (!this.userKey.Save(stream)) {
                return false;
            }
            if (!this.info.Save(stream)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// If info.Load fails, the method returns false after seqKey, errorcode and userKey have
        /// already been replaced.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder)) {
                return false;
            }
            if (!this.userKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            if (!this.info.Load(stream, bRequareByteOrder)) {
                return false;
            }
            // Trailing optional section, skipped with the same header rules as the request types.
            byte opUsed_ = 0;
            if (!StreamHelper.Load(stream, out opUsed_, bRequareByteOrder)) {
                return false;
            }
            for (uint __i = 0; (__i < opUsed_); __i = (__i + 1)) {
                ushort op_ = 0;
                if (!StreamHelper.Load(stream, out op_, bRequareByteOrder)) {
                    return false;
                }
                ushort opType_ = ((ushort)((op_ & 7)));
                if ((opType_ == 0)) {
                    StreamHelper.Skip(stream, 1);
                }
                else {
                    if ((opType_ == 1)) {
                        StreamHelper.Skip(stream, 2);
                    }
                    else {
                        if ((opType_ == 2)) {
                            StreamHelper.Skip(stream, 4);
                        }
                        else {
                            if ((opType_ == 3)) {
                                StreamHelper.Skip(stream, 8);
                            }
                            else {
                                if ((opType_ == 4)) {
                                    int opLength_ = 0;
                                    if (!StreamHelper.Load(stream, out opLength_, bRequareByteOrder)) {
                                        return false;
                                    }
                                    StreamHelper.Skip(stream, opLength_);
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// Counterpart of SaveWithoutOptional. It stops after info and leaves any following byte
        /// unread.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder)) {
                return false;
            }
            if (!this.userKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            if (!this.info.Load(stream, bRequareByteOrder)) {
                return false;
            }
            return true;
        }
        
        public override string ToString() {
            System.Net.Json.JsonObjectCollection Json_root_ = new System.Net.Json.JsonObjectCollection();
            if (!this.SaveJSON(Json_root_)) {
                return "{}";
            }
            else {
                return Json_root_.ToString();
            }
        }
        
        /// <summary>
        /// If a nested render fails, seqKey, errorcode and possibly userKey are already in
        /// Json_root. ToString then returns "{}" instead.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root) {
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", this.seqKey));
            Json_root.Add(new System.Net.Json.JsonNumericValue("errorcode", this.errorcode));
            System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
            if (!this.userKey.SaveJSON(Json_userKey)) {
                return false;
            }
            Json_root.Add(Json_userKey);
            // The body is nested under the name "info", the same as the field name.
            System.Net.Json.JsonObjectCollection Json_info = new System.Net.Json.JsonObjectCollection("info");
            if (!this.info.SaveJSON(Json_info)) {
                return false;
            }
            Json_root.Add(Json_info);
            return true;
        }
        
        public static uint msgid_ = 1824023487u;
        
        public static string msgname_ = "CALVOBEX::CasinoStar::GetActiveFriendInfo_Res";
    }
    
    /// <summary>
    /// Same fields and byte layout as GetActiveFriendInfo_Req, so the bytes alone cannot tell the
    /// two apart. Only the id from GetMessageId and the name differ.
    /// </summary>
    public class GetAdInfo_Req : IDarMsg {
        public uint seqKey;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        
        public GetAdInfo_Req() {
            this.Init();
        }
        
        public uint GetMessageId() {
            return msgid_;
        }
        
        public string GetMessageName() {
            return msgname_;
        }
        
        public void Init() {
            this.seqKey = 0;
        }
        
        public void Clear() {
            this.seqKey = 0;
            this.userKey.Clear();
        }
        
        public IDarMsg NewInstance() {
            return new GetAdInfo_Req();
        }
        
        /// <summary>
        /// Counts 4 for seqKey, userKey's size, and 1 for the count byte.
        /// </summary>
        public int GetLength() {
            int ret = 0;
            ret += 4;
            ret += this.userKey.GetLength();
            ret += 1;
            return ret;
        }
        
        /// <summary>
        /// Writes seqKey, then userKey, then a zero count byte. A failure in userKey.Save leaves
        /// seqKey already written.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, this.seqKey);
            if (!this.userKey.Save(stream)) {
                return false;
            }
            byte opUsed_ = 0;
            StreamHelper.Save(stream, opUsed_);
            return true;
        }
        
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, this.seqKey);
            if (!this.userKey.Save(stream)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Reads seqKey and userKey, then the count byte, then the optional entries. It returns
        /// false at the first read that fails.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) {
                return false;
            }
            if (!this.userKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            byte opUsed_ = 0;
            if (!StreamHelper.Load(stream, out opUsed_, bRequareByteOrder)) {
                return false;
            }
            // A type-4 entry with a declared length of 10 consumes 2 header bytes, 4 length bytes
            // and 10 data bytes, 16 in all.
            for (uint __i = 0; (__i < opUsed_); __i = (__i + 1)) {
                ushort op_ = 0;
                if (!StreamHelper.Load(stream, out op_, bRequareByteOrder)) {
                    return false;
                }
                ushort opType_ = ((ushort)((op_ & 7)));
                if ((opType_ == 0)) {
                    StreamHelper.Skip(stream, 1);
                }
                else {
                    if ((opType_ == 1)) {
                        StreamHelper.Skip(stream, 2);
                    }
                    else {
                        if ((opType_ == 2)) {
                            StreamHelper.Skip(stream, 4);
                        }
                        else {
                            if ((opType_ == 3)) {
                                StreamHelper.Skip(stream, 8);
                            }
                            else {
                                if ((opType_ == 4)) {
                                    int opLength_ = 0;
                                    if (!StreamHelper.Load(stream, out opLength_, bRequareByteOrder)) {
                                        return false;
                                    }
                                    StreamHelper.Skip(stream, opLength_);
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// Pairs only with SaveWithoutOptional, because no count byte is read after userKey.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) {
                return false;
            }
            if (!this.userKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            return true;
        }
        
        public override string ToString() {
            System.Net.Json.JsonObjectCollection Json_root_ = new System.Net.Json.JsonObjectCollection();
            if (!this.SaveJSON(Json_root_)) {
                return "{}";
            }
            else {
                return Json_root_.ToString();
            }
        }
        
        /// <summary>
        /// seqKey goes into Json_root before userKey is tried, so a failure leaves seqKey in the
        /// caller's collection.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root) {
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", this.seqKey));
            System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
            if (!this.userKey.SaveJSON(Json_userKey)) {
                return false;
            }
            Json_root.Add(Json_userKey);
            return true;
        }
        
        public static uint msgid_ = 438629308u;
        
        public static string msgname_ = "CALVOBEX::CasinoStar::GetAdInfo_Req";
    }
    
    /// <summary>
    /// Same shape as GetActiveFriendInfo_Res with an AdInfo body in place of ActiveFriendInfo. On
    /// the wire it holds seqKey, errorcode, userKey, adInfo, then the count byte.
    /// </summary>
    public class GetAdInfo_Res : IDarMsg {
        public uint seqKey;
        public uint errorcode;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        /// <summary>
        /// Nested AdInfo, written and read after userKey through its own methods. Clear resets it
        /// in place.
        /// </summary>
        public AdInfo adInfo = new AdInfo();
        
        public GetAdInfo_Res() {
            this.Init();
        }
        
        public uint GetMessageId() {
            return msgid_;
        }
        
        public string GetMessageName() {
            return msgname_;
        }
        
        /// <summary>
        /// Sets only the two uints, because userKey and adInfo were just built by their
        /// initializers.
        /// </summary>
        public void Init() {
            this.seqKey = 0;
            this.errorcode = 0;
        }
        
        public void Clear() {
            this.seqKey = 0;
            this.errorcode = 0;
            this.userKey.Clear();
            this.adInfo.Clear();
        }
        
        public IDarMsg NewInstance() {
            return new GetAdInfo_Res();
        }
        
        /// <summary>
        /// Counts 8 for seqKey and errorcode, plus the nested sizes, plus 1. With userKey at 8
        /// bytes and adInfo at 12, the total is 29.
        /// </summary>
        public int GetLength() {
            int ret = 0;
            ret += 4;
            ret += 4;
            ret += this.userKey.GetLength();
            ret += this.adInfo.GetLength();
            ret += 1;
            return ret;
        }
        
        /// <summary>
        /// Returns false if either nested Save fails. By then the 8 bytes of seqKey and errorcode
        /// are already written.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, this.seqKey);
            StreamHelper.Save(stream, this.errorcode);
            if (!this.userKey.Save(stream)) {
                return false;
            }
            if (!this.adInfo.Save(stream)) {
                return false;
            }
            byte opUsed_ = 0;
            StreamHelper.Save(stream, opUsed_);
            return true;
        }
        
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, this.seqKey);
            StreamHelper.Save(stream, this.errorcode);
            if (!this.userKey.Save(stream)) {
                return false;
            }
            if (!this.adInfo.Save(stream)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Reads in Save's order. Each field read before a failure keeps its new value.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder)) {
                return false;
            }
            if (!this.userKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            if (!this.adInfo.Load(stream, bRequareByteOrder)) {
                return false;
            }
            // The count byte is read only here and not in LoadWithoutOptional, which is why the
            // two load methods cannot stand in for each other.
            byte opUsed_ = 0;
            if (!StreamHelper.Load(stream, out opUsed_, bRequareByteOrder)) {
                return false;
            }
            for (uint __i = 0; (__i < opUsed_); __i = (__i + 1)) {
                ushort op_ = 0;
                if (!StreamHelper.Load(stream, out op_, bRequareByteOrder)) {
                    return false;
                }
                ushort opType_ = ((ushort)((op_ & 7)));
                if ((opType_ == 0)) {
                    StreamHelper.Skip(stream, 1);
                }
                else {
                    if ((opType_ == 1)) {
                        StreamHelper.Skip(stream, 2);
                    }
                    else {
                        if ((opType_ == 2)) {
                            StreamHelper.Skip(stream, 4);
                        }
                        else {
                            if ((opType_ == 3)) {
                                StreamHelper.Skip(stream, 8);
                            }
                            else {
                                if ((opType_ == 4)) {
                                    int opLength_ = 0;
                                    if (!StreamHelper.Load(stream, out opLength_, bRequareByteOrder)) {
                                        return false;
                                    }
                                    StreamHelper.Skip(stream, opLength_);
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// Reads the fields without a count byte and pairs with SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder)) {
                return false;
            }
            if (!this.userKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            if (!this.adInfo.Load(stream, bRequareByteOrder)) {
                return false;
            }
            return true;
        }
        
        public override string ToString() {
            System.Net.Json.JsonObjectCollection Json_root_ = new System.Net.Json.JsonObjectCollection();
            if (!this.SaveJSON(Json_root_)) {
                return "{}";
            }
            else {
                return Json_root_.ToString();
            }
        }
        
        /// <summary>
        /// Nested objects appear under "userKey" and "adInfo", after the two numbers. A failure
        /// returns false with earlier values already added.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root) {
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", this.seqKey));
            Json_root.Add(new System.Net.Json.JsonNumericValue("errorcode", this.errorcode));
            System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
            if (!this.userKey.SaveJSON(Json_userKey)) {
                return false;
            }
            Json_root.Add(Json_userKey);
            System.Net.Json.JsonObjectCollection Json_adInfo = new System.Net.Json.JsonObjectCollection("adInfo");
            if (!this.adInfo.SaveJSON(Json_adInfo)) {
                return false;
            }
            Json_root.Add(Json_adInfo);
            return true;
        }
        
        /// <summary>
        /// The literal has no u suffix, but its value is larger than int allows, so C# types it as
        /// uint and no conversion is lost.
        /// </summary>
        public static uint msgid_ = 3908543680;
        
        public static string msgname_ = "CALVOBEX::CasinoStar::GetAdInfo_Res";
    }
    
    /// <summary>
    /// Request with seqKey, userKey, a gameId string and two int codes. On the wire it holds
    /// seqKey, userKey, gameId, recommendChannelCode, recommandType, then the count byte.
    /// </summary>
    public class GetAllChannelRecommendedTableInfo_Req : IDarMsg {
        public uint seqKey;
        public string gameId;
        public int recommendChannelCode;
        public int recommandType;
        /// <summary>
        /// Declared through the UserManager alias at the top of the namespace, which names the same
        /// UserKey type the other messages spell out in full.
        /// </summary>
        public UserManager.UserKey userKey = new UserManager.UserKey();
        
        public GetAllChannelRecommendedTableInfo_Req() {
            this.Init();
        }
        
        public uint GetMessageId() {
            return msgid_;
        }
        
        public string GetMessageName() {
            return msgname_;
        }
        
        /// <summary>
        /// Resets seqKey, gameId and both codes. userKey is left to its initializer here and to
        /// Clear on reuse.
        /// </summary>
        public void Init() {
            this.seqKey = 0;
            this.gameId = string.Empty;
            this.recommendChannelCode = 0;
            this.recommandType = 0;
        }
        
        public void Clear() {
            this.seqKey = 0;
            this.userKey.Clear();
            this.gameId = string.Empty;
            this.recommendChannelCode = 0;
            this.recommandType = 0;
        }
        
        public IDarMsg NewInstance() {
            return new GetAllChannelRecommendedTableInfo_Req();
        }
        
        /// <summary>
        /// Counts 4 for seqKey, userKey's size, 4 plus the encoded bytes of gameId, 4 for each of
        /// the two ints, and 1 for the count byte. A gameId encoding to 5 bytes with a userKey of 8
        /// gives 4+8+9+8+1 = 30.
        /// </summary>
        public int GetLength() {
            int ret = 0;
            ret += 4;
            ret += this.userKey.GetLength();
            ret += 4;
            ret += StreamHelper.defaultEncoder_.GetByteCount(this.gameId);
            ret += 4;
            ret += 4;
            ret += 1;
            return ret;
        }
        
        /// <summary>
        /// No field carries a tag, so any change to this order must also be made in
        /// SaveWithoutOptional, Load, LoadWithoutOptional and GetLength, or readers will misread
        /// every later field.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, this.seqKey);
            if (!this.userKey.Save(stream)) {
                return false;
            }
            StreamHelper.Save(stream, this.gameId);
            StreamHelper.Save(stream, this.recommendChannelCode);
            StreamHelper.Save(stream, this.recommandType);
            byte opUsed_ = 0;
            StreamHelper.Save(stream, opUsed_);
            return true;
        }
        
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, this.seqKey);
            if (!this.userKey.Save(stream)) {
                return false;
            }
            StreamHelper.Save(stream, this.gameId);
            StreamHelper.Save(stream, this.recommendChannelCode);
            StreamHelper.Save(stream, this.recommandType);
            return true;
        }
        
        /// <summary>
        /// Reads in Save's order. A failed read leaves the fields read so far replaced and returns
        /// false.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) {
                return false;
            }
            if (!this.userKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.gameId, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.recommendChannelCode, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.recommandType, bRequareByteOrder)) {
                return false;
            }
            byte opUsed_ = 0;
            if (!StreamHelper.Load(stream, out opUsed_, bRequareByteOrder)) {
                return false;
            }
            // Steps over optional entries by their header type, as in the other messages here.
            for (uint __i = 0; (__i < opUsed_); __i = (__i + 1)) {
                ushort op_ = 0;
                if (!StreamHelper.Load(stream, out op_, bRequareByteOrder)) {
                    return false;
                }
                ushort opType_ = ((ushort)((op_ & 7)));
                if ((opType_ == 0)) {
                    StreamHelper.Skip(stream, 1);
                }
                else {
                    if ((opType_ == 1)) {
                        StreamHelper.Skip(stream, 2);
                    }
                    else {
                        if ((opType_ == 2)) {
                            StreamHelper.Skip(stream, 4);
                        }
                        else {
                            if ((opType_ == 3)) {
                                StreamHelper.Skip(stream, 8);
                            }
                            else {
                                if ((opType_ == 4)) {
                                    int opLength_ = 0;
                                    if (!StreamHelper.Load(stream, out opLength_, bRequareByteOrder)) {
                                        return false;
                                    }
                                    StreamHelper.Skip(stream, opLength_);
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// Reads the five fields without a count byte and pairs with SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) {
                return false;
            }
            if (!this.userKey.Load(stream, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.gameId, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.recommendChannelCode, bRequareByteOrder)) {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.recommandType, bRequareByteOrder)) {
                return false;
            }
            return true;
        }
        
        public override string ToString() {
            System.Net.Json.JsonObjectCollection Json_root_ = new System.Net.Json.JsonObjectCollection();
            if (!this.SaveJSON(Json_root_)) {
                return "{}";
            }
            else {
                return Json_root_.ToString();
            }
        }
        
        /// <summary>
        /// Adds fields in wire order: gameId becomes a JSON string and the two ints become JSON
        /// numbers. The method returns false only when userKey fails to render.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root) {
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", this.seqKey));
            System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
            if (!this.userKey.SaveJSON(Json_userKey)) {
                return false;
            }
            Json_root.Add(Json_userKey);
            Json_root.Add(new System.Net.Json.JsonStringValue("gameId", this.gameId));
            Json_root.Add(new System.Net.Json.JsonNumericValue("recommendChannelCode", this.recommendChannelCode));
            Json_root.Add(new System.Net.Json.JsonNumericValue("recommandType", this.recommandType));
            return true;
        }
        
        /// <summary>
        /// Type id for this request. The value fits int, so no suffix is needed for it to convert
        /// to uint.
        /// </summary>
        public static uint msgid_ = 1305474988;
        
        public static string msgname_ = "CALVOBEX::CasinoStar::GetAllChannelRecommendedTableInfo_Req";
    }
}
