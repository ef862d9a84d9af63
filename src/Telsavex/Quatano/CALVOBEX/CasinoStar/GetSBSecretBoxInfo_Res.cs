/*
 * Holds a uint seqKey, a uint errorcode, a nested UserKey and an SBSecretBoxInfo stored in result,
 * and moves them between a binary stream and a JSON object. The wire order is seqKey, errorcode,
 * userKey, result, and then a one-byte count of optional entries. Save writes that count as zero,
 * and Load reads it and skips the listed entries. The WithoutOptional variants omit the count byte
 * and must be used as a pair. Mixing them with Save or Load leaves the byte unread or takes it
 * from the data that follows.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class GetSBSecretBoxInfo_Res : IDarMsg
    {
        public GetSBSecretBoxInfo_Res()
		{
            Init();
		}
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
	    public static uint msgid_ = 0xF5FEE7D4;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetSBSecretBoxInfo_Res";

        public uint seqKey;
        public uint errorcode;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        /// <summary>
        /// The payload is an SBSecretBoxInfo, serialized after userKey and reported in JSON under
        /// the key result.
        /// </summary>
        public SBSecretBoxInfo result = new SBSecretBoxInfo();

		///////////////////////////////////////BASIC FUNCTION////////////////////////////////
        public void Init()
        {
            seqKey = 0;
            // Only the scalars are reset. userKey and result are fresh from their field
            // initializers when the constructor calls this.
            errorcode = 0;
        }
        public void Clear()
        {
            seqKey = 0;
            errorcode = 0;
            userKey.Clear();
            // Clearing result and userKey lets one instance be reloaded without values left over
            // from the previous message.
            result.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetSBSecretBoxInfo_Res();
        }

        public int GetLength()
        {
            // The sum is 4 bytes for seqKey, 4 for errorcode, the two nested lengths, and 1 count
            // byte. This matches Save's output.
            int len = 0;
            len += sizeof(uint);///< uint seqKey
            len += sizeof(uint);///< uint errorcode

            len += userKey.GetLength();  ///<  ::Telsavex::Quatano::Odin::UserManager::UserKey userKey
            len += result.GetLength();  ///<  SBSecretBoxInfo result
            len += sizeof(byte);///<opt info byte
            return len;
        }

        public bool Save(BinaryWriter stream)
        {
            // Only the nested Save results are checked. A failure in result.Save leaves the
            // scalars and userKey already written to the stream.
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (!userKey.Save(stream)) { return false; }
            if (!result.Save(stream)) { return false; }
            byte optInfoByte = 0;
            StreamHelper.Save(stream, optInfoByte);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (!userKey.Save(stream)) { return false; }
            if (!result.Save(stream)) { return false; }
            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
            if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
            // Each step runs only if the previous one succeeded. On failure, the fields loaded so
            // far keep their new values.
            if (!result.Load(stream, bRequareByteOrder)) { return false; }
            // Optional member
            byte optmemberHasByte = 0;
            if (!StreamHelper.Load(stream, out optmemberHasByte, bRequareByteOrder)) { return false; }
            // Optional entries are read past but not stored, so the reader ends right after this
            // message.
            for (uint optcnt = 0; optcnt < optmemberHasByte; optcnt++)
            {
                ushort optheader = 0;
                if (!StreamHelper.Load(stream, out optheader, bRequareByteOrder)) { return false; }
                // The type comes from the header's low three bits. Header 0x0010 gives type 0, so
                // 1 byte is skipped. Header 0x000B gives type 3, so 8 bytes are skipped.
                ushort opttype = (ushort)(optheader & 7);
                switch (opttype)
                {
                    case 0: StreamHelper.Skip(stream, sizeof(sbyte)); break;
                    case 1: StreamHelper.Skip(stream, sizeof(short)); break;
                    case 2: StreamHelper.Skip(stream, sizeof(int)); break;
                    case 3: StreamHelper.Skip(stream, sizeof(long)); break;
                    case 4:
                        int optlen = 0;
                        if (!StreamHelper.Load(stream, out optlen, bRequareByteOrder)) { return false; }
                        StreamHelper.Skip(stream, optlen);
                        break;
                }
            }
            return true;
        }

        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            // There is no trailing count byte, so this matches data written by SaveWithoutOptional
            // only.
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
            if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
            if (!result.Load(stream, bRequareByteOrder)) { return false; }
            return true;
        }

        override public string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            // A failure anywhere in SaveJSON returns {} instead of the partly built root.
            if (!SaveJSON(Json_root)) { return "{}";}
            return Json_root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorcode", errorcode));
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            if (!userKey.SaveJSON(Json_userKey)) { return false;}
            Json_root.Add(Json_userKey);
            // result is nested under its field name and added only after its own SaveJSON
            // succeeds.
            JsonObjectCollection Json_result = new JsonObjectCollection("result");
            if (!result.SaveJSON(Json_result)) { return false;}
            Json_root.Add(Json_result);
            return true;
        }
    }
}
