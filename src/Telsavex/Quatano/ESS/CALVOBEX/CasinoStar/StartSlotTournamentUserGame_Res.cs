/*
 * Carries the reply to the slot game start request: the sequence key, an errorCode, the user key,
 * game uid, credits and a nested result object, with conversion to and from a binary stream and
 * JSON. Save writes the fields in order, with result last, followed by an option count of zero.
 * Load reads them back in the same order and then skips any option entries by their tag type.
 * GetLength sums the same pieces, including the byte counts that userKey and result report for
 * themselves. As in the request, the WithoutOptional methods omit the count byte and must be used
 * as a pair.
 */
using System.Net.Json;
using System.IO;
// UserManager.UserKey 
using Telsavex.Quatano.Odin.UserManager;
// StartSlotTournamentUserGameResult 
using Telsavex.Quatano.CALVOBEX.CasinoStar;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    // StartSlotTournamentUserGame_Res
    public class StartSlotTournamentUserGame_Res : IDarMsg
    {
        public static uint msgid_ = 3094725314;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::StartSlotTournamentUserGame_Res";
        public uint GetMessageId() { return msgid_; } // Message ID 획득.
        public string GetMessageName() { return msgname_; } // Message Name 획득.
        public uint seqKey;
		public uint errorCode;
		public long gameUid;
		public long credits;
		public UserKey userKey = new UserKey();
		public StartSlotTournamentUserGameResult result = new StartSlotTournamentUserGameResult();
        // 생성자.
        public StartSlotTournamentUserGame_Res()
        {
            Init();
        }

        /// <summary>
        /// Sets only the scalar fields; userKey and result are reset only by Clear.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            errorCode = 0;
            gameUid = 0;
            credits = 0;
        }

        /// <summary>
        /// Clears every field, including the two nested objects, so a reused instance starts out
        /// empty.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;
            errorCode = 0;
            userKey.Clear();
            gameUid = 0;
            credits = 0;
            result.Clear();
        }

        public IDarMsg NewInstance() { return new StartSlotTournamentUserGame_Res(); }
        // 메시지 길이 얻기
        public int GetLength()
        {
            // Adds seqKey 4, errorCode 4, userKey, gameUid 8, credits 8, result and the 1-byte
            // count: 25 bytes plus the two nested lengths.
            int len = 0;
            len += sizeof(uint);
            len += sizeof(uint);
            len += userKey.GetLength();
            len += sizeof(long);
            len += sizeof(long);
            len += result.GetLength();
            len += 1;
            return len;
        }
        // 메시지 Save.
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            if(!userKey.Save(stream)) return false;
            StreamHelper.Save(stream, gameUid);
            StreamHelper.Save(stream, credits);
            // result comes after credits on the wire; a failure here returns false, leaving the
            // earlier fields already written to the stream.
            if(!result.Save(stream)) return false;
            byte optionCount = 0;
            StreamHelper.Save(stream, optionCount);
            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            if(!userKey.Save(stream)) return false;
            StreamHelper.Save(stream, gameUid);
            StreamHelper.Save(stream, credits);
            if(!result.Save(stream)) return false;
            return true;
        }
        // 메시지 Read.
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if(!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
            if(!userKey.Load(stream, bRequareByteOrder)) return false;
            if(!StreamHelper.Load(stream, out gameUid, bRequareByteOrder)) return false;
            if(!StreamHelper.Load(stream, out credits, bRequareByteOrder)) return false;
            // result must be read before the option count, because Save writes it in that
            // position; reading in any other order would misalign every byte that follows.
            if(!result.Load(stream, bRequareByteOrder)) return false;
            byte optionCount = 0;
            if(!StreamHelper.Load(stream, out optionCount, bRequareByteOrder)) return false;
            // The option entries are read only to step past them: types 0 to 3 skip 1, 2, 4 or 8
            // bytes, and type 4 reads a 4-byte length and skips that many bytes.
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
        /// <summary>
        /// Expects exactly the bytes that SaveWithoutOptional writes, ending after result with no
        /// count byte.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if(!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
            if(!userKey.Load(stream, bRequareByteOrder)) return false;
            if(!StreamHelper.Load(stream, out gameUid, bRequareByteOrder)) return false;
            if(!StreamHelper.Load(stream, out credits, bRequareByteOrder)) return false;
            if(!result.Load(stream, bRequareByteOrder)) return false;
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection json_root = new JsonObjectCollection();
            if(!SaveJSON(json_root)) return "{}";
            return json_root.ToString();
        }
        /// <summary>
        /// Both nested objects are built as named sub-collections; if either fails, the method
        /// returns false and ToString falls back to "{}".
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
            Json_root.Add(new JsonNumericValue("errorCode", (long)errorCode));
{	// userKey
	JsonObjectCollection json_userKey = new JsonObjectCollection("userKey");
	if(!userKey.SaveJSON(json_userKey))return false;
	Json_root.Add(json_userKey);
}
            // Written as strings, so the 64-bit values stay exact in the text.
            Json_root.Add(new JsonStringValue("gameUid", gameUid.ToString()));
            Json_root.Add(new JsonStringValue("credits", credits.ToString()));
{	// result
	JsonObjectCollection json_result = new JsonObjectCollection("result");
	if(!result.SaveJSON(json_result))return false;
	Json_root.Add(json_result);
}
            return true;
        }
    }
}
