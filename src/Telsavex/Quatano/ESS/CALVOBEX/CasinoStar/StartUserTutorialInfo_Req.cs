/*
 * Carries a request made of a sequence key, a user key and a nested tutorial-info object, and
 * converts it to and from a binary stream and JSON. Save writes seqKey, then the two nested
 * objects, then an option count of zero. Load reads the same order back and skips any option
 * entries by the type bits of their tags. GetLength depends on the byte counts the nested objects
 * report for themselves.
 */
using System.Net.Json;
using System.IO;
// UserManager.UserKey 
using Telsavex.Quatano.Odin.UserManager;
// CasinoStar.UserTutorialInfo 
using Telsavex.Quatano.CALVOBEX.CasinoStar;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    // StartUserTutorialInfo_Req
    public class StartUserTutorialInfo_Req : IDarMsg
    {
        public static uint msgid_ = 1956906458;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::StartUserTutorialInfo_Req";
        public uint GetMessageId() { return msgid_; } // Message ID 획득.
        public string GetMessageName() { return msgname_; } // Message Name 획득.
        public uint seqKey;
		public UserKey userKey = new UserKey();
		public UserTutorialInfo userTutorialInfo = new UserTutorialInfo();
        // 생성자.
        public StartUserTutorialInfo_Req()
        {
            Init();
        }

        /// <summary>
        /// Only seqKey is reset; the nested userKey and userTutorialInfo objects are reset by Clear
        /// alone.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
        }

        public void Clear()
        {
            seqKey = 0;
            userKey.Clear();
            userTutorialInfo.Clear();
        }

        public IDarMsg NewInstance() { return new StartUserTutorialInfo_Req(); }
        // 메시지 길이 얻기
        public int GetLength()
        {
            // seqKey 4 plus the 1-byte option count plus both nested lengths, so nested parts of
            // 16 and 10 bytes give 31.
            int len = 0;
            len += sizeof(uint);
            len += userKey.GetLength();
            len += userTutorialInfo.GetLength();
            len += 1;
            return len;
        }
        // 메시지 Save.
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if(!userKey.Save(stream)) return false;
            // Order matters: userKey goes before userTutorialInfo, and Load reads them back in
            // that same order.
            if(!userTutorialInfo.Save(stream)) return false;
            // Still written even when there are no entries, so the peer's Load has a byte to read
            // as the count.
            byte optionCount = 0;
            StreamHelper.Save(stream, optionCount);
            return true;
        }
        /// <summary>
        /// Output ends right after userTutorialInfo, so the reader must be LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if(!userKey.Save(stream)) return false;
            if(!userTutorialInfo.Save(stream)) return false;
            return true;
        }
        // 메시지 Read.
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if(!userKey.Load(stream, bRequareByteOrder)) return false;
            if(!userTutorialInfo.Load(stream, bRequareByteOrder)) return false;
            byte optionCount = 0;
            if(!StreamHelper.Load(stream, out optionCount, bRequareByteOrder)) return false;
            // Each entry's tag chooses the skip size: types 0 to 3 skip 1, 2, 4 or 8 bytes, and
            // type 4 reads a 4-byte length and then skips that many bytes.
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
            if(!userTutorialInfo.Load(stream, bRequareByteOrder)) return false;
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection json_root = new JsonObjectCollection();
            if(!SaveJSON(json_root)) return "{}";
            return json_root.ToString();
        }
        /// <summary>
        /// Nested objects become named sub-collections; a failure in either makes ToString return
        /// "{}".
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
{	// userKey
	JsonObjectCollection json_userKey = new JsonObjectCollection("userKey");
	if(!userKey.SaveJSON(json_userKey))return false;
	Json_root.Add(json_userKey);
}
{	// userTutorialInfo
	JsonObjectCollection json_userTutorialInfo = new JsonObjectCollection("userTutorialInfo");
	if(!userTutorialInfo.SaveJSON(json_userTutorialInfo))return false;
	Json_root.Add(json_userTutorialInfo);
}
            return true;
        }
    }
}
