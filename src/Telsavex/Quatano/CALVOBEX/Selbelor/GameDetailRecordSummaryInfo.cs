/*
 * Holds a summary of a player's game results plus a list of per-table entries, and moves it
 * between a binary stream and a JSON view. The binary layout is scalar fields and two
 * length-prefixed strings, then an Int32 entry count followed by each GameDetailInfoEx written by
 * its own Save, then a one-byte count of optional trailing fields. GetLength, Save, Load and their
 * WithoutOptional variants all walk this same order, and SaveJSON mirrors it, so a field change
 * must be made in each. Save always writes zero optional fields, and Load skips whatever optional
 * fields the stream declares.
 */
namespace Telsavex.Quatano.CALVOBEX.Selbelor {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Json;

    public class GameDetailRecordSummaryInfo : IDarMsg {
        /// <summary>
        /// msgid_ and msgname_ are static, shared by every instance, and returned unchanged by
        /// GetMessageId and GetMessageName.
        /// </summary>
        public static uint msgid_ = 2015012913;
        public static string msgname_ = "CALVOBEX::Selbelor::GameDetailRecordSummaryInfo";

        public int mainTableKind;
        public string mainTableKindName;
        public int allinCount;
        public int bustedCount;
        public int loseCount;
        public int winCount;
        public long biggestWonMoneyInOneGame;
        public long biggestAsset;
        public int bestHandsRank;
        public string bestHandsRankName;
        public int winRoomMission;
        /// <summary>
        /// Created once with the object. Init leaves it alone, Clear empties it, and Load appends
        /// to it, so reloading into a used instance without Clear keeps the old entries in front of
        /// the new ones.
        /// </summary>
        public List<GameDetailInfoEx> gameDetailInfoEx = new List<GameDetailInfoEx>(); // Table별 요약자료 List -> gameDetailInfoEx

        public GameDetailRecordSummaryInfo() {
            Init();
        }

        public uint GetMessageId() {
            return msgid_;
        }

        public string GetMessageName() {
            return msgname_;
        }

        /// <summary>
        /// Resets scalars to zero and strings to empty so a new object can be measured and saved
        /// without null strings. The gameDetailInfoEx list is not emptied here, only by Clear.
        /// </summary>
        public void Init() {
            mainTableKind = 0;
            mainTableKindName = string.Empty;
            allinCount = 0;
            bustedCount = 0;
            loseCount = 0;
            winCount = 0;
            biggestWonMoneyInOneGame = 0;
            biggestAsset = 0;
            bestHandsRank = 0;
            bestHandsRankName = string.Empty;
            winRoomMission = 0;
        }

        /// <summary>
        /// Like Init, but also empties gameDetailInfoEx. This is needed before reusing an instance
        /// for Load, because Load only adds entries.
        /// </summary>
        public void Clear() {
            mainTableKind = 0;
            mainTableKindName = string.Empty;
            allinCount = 0;
            bustedCount = 0;
            loseCount = 0;
            winCount = 0;
            biggestWonMoneyInOneGame = 0;
            biggestAsset = 0;
            bestHandsRank = 0;
            bestHandsRankName = string.Empty;
            winRoomMission = 0;
            gameDetailInfoEx.Clear(); // Table별 요약자료 List -> gameDetailInfoEx
        }

        public IDarMsg NewInstance() {
            return new GameDetailRecordSummaryInfo();
        }

        /// <summary>
        /// The fixed parts come to 57 bytes: ten 4-byte values (including both string prefixes and
        /// the entry count), two 8-byte values, and the optional-count byte. With the strings
        /// encoding to 6 and 4 bytes and two entries of 20 bytes each, the total is 57 + 10 + 40 =
        /// 107. This matches Save; SaveWithoutOptional writes one byte less.
        /// </summary>
        public int GetLength() {
            int len = 0;
            len += sizeof(Int32);	// mainTableKind
            len += sizeof(Int32);	// mainTableKindName
            len += StreamHelper.defaultEncoder_.GetByteCount(mainTableKindName);
            len += sizeof(Int32);	// allinCount
            len += sizeof(Int32);	// bustedCount
            len += sizeof(Int32);	// loseCount
            len += sizeof(Int32);	// winCount
            len += sizeof(Int64);	// biggestWonMoneyInOneGame
            len += sizeof(Int64);	// biggestAsset
            len += sizeof(Int32);	// bestHandsRank
            len += sizeof(Int32);	// bestHandsRankName
            len += StreamHelper.defaultEncoder_.GetByteCount(bestHandsRankName);
            len += sizeof(Int32);	// winRoomMission
            // The count is written as an Int32 even for an empty list, so an empty list still
            // costs 4 bytes. Each entry then adds its own GetLength.
            len += sizeof(Int32);	// gameDetailInfoEx count
            for (int i = 0; i < gameDetailInfoEx.Count; ++i) {
                len += gameDetailInfoEx[i].GetLength();
            }
            len += sizeof(byte);	// optional Length
            return len;
        }

        /// <summary>
        /// Writes the fields in Load's order. A false return comes only from an entry's Save, and
        /// the fields and entries before it are already in the stream by then.
        /// </summary>
        public bool Save(BinaryWriter stream) {
            StreamHelper.Save(stream, mainTableKind);	// mainTableKind
            StreamHelper.Save(stream, mainTableKindName);	// mainTableKindName
            StreamHelper.Save(stream, allinCount);	// allinCount
            StreamHelper.Save(stream, bustedCount);	// bustedCount
            StreamHelper.Save(stream, loseCount);	// loseCount
            StreamHelper.Save(stream, winCount);	// winCount
            StreamHelper.Save(stream, biggestWonMoneyInOneGame);	// biggestWonMoneyInOneGame
            StreamHelper.Save(stream, biggestAsset);	// biggestAsset
            StreamHelper.Save(stream, bestHandsRank);	// bestHandsRank
            StreamHelper.Save(stream, bestHandsRankName);	// bestHandsRankName
            StreamHelper.Save(stream, winRoomMission);	// winRoomMission
            // The count is written before the entries so Load knows how many GameDetailInfoEx
            // records to read back.
            Int32 gameDetailInfoEx_count = gameDetailInfoEx.Count;
            StreamHelper.Save(stream, gameDetailInfoEx_count);
            for (int i = 0; i < gameDetailInfoEx_count; ++i) {
                if (false == gameDetailInfoEx[i].Save(stream)) {
                    return false;
                }
            }	// Table별 요약자료 List -> gameDetailInfoEx
            // Always zero. The byte is still required because Load reads it after the last entry.
            byte optional_length = 0;	//	optional fields' length
            StreamHelper.Save(stream, optional_length);
            return true;
        }

        /// <summary>
        /// Matches Save except that the trailing optional-count byte is left off, so its output
        /// must be read back with LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream) {
            StreamHelper.Save(stream, mainTableKind);	// mainTableKind
            StreamHelper.Save(stream, mainTableKindName);	// mainTableKindName
            StreamHelper.Save(stream, allinCount);	// allinCount
            StreamHelper.Save(stream, bustedCount);	// bustedCount
            StreamHelper.Save(stream, loseCount);	// loseCount
            StreamHelper.Save(stream, winCount);	// winCount
            StreamHelper.Save(stream, biggestWonMoneyInOneGame);	// biggestWonMoneyInOneGame
            StreamHelper.Save(stream, biggestAsset);	// biggestAsset
            StreamHelper.Save(stream, bestHandsRank);	// bestHandsRank
            StreamHelper.Save(stream, bestHandsRankName);	// bestHandsRankName
            StreamHelper.Save(stream, winRoomMission);	// winRoomMission
            Int32 gameDetailInfoEx_count = gameDetailInfoEx.Count;
            StreamHelper.Save(stream, gameDetailInfoEx_count);
            for (int i = 0; i < gameDetailInfoEx_count; ++i) {
                if (false == gameDetailInfoEx[i].Save(stream)) {
                    return false;
                }
            }	// Table별 요약자료 List -> gameDetailInfoEx
            return true;
        }

        /// <summary>
        /// Reads in Save's order and returns false at the first value that cannot be read, leaving
        /// earlier fields already overwritten. bRequareByteOrder is passed unchanged to every read
        /// and to each entry's Load.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder) {
            if (false == StreamHelper.Load(stream, out mainTableKind, bRequareByteOrder)) { // mainTableKind
                return false;
            }
            if (false == StreamHelper.Load(stream, out mainTableKindName, bRequareByteOrder)) { // mainTableKindName
                return false;
            }
            if (false == StreamHelper.Load(stream, out allinCount, bRequareByteOrder)) { // allinCount
                return false;
            }
            if (false == StreamHelper.Load(stream, out bustedCount, bRequareByteOrder)) { // bustedCount
                return false;
            }
            if (false == StreamHelper.Load(stream, out loseCount, bRequareByteOrder)) { // loseCount
                return false;
            }
            if (false == StreamHelper.Load(stream, out winCount, bRequareByteOrder)) { // winCount
                return false;
            }
            if (false == StreamHelper.Load(stream, out biggestWonMoneyInOneGame, bRequareByteOrder)) { // biggestWonMoneyInOneGame
                return false;
            }
            if (false == StreamHelper.Load(stream, out biggestAsset, bRequareByteOrder)) { // biggestAsset
                return false;
            }
            if (false == StreamHelper.Load(stream, out bestHandsRank, bRequareByteOrder)) { // bestHandsRank
                return false;
            }
            if (false == StreamHelper.Load(stream, out bestHandsRankName, bRequareByteOrder)) { // bestHandsRankName
                return false;
            }
            if (false == StreamHelper.Load(stream, out winRoomMission, bRequareByteOrder)) { // winRoomMission
                return false;
            }
            // A count of zero or less runs the loop no times, so no entries are added.
            Int32 gameDetailInfoEx_count = 0;
            if (false == StreamHelper.Load(stream, out gameDetailInfoEx_count, bRequareByteOrder)) // Table별 요약자료 List -> gameDetailInfoEx
            {
                return false;
            }
            // Each entry is built fresh and added only after its Load succeeds. A failure
            // therefore leaves the list holding just the entries read before it.
            for (Int32 i = 0; i < gameDetailInfoEx_count; ++i) {
                GameDetailInfoEx gameDetailInfoEx_temp = new GameDetailInfoEx();
                if (false == gameDetailInfoEx_temp.Load(stream, bRequareByteOrder)) {
                    return false;
                }
                gameDetailInfoEx.Add(gameDetailInfoEx_temp);
            }
            // The optional section follows the last entry. Its count is a single byte, which
            // limits it to 255 fields, each skipped rather than stored.
            byte optional_length = 0;
            if (false == StreamHelper.Load(stream, out optional_length, bRequareByteOrder)) {
                return false;
            }
            // As in GameDetailRecord, the tag's low three bits pick the size: 0, 1, 2 and 3 skip
            // 1, 2, 4 and 8 bytes, 4 reads an Int32 size and skips that many, and 5 to 7 skip
            // nothing past the tag. A tag of 0x000B has low bits 3, so 2 tag bytes plus 8 data
            // bytes are consumed.
            for (uint i = 0; i < optional_length; ++i) {
                UInt16 temp = 0;
                if (false == StreamHelper.Load(stream, out temp, bRequareByteOrder)) {
                    return false;
                }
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
        /// Reads exactly what SaveWithoutOptional writes and stops after the last entry without
        /// reading an optional-count byte.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
            if (false == StreamHelper.Load(stream, out mainTableKind, bRequareByteOrder)) { // mainTableKind
                return false;
            }
            if (false == StreamHelper.Load(stream, out mainTableKindName, bRequareByteOrder)) { // mainTableKindName
                return false;
            }
            if (false == StreamHelper.Load(stream, out allinCount, bRequareByteOrder)) { // allinCount
                return false;
            }
            if (false == StreamHelper.Load(stream, out bustedCount, bRequareByteOrder)) { // bustedCount
                return false;
            }
            if (false == StreamHelper.Load(stream, out loseCount, bRequareByteOrder)) { // loseCount
                return false;
            }
            if (false == StreamHelper.Load(stream, out winCount, bRequareByteOrder)) { // winCount
                return false;
            }
            if (false == StreamHelper.Load(stream, out biggestWonMoneyInOneGame, bRequareByteOrder)) { // biggestWonMoneyInOneGame
                return false;
            }
            if (false == StreamHelper.Load(stream, out biggestAsset, bRequareByteOrder)) { // biggestAsset
                return false;
            }
            if (false == StreamHelper.Load(stream, out bestHandsRank, bRequareByteOrder)) { // bestHandsRank
                return false;
            }
            if (false == StreamHelper.Load(stream, out bestHandsRankName, bRequareByteOrder)) { // bestHandsRankName
                return false;
            }
            if (false == StreamHelper.Load(stream, out winRoomMission, bRequareByteOrder)) { // winRoomMission
                return false;
            }
            Int32 gameDetailInfoEx_count = 0;
            if (false == StreamHelper.Load(stream, out gameDetailInfoEx_count, bRequareByteOrder)) // Table별 요약자료 List -> gameDetailInfoEx
            {
                return false;
            }
            // Appends in the same way as Load: new entries go after any already in the list.
            for (Int32 i = 0; i < gameDetailInfoEx_count; ++i) {
                GameDetailInfoEx gameDetailInfoEx_temp = new GameDetailInfoEx();
                if (false == gameDetailInfoEx_temp.Load(stream, bRequareByteOrder)) {
                    return false;
                }
                gameDetailInfoEx.Add(gameDetailInfoEx_temp);
            }
            return true;
        }

        /// <summary>
        /// Returns the SaveJSON text, or "{}" when any entry's SaveJSON fails, dropping the partial
        /// result.
        /// </summary>
        public override string ToString() {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (false == SaveJSON(Json_root)) {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// Appends members to the caller's collection in binary-field order, ending with a
        /// gameDetailInfoEx array holding one object per entry.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root) {
            Json_root.Add(new JsonNumericValue("mainTableKind", mainTableKind));        // mainTableKind
            Json_root.Add(new JsonStringValue("mainTableKindName", mainTableKindName));        // mainTableKindName
            Json_root.Add(new JsonNumericValue("allinCount", allinCount));        // allinCount
            Json_root.Add(new JsonNumericValue("bustedCount", bustedCount));        // bustedCount
            Json_root.Add(new JsonNumericValue("loseCount", loseCount));        // loseCount
            Json_root.Add(new JsonNumericValue("winCount", winCount));        // winCount
            // The two 64-bit amounts are stored as JSON strings of their decimal text, unlike the
            // 32-bit fields, which are numbers. A biggestAsset of 250000 becomes the string
            // "250000".
            Json_root.Add(new JsonStringValue("biggestWonMoneyInOneGame", biggestWonMoneyInOneGame.ToString()));        // biggestWonMoneyInOneGame
            Json_root.Add(new JsonStringValue("biggestAsset", biggestAsset.ToString()));        // biggestAsset
            Json_root.Add(new JsonNumericValue("bestHandsRank", bestHandsRank));        // bestHandsRank
            Json_root.Add(new JsonStringValue("bestHandsRankName", bestHandsRankName));        // bestHandsRankName
            Json_root.Add(new JsonNumericValue("winRoomMission", winRoomMission));        // winRoomMission
            // The array is added to the root even when the list is empty, so the member is present
            // whenever SaveJSON succeeds. An entry failure returns false before the array is
            // attached.
            JsonArrayCollection Json_gameDetailInfoEx = new JsonArrayCollection("gameDetailInfoEx");
            for (int i = 0; i < gameDetailInfoEx.Count; ++i) {	// Table별 요약자료 List -> gameDetailInfoEx
                JsonObjectCollection Json_gameDetailInfoEx_obj = new JsonObjectCollection();
                if (false == gameDetailInfoEx[i].SaveJSON(Json_gameDetailInfoEx_obj)) {
                    return false;
                }
                Json_gameDetailInfoEx.Add(Json_gameDetailInfoEx_obj);
            }
            Json_root.Add(Json_gameDetailInfoEx);
            return true;
        }
    };
}
