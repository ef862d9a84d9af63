/*
 * Holds one player's accumulated game statistics and moves them between a binary stream and a JSON
 * view. The binary layout is a fixed sequence: scalar fields and two length-prefixed strings, then
 * the nested poker and gostop records written by their own Save/Load, then a one-byte count of
 * optional trailing fields. GetLength, Save, Load, both WithoutOptional variants and SaveJSON all
 * walk the fields in the same order, so adding, removing or reordering a field means changing
 * every one of them together. Save always writes zero optional fields, while Load reads past
 * whatever optional fields the stream declares.
 */
namespace Telsavex.Quatano.CALVOBEX.Selbelor {
    using System;
    using System.IO;
    using System.Net.Json;

    public class GameDetailRecord : IDarMsg {
        /// <summary>
        /// msgid_ and msgname_ are static and shared by every instance. GetMessageId and
        /// GetMessageName return them unchanged, so they identify the type rather than a single
        /// record.
        /// </summary>
        public static uint msgid_ = 2630195162;
        public static string msgname_ = "CALVOBEX::Selbelor::GameDetailRecord";

        public long gameMoney;
        public long maxGameMoney;
        public int gameCount;
        public int winCount;
        public int loseCount;
        public int allinCount;
        public int maxWinStreak;
        public int maxLoseStreak;
        public long biggestWonMoney;
        public int bestHandsRank;
        public string bestHandsRankName;
        public int totalVisitCount;
        public int consecutiveVisitCount;
        /// <summary>
        /// The nested records are created once with the object and then reused. Init does not touch
        /// them, Clear resets them in place, and Load fills the same objects instead of replacing
        /// them.
        /// </summary>
        public PokerRecordEx pokerRecord = new PokerRecordEx();
        public GostopRecordEx gostopRecord = new GostopRecordEx();
        public int bustedCount;
        public int penaltyCount;
        public string playerType;

        public GameDetailRecord() {
            Init();
        }

        public uint GetMessageId() {
            return msgid_;
        }

        public string GetMessageName() {
            return msgname_;
        }
        
        /// <summary>
        /// Sets every scalar to zero and both strings to empty, so a freshly constructed record can
        /// be measured and saved without null strings. The nested records stay as their field
        /// initializers created them; only Clear resets those.
        /// </summary>
        public void Init() {
            gameMoney = 0;
            maxGameMoney = 0;
            gameCount = 0;
            winCount = 0;
            loseCount = 0;
            allinCount = 0;
            maxWinStreak = 0;
            maxLoseStreak = 0;
            biggestWonMoney = 0;
            bestHandsRank = 0;
            bestHandsRankName = string.Empty;
            totalVisitCount = 0;
            consecutiveVisitCount = 0;
            bustedCount = 0;
            penaltyCount = 0;
            playerType = string.Empty;
        }

        /// <summary>
        /// Does what Init does and also calls Clear on pokerRecord and gostopRecord, so the nested
        /// records are reset along with the scalars when an instance is reused.
        /// </summary>
        public void Clear() {
            gameMoney = 0;
            maxGameMoney = 0;
            gameCount = 0;
            winCount = 0;
            loseCount = 0;
            allinCount = 0;
            maxWinStreak = 0;
            maxLoseStreak = 0;
            biggestWonMoney = 0;
            bestHandsRank = 0;
            bestHandsRankName = string.Empty;
            totalVisitCount = 0;
            consecutiveVisitCount = 0;
            pokerRecord.Clear();
            gostopRecord.Clear();
            bustedCount = 0;
            penaltyCount = 0;
            playerType = string.Empty;
        }

        /// <summary>
        /// Returns a new, Init-reset instance through IDarMsg. Code that holds any IDarMsg can use
        /// it to create an empty object of the same concrete type to load into.
        /// </summary>
        public IDarMsg NewInstance() {
            return new GameDetailRecord();
        }

        /// <summary>
        /// Predicts the byte size that Save writes. It counts the fixed-width fields, a 4-byte
        /// prefix plus the encoded bytes for each string, the nested records' own lengths, and the
        /// trailing optional-count byte. The fixed parts total 77 bytes: three 8-byte values,
        /// thirteen 4-byte values and 1. If bestHandsRankName encodes to 5 bytes and playerType to
        /// 3, the result is 85 plus the two nested lengths. SaveWithoutOptional writes one byte
        /// fewer than this.
        /// </summary>
        public int GetLength() {
            int len = 0;
            len += sizeof(Int64);	// gameMoney
            len += sizeof(Int64);	// maxGameMoney
            len += sizeof(Int32);	// gameCount
            len += sizeof(Int32);	// winCount
            len += sizeof(Int32);	// loseCount
            len += sizeof(Int32);	// allinCount
            len += sizeof(Int32);	// maxWinStreak
            len += sizeof(Int32);	// maxLoseStreak
            len += sizeof(Int64);	// biggestWonMoney
            len += sizeof(Int32);	// bestHandsRank
            // String size is counted as encoded bytes from StreamHelper.defaultEncoder_, not as
            // characters, so the two can differ depending on that encoder.
            len += sizeof(Int32);	// bestHandsRankName
            len += StreamHelper.defaultEncoder_.GetByteCount(bestHandsRankName);
            len += sizeof(Int32);	// totalVisitCount
            len += sizeof(Int32);	// consecutiveVisitCount
            len += pokerRecord.GetLength();	 // pokerRecord
            len += gostopRecord.GetLength();	 // gostopRecord
            len += sizeof(Int32);	// bustedCount
            len += sizeof(Int32);	// penaltyCount
            len += sizeof(Int32);	// playerType
            len += StreamHelper.defaultEncoder_.GetByteCount(playerType);
            // Counts only the one-byte optional-field count. The optional fields themselves add
            // nothing, because Save always writes a count of zero.
            len += sizeof(byte);	// optional Length
            return len;
        }

        /// <summary>
        /// Writes the fields in the order Load reads them and hands the nested records to their own
        /// Save. A false return comes only from a nested record, and by then the earlier fields are
        /// already in the stream, which is left holding a partial record.
        /// </summary>
        public bool Save(BinaryWriter stream) {
            StreamHelper.Save(stream, gameMoney);	// gameMoney
            StreamHelper.Save(stream, maxGameMoney);	// maxGameMoney
            StreamHelper.Save(stream, gameCount);	// gameCount
            StreamHelper.Save(stream, winCount);	// winCount
            StreamHelper.Save(stream, loseCount);	// loseCount
            StreamHelper.Save(stream, allinCount);	// allinCount
            StreamHelper.Save(stream, maxWinStreak);	// maxWinStreak
            StreamHelper.Save(stream, maxLoseStreak);	// maxLoseStreak
            StreamHelper.Save(stream, biggestWonMoney);	// biggestWonMoney
            StreamHelper.Save(stream, bestHandsRank);	// bestHandsRank
            StreamHelper.Save(stream, bestHandsRankName);	// bestHandsRankName
            StreamHelper.Save(stream, totalVisitCount);	// totalVisitCount
            StreamHelper.Save(stream, consecutiveVisitCount);	// consecutiveVisitCount
            // The nested record is written inline at this point in the layout with no length
            // written before it here, so Load must read it back at exactly the same position.
            if (false == pokerRecord.Save(stream)) {	// pokerRecord
                return false;
            }
            if (false == gostopRecord.Save(stream)) {	// gostopRecord
                return false;
            }
            StreamHelper.Save(stream, bustedCount);	// bustedCount
            StreamHelper.Save(stream, penaltyCount);	// penaltyCount
            StreamHelper.Save(stream, playerType);	// playerType
            // Always zero, because this type emits no optional fields. The byte is still needed:
            // Load expects it right after playerType.
            byte optional_length = 0;	//	optional fields' length
            StreamHelper.Save(stream, optional_length);
            return true;
        }

        /// <summary>
        /// Writes the same bytes as Save but leaves off the final optional-count byte. Its output
        /// must therefore be read with LoadWithoutOptional, since Load would expect one more byte
        /// after playerType.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream) {
            StreamHelper.Save(stream, gameMoney);	// gameMoney
            StreamHelper.Save(stream, maxGameMoney);	// maxGameMoney
            StreamHelper.Save(stream, gameCount);	// gameCount
            StreamHelper.Save(stream, winCount);	// winCount
            StreamHelper.Save(stream, loseCount);	// loseCount
            StreamHelper.Save(stream, allinCount);	// allinCount
            StreamHelper.Save(stream, maxWinStreak);	// maxWinStreak
            StreamHelper.Save(stream, maxLoseStreak);	// maxLoseStreak
            StreamHelper.Save(stream, biggestWonMoney);	// biggestWonMoney
            StreamHelper.Save(stream, bestHandsRank);	// bestHandsRank
            StreamHelper.Save(stream, bestHandsRankName);	// bestHandsRankName
            StreamHelper.Save(stream, totalVisitCount);	// totalVisitCount
            StreamHelper.Save(stream, consecutiveVisitCount);	// consecutiveVisitCount
            if (false == pokerRecord.Save(stream)) {	// pokerRecord
                return false;
            }
            if (false == gostopRecord.Save(stream)) {	// gostopRecord
                return false;
            }
            StreamHelper.Save(stream, bustedCount);	// bustedCount
            StreamHelper.Save(stream, penaltyCount);	// penaltyCount
            StreamHelper.Save(stream, playerType);	// playerType
            return true;
        }

        /// <summary>
        /// Reads the fields in Save's order and returns false at the first field that cannot be
        /// read. Fields read before that point keep their new values, and the rest keep their old
        /// ones. bRequareByteOrder is passed unchanged to every read, including the nested records'
        /// Load.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder) {
            if (false == StreamHelper.Load(stream, out gameMoney, bRequareByteOrder)) { // gameMoney
                return false;
            }
            if (false == StreamHelper.Load(stream, out maxGameMoney, bRequareByteOrder)) { // maxGameMoney
                return false;
            }
            if (false == StreamHelper.Load(stream, out gameCount, bRequareByteOrder)) { // gameCount
                return false;
            }
            if (false == StreamHelper.Load(stream, out winCount, bRequareByteOrder)) { // winCount
                return false;
            }
            if (false == StreamHelper.Load(stream, out loseCount, bRequareByteOrder)) { // loseCount
                return false;
            }
            if (false == StreamHelper.Load(stream, out allinCount, bRequareByteOrder)) { // allinCount
                return false;
            }
            if (false == StreamHelper.Load(stream, out maxWinStreak, bRequareByteOrder)) { // maxWinStreak
                return false;
            }
            if (false == StreamHelper.Load(stream, out maxLoseStreak, bRequareByteOrder)) { // maxLoseStreak
                return false;
            }
            if (false == StreamHelper.Load(stream, out biggestWonMoney, bRequareByteOrder)) { // biggestWonMoney
                return false;
            }
            if (false == StreamHelper.Load(stream, out bestHandsRank, bRequareByteOrder)) { // bestHandsRank
                return false;
            }
            if (false == StreamHelper.Load(stream, out bestHandsRankName, bRequareByteOrder)) { // bestHandsRankName
                return false;
            }
            if (false == StreamHelper.Load(stream, out totalVisitCount, bRequareByteOrder)) { // totalVisitCount
                return false;
            }
            if (false == StreamHelper.Load(stream, out consecutiveVisitCount, bRequareByteOrder)) { // consecutiveVisitCount
                return false;
            }
            // pokerRecord and gostopRecord are loaded in place into the existing objects rather
            // than replaced.
            if (false == pokerRecord.Load(stream, bRequareByteOrder)) {    // pokerRecord
                return false;
            }
            if (false == gostopRecord.Load(stream, bRequareByteOrder)) {    // gostopRecord
                return false;
            }
            if (false == StreamHelper.Load(stream, out bustedCount, bRequareByteOrder)) { // bustedCount
                return false;
            }
            if (false == StreamHelper.Load(stream, out penaltyCount, bRequareByteOrder)) { // penaltyCount
                return false;
            }
            if (false == StreamHelper.Load(stream, out playerType, bRequareByteOrder)) { // playerType
                return false;
            }
            // After the fixed fields comes a one-byte count of optional fields, so at most 255 can
            // follow. Each one is skipped, not stored.
            byte optional_length = 0;
            if (false == StreamHelper.Load(stream, out optional_length, bRequareByteOrder)) {
                return false;
            }
            // Each optional field starts with a 16-bit tag whose lowest three bits give its size
            // class; the upper bits are not used here. For example, a count of 2 with tags 0x0012
            // (class 2, skip 4) and 0x0024 (class 4, read an Int32 size of 6, skip 6) consumes 1 +
            // 2+4 + 2+4+6 = 19 bytes.
            for (Int32 i = 0; i < optional_length; ++i) {
                UInt16 temp = 0;
                if (false == StreamHelper.Load(stream, out temp, bRequareByteOrder)) {
                    return false;
                }
                // Classes 0 to 3 skip 1, 2, 4 and 8 bytes, and class 4 is a length-prefixed block.
                // Classes 5 to 7 match no branch, so only the tag itself is consumed.
                UInt16 fieldType = (UInt16)(temp & 0x07);	// get lower 3bit
                if (fieldType == 0x00) {
                    StreamHelper.Skip(stream, 1);
                } else if (fieldType == 0x01) {
                    StreamHelper.Skip(stream, 2);
                } else if (fieldType == 0x02) {
                    StreamHelper.Skip(stream, 4);
                } else if (fieldType == 0x03) {
                    StreamHelper.Skip(stream, 8);
                } else if (fieldType == 0x04) {
                    // The Int32 size counts the bytes that follow the size field itself, which is
                    // why the skip uses size and not size plus 4.
                    Int32 size = 0;
                    if (false == StreamHelper.Load(stream, out size, bRequareByteOrder)) {
                        return false;
                    }
                    StreamHelper.Skip(stream, size);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads exactly what SaveWithoutOptional writes. It stops after playerType without reading
        /// an optional-count byte, leaving the stream positioned at whatever follows.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
            if (false == StreamHelper.Load(stream, out gameMoney, bRequareByteOrder)) { // gameMoney
                return false;
            }
            if (false == StreamHelper.Load(stream, out maxGameMoney, bRequareByteOrder)) { // maxGameMoney
                return false;
            }
            if (false == StreamHelper.Load(stream, out gameCount, bRequareByteOrder)) { // gameCount
                return false;
            }
            if (false == StreamHelper.Load(stream, out winCount, bRequareByteOrder)) { // winCount
                return false;
            }
            if (false == StreamHelper.Load(stream, out loseCount, bRequareByteOrder)) { // loseCount
                return false;
            }
            if (false == StreamHelper.Load(stream, out allinCount, bRequareByteOrder)) { // allinCount
                return false;
            }
            if (false == StreamHelper.Load(stream, out maxWinStreak, bRequareByteOrder)) { // maxWinStreak
                return false;
            }
            if (false == StreamHelper.Load(stream, out maxLoseStreak, bRequareByteOrder)) { // maxLoseStreak
                return false;
            }
            if (false == StreamHelper.Load(stream, out biggestWonMoney, bRequareByteOrder)) { // biggestWonMoney
                return false;
            }
            if (false == StreamHelper.Load(stream, out bestHandsRank, bRequareByteOrder)) { // bestHandsRank
                return false;
            }
            if (false == StreamHelper.Load(stream, out bestHandsRankName, bRequareByteOrder)) { // bestHandsRankName
                return false;
            }
            if (false == StreamHelper.Load(stream, out totalVisitCount, bRequareByteOrder)) { // totalVisitCount
                return false;
            }
            if (false == StreamHelper.Load(stream, out consecutiveVisitCount, bRequareByteOrder)) { // consecutiveVisitCount
                return false;
            }
            if (false == pokerRecord.Load(stream, bRequareByteOrder)) {    // pokerRecord
                return false;
            }
            if (false == gostopRecord.Load(stream, bRequareByteOrder)) {    // gostopRecord
                return false;
            }
            if (false == StreamHelper.Load(stream, out bustedCount, bRequareByteOrder)) { // bustedCount
                return false;
            }
            if (false == StreamHelper.Load(stream, out penaltyCount, bRequareByteOrder)) { // penaltyCount
                return false;
            }
            if (false == StreamHelper.Load(stream, out playerType, bRequareByteOrder)) { // playerType
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the JSON form through SaveJSON. If a nested record fails, it returns "{}" and
        /// discards the values already added.
        /// </summary>
        public override string ToString() {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (false == SaveJSON(Json_root)) {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// Adds one member per field in binary order, with the nested records as named sub-objects.
        /// It appends to the caller's collection, so any members already in it stay alongside
        /// these.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root) {
            // The 64-bit money values (gameMoney, maxGameMoney, biggestWonMoney) go in as JSON
            // strings of their decimal text, while the 32-bit counts go in as numbers. A gameMoney
            // of 1500 appears as the string "1500".
            Json_root.Add(new JsonStringValue("gameMoney", gameMoney.ToString()));        // gameMoney
            Json_root.Add(new JsonStringValue("maxGameMoney", maxGameMoney.ToString()));        // maxGameMoney
            Json_root.Add(new JsonNumericValue("gameCount", gameCount));        // gameCount
            Json_root.Add(new JsonNumericValue("winCount", winCount));        // winCount
            Json_root.Add(new JsonNumericValue("loseCount", loseCount));        // loseCount
            Json_root.Add(new JsonNumericValue("allinCount", allinCount));        // allinCount
            Json_root.Add(new JsonNumericValue("maxWinStreak", maxWinStreak));        // maxWinStreak
            Json_root.Add(new JsonNumericValue("maxLoseStreak", maxLoseStreak));        // maxLoseStreak
            Json_root.Add(new JsonStringValue("biggestWonMoney", biggestWonMoney.ToString()));        // biggestWonMoney
            Json_root.Add(new JsonNumericValue("bestHandsRank", bestHandsRank));        // bestHandsRank
            Json_root.Add(new JsonStringValue("bestHandsRankName", bestHandsRankName));        // bestHandsRankName
            Json_root.Add(new JsonNumericValue("totalVisitCount", totalVisitCount));        // totalVisitCount
            Json_root.Add(new JsonNumericValue("consecutiveVisitCount", consecutiveVisitCount));        // consecutiveVisitCount
            // Each nested record fills its own named collection, which is attached to the root
            // only after its SaveJSON succeeds.
            JsonObjectCollection Json_pokerRecord = new JsonObjectCollection("pokerRecord");
            if (false == pokerRecord.SaveJSON(Json_pokerRecord)) {    // pokerRecord
                return false;
            }
            Json_root.Add(Json_pokerRecord);
            JsonObjectCollection Json_gostopRecord = new JsonObjectCollection("gostopRecord");
            if (false == gostopRecord.SaveJSON(Json_gostopRecord)) {    // gostopRecord
                return false;
            }
            Json_root.Add(Json_gostopRecord);
            Json_root.Add(new JsonNumericValue("bustedCount", bustedCount));        // bustedCount
            Json_root.Add(new JsonNumericValue("penaltyCount", penaltyCount));        // penaltyCount
            Json_root.Add(new JsonStringValue("playerType", playerType));        // playerType
            return true;
        }
    };
}
