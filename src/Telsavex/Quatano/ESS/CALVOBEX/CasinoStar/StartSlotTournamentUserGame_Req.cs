/*
 * Carries a request of a sequence key, a user key, a game uid and a credits amount, and converts
 * it to and from a binary stream and JSON. Save writes the fixed fields followed by an option
 * count of zero, and GetLength counts the same bytes. Load reads the fixed fields, then steps over
 * any option entries by the type bits in each tag, because this message keeps no optional field of
 * its own. SaveWithoutOptional and LoadWithoutOptional drop the count byte entirely, so they only
 * work with each other.
 */
using System.Net.Json;
using System.IO;
// UserManager.UserKey 
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    // StartSlotTournamentUserGame_Req
    public class StartSlotTournamentUserGame_Req : IDarMsg
    {
        public static uint msgid_ = 2790020440;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::StartSlotTournamentUserGame_Req";
        public uint GetMessageId() { return msgid_; } // Message ID 획득.
        public string GetMessageName() { return msgname_; } // Message Name 획득.
        public uint seqKey;
		public long gameUid;
		public long credits;
		public UserKey userKey = new UserKey();
        // 생성자.
        public StartSlotTournamentUserGame_Req()
        {
            Init();
        }

        /// <summary>
        /// Resets the numbers only; userKey is left as is, while Clear also clears it.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            gameUid = 0;
            credits = 0;
        }

        public void Clear()
        {
            seqKey = 0;
            userKey.Clear();
            gameUid = 0;
            credits = 0;
        }

        public IDarMsg NewInstance() { return new StartSlotTournamentUserGame_Req(); }
        // 메시지 길이 얻기
        public int GetLength()
        {
            // Matches Save's order: seqKey 4, userKey, gameUid 8, credits 8 and the 1-byte option
            // count, so a userKey of k bytes gives k + 21.
            int len = 0;
            len += sizeof(uint);
            len += userKey.GetLength();
            len += sizeof(long);
            len += sizeof(long);
            len += 1;
            return len;
        }
        // 메시지 Save.
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            // A failed nested save returns false; this method does not undo the bytes already
            // written for seqKey.
            if(!userKey.Save(stream)) return false;
            StreamHelper.Save(stream, gameUid);
            StreamHelper.Save(stream, credits);
            // Zero entries, but the count byte is still written, so a peer's Load reads it and
            // then finds no entries.
            byte optionCount = 0;
            StreamHelper.Save(stream, optionCount);
            return true;
        }
        /// <summary>
        /// Leaves out the count byte, so the output is one byte shorter than GetLength reports.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if(!userKey.Save(stream)) return false;
            StreamHelper.Save(stream, gameUid);
            StreamHelper.Save(stream, credits);
            return true;
        }
        // 메시지 Read.
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if(!userKey.Load(stream, bRequareByteOrder)) return false;
            if(!StreamHelper.Load(stream, out gameUid, bRequareByteOrder)) return false;
            if(!StreamHelper.Load(stream, out credits, bRequareByteOrder)) return false;
            byte optionCount = 0;
            if(!StreamHelper.Load(stream, out optionCount, bRequareByteOrder)) return false;
            // No entry id is checked here, so every entry is skipped: types 0 to 3 skip 1, 2, 4 or
            // 8 bytes, and type 4 skips the number of bytes given in the 4-byte length that
            // follows the tag.
            for(uint loopOption=0; loopOption < optionCount; ++loopOption) {
                ushort entryData = 0;
                if(!StreamHelper.Load(stream, out entryData, bRequareByteOrder)) return false;
                ushort entryType = (ushort)(entryData & 7);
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
            if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if(!userKey.Load(stream, bRequareByteOrder)) return false;
            if(!StreamHelper.Load(stream, out gameUid, bRequareByteOrder)) return false;
            if(!StreamHelper.Load(stream, out credits, bRequareByteOrder)) return false;
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection json_root = new JsonObjectCollection();
            if(!SaveJSON(json_root)) return "{}";
            return json_root.ToString();
        }
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // The uint is widened to long for the numeric value, which holds every uint without
            // loss.
            Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
{	// userKey
	JsonObjectCollection json_userKey = new JsonObjectCollection("userKey");
	if(!userKey.SaveJSON(json_userKey))return false;
	Json_root.Add(json_userKey);
}
            // gameUid and credits are 64-bit values and are emitted as strings, not as JSON
            // numbers.
            Json_root.Add(new JsonStringValue("gameUid", gameUid.ToString()));
            Json_root.Add(new JsonStringValue("credits", credits.ToString()));
            return true;
        }
    }
}
