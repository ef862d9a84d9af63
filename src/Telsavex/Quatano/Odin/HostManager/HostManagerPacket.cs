/*
 * Defines HostManager messages that implement IDarMsg, each converting its fields to and from a
 * binary stream through StreamHelper and to JSON through System.Net.Json. Save writes the fields
 * in declared order, with nested objects written by their own Save, and then one trailing byte
 * that always counts zero optional fields. Load must read the same fields in the same order, then
 * read that count and skip each optional field it lists without keeping it. GetLength predicts the
 * byte size of Save's output, so it must change whenever Save changes. The WithoutOptional pair
 * leaves out the trailing count byte on both sides, so the two formats cannot be mixed.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Json;


namespace Telsavex.Quatano.Odin.HostManager {
    /// <summary>
    /// ChangeTableInfo
    /// </summary>
    public class ChangeTableInfo : IDarMsg {
        /// <summary>
        /// Nested message written inline. Save and Load hand the same stream to its own Save and
        /// Load, so its bytes come before this message's trailing count byte.
        /// </summary>
        public TableInfo tableInfo = new TableInfo();
        /// <summary>
        /// Init does nothing here, so a new instance only holds the empty TableInfo created by the
        /// field initializer.
        /// </summary>
        public ChangeTableInfo() {
            Init();
        }
        /// <summary>
        /// Returns the static msgid_, so every instance reports the same id; NewInstance gives a
        /// fresh empty object of the same type for callers that hold only an IDarMsg.
        /// </summary>
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }
        public static uint msgid_ = 1467229212;
        public static string msgname_ = "Odin::HostManager::ChangeTableInfo";
        public void Init() {
        }
        public void Clear() {
            tableInfo.Clear();
        }
        public IDarMsg NewInstance() {
            return new ChangeTableInfo();
        }
        /// <summary>
        /// The size is the nested TableInfo's length plus 1 for the optional-field count byte that
        /// Save appends.
        /// </summary>
        public int GetLength() {
            int len = 0;
            len += tableInfo.GetLength();
            len += 1;
            return len;
        }
        /// <summary>
        /// If the nested Save fails, false is returned before the count byte is written, and the
        /// stream keeps whatever the nested Save wrote.
        /// </summary>
        public bool Save(BinaryWriter stream) {
            if (false == tableInfo.Save(stream)) {
                return false;
            }
            // Zero tells a reader that no optional fields follow; Load on the reading side then
            // skips its loop.
            byte optionalFieldCount = 0;
            StreamHelper.Save(stream, optionalFieldCount);
            return true;
        }
        /// <summary>
        /// Writes one byte less than GetLength reports, since the count byte is left out; only
        /// LoadWithoutOptional reads this layout back. The nested object still uses its full Save.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream) {
            if (false == tableInfo.Save(stream)) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The flag is passed unchanged to every nested and helper Load. Any failure returns false
        /// at once, and fields loaded before it keep their new values.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder) {
            if (false == tableInfo.Load(stream, bRequareByteOrder)) {
                return false;
            }
            byte optionalFieldCount;
            if (false == StreamHelper.Load(stream, out optionalFieldCount, bRequareByteOrder)) {
                return false;
            }
            // Each optional field starts with a 16-bit header whose low three bits give its wire
            // type; the upper bits are not used here and the value is dropped.
            for (uint i = 0; i < optionalFieldCount; i++) {
                ushort fieldInfo;
                if (false == StreamHelper.Load(stream, out fieldInfo, bRequareByteOrder)) {
                    return false;
                }
                // Example: a header of 0x0013 masks to 3, so 8 bytes are skipped. Tags 5 to 7
                // match no branch, so no bytes are skipped for them and the loop goes on to the
                // next header.
                ushort fieldType = (ushort)(fieldInfo & 7);
                if (fieldType == 0) {
                    StreamHelper.Skip(stream, 1);
                } else if (fieldType == 1) {
                    StreamHelper.Skip(stream, 2);
                } else if (fieldType == 2) {
                    StreamHelper.Skip(stream, 4);
                } else if (fieldType == 3) {
                    StreamHelper.Skip(stream, 8);
                } else if (fieldType == 4) {
                    // Type 4 has a variable size: a 32-bit length is read first, then that many
                    // bytes are skipped.
                    int varsize;
                    if (false == StreamHelper.Load(stream, out varsize, bRequareByteOrder)) {
                        return false;
                    }
                    StreamHelper.Skip(stream, varsize);
                }
            }
            return true;
        }
        /// <summary>
        /// Reads the layout written by SaveWithoutOptional. It stops after the nested object and
        /// reads no count byte, so using it on Save output would leave that byte unread.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
            if (false == tableInfo.Load(stream, bRequareByteOrder)) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// If SaveJSON fails, the partial collection is discarded and the literal "{}" is returned
        /// instead.
        /// </summary>
        public override string ToString() {
            JsonObjectCollection jsonpack = new JsonObjectCollection();
            if (false == SaveJSON(jsonpack)) {
                return "{}";
            }
            return jsonpack.ToString();
        }
        /// <summary>
        /// The nested object is added under the key "tableInfo" only after its own SaveJSON
        /// succeeds, so on failure Json_root is left untouched.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root) {
            JsonObjectCollection Json_tableInfo = new JsonObjectCollection("tableInfo");
            if (false == tableInfo.SaveJSON(Json_tableInfo)) {
                return false;
            }
            Json_root.Add(Json_tableInfo);
            return true;
        }
    }
    /// <summary>
    /// ChangeTableOwnerResult
    /// </summary>
    public class ChangeTableOwnerResult : IDarMsg {
        /// <summary>
        /// Holds the result as a single nested TableInfo, serialized inline in the same way as in
        /// ChangeTableInfo.
        /// </summary>
        public TableInfo info = new TableInfo();
        public ChangeTableOwnerResult() {
            Init();
        }
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }
        public static uint msgid_ = 1455747378;
        public static string msgname_ = "Odin::HostManager::ChangeTableOwnerResult";
        public void Init() {
        }
        public void Clear() {
            info.Clear();
        }
        public IDarMsg NewInstance() {
            return new ChangeTableOwnerResult();
        }
        /// <summary>
        /// Nested length plus 1 for the trailing optional-field count byte.
        /// </summary>
        public int GetLength() {
            int len = 0;
            len += info.GetLength();
            len += 1;
            return len;
        }
        public bool Save(BinaryWriter stream) {
            if (false == info.Save(stream)) {
                return false;
            }
            byte optionalFieldCount = 0;
            StreamHelper.Save(stream, optionalFieldCount);
            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream) {
            if (false == info.Save(stream)) {
                return false;
            }
            return true;
        }
        public bool Load(BinaryReader stream, bool bRequareByteOrder) {
            if (false == info.Load(stream, bRequareByteOrder)) {
                return false;
            }
            byte optionalFieldCount;
            if (false == StreamHelper.Load(stream, out optionalFieldCount, bRequareByteOrder)) {
                return false;
            }
            // Skips optional fields by the low three bits of each header: 0 to 3 skip 1, 2, 4 or 8
            // bytes, 4 reads a 32-bit size and skips that many bytes, and 5 to 7 skip nothing.
            for (uint i = 0; i < optionalFieldCount; i++) {
                ushort fieldInfo;
                if (false == StreamHelper.Load(stream, out fieldInfo, bRequareByteOrder)) {
                    return false;
                }
                ushort fieldType = (ushort)(fieldInfo & 7);
                if (fieldType == 0) {
                    StreamHelper.Skip(stream, 1);
                } else if (fieldType == 1) {
                    StreamHelper.Skip(stream, 2);
                } else if (fieldType == 2) {
                    StreamHelper.Skip(stream, 4);
                } else if (fieldType == 3) {
                    StreamHelper.Skip(stream, 8);
                } else if (fieldType == 4) {
                    int varsize;
                    if (false == StreamHelper.Load(stream, out varsize, bRequareByteOrder)) {
                        return false;
                    }
                    StreamHelper.Skip(stream, varsize);
                }
            }
            return true;
        }
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
            if (false == info.Load(stream, bRequareByteOrder)) {
                return false;
            }
            return true;
        }
        public override string ToString() {
            JsonObjectCollection jsonpack = new JsonObjectCollection();
            if (false == SaveJSON(jsonpack)) {
                return "{}";
            }
            return jsonpack.ToString();
        }
        /// <summary>
        /// On success the nested object appears under the key "info".
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root) {
            JsonObjectCollection Json_info = new JsonObjectCollection("info");
            if (false == info.SaveJSON(Json_info)) {
                return false;
            }
            Json_root.Add(Json_info);
            return true;
        }
    }
    /// <summary>
    /// ChannelCurrentUserInfoList
    /// </summary>
    public class ChannelCurrentUserInfoList : IDarMsg {
        /// <summary>
        /// Element order is kept on the wire. Load appends to this list without clearing it, so
        /// call Clear before loading into a reused instance.
        /// </summary>
        public List<ChannelCurrentUserInfo> userInfoList = new List<ChannelCurrentUserInfo>();
        public ChannelCurrentUserInfoList() {
            Init();
        }
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }
        public static uint msgid_ = 3130709746;
        public static string msgname_ = "Odin::HostManager::ChannelCurrentUserInfoList";
        public void Init() {
        }
        public void Clear() {
            userInfoList.Clear();
        }
        public IDarMsg NewInstance() {
            return new ChannelCurrentUserInfoList();
        }
        /// <summary>
        /// 4 bytes for the element count, each element's own length, then 1 for the count byte. An
        /// empty list gives 4 + 0 + 1 = 5 bytes.
        /// </summary>
        public int GetLength() {
            int len = 0;
            len += 4;
            for (int i = 0; i < userInfoList.Count; i++) {
                len += userInfoList[i].GetLength();
            }
            len += 1;
            return len;
        }
        /// <summary>
        /// The count is written before any element. If an element's Save fails, the count and the
        /// earlier elements are already in the stream.
        /// </summary>
        public bool Save(BinaryWriter stream) {
            int userInfoListArraySize = userInfoList.Count;
            StreamHelper.Save(stream, userInfoListArraySize);
            for (int i = 0; i < userInfoListArraySize; i++) {
                if (false == userInfoList[i].Save(stream)) {
                    return false;
                }
            }
            byte optionalFieldCount = 0;
            StreamHelper.Save(stream, optionalFieldCount);
            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream) {
            int userInfoListArraySize = userInfoList.Count;
            StreamHelper.Save(stream, userInfoListArraySize);
            for (int i = 0; i < userInfoListArraySize; i++) {
                if (false == userInfoList[i].Save(stream)) {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// The count read from the stream bounds the loop; zero or a negative value adds nothing
        /// and goes straight on to the optional-field count.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder) {
            int userInfoListArraySize;
            if (false == StreamHelper.Load(stream, out userInfoListArraySize, bRequareByteOrder)) {
                return false;
            }
            for (int i = 0; i < userInfoListArraySize; i++) {
                // A new element is made for each entry, so no instance is shared between list
                // slots. On failure, elements added earlier remain in the list.
                ChannelCurrentUserInfo userInfoList_i = new ChannelCurrentUserInfo();
                if (false == userInfoList_i.Load(stream, bRequareByteOrder)) {
                    return false;
                }
                userInfoList.Add(userInfoList_i);
            }
            byte optionalFieldCount;
            if (false == StreamHelper.Load(stream, out optionalFieldCount, bRequareByteOrder)) {
                return false;
            }
            // Optional fields are skipped by type tag exactly as in the other messages; their
            // contents never reach userInfoList.
            for (uint i = 0; i < optionalFieldCount; i++) {
                ushort fieldInfo;
                if (false == StreamHelper.Load(stream, out fieldInfo, bRequareByteOrder)) {
                    return false;
                }
                ushort fieldType = (ushort)(fieldInfo & 7);
                if (fieldType == 0) {
                    StreamHelper.Skip(stream, 1);
                } else if (fieldType == 1) {
                    StreamHelper.Skip(stream, 2);
                } else if (fieldType == 2) {
                    StreamHelper.Skip(stream, 4);
                } else if (fieldType == 3) {
                    StreamHelper.Skip(stream, 8);
                } else if (fieldType == 4) {
                    int varsize;
                    if (false == StreamHelper.Load(stream, out varsize, bRequareByteOrder)) {
                        return false;
                    }
                    StreamHelper.Skip(stream, varsize);
                }
            }
            return true;
        }
        /// <summary>
        /// Same element reading as Load, but with no trailing count byte, matching
        /// SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
            int userInfoListArraySize;
            if (false == StreamHelper.Load(stream, out userInfoListArraySize, bRequareByteOrder)) {
                return false;
            }
            for (int i = 0; i < userInfoListArraySize; i++) {
                ChannelCurrentUserInfo userInfoList_i = new ChannelCurrentUserInfo();
                if (false == userInfoList_i.Load(stream, bRequareByteOrder)) {
                    return false;
                }
                userInfoList.Add(userInfoList_i);
            }
            return true;
        }
        public override string ToString() {
            JsonObjectCollection jsonpack = new JsonObjectCollection();
            if (false == SaveJSON(jsonpack)) {
                return "{}";
            }
            return jsonpack.ToString();
        }
        /// <summary>
        /// Builds a JSON array named "userInfoList" of unnamed objects, one per element. It is
        /// added to Json_root only after every element succeeds.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root) {
            JsonArrayCollection Json_userInfoList = new JsonArrayCollection("userInfoList");
            for (int i = 0; i < userInfoList.Count; i++) {
                JsonObjectCollection Json_userInfoList_i = new JsonObjectCollection();
                if (false == userInfoList[i].SaveJSON(Json_userInfoList_i)) {
                    return false;
                }
                Json_userInfoList.Add(Json_userInfoList_i);
            }
            Json_root.Add(Json_userInfoList);
            return true;
        }
    }
    /// <summary>
    /// ChannelInfo
    /// </summary>
    public class ChannelInfo : IDarMsg {
        /// <summary>
        /// The three string fields begin empty (set by Init), not null, so GetLength and Save can
        /// encode them on a fresh instance.
        /// </summary>
        public string gameId;
        public string subGameId;
        public int channelCode;
        public string channelName;
        public ChannelSubInfo subInfo = new ChannelSubInfo();
        /// <summary>
        /// Init sets the four scalar fields. subInfo is already a new object from its initializer,
        /// so only Clear needs to reset it.
        /// </summary>
        public ChannelInfo() {
            Init();
        }
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }
        public static uint msgid_ = 1452963319;
        public static string msgname_ = "Odin::HostManager::ChannelInfo";
        public void Init() {
            gameId = string.Empty;
            subGameId = string.Empty;
            channelCode = 0;
            channelName = string.Empty;
        }
        public void Clear() {
            gameId = string.Empty;
            subGameId = string.Empty;
            channelCode = 0;
            channelName = string.Empty;
            subInfo.Clear();
        }
        public IDarMsg NewInstance() {
            return new ChannelInfo();
        }
        /// <summary>
        /// Each string counts as 4 bytes plus its byte count under StreamHelper.defaultEncoder_,
        /// and channelCode as 4. If the encoder gives 2, 0 and 3 bytes for gameId, subGameId and
        /// channelName, the total is 4+2+4+0+4+4+3+1 = 22 plus subInfo.GetLength().
        /// </summary>
        public int GetLength() {
            int len = 0;
            len += 4;
            len += StreamHelper.defaultEncoder_.GetByteCount(gameId);
            len += 4;
            len += StreamHelper.defaultEncoder_.GetByteCount(subGameId);
            len += 4;
            len += 4;
            len += StreamHelper.defaultEncoder_.GetByteCount(channelName);
            len += subInfo.GetLength();
            len += 1;
            return len;
        }
        /// <summary>
        /// Write order is gameId, subGameId, channelCode, channelName, subInfo, count byte. Load
        /// and LoadWithoutOptional read in this same order, and GetLength sums the same items.
        /// </summary>
        public bool Save(BinaryWriter stream) {
            StreamHelper.Save(stream, gameId);
            StreamHelper.Save(stream, subGameId);
            StreamHelper.Save(stream, channelCode);
            StreamHelper.Save(stream, channelName);
            if (false == subInfo.Save(stream)) {
                return false;
            }
            byte optionalFieldCount = 0;
            StreamHelper.Save(stream, optionalFieldCount);
            return true;
        }
        /// <summary>
        /// Same field order as Save but without the trailing count byte; subInfo is still written
        /// with its full Save.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream) {
            StreamHelper.Save(stream, gameId);
            StreamHelper.Save(stream, subGameId);
            StreamHelper.Save(stream, channelCode);
            StreamHelper.Save(stream, channelName);
            if (false == subInfo.Save(stream)) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The string and integer fields are overwritten through out parameters as they are read. A
        /// failure partway leaves the earlier fields set and the later ones as they were.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder) {
            if (false == StreamHelper.Load(stream, out gameId, bRequareByteOrder)) {
                return false;
            }
            if (false == StreamHelper.Load(stream, out subGameId, bRequareByteOrder)) {
                return false;
            }
            if (false == StreamHelper.Load(stream, out channelCode, bRequareByteOrder)) {
                return false;
            }
            if (false == StreamHelper.Load(stream, out channelName, bRequareByteOrder)) {
                return false;
            }
            if (false == subInfo.Load(stream, bRequareByteOrder)) {
                return false;
            }
            byte optionalFieldCount;
            if (false == StreamHelper.Load(stream, out optionalFieldCount, bRequareByteOrder)) {
                return false;
            }
            // Optional fields are read and thrown away by type tag; nothing in them changes this
            // object.
            for (uint i = 0; i < optionalFieldCount; i++) {
                ushort fieldInfo;
                if (false == StreamHelper.Load(stream, out fieldInfo, bRequareByteOrder)) {
                    return false;
                }
                ushort fieldType = (ushort)(fieldInfo & 7);
                if (fieldType == 0) {
                    StreamHelper.Skip(stream, 1);
                } else if (fieldType == 1) {
                    StreamHelper.Skip(stream, 2);
                } else if (fieldType == 2) {
                    StreamHelper.Skip(stream, 4);
                } else if (fieldType == 3) {
                    StreamHelper.Skip(stream, 8);
                } else if (fieldType == 4) {
                    int varsize;
                    if (false == StreamHelper.Load(stream, out varsize, bRequareByteOrder)) {
                        return false;
                    }
                    StreamHelper.Skip(stream, varsize);
                }
            }
            return true;
        }
        /// <summary>
        /// Reads back the SaveWithoutOptional layout, ending after subInfo.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
            if (false == StreamHelper.Load(stream, out gameId, bRequareByteOrder)) {
                return false;
            }
            if (false == StreamHelper.Load(stream, out subGameId, bRequareByteOrder)) {
                return false;
            }
            if (false == StreamHelper.Load(stream, out channelCode, bRequareByteOrder)) {
                return false;
            }
            if (false == StreamHelper.Load(stream, out channelName, bRequareByteOrder)) {
                return false;
            }
            if (false == subInfo.Load(stream, bRequareByteOrder)) {
                return false;
            }
            return true;
        }
        public override string ToString() {
            JsonObjectCollection jsonpack = new JsonObjectCollection();
            if (false == SaveJSON(jsonpack)) {
                return "{}";
            }
            return jsonpack.ToString();
        }
        /// <summary>
        /// The four plain values are added first. If subInfo's SaveJSON then fails, they stay in
        /// Json_root but "subInfo" is not added, and ToString falls back to "{}".
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root) {
            Json_root.Add(new JsonStringValue("gameId", gameId));
            Json_root.Add(new JsonStringValue("subGameId", subGameId));
            Json_root.Add(new JsonNumericValue("channelCode", channelCode));
            Json_root.Add(new JsonStringValue("channelName", channelName));
            JsonObjectCollection Json_subInfo = new JsonObjectCollection("subInfo");
            if (false == subInfo.SaveJSON(Json_subInfo)) {
                return false;
            }
            Json_root.Add(Json_subInfo);
            return true;
        }
    }
}
