/*
 * Defines four tournament messages that implement IDarMsg, each encoded as a fixed block of
 * required fields, then a one-byte count of optional entries, then the entries themselves. Save
 * writes the fixed fields in declaration order, then the count, then each entry as a ushort tag
 * and its value. The tag holds a field index shifted left by 3, with a 3-bit type code in the low
 * bits. Load reads the same layout, fills the entries whose index it knows and skips the others by
 * their type code. GetLength must agree byte for byte with Save, and ToString renders the fields
 * through SaveJSON.
 */
using System;
using System.IO;
using System.Net.Json;
using System.Xml.Serialization;

    //------------------------------------------------------------------------
    // 게임 유저 정보
    //------------------------------------------------------------------------
namespace Telsavex.Quatano.Odin.SlotTournament {
    public class GameUserInfo : IDarMsg
    {
        /// <summary>
        /// GetMessageId hands back this static field, so every instance reports the same id; since
        /// it is not readonly, assigning it changes the id for all GameUserInfo messages.
        /// </summary>
        public static uint msgid_ = 1457100434;
        public static string msgname_ = "Odin::SlotTournament::GameUserInfo";
    
        /// <summary>
        /// The declaration order of the eight fields from gameUid to tableUid is the wire order
        /// used by Save, Load and GetLength; reordering them changes the binary layout.
        /// </summary>
        public long gameUid;
        // 토너먼트 게임 unique id
        public long uid;
        // 유저 unique id
        public int state;
        // 유저 게임 상태
        public int rank;
        // 토너먼트 전체 순위
        public long score;
        // 토너먼트 전체 점수
        public long prizeMoney;
        // 토너먼트 전체 상금
        public long credits;
        // 현재 보유 credits
        public long tableUid;
        // 현재 게임 중인 테이블 uid
        public string name;
        // 유저 닉네임
        public string fbid;
        // 유저 fbid
        public int accountSite;
        /// <summary>
        /// Sent only as an optional entry with type code 0, a single byte, as counted in GetLength.
        /// </summary>
        public bool isAcceptPrize;
        // 상금을 수락했었는지 여부
        public long startDate;
        // 토너먼트에 참여한 시간
        public long endDate;
        // 토너먼트에 끝낸 시간 (끝낸 유저만)
    
        public GameUserInfo()
        {
            // Starting from Init means name and fbid are empty strings rather than null before any
            // Load.
            Init();
        }
    
        public UInt32 GetMessageId()
        {
            return msgid_;
        }
    
        public string GetMessageName()
        {
            return msgname_;
        }
    
        /// <summary>
        /// Sets the same defaults as Clear; a new field needs a reset in both methods to keep them
        /// identical.
        /// </summary>
        public void Init()
        {
            gameUid = 0;
            uid = 0;
            state = 0;
            rank = 0;
            score = 0;
            prizeMoney = 0;
            credits = 0;
            tableUid = 0;
            name = System.String.Empty;
            fbid = System.String.Empty;
            accountSite = 0;
            isAcceptPrize = false;
            startDate = 0;
            endDate = 0;
        }

        public void Clear()
        {
            gameUid = 0;
            uid = 0;
            state = 0;
            rank = 0;
            score = 0;
            prizeMoney = 0;
            credits = 0;
            tableUid = 0;
            name = System.String.Empty;
            fbid = System.String.Empty;
            accountSite = 0;
            isAcceptPrize = false;
            startDate = 0;
            endDate = 0;
        }
        
        /// <summary>
        /// Returns a fresh default-initialised message and copies none of this instance's values.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new GameUserInfo();
        }
    
        /// <summary>
        /// Fixed fields take 56 bytes and the count byte 1; each string entry adds 10 plus its
        /// encoded bytes, accountSite 6, isAcceptPrize 3, and each date 10. With empty name and
        /// fbid: 57 + 10 + 10 + 6 + 3 + 10 + 10 = 106.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += 8; // gameUid
            length += 8; // uid
            length += 4; // state
            length += 4; // rank
            length += 8; // score
            length += 8; // prizeMoney
            length += 8; // credits
            length += 8; // tableUid
            // Must stay in step with the optional value written in Save; one byte caps the entries
            // at 255.
            length += 1; // optional buffer count
            length += 2; // offset name
            length += 4; // length name
            length += 4; // string size name
            // The byte count comes from the same encoder that Save's byteSize uses, so a
            // multi-byte character adds more than one byte here.
            length += StreamHelper.defaultEncoder_.GetByteCount(name);
            length += 2; // offset fbid
            length += 4; // length fbid
            length += 4; // string size fbid
            length += StreamHelper.defaultEncoder_.GetByteCount(fbid);
            length += 2; // offset accountSite
            length += 4; // optional 4byte
            length += 2; // offset isAcceptPrize
            length += 1; // optional 1byte
            length += 2; // offset startDate
            length += 8; // optional 8byte
            length += 2; // offset endDate
            length += 8; // optional 8byte
            return length;
        }
    
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, gameUid);
            StreamHelper.Save(stream, uid);
            StreamHelper.Save(stream, state);
            StreamHelper.Save(stream, rank);
            StreamHelper.Save(stream, score);
            StreamHelper.Save(stream, prizeMoney);
            StreamHelper.Save(stream, credits);
            StreamHelper.Save(stream, tableUid);
            // Load runs its entry loop exactly this many times, so this must equal the six blocks
            // written below; a new entry needs this count and GetLength raised together.
            byte optional = 6;
            StreamHelper.Save(stream, optional);
            {
                // 2749 << 3 is 21992, and OR-ing type 4 (length-prefixed) gives tag 21996. Indexes
                // must stay at or below 8191 so the shifted value fits in a ushort.
                ushort offset = (2749 << 3) | 4;
                StreamHelper.Save(stream, offset);
                // The size covers the encoded bytes plus 4 for the string's own size slot counted
                // in GetLength. A reader that does not know index 2749 reads this number and skips
                // exactly that many bytes, passing over the whole string.
                uint byteSize = (uint)(StreamHelper.defaultEncoder_.GetByteCount(name) + sizeof(int));
                StreamHelper.Save(stream, byteSize);
                StreamHelper.Save(stream, name);
            }
            {
                // 2929 << 3 is 23432, giving tag 23436 with type 4, the same length-prefixed
                // layout as name.
                ushort offset = (2929 << 3) | 4;
                StreamHelper.Save(stream, offset);
                uint byteSize = (uint)(StreamHelper.defaultEncoder_.GetByteCount(fbid) + sizeof(int));
                StreamHelper.Save(stream, byteSize);
                StreamHelper.Save(stream, fbid);
            }
            {
                // 887 << 3 is 7096, giving tag 7098. Type 2 marks a 4-byte value, matching the int
                // accountSite.
                ushort offset = (887 << 3) | 2;
                StreamHelper.Save(stream, offset);
                StreamHelper.Save(stream, accountSite);
            }
            {
                // 7367 << 3 is 58936; type 0 marks a one-byte value for the bool.
                ushort offset = (7367 << 3) | 0;
                StreamHelper.Save(stream, offset);
                StreamHelper.Save(stream, isAcceptPrize);
            }
            {
                // 7942 << 3 is 63536, giving tag 63539. Type 3 marks an 8-byte value for the long.
                ushort offset = (7942 << 3) | 3;
                StreamHelper.Save(stream, offset);
                StreamHelper.Save(stream, startDate);
            }
            {
                // 8079 << 3 is 64632, giving tag 64635 with type 3. This is still under the ushort
                // limit of 65535.
                ushort offset = (8079 << 3) | 3;
                StreamHelper.Save(stream, offset);
                StreamHelper.Save(stream, endDate);
            }
            // Returns true unconditionally; no result from the StreamHelper.Save calls is
            // examined.
            return true;
        }

        /// <summary>
        /// Writes only the 56-byte fixed block with no count byte, so its output must be read back
        /// with LoadWithoutOptional; Load would take the next byte as an entry count.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, gameUid);
            StreamHelper.Save(stream, uid);
            StreamHelper.Save(stream, state);
            StreamHelper.Save(stream, rank);
            StreamHelper.Save(stream, score);
            StreamHelper.Save(stream, prizeMoney);
            StreamHelper.Save(stream, credits);
            StreamHelper.Save(stream, tableUid);
            return true;
        }

        /// <summary>
        /// Every read returns false as soon as one StreamHelper.Load fails, and fields read before
        /// that keep their new values. Init is not called, so an optional field absent from the
        /// stream keeps whatever value the object already had.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out gameUid, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out state, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out rank, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out score, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out prizeMoney, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out credits, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out tableUid, bRequareByteOrder)) return false;
            byte optionalCount = 0;
            if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
            // The loop is bounded by the count byte, not by stream length, so a count larger than
            // the entries actually present makes a later read fail.
            for (uint i = 0; i < optionalCount; ++i)
            {
                ushort offset = 0;
                if (!StreamHelper.Load(stream, out offset, bRequareByteOrder)) return false;
                // The high 13 bits give the field index and the low 3 bits the type code; for
                // 21996 this yields index 2749 and type 4.
                ushort index = (ushort)(offset >> 3);
                ushort type = (ushort)(offset & 0x0007);
                // Only the index picks the case, so a known index is read as its field's type
                // whatever its type bits say. If an index repeats, the last occurrence overwrites
                // the field.
                switch (index)
                {
                    case 2749: 
                    {
                        uint byteSize = 0;
                        if (!StreamHelper.Load(stream, out byteSize, bRequareByteOrder)) return false;
                        // Reading the size first moves the stream past it, so the string load
                        // starts at the string's own size slot.
                        if (!StreamHelper.Load(stream, out name, bRequareByteOrder)) return false;
                    }
                    break;
                    case 2929: 
                    {
                        uint byteSize = 0;
                        if (!StreamHelper.Load(stream, out byteSize, bRequareByteOrder)) return false;
                        if (!StreamHelper.Load(stream, out fbid, bRequareByteOrder)) return false;
                    }
                    break;
                    case 887: 
                    {
                        if (!StreamHelper.Load(stream, out accountSite, bRequareByteOrder)) return false;
                    }
                    break;
                    case 7367: 
                    {
                        if (!StreamHelper.Load(stream, out isAcceptPrize, bRequareByteOrder)) return false;
                    }
                    break;
                    case 7942: 
                    {
                        if (!StreamHelper.Load(stream, out startDate, bRequareByteOrder)) return false;
                    }
                    break;
                    case 8079: 
                    {
                        if (!StreamHelper.Load(stream, out endDate, bRequareByteOrder)) return false;
                    }
                    break;
                    // Unknown indexes are skipped by type code so newer writers can add entries: 0
                    // skips 1 byte, 1 skips 2, 2 skips 4 and 3 skips 8.
                    default:
                    {
                        if (type == 0) StreamHelper.Skip(stream, 1);
                        else if (type == 1) StreamHelper.Skip(stream, 2);
                        else if (type == 2) StreamHelper.Skip(stream, 4);
                        else if (type == 3) StreamHelper.Skip(stream, 8);
                        else if (type == 4)
                        {
                            int size = 0;
                            // For type 4 the size written by the sender is read as an int and that
                            // many bytes are skipped. A string of 3 encoded bytes was sent with
                            // size 7, so 7 bytes are passed over.
                            if (!StreamHelper.Load(stream, out size, bRequareByteOrder)) return false;
                            StreamHelper.Skip(stream, size);
                        }
                    }
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads only the fixed block; name, fbid, accountSite, isAcceptPrize, startDate and
        /// endDate are left untouched.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out gameUid, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out state, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out rank, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out score, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out prizeMoney, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out credits, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out tableUid, bRequareByteOrder)) return false;
            return true;
        }
        
        /// <summary>
        /// Builds a fresh JSON collection on each call; the "{}" fallback is used only when
        /// SaveJSON returns false, which the SaveJSON in this class does not do.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection root = new JsonObjectCollection();
            if (!SaveJSON(root)) return "{}";

            return root.ToString();
        }

        /// <summary>
        /// Adds every field to the caller's collection: 64-bit values as decimal strings (gameUid
        /// 12345 becomes "12345"), ints as numbers and isAcceptPrize as a boolean. It returns true
        /// in every case.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("gameUid", gameUid.ToString()));
            Json_root.Add(new JsonStringValue("uid", uid.ToString()));
            Json_root.Add(new JsonNumericValue("state", state));
            Json_root.Add(new JsonNumericValue("rank", rank));
            Json_root.Add(new JsonStringValue("score", score.ToString()));
            Json_root.Add(new JsonStringValue("prizeMoney", prizeMoney.ToString()));
            Json_root.Add(new JsonStringValue("credits", credits.ToString()));
            Json_root.Add(new JsonStringValue("tableUid", tableUid.ToString()));
            Json_root.Add(new JsonStringValue("name", name));
            Json_root.Add(new JsonStringValue("fbid", fbid));
            Json_root.Add(new JsonNumericValue("accountSite", accountSite));
            Json_root.Add(new JsonBooleanValue("isAcceptPrize", isAcceptPrize));
            Json_root.Add(new JsonStringValue("startDate", startDate.ToString()));
            Json_root.Add(new JsonStringValue("endDate", endDate.ToString()));
            return true;
        }
    }

    //------------------------------------------------------------------------
    // 토너먼트 참여 응답
    //------------------------------------------------------------------------
    public class JoinGameResult : IDarMsg
    {
        /// <summary>
        /// Three required longs and no optional entries of its own, so only the skip path is used
        /// when reading entries.
        /// </summary>
        public static uint msgid_ = 491669966;
        public static string msgname_ = "Odin::SlotTournament::JoinGameResult";
    
        /// <summary>
        /// Wire order is gameUid, uid, tuid; Save, Load and GetLength all follow it.
        /// </summary>
        public long gameUid;
        public long uid;
        public long tuid;
    
        public JoinGameResult()
        {
            Init();
        }
    
        public UInt32 GetMessageId()
        {
            return msgid_;
        }
    
        public string GetMessageName()
        {
            return msgname_;
        }
    
        /// <summary>
        /// Matches Clear; both reset all three fields to zero.
        /// </summary>
        public void Init()
        {
            gameUid = 0;
            uid = 0;
            tuid = 0;
        }

        public void Clear()
        {
            gameUid = 0;
            uid = 0;
            tuid = 0;
        }
        
        public IDarMsg NewInstance()
        {
            return new JoinGameResult();
        }
    
        /// <summary>
        /// Three 8-byte fields plus the count byte give 25 bytes.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += 8; // gameUid
            length += 8; // uid
            length += 8; // tuid
            length += 1; // optional buffer count
            return length;
        }
    
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, gameUid);
            StreamHelper.Save(stream, uid);
            StreamHelper.Save(stream, tuid);
            // A count of zero means Save never writes optional entries; the total is 25 bytes, as
            // GetLength reports.
            byte optional = 0;
            StreamHelper.Save(stream, optional);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, gameUid);
            StreamHelper.Save(stream, uid);
            StreamHelper.Save(stream, tuid);
            return true;
        }

        /// <summary>
        /// No optional index is known here, so every entry after the fixed fields is skipped by its
        /// type code and none changes a field.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out gameUid, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out tuid, bRequareByteOrder)) return false;
            byte optionalCount = 0;
            if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
            for (uint i = 0; i < optionalCount; ++i)
            {
                ushort offset = 0;
                if (!StreamHelper.Load(stream, out offset, bRequareByteOrder)) return false;
                ushort type = (ushort)(offset & 0x0007);
                if (type == 0) StreamHelper.Skip(stream, 1);
                else if (type == 1) StreamHelper.Skip(stream, 2);
                else if (type == 2) StreamHelper.Skip(stream, 4);
                else if (type == 3) StreamHelper.Skip(stream, 8);
                else if (type == 4)
                {
                    int size = 0;
                    if (!StreamHelper.Load(stream, out size, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, size);
                }
            }
            return true;
        }

        /// <summary>
        /// Must be paired with SaveWithoutOptional, since it reads no count byte after tuid.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out gameUid, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out tuid, bRequareByteOrder)) return false;
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection root = new JsonObjectCollection();
            if (!SaveJSON(root)) return "{}";

            return root.ToString();
        }

        /// <summary>
        /// All three values are longs and go out as decimal strings.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("gameUid", gameUid.ToString()));
            Json_root.Add(new JsonStringValue("uid", uid.ToString()));
            Json_root.Add(new JsonStringValue("tuid", tuid.ToString()));
            return true;
        }
    }

    //------------------------------------------------------------------------
    // 토너먼트 게임 종료 알림
    //------------------------------------------------------------------------
    public class OnEndGameTournamentNotiInfo : IDarMsg
    {
        /// <summary>
        /// Unlike GameUserInfo and JoinGameResult, uid comes before gameUid in this message's wire
        /// order.
        /// </summary>
        public static uint msgid_ = 3112915237;
        public static string msgname_ = "Odin::SlotTournament::OnEndGameTournamentNotiInfo";
    
        /// <summary>
        /// Save, Load and GetLength all follow the order uid, gameUid, tournamentNo, prizeMoney,
        /// rank, totPlayerCnt.
        /// </summary>
        public long uid;
        public long gameUid;
        public int tournamentNo;
        public long prizeMoney;
        public int rank;
        public int totPlayerCnt;
    
        public OnEndGameTournamentNotiInfo()
        {
            Init();
        }
    
        public UInt32 GetMessageId()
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
            tournamentNo = 0;
            prizeMoney = 0;
            rank = 0;
            totPlayerCnt = 0;
        }

        public void Clear()
        {
            uid = 0;
            gameUid = 0;
            tournamentNo = 0;
            prizeMoney = 0;
            rank = 0;
            totPlayerCnt = 0;
        }
        
        public IDarMsg NewInstance()
        {
            return new OnEndGameTournamentNotiInfo();
        }
    
        /// <summary>
        /// 8 + 8 + 4 + 8 + 4 + 4 gives 36 bytes of fields, plus the count byte for 37.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += 8; // field uid
            length += 8; // field gameUid
            length += 4; // field tournamentNo
            length += 8; // field prizeMoney
            length += 4; // field rank
            length += 4; // field totPlayerCnt
            length += 1; // optional buffer count
            return length;
        }
    
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, uid);
            StreamHelper.Save(stream, gameUid);
            StreamHelper.Save(stream, tournamentNo);
            StreamHelper.Save(stream, prizeMoney);
            StreamHelper.Save(stream, rank);
            StreamHelper.Save(stream, totPlayerCnt);
            // Writes a zero entry count; Load on another instance then reads no entries and
            // returns after the fixed fields.
            byte optional = 0;
            StreamHelper.Save(stream, optional);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, uid);
            StreamHelper.Save(stream, gameUid);
            StreamHelper.Save(stream, tournamentNo);
            StreamHelper.Save(stream, prizeMoney);
            StreamHelper.Save(stream, rank);
            StreamHelper.Save(stream, totPlayerCnt);
            return true;
        }

        /// <summary>
        /// Same layout as Save: six fixed fields, a count byte, then entries that are all skipped
        /// because this message defines no optional index.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out gameUid, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out tournamentNo, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out prizeMoney, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out rank, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out totPlayerCnt, bRequareByteOrder)) return false;
            byte optionalCount = 0;
            if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
            for (uint i = 0; i < optionalCount; ++i)
            {
                ushort offset = 0;
                if (!StreamHelper.Load(stream, out offset, bRequareByteOrder)) return false;
                ushort type = (ushort)(offset & 0x0007);
                if (type == 0) StreamHelper.Skip(stream, 1);
                else if (type == 1) StreamHelper.Skip(stream, 2);
                else if (type == 2) StreamHelper.Skip(stream, 4);
                else if (type == 3) StreamHelper.Skip(stream, 8);
                else if (type == 4)
                {
                    int size = 0;
                    if (!StreamHelper.Load(stream, out size, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, size);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the six fixed fields only, matching the 36 bytes SaveWithoutOptional writes.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out gameUid, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out tournamentNo, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out prizeMoney, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out rank, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out totPlayerCnt, bRequareByteOrder)) return false;
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection root = new JsonObjectCollection();
            if (!SaveJSON(root)) return "{}";

            return root.ToString();
        }

        /// <summary>
        /// Long fields become decimal strings and int fields JSON numbers; the keys match the field
        /// names.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("uid", uid.ToString()));
            Json_root.Add(new JsonStringValue("gameUid", gameUid.ToString()));
            Json_root.Add(new JsonNumericValue("tournamentNo", tournamentNo));
            Json_root.Add(new JsonStringValue("prizeMoney", prizeMoney.ToString()));
            Json_root.Add(new JsonNumericValue("rank", rank));
            Json_root.Add(new JsonNumericValue("totPlayerCnt", totPlayerCnt));
            return true;
        }
    }

    //------------------------------------------------------------------------
    // 토너먼트 플레이어 랭킹 정보 변경
    //------------------------------------------------------------------------
    public class OnUpdateSlotTournamentUserRank : IDarMsg
    {
        /// <summary>
        /// Carries only a user uid and no optional fields; its encoded size is 8 bytes plus the
        /// count byte, 9 in all.
        /// </summary>
        public static uint msgid_ = 3894581867;
        public static string msgname_ = "Odin::SlotTournament::OnUpdateSlotTournamentUserRank";
    
        public long uid;
    
        public OnUpdateSlotTournamentUserRank()
        {
            Init();
        }
    
        public UInt32 GetMessageId()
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
        }

        public void Clear()
        {
            uid = 0;
        }
        
        public IDarMsg NewInstance()
        {
            return new OnUpdateSlotTournamentUserRank();
        }
    
        /// <summary>
        /// 8 bytes for uid plus 1 for the count byte gives 9.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += 8; // uid
            length += 1; // optional buffer count
            return length;
        }
    
        /// <summary>
        /// The zero count byte after uid must be written for Load to succeed, since Load reads it
        /// unconditionally.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, uid);
            byte optional = 0;
            StreamHelper.Save(stream, optional);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, uid);
            return true;
        }

        /// <summary>
        /// Reads uid and the count byte, then skips each entry by its type code; no entry sets a
        /// field.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder)) return false;
            byte optionalCount = 0;
            if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
            for (uint i = 0; i < optionalCount; ++i)
            {
                ushort offset = 0;
                if (!StreamHelper.Load(stream, out offset, bRequareByteOrder)) return false;
                ushort type = (ushort)(offset & 0x0007);
                if (type == 0) StreamHelper.Skip(stream, 1);
                else if (type == 1) StreamHelper.Skip(stream, 2);
                else if (type == 2) StreamHelper.Skip(stream, 4);
                else if (type == 3) StreamHelper.Skip(stream, 8);
                else if (type == 4)
                {
                    int size = 0;
                    if (!StreamHelper.Load(stream, out size, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, size);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the 8-byte uid only; it must not be given data from Save, whose trailing count
        /// byte would stay unread.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder)) return false;
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection root = new JsonObjectCollection();
            if (!SaveJSON(root)) return "{}";

            return root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // Unlike the other three messages, which write long ids as decimal strings, this uid
            // is emitted as a JSON number.
            Json_root.Add(new JsonNumericValue("uid", uid));
            return true;
        }
    }
}
