/*
 * Holds one user's ranking record (user id, rank, score, state and an optional isAcceptablePrize
 * flag) and converts it to and from a binary stream and JSON. Save writes the fixed fields, then
 * an option block holding one tagged entry for isAcceptablePrize, and GetLength adds up the same
 * bytes. Load reads the fixed fields, then walks the option block: it keeps the entry whose tag id
 * it recognises and skips any other entry by the type bits in its tag. The WithoutOptional pair
 * reads and writes only the fixed fields, so each must be paired with its own counterpart on the
 * other side.
 */
using System.Net.Json;
using System.IO;
// UserManager.UserId 
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    // SlotTournamentUserRank
    public class SlotTournamentUserRank : IDarMsg
    {
        /// <summary>
        /// These are public static fields, so assigning either one changes the id or name that
        /// every instance reports through GetMessageId and GetMessageName.
        /// </summary>
        public static uint msgid_ = 44043714;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::SlotTournamentUserRank";
        public uint GetMessageId() { return msgid_; } // Message ID 획득.
        public string GetMessageName() { return msgname_; } // Message Name 획득.
        public int rank;
		public long score;
		public int state;
		/// <summary>
		/// Travels only inside the option block, so SaveWithoutOptional and LoadWithoutOptional
		/// never carry it.
		/// </summary>
		public int isAcceptablePrize;	// optional
		public UserId userId = new UserId();
        // 생성자.
        public SlotTournamentUserRank()
        {
            Init();
        }

        /// <summary>
        /// Resets only the scalar fields; userId keeps its contents, while Clear also clears it.
        /// </summary>
        public void Init()
        {
            rank = 0;
            score = 0;
            state = 0;
            isAcceptablePrize = 0;
        }

        public void Clear()
        {
            userId.Clear();
            rank = 0;
            score = 0;
            state = 0;
            isAcceptablePrize = 0;
        }

        public IDarMsg NewInstance() { return new SlotTournamentUserRank(); }
        // 메시지 길이 얻기
        public int GetLength()
        {
            // Counts bytes in the order Save writes them: userId, rank 4, score 8, state 4, then a
            // 1-byte option count, a 2-byte tag and the 4-byte flag, so a userId of n bytes gives
            // n + 23.
            int len = 0;
            len += userId.GetLength();
            len += sizeof(int);
            len += sizeof(long);
            len += sizeof(int);
            len += 1;
            len += 2;
            len += sizeof(int);
            return len;
        }
        // 메시지 Save.
        public bool Save(BinaryWriter stream)
        {
            if(!userId.Save(stream)) return false;
            StreamHelper.Save(stream, rank);
            StreamHelper.Save(stream, score);
            StreamHelper.Save(stream, state);
            // Exactly one option entry follows, so a reader's option loop runs once.
            byte optionCount = 1;
            StreamHelper.Save(stream, optionCount);
            // The tag packs an id above its low three bits and a type in them: 64762 >> 3 is 8095,
            // the id Load matches, and 64762 & 7 is 2, the type that would skip 4 bytes, matching
            // the int written next.
            ushort endData = 64762;
            StreamHelper.Save(stream, endData);
            StreamHelper.Save(stream, isAcceptablePrize);
            return true;
        }
        /// <summary>
        /// Writes no option count byte, so the reader must use LoadWithoutOptional; Load would take
        /// whatever byte comes next as the count.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            if(!userId.Save(stream)) return false;
            StreamHelper.Save(stream, rank);
            StreamHelper.Save(stream, score);
            StreamHelper.Save(stream, state);
            return true;
        }
        // 메시지 Read.
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            // Returns false at the first failed read; fields read before that keep their new
            // values and later ones keep their old ones.
            if(!userId.Load(stream, bRequareByteOrder)) return false;
            if(!StreamHelper.Load(stream, out rank, bRequareByteOrder)) return false;
            if(!StreamHelper.Load(stream, out score, bRequareByteOrder)) return false;
            if(!StreamHelper.Load(stream, out state, bRequareByteOrder)) return false;
            byte optionCount = 0;
            if(!StreamHelper.Load(stream, out optionCount, bRequareByteOrder)) return false;
            // With a count of 0 the loop does not run and isAcceptablePrize keeps the value it had
            // before Load.
            for(uint loopOption=0; loopOption < optionCount; ++loopOption) {
                ushort entryData = 0;
                if(!StreamHelper.Load(stream, out entryData, bRequareByteOrder)) return false;
                ushort entryId = (ushort)(entryData >> 3);
                ushort entryType = (ushort)(entryData & 7);
                // A matched entry is read straight into the field and the type-based skip is
                // bypassed.
                if(entryId == 8095) 
                {
                    if(!StreamHelper.Load(stream, out isAcceptablePrize, bRequareByteOrder)) return false;
                    continue;
                }
                // Unrecognised entries are skipped by type: 0 to 3 skip 1, 2, 4 or 8 bytes, and 4
                // reads a 4-byte length and then skips that many bytes, so a length of 10 moves 14
                // bytes past the tag.
                if(entryType == 0){ StreamHelper.Skip(stream, 1); }
                else if(entryType == 1){ StreamHelper.Skip(stream, 2); }
                else if(entryType == 2){ StreamHelper.Skip(stream, 4); }
                else if(entryType == 3){ StreamHelper.Skip(stream, 8); }
                else if(entryType == 4){ int entryOptionDataLength= 0;
                    if(!StreamHelper.Load(stream, out entryOptionDataLength, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, entryOptionDataLength); }
            }
            return true;
        }
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if(!userId.Load(stream, bRequareByteOrder)) return false;
            if(!StreamHelper.Load(stream, out rank, bRequareByteOrder)) return false;
            if(!StreamHelper.Load(stream, out score, bRequareByteOrder)) return false;
            if(!StreamHelper.Load(stream, out state, bRequareByteOrder)) return false;
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection json_root = new JsonObjectCollection();
            // If any nested part fails, the whole text is "{}" rather than a partial object.
            if(!SaveJSON(json_root)) return "{}";
            return json_root.ToString();
        }
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
{	// userId
	JsonObjectCollection json_userId = new JsonObjectCollection("userId");
	if(!userId.SaveJSON(json_userId))return false;
	Json_root.Add(json_userId);
}
            Json_root.Add(new JsonNumericValue("rank", rank));
            // The long score is written as a string, so its full 64-bit value appears as text
            // rather than as a JSON number.
            Json_root.Add(new JsonStringValue("score", score.ToString()));
            Json_root.Add(new JsonNumericValue("state", state));
            Json_root.Add(new JsonNumericValue("isAcceptablePrize", isAcceptablePrize));
            return true;
        }
    }
}
