/*
 * Defines five game-protocol message types: a user's rank entry, a list of rank entries, a list of
 * tutorial records, and a request/response pair carrying a sequence key and a user key. Each type
 * implements IDarMsg in the same way: a static id and name, Init and Clear to reset, GetLength to
 * size, paired Save and Load methods that go through StreamHelper, and SaveJSON, which ToString
 * uses. Save writes the fixed fields in a set order, then a zero byte that counts the optional
 * fields. Load reads the same order and then skips any optional fields the sender appended. The
 * WithoutOptional pair writes and reads only the fixed fields, so both ends of a stream must use
 * the same pair.
 */
using Telsavex.Quatano;
using Telsavex.Quatano.Odin.UserManager;
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    /// <summary>
    /// One ranking entry, serialised in this order: a 64-bit score, an int rank, a context string
    /// and a nested GameUserMaster record.
    /// </summary>
    public class UserRankInfo : IDarMsg
    {
        /// <summary>
        /// This field is static and writable, so assigning it changes the id that every instance
        /// returns, because GetMessageId reads it on each call.
        /// </summary>
        public static uint msgid_ = 2653539667u;
        public static string msgname_ = "CALVOBEX::CasinoStar::UserRankInfo";
        public long score;
        public int rank;
        public string context;
        /// <summary>
        /// It is created by the initialiser, so Save, Load and SaveJSON can use it without a null
        /// check. Init leaves it alone and only Clear resets it.
        /// </summary>
        public GameUserMaster userMasterInfo = new GameUserMaster();
        public UserRankInfo()
        {
            Init();
        }
        public uint GetMessageId()
        {
            return msgid_;
        }
        public string GetMessageName()
        {
            return msgname_;
        }
        /// <summary>
        /// Resets score and rank to zero and context to empty. It does not touch userMasterInfo, so
        /// Init on a used instance leaves the nested record as it was.
        /// </summary>
        public void Init()
        {
            score = 0L;
            rank = 0;
            context = string.Empty;
        }
        /// <summary>
        /// Unlike Init, this also clears the nested record, so call it before reusing an instance
        /// for another Load.
        /// </summary>
        public void Clear()
        {
            score = 0L;
            rank = 0;
            context = string.Empty;
            userMasterInfo.Clear();
        }
        /// <summary>
        /// Returns a new default instance, so code that holds only an IDarMsg can make an empty
        /// message of the same type, for example before loading into it.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new UserRankInfo();
        }
        /// <summary>
        /// Adds up 8 for score, 4 for rank, a further 4 plus the encoded byte count of context, the
        /// nested record's own length, and 1 for the trailing optional-field count. For a 3-byte
        /// context and a nested length of 20 this gives 8+4+4+3+20+1 = 40.
        /// </summary>
        public int GetLength()
        {
            int num = 0;
            num += 8;
            num += 4;
            num += 4;
            num += StreamHelper.defaultEncoder_.GetByteCount(context);
            num += userMasterInfo.GetLength();
            return num + 1;
        }
        /// <summary>
        /// Writes score, rank, context and the nested record in that order, then a zero byte
        /// meaning no optional fields follow. If the nested Save fails it returns false, and the
        /// earlier fields are already in the stream.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, score);
            StreamHelper.Save(stream, rank);
            StreamHelper.Save(stream, context);
            if (!userMasterInfo.Save(stream))
            {
                return false;
            }
            byte value = 0;
            StreamHelper.Save(stream, value);
            return true;
        }
        /// <summary>
        /// Uses the same field order as Save but leaves out the trailing count byte, so its output
        /// must be read with LoadWithoutOptional; Load would take the next byte in the stream as
        /// the count.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, score);
            StreamHelper.Save(stream, rank);
            StreamHelper.Save(stream, context);
            return userMasterInfo.Save(stream);
        }
        /// <summary>
        /// Reads the fields in the order Save wrote them and stops at the first failed read. It
        /// then returns false, and the fields read so far keep their new values. bRequareByteOrder
        /// is passed unchanged to every StreamHelper call and to the nested Load.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out score, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out rank, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out context, bRequareByteOrder))
            {
                return false;
            }
            if (!userMasterInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            // The count byte gives the number of optional fields that follow. This type reads none
            // of them, so each one is only skipped, which lets it accept messages that carry extra
            // fields.
            byte b = 0;
            if (!StreamHelper.Load(stream, out b, bRequareByteOrder))
            {
                return false;
            }
            for (uint num = 0u; num < (uint)b; num += 1u)
            {
                ushort num2 = 0;
                if (!StreamHelper.Load(stream, out num2, bRequareByteOrder))
                {
                    return false;
                }
                // The low three bits of each tag decide how much to skip: 0, 1, 2 and 3 skip 1, 2,
                // 4 and 8 bytes. A tag of 11 (binary 1011) gives 3, so 8 bytes are skipped. Values
                // 5 to 7 skip nothing beyond the tag itself.
                ushort num3 = (ushort)(num2 & 7);
                if (num3 == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (num3 == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (num3 == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (num3 == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (num3 == 4)
                {
                    // Type 4 has a length prefix: an int byte count is read first, then that many
                    // bytes are skipped.
                    int bytes = 0;
                    if (!StreamHelper.Load(stream, out bytes, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, bytes);
                }
            }
            return true;
        }
        /// <summary>
        /// Reads only the fixed fields and expects no count byte after them, matching
        /// SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out score, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out rank, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out context, bRequareByteOrder))
            {
                return false;
            }
            return userMasterInfo.Load(stream, bRequareByteOrder);
        }
        /// <summary>
        /// Builds the text through SaveJSON and returns an empty JSON object if that call fails.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection jsonObjectCollection = new JsonObjectCollection();
            if (!SaveJSON(jsonObjectCollection))
            {
                return "{}";
            }
            return jsonObjectCollection.ToString();
        }
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // score is written as a JSON string, not a number, while rank stays numeric, so
            // readers of this JSON must parse score from text.
            Json_root.Add(new JsonStringValue("score", score.ToString()));
            Json_root.Add(new JsonNumericValue("rank", rank));
            Json_root.Add(new JsonStringValue("context", context));
            // The nested record is written into its own named object, which is added to the root
            // only if its SaveJSON succeeds.
            JsonObjectCollection jsonObjectCollection = new JsonObjectCollection("userMasterInfo");
            if (!userMasterInfo.SaveJSON(jsonObjectCollection))
            {
                return false;
            }
            Json_root.Add(jsonObjectCollection);
            return true;
        }
    }
}
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    /// <summary>
    /// Holds a list of UserRankInfo entries as one message. On the wire this is an int count
    /// followed by each entry in list order.
    /// </summary>
    public class UserRankInfoList : IDarMsg
    {
        public static uint msgid_ = 2829940745u;
        public static string msgname_ = "CALVOBEX::CasinoStar::UserRankInfoList";
        public List<UserRankInfo> userRankList = new List<UserRankInfo>();
        public UserRankInfoList()
        {
            Init();
        }
        public uint GetMessageId()
        {
            return msgid_;
        }
        public string GetMessageName()
        {
            return msgname_;
        }
        /// <summary>
        /// There is nothing to reset here: the list comes from its initialiser, and only Clear
        /// empties it.
        /// </summary>
        public void Init()
        {
        }
        public void Clear()
        {
            userRankList.Clear();
        }
        public IDarMsg NewInstance()
        {
            return new UserRankInfoList();
        }
        /// <summary>
        /// Counts 4 bytes for the count, each entry's own length, and 1 for this message's trailing
        /// count byte. Two entries of 40 bytes each give 4+80+1 = 85.
        /// </summary>
        public int GetLength()
        {
            int num = 0;
            num += 4;
            for (int i = 0; i < userRankList.Count; i++)
            {
                num += userRankList[i].GetLength();
            }
            return num + 1;
        }
        /// <summary>
        /// Stops at the first entry whose Save fails and returns false. At that point the full
        /// count and the earlier entries are already written, so the stream holds fewer entries
        /// than the count says.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            int count = userRankList.Count;
            StreamHelper.Save(stream, count);
            for (int i = 0; i < count; i++)
            {
                if (!userRankList[i].Save(stream))
                {
                    return false;
                }
            }
            byte value = 0;
            StreamHelper.Save(stream, value);
            return true;
        }
        /// <summary>
        /// Leaves out only this message's trailing count byte. Each entry is still written with its
        /// full Save and so keeps its own trailing byte; LoadWithoutOptional reads entries with the
        /// full Load to match.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            int count = userRankList.Count;
            StreamHelper.Save(stream, count);
            for (int i = 0; i < count; i++)
            {
                if (!userRankList[i].Save(stream))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Adds loaded entries to userRankList without emptying it first, so loading into a used
        /// instance keeps the old entries unless Clear is called before. A zero or negative count
        /// reads no entries.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            int num = 0;
            if (!StreamHelper.Load(stream, out num, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < num; i++)
            {
                // A new object is made for each element so that every list slot holds its own
                // entry.
                UserRankInfo userRankInfo = new UserRankInfo();
                if (!userRankInfo.Load(stream, bRequareByteOrder))
                {
                    // On failure the entries loaded so far stay in the list, and the entry that
                    // failed is not added.
                    return false;
                }
                userRankList.Add(userRankInfo);
            }
            byte b = 0;
            if (!StreamHelper.Load(stream, out b, bRequareByteOrder))
            {
                return false;
            }
            // Optional fields after the entries are skipped in the same way as in
            // UserRankInfo.Load, using the low three bits of each tag.
            for (uint num2 = 0u; num2 < (uint)b; num2 += 1u)
            {
                ushort num3 = 0;
                if (!StreamHelper.Load(stream, out num3, bRequareByteOrder))
                {
                    return false;
                }
                ushort num4 = (ushort)(num3 & 7);
                if (num4 == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (num4 == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (num4 == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (num4 == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (num4 == 4)
                {
                    int bytes = 0;
                    if (!StreamHelper.Load(stream, out bytes, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, bytes);
                }
            }
            return true;
        }
        /// <summary>
        /// Reads the count and the entries but no trailing count byte of its own. It still uses
        /// each entry's full Load, which matches SaveWithoutOptional using each entry's full Save.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            int num = 0;
            if (!StreamHelper.Load(stream, out num, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < num; i++)
            {
                UserRankInfo userRankInfo = new UserRankInfo();
                if (!userRankInfo.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
                userRankList.Add(userRankInfo);
            }
            return true;
        }
        public override string ToString()
        {
            JsonObjectCollection jsonObjectCollection = new JsonObjectCollection();
            if (!SaveJSON(jsonObjectCollection))
            {
                return "{}";
            }
            return jsonObjectCollection.ToString();
        }
        /// <summary>
        /// Each entry becomes an unnamed object in the userRankList array, in list order. If one
        /// entry fails, the method returns false and the root gets no array at all.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            JsonArrayCollection jsonArrayCollection = new JsonArrayCollection("userRankList");
            for (int i = 0; i < userRankList.Count; i++)
            {
                JsonObjectCollection jsonObjectCollection = new JsonObjectCollection();
                if (!userRankList[i].SaveJSON(jsonObjectCollection))
                {
                    return false;
                }
                jsonArrayCollection.Add(jsonObjectCollection);
            }
            Json_root.Add(jsonArrayCollection);
            return true;
        }
    }
}
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    /// <summary>
    /// Uses the same list layout as UserRankInfoList but holds UserTutorialInfo records, named
    /// userTutorialInfoList in JSON.
    /// </summary>
    public class UserTutorialInfos : IDarMsg
    {
        public static uint msgid_ = 3496944918u;
        public static string msgname_ = "CALVOBEX::CasinoStar::UserTutorialInfos";
        public List<UserTutorialInfo> userTutorialInfoList = new List<UserTutorialInfo>();
        public UserTutorialInfos()
        {
            Init();
        }
        public uint GetMessageId()
        {
            return msgid_;
        }
        public string GetMessageName()
        {
            return msgname_;
        }
        public void Init()
        {
        }
        public void Clear()
        {
            userTutorialInfoList.Clear();
        }
        public IDarMsg NewInstance()
        {
            return new UserTutorialInfos();
        }
        /// <summary>
        /// Counts 4 for the count, each record's length and 1 for the trailing byte, so an empty
        /// list gives 4+0+1 = 5.
        /// </summary>
        public int GetLength()
        {
            int num = 0;
            num += 4;
            for (int i = 0; i < userTutorialInfoList.Count; i++)
            {
                num += userTutorialInfoList[i].GetLength();
            }
            return num + 1;
        }
        /// <summary>
        /// Writes the count, each record through its full Save, and then this message's zero count
        /// byte. It returns false at the first record that fails.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            int count = userTutorialInfoList.Count;
            StreamHelper.Save(stream, count);
            for (int i = 0; i < count; i++)
            {
                if (!userTutorialInfoList[i].Save(stream))
                {
                    return false;
                }
            }
            byte value = 0;
            StreamHelper.Save(stream, value);
            return true;
        }
        /// <summary>
        /// Same as Save without the final count byte. The records still carry their own trailing
        /// bytes.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            int count = userTutorialInfoList.Count;
            StreamHelper.Save(stream, count);
            for (int i = 0; i < count; i++)
            {
                if (!userTutorialInfoList[i].Save(stream))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Adds to the existing list just as UserRankInfoList.Load does, so call Clear first to
        /// replace the contents instead of extending them.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            int num = 0;
            if (!StreamHelper.Load(stream, out num, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < num; i++)
            {
                UserTutorialInfo userTutorialInfo = new UserTutorialInfo();
                if (!userTutorialInfo.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
                userTutorialInfoList.Add(userTutorialInfo);
            }
            byte b = 0;
            if (!StreamHelper.Load(stream, out b, bRequareByteOrder))
            {
                return false;
            }
            // Skips the optional fields by the low three bits of each tag, with type 4 reading an
            // int length before skipping.
            for (uint num2 = 0u; num2 < (uint)b; num2 += 1u)
            {
                ushort num3 = 0;
                if (!StreamHelper.Load(stream, out num3, bRequareByteOrder))
                {
                    return false;
                }
                ushort num4 = (ushort)(num3 & 7);
                if (num4 == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (num4 == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (num4 == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (num4 == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (num4 == 4)
                {
                    int bytes = 0;
                    if (!StreamHelper.Load(stream, out bytes, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, bytes);
                }
            }
            return true;
        }
        /// <summary>
        /// Reads the count and records without this message's trailing byte and keeps any records
        /// loaded before a failure.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            int num = 0;
            if (!StreamHelper.Load(stream, out num, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < num; i++)
            {
                UserTutorialInfo userTutorialInfo = new UserTutorialInfo();
                if (!userTutorialInfo.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
                userTutorialInfoList.Add(userTutorialInfo);
            }
            return true;
        }
        public override string ToString()
        {
            JsonObjectCollection jsonObjectCollection = new JsonObjectCollection();
            if (!SaveJSON(jsonObjectCollection))
            {
                return "{}";
            }
            return jsonObjectCollection.ToString();
        }
        /// <summary>
        /// Writes the records as an array of objects. The array is added to the root only if every
        /// record serialises.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            JsonArrayCollection jsonArrayCollection = new JsonArrayCollection("userTutorialInfoList");
            for (int i = 0; i < userTutorialInfoList.Count; i++)
            {
                JsonObjectCollection jsonObjectCollection = new JsonObjectCollection();
                if (!userTutorialInfoList[i].SaveJSON(jsonObjectCollection))
                {
                    return false;
                }
                jsonArrayCollection.Add(jsonObjectCollection);
            }
            Json_root.Add(jsonArrayCollection);
            return true;
        }
    }
}
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    /// <summary>
    /// Request message holding a sequence key and a user key, written to the stream in that order.
    /// </summary>
    public class ViewAdVideo_Req : IDarMsg
    {
        public static uint msgid_ = 1304540738u;
        public static string msgname_ = "CALVOBEX::CasinoStar::ViewAdVideo_Req";
        public uint seqKey;
        public UserKey userKey = new UserKey();
        public ViewAdVideo_Req()
        {
            Init();
        }
        public uint GetMessageId()
        {
            return msgid_;
        }
        public string GetMessageName()
        {
            return msgname_;
        }
        /// <summary>
        /// Resets only seqKey; userKey keeps its state until Clear is called.
        /// </summary>
        public void Init()
        {
            seqKey = 0u;
        }
        public void Clear()
        {
            seqKey = 0u;
            userKey.Clear();
        }
        public IDarMsg NewInstance()
        {
            return new ViewAdVideo_Req();
        }
        /// <summary>
        /// Counts 4 for seqKey, the user key's own length, and 1 for the trailing count byte.
        /// </summary>
        public int GetLength()
        {
            int num = 0;
            num += 4;
            num += userKey.GetLength();
            return num + 1;
        }
        /// <summary>
        /// Writes seqKey, then the user key, then the zero count byte. It returns false, with
        /// seqKey already written, if the user key fails.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (!userKey.Save(stream))
            {
                return false;
            }
            byte value = 0;
            StreamHelper.Save(stream, value);
            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            return userKey.Save(stream);
        }
        /// <summary>
        /// Reads seqKey and the user key in the order they were written, then skips any optional
        /// fields listed in the count byte.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }
            if (!userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            byte b = 0;
            if (!StreamHelper.Load(stream, out b, bRequareByteOrder))
            {
                return false;
            }
            for (uint num = 0u; num < (uint)b; num += 1u)
            {
                ushort num2 = 0;
                if (!StreamHelper.Load(stream, out num2, bRequareByteOrder))
                {
                    return false;
                }
                ushort num3 = (ushort)(num2 & 7);
                if (num3 == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (num3 == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (num3 == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (num3 == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (num3 == 4)
                {
                    int bytes = 0;
                    if (!StreamHelper.Load(stream, out bytes, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, bytes);
                }
            }
            return true;
        }
        /// <summary>
        /// The short-circuit &amp;&amp; keeps the read order and means userKey is never read if
        /// reading seqKey fails.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            return StreamHelper.Load(stream, out seqKey, bRequareByteOrder) && userKey.Load(stream, bRequareByteOrder);
        }
        public override string ToString()
        {
            JsonObjectCollection jsonObjectCollection = new JsonObjectCollection();
            if (!SaveJSON(jsonObjectCollection))
            {
                return "{}";
            }
            return jsonObjectCollection.ToString();
        }
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // seqKey is an unsigned 32-bit value and is written as a JSON number.
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            JsonObjectCollection jsonObjectCollection = new JsonObjectCollection("userKey");
            if (!userKey.SaveJSON(jsonObjectCollection))
            {
                return false;
            }
            Json_root.Add(jsonObjectCollection);
            return true;
        }
    }
}
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    /// <summary>
    /// Response message holding seqKey, an error code, a user key and a result flag. On the wire,
    /// result comes after userKey even though it is declared before it.
    /// </summary>
    public class ViewAdVideo_Res : IDarMsg
    {
        public static uint msgid_ = 3464658801u;
        public static string msgname_ = "CALVOBEX::CasinoStar::ViewAdVideo_Res";
        public uint seqKey;
        public uint errorcode;
        public bool result;
        public UserKey userKey = new UserKey();
        public ViewAdVideo_Res()
        {
            Init();
        }
        public uint GetMessageId()
        {
            return msgid_;
        }
        public string GetMessageName()
        {
            return msgname_;
        }
        /// <summary>
        /// Resets seqKey, errorcode and result but leaves userKey as it is.
        /// </summary>
        public void Init()
        {
            seqKey = 0u;
            errorcode = 0u;
            result = false;
        }
        public void Clear()
        {
            seqKey = 0u;
            errorcode = 0u;
            userKey.Clear();
            result = false;
        }
        public IDarMsg NewInstance()
        {
            return new ViewAdVideo_Res();
        }
        /// <summary>
        /// Counts 4 for seqKey, 4 for errorcode, the user key's length, 1 for result and 1 for the
        /// trailing count byte. With a 12-byte user key the total is 4+4+12+1+1 = 22.
        /// </summary>
        public int GetLength()
        {
            int num = 0;
            num += 4;
            num += 4;
            num += userKey.GetLength();
            num++;
            return num + 1;
        }
        /// <summary>
        /// Writes seqKey, errorcode, userKey and result in that order, then the zero count byte. If
        /// the user key fails it returns before writing result.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (!userKey.Save(stream))
            {
                return false;
            }
            StreamHelper.Save(stream, result);
            byte value = 0;
            StreamHelper.Save(stream, value);
            return true;
        }
        /// <summary>
        /// Uses the same order as Save without the count byte, for use with LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (!userKey.Save(stream))
            {
                return false;
            }
            StreamHelper.Save(stream, result);
            return true;
        }
        /// <summary>
        /// Reads in the written order, with result after userKey. Bytes laid out in declaration
        /// order would be read into the wrong fields.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
            {
                return false;
            }
            if (!userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out result, bRequareByteOrder))
            {
                return false;
            }
            byte b = 0;
            if (!StreamHelper.Load(stream, out b, bRequareByteOrder))
            {
                return false;
            }
            // Any optional fields the sender appended are skipped by tag type, as in the other
            // messages, so they never change this object.
            for (uint num = 0u; num < (uint)b; num += 1u)
            {
                ushort num2 = 0;
                if (!StreamHelper.Load(stream, out num2, bRequareByteOrder))
                {
                    return false;
                }
                ushort num3 = (ushort)(num2 & 7);
                if (num3 == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (num3 == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (num3 == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (num3 == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (num3 == 4)
                {
                    int bytes = 0;
                    if (!StreamHelper.Load(stream, out bytes, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, bytes);
                }
            }
            return true;
        }
        /// <summary>
        /// The chain of &amp;&amp; stops at the first failed read, and the fields read before it
        /// keep their new values.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            return StreamHelper.Load(stream, out seqKey, bRequareByteOrder) && StreamHelper.Load(stream, out errorcode, bRequareByteOrder) && userKey.Load(stream, bRequareByteOrder) && StreamHelper.Load(stream, out result, bRequareByteOrder);
        }
        public override string ToString()
        {
            JsonObjectCollection jsonObjectCollection = new JsonObjectCollection();
            if (!SaveJSON(jsonObjectCollection))
            {
                return "{}";
            }
            return jsonObjectCollection.ToString();
        }
        /// <summary>
        /// The JSON keys follow the binary order, with result last, and the nested user key is
        /// added only if its SaveJSON succeeds.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorcode", errorcode));
            JsonObjectCollection jsonObjectCollection = new JsonObjectCollection("userKey");
            if (!userKey.SaveJSON(jsonObjectCollection))
            {
                return false;
            }
            Json_root.Add(jsonObjectCollection);
            Json_root.Add(new JsonBooleanValue("result", result));
            return true;
        }
    }
}
