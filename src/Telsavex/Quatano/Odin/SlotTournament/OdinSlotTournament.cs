/*
 * Defines five slot-tournament message types that implement IDarMsg, each pairing a static numeric
 * id and name with a set of fields. Save hands the fields to StreamHelper in declaration order and
 * then writes a zero optional-field count. Load reads the same fields in the same order, then
 * reads that count and skips each optional entry by the type tag in its field sign. The
 * WithoutOptional pair drops the count byte, so sender and receiver must use matching pairs.
 * ToString builds JSON through SaveJSON, writing long fields as strings and int fields as numbers.
 */
using System.Net.Json;
namespace Telsavex.Quatano.Odin.SlotTournament
{
    /// <summary>
    /// Wire order is uid, gameUid, rank, score, tournamentRemainTime, and Save, Load, GetLength and
    /// SaveJSON all follow that order.
    /// </summary>
    public class OnUserEndGameTournamentNotiInfo : IDarMsg
    {
        /// <summary>
        /// Static and not readonly, so every instance shares this id and an assignment anywhere
        /// changes what GetMessageId returns for all of them.
        /// </summary>
        public static uint msgid_ = 4239756108;
        public static string msgname_ = "Odin::SlotTournament::OnUserEndGameTournamentNotiInfo";
        public long uid;
        public long gameUid;
        public int rank;
        public long score;
        public long tournamentRemainTime;
        /// <summary>
        /// Calling Init here means a freshly built message has all fields at zero before any Load.
        /// </summary>
        public OnUserEndGameTournamentNotiInfo()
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
            uid = 0;
            gameUid = 0;
            rank = 0;
            score = 0;
            tournamentRemainTime = 0;
        }
        /// <summary>
        /// Performs the same resets as Init, so a reused instance looks exactly like a new one.
        /// </summary>
        public void Clear()
        {
            uid = 0;
            gameUid = 0;
            rank = 0;
            score = 0;
            tournamentRemainTime = 0;
        }
        /// <summary>
        /// Returns a new zeroed instance and copies none of this object's field values.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new OnUserEndGameTournamentNotiInfo();
        }
        /// <summary>
        /// Sums the sizes of the fields Save writes, plus one byte for the optional count: 8 + 8 +
        /// 4 + 8 + 8 + 1 = 37.
        /// </summary>
        public int GetLength()
        {
            int nSize = 0;
            nSize += sizeof(long);
            nSize += sizeof(long);
            nSize += sizeof(int);
            nSize += sizeof(long);
            nSize += sizeof(long);
            nSize += 1; // Add Optional Size.
            return nSize;
        }
        /// <summary>
        /// The write order here must match Load exactly, because Load has no field names or tags
        /// for the fixed fields and reads them by position.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, uid);
            StreamHelper.Save(stream, gameUid);
            StreamHelper.Save(stream, rank);
            StreamHelper.Save(stream, score);
            StreamHelper.Save(stream, tournamentRemainTime);
            // No optional fields are ever written, so a reader using Load gets a count of zero and
            // its skip loop does not run.
            byte bOptionSize = 0;
            StreamHelper.Save(stream, bOptionSize);
            return true;
        }
        /// <summary>
        /// Produces the same bytes as Save minus the trailing count byte, so it only pairs with
        /// LoadWithoutOptional; Load on this output would take the next byte of the stream as the
        /// option count.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, uid);
            StreamHelper.Save(stream, gameUid);
            StreamHelper.Save(stream, rank);
            StreamHelper.Save(stream, score);
            StreamHelper.Save(stream, tournamentRemainTime);
            return true;
        }
        /// <summary>
        /// Returns false at the first failed read; fields read before that point keep their newly
        /// loaded values instead of being restored. bRequareByteOrder is passed unchanged to every
        /// StreamHelper.Load call.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out gameUid, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out rank, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out score, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out tournamentRemainTime, bRequareByteOrder))
                return false;
            // Optional
            byte optionCount = 0;
            if (!StreamHelper.Load(stream, out optionCount, bRequareByteOrder))
                return false;
            // Each optional entry is a ushort field sign followed by a value whose size follows
            // from the tag, so entries this class does not know are passed over and the stream
            // stays aligned for whatever follows.
            for (uint i = 0; i < optionCount; i++)
            {
                ushort fieldSign = 0;
                if (!StreamHelper.Load(stream, out fieldSign, bRequareByteOrder))
                    return false;
                // The low three bits select the value size. For example a field sign of 19 gives
                // 19 & 7 = 3, so 8 bytes are skipped; tags 5 to 7 skip nothing and the loop reads
                // the next field sign directly.
                ushort type = (ushort)(fieldSign & 7);
                if (type == 0)
                    StreamHelper.Skip(stream, 1);
                else if (type == 1)
                    StreamHelper.Skip(stream, 2);
                else if (type == 2)
                    StreamHelper.Skip(stream, 4);
                else if (type == 3)
                    StreamHelper.Skip(stream, 8);
                else if (type == 4)
                {
                    // Tag 4 is length-prefixed: an int byte count is read first, then that many
                    // bytes are skipped, e.g. a prefix of 5 skips 5 more bytes.
                    int size = 0;
                    if (!StreamHelper.Load(stream, out size, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, size);
                }
            }
            return true;
        }
        /// <summary>
        /// Reads only the five fixed fields and leaves the stream right after tournamentRemainTime,
        /// matching SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out gameUid, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out rank, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out score, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out tournamentRemainTime, bRequareByteOrder))
                return false;
            return true;
        }
        /// <summary>
        /// SaveJSON in this class always returns true, so the "{}" fallback is not reached here.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
            {
                return "{}";
   }
            return Json_root.ToString();
        }
        /// <summary>
        /// Long fields are written as JSON strings through ToString, so readers must parse uid,
        /// gameUid, score and tournamentRemainTime from text.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("uid", uid.ToString()));
            Json_root.Add(new JsonStringValue("gameUid", gameUid.ToString()));
            // rank is an int and is the only field of this message written as a JSON number.
            Json_root.Add(new JsonNumericValue("rank", rank));
            Json_root.Add(new JsonStringValue("score", score.ToString()));
            Json_root.Add(new JsonStringValue("tournamentRemainTime", tournamentRemainTime.ToString()));
            return true;
        }
    }
    /// <summary>
    /// Wire order is gameUid then uid, the reverse of the previous class, so the two must not be
    /// read with each other's layout.
    /// </summary>
    public class RefreshGameUserRankDelivery : IDarMsg
    {
        public static uint msgid_ = 3602150294;
        public static string msgname_ = "Odin::SlotTournament::RefreshGameUserRankDelivery";
        public long gameUid;
        public long uid;
        public RefreshGameUserRankDelivery()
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
            gameUid = 0;
            uid = 0;
        }
        public void Clear()
        {
            gameUid = 0;
            uid = 0;
        }
        public IDarMsg NewInstance()
        {
            return new RefreshGameUserRankDelivery();
        }
        /// <summary>
        /// 8 + 8 + 1 = 17 bytes: two longs and the optional-count byte.
        /// </summary>
        public int GetLength()
        {
            int nSize = 0;
            nSize += sizeof(long);
            nSize += sizeof(long);
            nSize += 1; // Add Optional Size.
            return nSize;
        }
        /// <summary>
        /// Writes gameUid, uid and then a zero option count, matching the order Load expects.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, gameUid);
            StreamHelper.Save(stream, uid);
            byte bOptionSize = 0;
            StreamHelper.Save(stream, bOptionSize);
            return true;
        }
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, gameUid);
            StreamHelper.Save(stream, uid);
            return true;
        }
        /// <summary>
        /// Same optional-skipping loop as the other messages; a false return leaves any already
        /// loaded id fields changed.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out gameUid, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder))
                return false;
            // Optional
            byte optionCount = 0;
            if (!StreamHelper.Load(stream, out optionCount, bRequareByteOrder))
                return false;
            for (uint i = 0; i < optionCount; i++)
            {
                ushort fieldSign = 0;
                if (!StreamHelper.Load(stream, out fieldSign, bRequareByteOrder))
                    return false;
                // Field sign low bits pick the skip size: 0 to 3 give 1, 2, 4 or 8 bytes, and 4
                // reads an int length first.
                ushort type = (ushort)(fieldSign & 7);
                if (type == 0)
                    StreamHelper.Skip(stream, 1);
                else if (type == 1)
                    StreamHelper.Skip(stream, 2);
                else if (type == 2)
                    StreamHelper.Skip(stream, 4);
                else if (type == 3)
                    StreamHelper.Skip(stream, 8);
                else if (type == 4)
                {
                    int size = 0;
                    if (!StreamHelper.Load(stream, out size, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, size);
                }
            }
            return true;
        }
        /// <summary>
        /// Reads the two longs only; the stream must come from SaveWithoutOptional, not Save.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out gameUid, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder))
                return false;
            return true;
        }
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
            {
                return "{}";
   }
            return Json_root.ToString();
        }
        /// <summary>
        /// Both ids are emitted as JSON strings.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("gameUid", gameUid.ToString()));
            Json_root.Add(new JsonStringValue("uid", uid.ToString()));
            return true;
        }
    }
    /// <summary>
    /// Has no fields, so its whole wire form under Save is the single optional-count byte.
    /// </summary>
    public class StartGameResult : IDarMsg
    {
        public static uint msgid_ = 3017586085;
        public static string msgname_ = "Odin::SlotTournament::StartGameResult";
        public StartGameResult()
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
        }
        public IDarMsg NewInstance()
        {
            return new StartGameResult();
        }
        /// <summary>
        /// Only the count byte is counted, giving a length of 1.
        /// </summary>
        public int GetLength()
        {
            int nSize = 0;
            nSize += 1; // Add Optional Size.
            return nSize;
        }
        public bool Save(System.IO.BinaryWriter stream)
        {
            byte bOptionSize = 0;
            StreamHelper.Save(stream, bOptionSize);
            return true;
        }
        /// <summary>
        /// Writes nothing at all, so an empty payload is valid under this pair.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            return true;
        }
        /// <summary>
        /// Still consumes and skips any optional entries a sender included, so the stream position
        /// ends past them.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            // Optional
            byte optionCount = 0;
            if (!StreamHelper.Load(stream, out optionCount, bRequareByteOrder))
                return false;
            for (uint i = 0; i < optionCount; i++)
            {
                ushort fieldSign = 0;
                if (!StreamHelper.Load(stream, out fieldSign, bRequareByteOrder))
                    return false;
                ushort type = (ushort)(fieldSign & 7);
                if (type == 0)
                    StreamHelper.Skip(stream, 1);
                else if (type == 1)
                    StreamHelper.Skip(stream, 2);
                else if (type == 2)
                    StreamHelper.Skip(stream, 4);
                else if (type == 3)
                    StreamHelper.Skip(stream, 8);
                else if (type == 4)
                {
                    int size = 0;
                    if (!StreamHelper.Load(stream, out size, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, size);
                }
            }
            return true;
        }
        /// <summary>
        /// Reads nothing and always succeeds, mirroring SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            return true;
        }
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
            {
                return "{}";
   }
            return Json_root.ToString();
        }
        /// <summary>
        /// Adds no members, so ToString yields an empty JSON object collection.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            return true;
        }
    }
    /// <summary>
    /// Carries a single int state with no field names on the wire.
    /// </summary>
    public class TournamentState : IDarMsg
    {
        public static uint msgid_ = 3418295609;
        public static string msgname_ = "Odin::SlotTournament::TournamentState";
        public int state;
        public TournamentState()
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
            state = 0;
        }
        public void Clear()
        {
            state = 0;
        }
        public IDarMsg NewInstance()
        {
            return new TournamentState();
        }
        /// <summary>
        /// 4 bytes for state plus 1 for the optional count gives 5.
        /// </summary>
        public int GetLength()
        {
            int nSize = 0;
            nSize += sizeof(int);
            nSize += 1; // Add Optional Size.
            return nSize;
        }
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, state);
            byte bOptionSize = 0;
            StreamHelper.Save(stream, bOptionSize);
            return true;
        }
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, state);
            return true;
        }
        /// <summary>
        /// state is read first, then the optional block; a failure on the count byte still leaves
        /// state set.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out state, bRequareByteOrder))
                return false;
            // Optional
            byte optionCount = 0;
            if (!StreamHelper.Load(stream, out optionCount, bRequareByteOrder))
                return false;
            for (uint i = 0; i < optionCount; i++)
            {
                ushort fieldSign = 0;
                if (!StreamHelper.Load(stream, out fieldSign, bRequareByteOrder))
                    return false;
                // Masking with 7 keeps only the size tag; the upper bits of the field sign are
                // read but not used here.
                ushort type = (ushort)(fieldSign & 7);
                if (type == 0)
                    StreamHelper.Skip(stream, 1);
                else if (type == 1)
                    StreamHelper.Skip(stream, 2);
                else if (type == 2)
                    StreamHelper.Skip(stream, 4);
                else if (type == 3)
                    StreamHelper.Skip(stream, 8);
                else if (type == 4)
                {
                    int size = 0;
                    if (!StreamHelper.Load(stream, out size, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, size);
                }
            }
            return true;
        }
        /// <summary>
        /// Reads just the 4-byte state and nothing after it.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out state, bRequareByteOrder))
                return false;
            return true;
        }
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
            {
                return "{}";
   }
            return Json_root.ToString();
        }
        /// <summary>
        /// state is an int and is written as a JSON number.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("state", state));
            return true;
        }
    }
    /// <summary>
    /// Wire order is score, credits, rank, gameState, gameUserState: two longs followed by three
    /// ints.
    /// </summary>
    public class UpdateGameScoreResult : IDarMsg
    {
        public static uint msgid_ = 282151559;
        public static string msgname_ = "Odin::SlotTournament::UpdateGameScoreResult";
        public long score;
        public long credits;
        public int rank;
        public int gameState;
        public int gameUserState;
        public UpdateGameScoreResult()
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
            score = 0;
            credits = 0;
            rank = 0;
            gameState = 0;
            gameUserState = 0;
        }
        public void Clear()
        {
            score = 0;
            credits = 0;
            rank = 0;
            gameState = 0;
            gameUserState = 0;
        }
        public IDarMsg NewInstance()
        {
            return new UpdateGameScoreResult();
        }
        /// <summary>
        /// 8 + 8 + 4 + 4 + 4 + 1 = 29 bytes including the optional-count byte.
        /// </summary>
        public int GetLength()
        {
            int nSize = 0;
            nSize += sizeof(long);
            nSize += sizeof(long);
            nSize += sizeof(int);
            nSize += sizeof(int);
            nSize += sizeof(int);
            nSize += 1; // Add Optional Size.
            return nSize;
        }
        /// <summary>
        /// Reordering these writes would shift every later field on the reading side, since fields
        /// are placed by position only.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, score);
            StreamHelper.Save(stream, credits);
            StreamHelper.Save(stream, rank);
            StreamHelper.Save(stream, gameState);
            StreamHelper.Save(stream, gameUserState);
            byte bOptionSize = 0;
            StreamHelper.Save(stream, bOptionSize);
            return true;
        }
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, score);
            StreamHelper.Save(stream, credits);
            StreamHelper.Save(stream, rank);
            StreamHelper.Save(stream, gameState);
            StreamHelper.Save(stream, gameUserState);
            return true;
        }
        /// <summary>
        /// Loads the five fixed fields in Save order and stops at the first failure, leaving
        /// earlier fields with their new values.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out score, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out credits, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out rank, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out gameState, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out gameUserState, bRequareByteOrder))
                return false;
            // Optional
            byte optionCount = 0;
            if (!StreamHelper.Load(stream, out optionCount, bRequareByteOrder))
                return false;
            for (uint i = 0; i < optionCount; i++)
            {
                ushort fieldSign = 0;
                if (!StreamHelper.Load(stream, out fieldSign, bRequareByteOrder))
                    return false;
                // Example: a field sign of 12 gives 12 & 7 = 4, so an int length is read and that
                // many bytes are skipped.
                ushort type = (ushort)(fieldSign & 7);
                if (type == 0)
                    StreamHelper.Skip(stream, 1);
                else if (type == 1)
                    StreamHelper.Skip(stream, 2);
                else if (type == 2)
                    StreamHelper.Skip(stream, 4);
                else if (type == 3)
                    StreamHelper.Skip(stream, 8);
                else if (type == 4)
                {
                    int size = 0;
                    if (!StreamHelper.Load(stream, out size, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, size);
                }
            }
            return true;
        }
        /// <summary>
        /// Mirrors SaveWithoutOptional; no count byte is expected after gameUserState.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out score, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out credits, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out rank, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out gameState, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out gameUserState, bRequareByteOrder))
                return false;
            return true;
        }
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
            {
                return "{}";
   }
            return Json_root.ToString();
        }
        /// <summary>
        /// score and credits are longs and go out as strings, while rank, gameState and
        /// gameUserState are ints and go out as numbers.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("score", score.ToString()));
            Json_root.Add(new JsonStringValue("credits", credits.ToString()));
            Json_root.Add(new JsonNumericValue("rank", rank));
            Json_root.Add(new JsonNumericValue("gameState", gameState));
            Json_root.Add(new JsonNumericValue("gameUserState", gameUserState));
            return true;
        }
    }
}
