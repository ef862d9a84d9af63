/*
 * Carries the reply to the tutorial-info request: the sequence key, an errorCode, the user key and
 * a nested tutorial-info object, with conversion to and from a binary stream and JSON. Save writes
 * seqKey and errorCode, then the two nested objects, then an option count of zero. Load reads them
 * in that order and steps past any option entries using the type bits in each tag. GetLength
 * mirrors Save, and the WithoutOptional pair leaves out the count byte, so those two methods only
 * match each other.
 */
using System.Net.Json;
using System.IO;
// UserManager.UserKey 
using Telsavex.Quatano.Odin.UserManager;
// CasinoStar.UserTutorialInfo 
using Telsavex.Quatano.CALVOBEX.CasinoStar;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    // StartUserTutorialInfo_Res
    public class StartUserTutorialInfo_Res : IDarMsg
    {
        public static uint msgid_ = 2663572482;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::StartUserTutorialInfo_Res";
        public uint GetMessageId() { return msgid_; } // Message ID 획득.
        public string GetMessageName() { return msgname_; } // Message Name 획득.
        public uint seqKey;
		public uint errorCode;
		public UserKey userKey = new UserKey();
		public UserTutorialInfo userTutorialInfo = new UserTutorialInfo();
        // 생성자.
        public StartUserTutorialInfo_Res()
        {
            Init();
        }

        /// <summary>
        /// Resets seqKey and errorCode; the nested objects keep their contents until Clear is
        /// called.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            errorCode = 0;
        }

        public void Clear()
        {
            seqKey = 0;
            errorCode = 0;
            userKey.Clear();
            userTutorialInfo.Clear();
        }

        public IDarMsg NewInstance() { return new StartUserTutorialInfo_Res(); }
        // 메시지 길이 얻기
        public int GetLength()
        {
            // Adds seqKey 4, errorCode 4, the nested userKey and userTutorialInfo, and the 1-byte
            // count: 9 bytes plus the two nested lengths.
            int len = 0;
            len += sizeof(uint);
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
            // errorCode comes right after seqKey, ahead of the nested objects, and Load expects
            // the same order.
            StreamHelper.Save(stream, errorCode);
            if(!userKey.Save(stream)) return false;
            if(!userTutorialInfo.Save(stream)) return false;
            byte optionCount = 0;
            StreamHelper.Save(stream, optionCount);
            return true;
        }
        /// <summary>
        /// Writes no count byte, so the result is one byte shorter than GetLength and must be read
        /// with LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            if(!userKey.Save(stream)) return false;
            if(!userTutorialInfo.Save(stream)) return false;
            return true;
        }
        // 메시지 Read.
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if(!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
            if(!userKey.Load(stream, bRequareByteOrder)) return false;
            if(!userTutorialInfo.Load(stream, bRequareByteOrder)) return false;
            byte optionCount = 0;
            if(!StreamHelper.Load(stream, out optionCount, bRequareByteOrder)) return false;
            // No entry is kept, and skip sizes come from the tag type: types 0 to 3 skip 1, 2, 4
            // or 8 bytes, and type 4 reads a 4-byte length first, so a length of 6 moves 10 bytes
            // past the tag.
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
        /// Reads the four parts in Save's order and stops at the first failure, without reading any
        /// count byte.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if(!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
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
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // Both uints are widened to long, which holds every uint value without loss.
            Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
            Json_root.Add(new JsonNumericValue("errorCode", (long)errorCode));
{	// userKey
	JsonObjectCollection json_userKey = new JsonObjectCollection("userKey");
	if(!userKey.SaveJSON(json_userKey))return false;
	Json_root.Add(json_userKey);
}
{	// userTutorialInfo
	// If this nested save fails, Json_root keeps the entries already added, but ToString returns
	// "{}" because it checks the result.
	JsonObjectCollection json_userTutorialInfo = new JsonObjectCollection("userTutorialInfo");
	if(!userTutorialInfo.SaveJSON(json_userTutorialInfo))return false;
	Json_root.Add(json_userTutorialInfo);
}
            return true;
        }
    }
}
