/*
 * Holds a set of ranking values (score, rank, total user count, a context string, a money maximum,
 * a pendant value, a nested ranker list and a list of last-ranking entries) and converts them to
 * and from a binary stream and JSON. Save and Load walk the fields in one fixed order, and hand
 * the nested list and each entry to that object's own Save or Load, so writer and reader must stay
 * in step. Save ends with a zero optional-field count byte, and Load reads that trailer and skips
 * any optional fields it describes. The WithoutOptional variants leave the trailer out entirely.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar.LeaderBoard {
        public class Info : IDarMsg {
            /// <summary>
            /// Load appends entries to this list, and only Clear empties it, not Init.
            /// </summary>
            public System.Collections.Generic.List<LastRankingInfo> lastRankingList = new System.Collections.Generic.List<LastRankingInfo>();
            public long score;
            public long totUserCnt;
            public long myRank;
            public string context;
            public long maxTotalMoney;
            public int pendant;
            /// <summary>
            /// Created once at construction; Load and Save hand their work to it, and only Clear
            /// empties it.
            /// </summary>
            public RankerInfoList userRankList = new RankerInfoList();

            // Constructor
            public Info() {
                // Init resets only the scalar fields; both lists already start empty from their
                // field initializers.
                Init();
            }

            // Get MessageId
            public uint GetMessageId() {
                return msgid_;
            }

            // Get MessageName
            public string GetMessageName() {
                return msgname_;
            }

            // Initialize()
            public void Init() {
                // Both lists are left as they are here, so an instance being reused needs Clear
                // rather than Init to drop old entries.
                score = 0;
                totUserCnt = 0;
                myRank = 0;
                context = string.Empty;
                maxTotalMoney = 0;
                pendant = 0;
            }

            // Clear data
            public void Clear() {
                score = 0;
                totUserCnt = 0;
                myRank = 0;
                context = string.Empty;
                maxTotalMoney = 0;
                pendant = 0;
                userRankList.Clear();
                lastRankingList.Clear();
            }

            // Create MessageInstance
            public IDarMsg NewInstance() {
                // Returns a fresh, empty object of the same type, so a caller holding only the
                // IDarMsg interface can create one to load into.
                return new Info();
            }

            // GetLength
            public int GetLength() {
                // Sums what Save writes, in the same order. The five fixed-width scalars take 36
                // bytes, and context adds a 4-byte prefix plus its encoded bytes. Then come the
                // nested list, a 4-byte entry count, each entry and 1 trailing byte. For example,
                // a context that encodes to 3 bytes with no last-ranking entries gives 36 + 4 + 3
                // + 4 + 1 = 48, plus userRankList.GetLength().
                int Length = 0;
                Length += 8; //score
                Length += 8; //totUserCnt
                Length += 8; //myRank
                Length += 4; //context
                Length += StreamHelper.defaultEncoder_.GetByteCount(context);
                Length += 8; //maxTotalMoney
                Length += 4; //pendant
                Length += userRankList.GetLength();
                // Entry count that is written before the last-ranking entries.
                Length += 4;
                for (int i = 0; i < lastRankingList.Count; ++i)
                {
                    Length += lastRankingList[i].GetLength();
                }
                // Matches the optional-count byte that only Save writes, so SaveWithoutOptional
                // output is one byte shorter than this total.
                Length += 1; //end
       
                return Length;
            }

            // Save
            public bool Save(System.IO.BinaryWriter stream) {
                StreamHelper.Save(stream, score);
                StreamHelper.Save(stream, totUserCnt);
                StreamHelper.Save(stream, myRank);
                StreamHelper.Save(stream, context);
                StreamHelper.Save(stream, maxTotalMoney);
                StreamHelper.Save(stream, pendant);
                // If the nested list fails, writing stops at once and false is returned, with the
                // stream already partly written.
                if (!userRankList.Save(stream))
                    return false;
                // The count goes first so that Load knows how many entries to read back.
                int lastRankingListnum = lastRankingList.Count;
                StreamHelper.Save(stream, lastRankingListnum);
                for (int i = 0; i < lastRankingListnum; ++i)
                {
                    if (!lastRankingList[i].Save(stream))
                    {
                        return false;
                    }
                }
        
                // Zero optional fields follow; Load reads this byte as its optional-field count.
                byte Optional = 0;
                StreamHelper.Save(stream, Optional);
                return true;
            }
            /// <summary>
            /// Uses the same layout as Save but without the trailing optional byte. Pair it only
            /// with LoadWithoutOptional, since Load would try to read that byte.
            /// </summary>
            public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
                StreamHelper.Save(stream, score);
                StreamHelper.Save(stream, totUserCnt);
                StreamHelper.Save(stream, myRank);
                StreamHelper.Save(stream, context);
                StreamHelper.Save(stream, maxTotalMoney);
                StreamHelper.Save(stream, pendant);
                if (!userRankList.Save(stream))
                    return false;
                int lastRankingListnum = lastRankingList.Count;
                StreamHelper.Save(stream, lastRankingListnum);
                for (int i = 0; i < lastRankingListnum; ++i)
                {
                    if (!lastRankingList[i].Save(stream))
                    {
                        return false;
                    }
                }
        
                return true;
            }

            // Load
            public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
                // Reads the fields in Save's order, passing bRequareByteOrder to every read. Any
                // failed read returns false at once, and the fields read before it keep their new
                // values.
                if (!StreamHelper.Load(stream, out score, bRequareByteOrder))
                    return false;
                if (!StreamHelper.Load(stream, out totUserCnt, bRequareByteOrder))
                    return false;
                if (!StreamHelper.Load(stream, out myRank, bRequareByteOrder))
                    return false;
                if (!StreamHelper.Load(stream, out context, bRequareByteOrder))
                    return false;
                if (!StreamHelper.Load(stream, out maxTotalMoney, bRequareByteOrder))
                    return false;
                if (!StreamHelper.Load(stream, out pendant, bRequareByteOrder))
                    return false;
                if (!userRankList.Load(stream, bRequareByteOrder))
                    return false;
                int tmplastRankingListCnt = 0;
                // A zero or negative count reads no entries. Each loaded entry is appended, so
                // entries already in the list stay ahead of the new ones.
                if (!StreamHelper.Load(stream, out tmplastRankingListCnt, bRequareByteOrder))
                {
                    return false;
                }
                for (int i = 0; i < tmplastRankingListCnt; ++i)
                {
                    LastRankingInfo newlastRankingList = new LastRankingInfo();
                    if (!newlastRankingList.Load(stream, bRequareByteOrder))
                    {
                        return false;
                    }
                    lastRankingList.Add(newlastRankingList);
                }
        
                // The optional trailer is a count byte, then one ushort per field whose low three
                // bits give how the value is encoded; Load uses this only to skip the value.
                byte OptionalCount = 0;
                if (!StreamHelper.Load(stream, out OptionalCount, bRequareByteOrder))
                    return false;
                for (uint i = 0; i < OptionalCount; ++i) {
                    ushort TagAndType = 0;
                    if (!StreamHelper.Load(stream, out TagAndType, bRequareByteOrder))
                        return false;
                    // Example: a TagAndType of 0x0013 has low bits 3, so 8 bytes are skipped. Type
                    // 4 reads an int length and skips that many bytes, while types 5 to 7 match no
                    // branch and skip nothing.
                    ushort fusion_type = (ushort)(TagAndType & 0x7);
                    if (fusion_type == 0) {
                        StreamHelper.Skip(stream, 1);
                    } else if (fusion_type == 1) {
                        StreamHelper.Skip(stream, 2);
                    } else if (fusion_type == 2) {
                        StreamHelper.Skip(stream, 4);
                    } else if (fusion_type == 3) {
                        StreamHelper.Skip(stream, 8);
                    } else if (fusion_type == 4) {
                        int dynamic_length = 0;
                        if (!StreamHelper.Load(stream, out dynamic_length, bRequareByteOrder))
                            return false;
                        StreamHelper.Skip(stream, dynamic_length);
                    }
                }
        
                return true;
            }
            /// <summary>
            /// Performs the same reads as Load without the optional trailer, for data written by
            /// SaveWithoutOptional.
            /// </summary>
            public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
                if (!StreamHelper.Load(stream, out score, bRequareByteOrder))
                    return false;
                if (!StreamHelper.Load(stream, out totUserCnt, bRequareByteOrder))
                    return false;
                if (!StreamHelper.Load(stream, out myRank, bRequareByteOrder))
                    return false;
                if (!StreamHelper.Load(stream, out context, bRequareByteOrder))
                    return false;
                if (!StreamHelper.Load(stream, out maxTotalMoney, bRequareByteOrder))
                    return false;
                if (!StreamHelper.Load(stream, out pendant, bRequareByteOrder))
                    return false;
                if (!userRankList.Load(stream, bRequareByteOrder))
                    return false;
                int tmplastRankingListCnt = 0;
                if (!StreamHelper.Load(stream, out tmplastRankingListCnt, bRequareByteOrder))
                {
                    return false;
                }
                for (int i = 0; i < tmplastRankingListCnt; ++i)
                {
                    LastRankingInfo newlastRankingList = new LastRankingInfo();
                    if (!newlastRankingList.Load(stream, bRequareByteOrder))
                    {
                        return false;
                    }
                    lastRankingList.Add(newlastRankingList);
                }
        
                return true;
            }
            public override string ToString() {
                // Builds the JSON form through SaveJSON and returns "{}" if any nested part fails.
                var root = new System.Net.Json.JsonObjectCollection();
                if (!SaveJSON(root))
                    return "{}";
                return root.ToString();
            }
            public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root) {
                // The long fields are written as decimal strings, while pendant is written as a
                // JSON number.
                Json_root.Add(new System.Net.Json.JsonStringValue("score", System.String.Format("{0}", score)));
                Json_root.Add(new System.Net.Json.JsonStringValue("totUserCnt", System.String.Format("{0}", totUserCnt)));
                Json_root.Add(new System.Net.Json.JsonStringValue("myRank", System.String.Format("{0}", myRank)));
                Json_root.Add(new System.Net.Json.JsonStringValue("context", context));
                Json_root.Add(new System.Net.Json.JsonStringValue("maxTotalMoney", System.String.Format("{0}", maxTotalMoney)));
                Json_root.Add(new System.Net.Json.JsonNumericValue("pendant", pendant));
                {
                    // The nested list writes into its own named object, which is added to the root
                    // only if that succeeds.
                    var userRankList_obj = new System.Net.Json.JsonObjectCollection("userRankList");
                    if (!userRankList.SaveJSON(userRankList_obj))
                        return false;
                    Json_root.Add(userRankList_obj);
                }
                {
                    // Each entry becomes an unnamed object in the array. One failing entry returns
                    // false before the array is added, though the scalar fields are already in
                    // Json_root.
                    var lastRankingList_array = new System.Net.Json.JsonArrayCollection("lastRankingList");
                    for (int lastRankingListindex = 0; lastRankingListindex < lastRankingList.Count; ++lastRankingListindex)
                    {
                        var tmp_obj = new System.Net.Json.JsonObjectCollection();
                        if (!lastRankingList[lastRankingListindex].SaveJSON(tmp_obj))
                        {
                            return false;
                        }
                        lastRankingList_array.Add(tmp_obj);
                    }
                    Json_root.Add(lastRankingList_array);
                }
        
                return true;
            }

            // Message Tag Name
            #region MsgTag
            public static uint msgid_ = 748336938;
            /// <summary>
            /// These are static, so GetMessageId and GetMessageName return the same values for
            /// every instance.
            /// </summary>
            public static string msgname_ = "CALVOBEX::CasinoStar::LeaderBoard::Info";
            #endregion
        }
}
