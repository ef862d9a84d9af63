/*
 * Defines two message types that each write themselves to a binary stream in a fixed field order,
 * read themselves back in that same order, report their encoded byte length and render themselves
 * as JSON text. Save appends a one-byte optional-data count, which is zero here. Load reads that
 * count and steps past each optional entry without keeping it. The WithoutOptional variants leave
 * the count byte out, so a writer and its reader must use matching variants or the stream position
 * drifts by one byte. NewInstance returns a fresh default object, and ToString builds its text
 * through SaveJSON.
 */
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.Selbelor {
    public class PokerRecordEx : IDarMsg {
        /// <summary>
        /// These statics are public and not readonly, and GetMessageId and GetMessageName return
        /// whatever they currently hold, so an assignment anywhere changes the reported identity of
        /// every instance.
        /// </summary>
        public static uint msgid_ = 1644533312;
        public static string msgname_ = "CALVOBEX::Selbelor::PokerRecordEx";

        public uint GetMessageId() {
            return msgid_;
        }

        public string GetMessageName() {
            return msgname_;
        }

        public PokerRecordEx() {
            Init();
        }

        /// <summary>
        /// Init and Clear set the same values, and the constructor runs Init, so a new object and a
        /// cleared one are alike.
        /// </summary>
        public void Init() {
            openCount = 0;
            openWinCount = 0;
        }

        public void Clear() {
            openCount = 0;
            openWinCount = 0;
        }

        public IDarMsg NewInstance() {
            return new PokerRecordEx();
        }

        /// <summary>
        /// Counts each field by its sizeof plus one byte for the optional-data count, giving 4 + 4
        /// + 1 = 9 for the layout Save writes. SaveWithoutOptional output is one byte shorter than
        /// this.
        /// </summary>
        public int GetLength() {
            int result = 0;
            result += sizeof(int);
            result += sizeof(int);
            result += 1;   // Optional data count.
            return result;
        }

        public bool Save(BinaryWriter stream ) {
            StreamHelper.Save(stream, openCount);
            StreamHelper.Save(stream, openWinCount);
            // A zero count means no optional entries follow, so Load's skip loop runs no times on
            // this object's own output.
            byte OptionalDataCount = 0;
            StreamHelper.Save( stream, OptionalDataCount);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream ) {
            StreamHelper.Save(stream, openCount);
            StreamHelper.Save(stream, openWinCount);
            return true;
        }

        /// <summary>
        /// The byte-order flag is passed unchanged to every read. A failed read returns false at
        /// once, and fields read before the failure keep their new values rather than being reset.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out openCount, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out openWinCount, bRequareByteOrder)) { return false; }
            byte OptionalDataCount = 0;
            if (!StreamHelper.Load(stream, out OptionalDataCount, bRequareByteOrder)) { return false; }
            // Each optional entry is a ushort tag followed by a payload whose size comes from the
            // tag's low three bits. Tags 5 to 7 skip nothing past the tag itself.
            for (uint i = 0; i < OptionalDataCount; ++i) {
                ushort OptionalDataType = 0;
                if (!StreamHelper.Load(stream, out OptionalDataType, bRequareByteOrder)) { return false; }
                // For example, a tag of 11 gives 11 & 7 = 3, so the branch below skips 8 bytes.
                ushort type = (ushort)(OptionalDataType & 7);
                if (type == 0) { StreamHelper.Skip(stream, 1); }
                else if (type == 1) { StreamHelper.Skip(stream, 2); }
                else if (type == 2) { StreamHelper.Skip(stream, 4); }
                else if (type == 3) { StreamHelper.Skip(stream, 8); }
                else if (type == 4) {
                    // A type-4 entry carries its own int length, read with the same byte-order
                    // flag, and then that many bytes are skipped.
                    int size = 0;
                    if (!StreamHelper.Load(stream, out size, bRequareByteOrder)) { return false; }
                    StreamHelper.Skip(stream, size);
                }
            }
            return true;
        }

        /// <summary>
        /// Pairs with SaveWithoutOptional only: reading Save output with this method leaves the
        /// trailing count byte unread in the stream.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out openCount, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out openWinCount, bRequareByteOrder)) { return false; }
            return true;
        }

        /// <summary>
        /// SaveJSON in this class returns true, so the "{}" fallback is not reached here.
        /// </summary>
        public override string ToString() {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
            if (!SaveJSON(Json_root)) {
                return "{}";
            }
            return Json_root.ToString();
        }

        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root) {
            Json_root.Add(new System.Net.Json.JsonNumericValue("openCount", openCount));
            Json_root.Add(new System.Net.Json.JsonNumericValue("openWinCount", openWinCount));
            return true;
        }


        /// <summary>
        /// Both counters are public fields, serialized as ints in declaration order: openCount
        /// first, then openWinCount.
        /// </summary>
        public int openCount;
        public int openWinCount;
    };

    public class PurchaseInfo : IDarMsg {
        public static uint msgid_ = 723136545;
        public static string msgname_ = "CALVOBEX::Selbelor::PurchaseInfo";

        public uint GetMessageId() {
            return msgid_;
        }

        public string GetMessageName() {
            return msgname_;
        }

        public PurchaseInfo() {
            Init();
        }

        public void Init() {
            suno = 0;
            UserID = string.Empty;
            GameCode = string.Empty;
            ReqChargeCashAmt = 0;
            ReqItemCnt = 0;
            ClientIP = 0;
            Location = string.Empty;
        }

        public void Clear() {
            suno = 0;
            UserID = string.Empty;
            GameCode = string.Empty;
            ReqChargeCashAmt = 0;
            ReqItemCnt = 0;
            ClientIP = 0;
            Location = string.Empty;
        }

        public IDarMsg NewInstance() {
            return new PurchaseInfo();
        }

        /// <summary>
        /// Each string is counted as an int-sized length prefix plus its bytes under
        /// StreamHelper.defaultEncoder_. The fixed part is 8 + 4 + 4 + 4 + 4 + 4 + 4 + 1 = 33
        /// bytes, and the three strings' encoded lengths are added to that. Init sets the strings
        /// to empty so a fresh object can be measured.
        /// </summary>
        public int GetLength() {
            int result = 0;
            result += sizeof(long);
            result += sizeof(int);
            result += StreamHelper.defaultEncoder_.GetByteCount(UserID);
            result += sizeof(int);
            result += StreamHelper.defaultEncoder_.GetByteCount(GameCode);
            result += sizeof(uint);
            result += sizeof(uint);
            result += sizeof(uint);
            result += sizeof(int);
            result += StreamHelper.defaultEncoder_.GetByteCount(Location);
            result += 1;   // Optional data count.
            return result;
        }

        /// <summary>
        /// Field order here must match Load, LoadWithoutOptional and GetLength exactly. Moving a
        /// field in one place but not the others misreads every field after it.
        /// </summary>
        public bool Save(BinaryWriter stream ) {
            StreamHelper.Save(stream, suno);
            StreamHelper.Save(stream, UserID);
            StreamHelper.Save(stream, GameCode);
            StreamHelper.Save(stream, ReqChargeCashAmt);
            StreamHelper.Save(stream, ReqItemCnt);
            StreamHelper.Save(stream, ClientIP);
            StreamHelper.Save(stream, Location);
            byte OptionalDataCount = 0;
            StreamHelper.Save( stream, OptionalDataCount);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream ) {
            StreamHelper.Save(stream, suno);
            StreamHelper.Save(stream, UserID);
            StreamHelper.Save(stream, GameCode);
            StreamHelper.Save(stream, ReqChargeCashAmt);
            StreamHelper.Save(stream, ReqItemCnt);
            StreamHelper.Save(stream, ClientIP);
            StreamHelper.Save(stream, Location);
            return true;
        }

        /// <summary>
        /// Reads the same seven fields as Save and then skips optional entries by the same tag rule
        /// as PokerRecordEx.Load. On failure, fields already read stay overwritten.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out suno, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out UserID, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out GameCode, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out ReqChargeCashAmt, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out ReqItemCnt, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out ClientIP, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out Location, bRequareByteOrder)) { return false; }
            byte OptionalDataCount = 0;
            if (!StreamHelper.Load(stream, out OptionalDataCount, bRequareByteOrder)) { return false; }
            for (uint i = 0; i < OptionalDataCount; ++i) {
                ushort OptionalDataType = 0;
                if (!StreamHelper.Load(stream, out OptionalDataType, bRequareByteOrder)) { return false; }
                // Only the low three bits choose the payload size. For example, a tag of 12 gives
                // 12 & 7 = 4, so an int length is read and that many bytes are skipped.
                ushort type = (ushort)(OptionalDataType & 7);
                if (type == 0) { StreamHelper.Skip(stream, 1); }
                else if (type == 1) { StreamHelper.Skip(stream, 2); }
                else if (type == 2) { StreamHelper.Skip(stream, 4); }
                else if (type == 3) { StreamHelper.Skip(stream, 8); }
                else if (type == 4) {
                    int size = 0;
                    if (!StreamHelper.Load(stream, out size, bRequareByteOrder)) { return false; }
                    StreamHelper.Skip(stream, size);
                }
            }
            return true;
        }

        /// <summary>
        /// Suits output from SaveWithoutOptional, which has no count byte after Location.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out suno, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out UserID, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out GameCode, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out ReqChargeCashAmt, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out ReqItemCnt, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out ClientIP, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out Location, bRequareByteOrder)) { return false; }
            return true;
        }

        public override string ToString() {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
            if (!SaveJSON(Json_root)) {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// suno is emitted as a JSON string of its decimal text, while the three uint fields are
        /// widened to long and emitted as JSON numbers.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root) {
            Json_root.Add(new System.Net.Json.JsonStringValue("suno", suno.ToString()));
            Json_root.Add(new System.Net.Json.JsonStringValue("UserID", UserID));
            Json_root.Add(new System.Net.Json.JsonStringValue("GameCode", GameCode));
            Json_root.Add(new System.Net.Json.JsonNumericValue("ReqChargeCashAmt", (long)ReqChargeCashAmt));
            Json_root.Add(new System.Net.Json.JsonNumericValue("ReqItemCnt", (long)ReqItemCnt));
            Json_root.Add(new System.Net.Json.JsonNumericValue("ClientIP", (long)ClientIP));
            Json_root.Add(new System.Net.Json.JsonStringValue("Location", Location));
            return true;
        }


        public long suno; // 시리얼 번호
        public string UserID; // 유저 아이디
        public string GameCode; // 게임 코드
        public uint ReqChargeCashAmt; // 요청한 충전 금액
        public uint ReqItemCnt; // 구매하는 아이템 수량
        /// <summary>
        /// Held as a uint and written as a JSON number in SaveJSON, not as dotted text.
        /// </summary>
        public uint ClientIP;
        public string Location; // 지역 코드
    };

}
