/*
 * Holds a uint seqKey, a uint errorcode, a nested UserKey and a nested SBBoxRewardInfo, and moves
 * them between a binary stream and a JSON object. The fields go on the wire in that order,
 * followed by a one-byte optional-entry count. Save writes the count as zero, and Load uses it to
 * skip entries it does not keep. GetLength includes that byte, so it matches Save. Each Save
 * variant must be paired with the Load variant of the same name, or the count byte is left unread
 * or is taken from the data that follows.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class GetSBBoxRewardInfo_Res : IDarMsg
    {
        public GetSBBoxRewardInfo_Res()
		{
            Init();
		}
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
	    /// <summary>
	    /// This value is static, so all instances share it, and GetMessageId returns it as it
	    /// stands.
	    /// </summary>
	    public static uint msgid_ = 0x1B4590D5;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetSBBoxRewardInfo_Res";

        public uint seqKey;
        public uint errorcode;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        public SBBoxRewardInfo sbBoxRewardInfo = new SBBoxRewardInfo();

		///////////////////////////////////////BASIC FUNCTION////////////////////////////////
        public void Init()
        {
            seqKey = 0;
            // Nested objects are not touched here. They come fresh from their field initializers
            // when the constructor calls this.
            errorcode = 0;
        }
        public void Clear()
        {
            seqKey = 0;
            errorcode = 0;
            userKey.Clear();
            // Both nested objects are cleared along with the scalars, which readies the instance
            // for reuse.
            sbBoxRewardInfo.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetSBBoxRewardInfo_Res();
        }

        public int GetLength()
        {
            // The sum is 4 bytes each for seqKey and errorcode, plus both nested lengths, plus 1
            // count byte. This is exactly what Save writes.
            int len = 0;
            len += sizeof(uint);///< uint seqKey
            len += sizeof(uint);///< uint errorcode

            len += userKey.GetLength();  ///<  ::Telsavex::Quatano::Odin::UserManager::UserKey userKey
            len += sbBoxRewardInfo.GetLength();  ///<  SBBoxRewardInfo sbBoxRewardInfo
            len += sizeof(byte);///<opt info byte
            return len;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (!userKey.Save(stream)) { return false; }
            if (!sbBoxRewardInfo.Save(stream)) { return false; }
            byte optInfoByte = 0;
            // The count is zero, so a reader's skip loop runs no iterations for this output.
            StreamHelper.Save(stream, optInfoByte);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (!userKey.Save(stream)) { return false; }
            if (!sbBoxRewardInfo.Save(stream)) { return false; }
            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            // Fields are overwritten in wire order. A failed read returns false and leaves the
            // fields read before it already changed.
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
            if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
            if (!sbBoxRewardInfo.Load(stream, bRequareByteOrder)) { return false; }
            // Optional member
            byte optmemberHasByte = 0;
            if (!StreamHelper.Load(stream, out optmemberHasByte, bRequareByteOrder)) { return false; }
            // Optional entries are consumed so that the stream ends after this message; none of
            // them is stored. A count of 0 skips the loop entirely.
            for (uint optcnt = 0; optcnt < optmemberHasByte; optcnt++)
            {
                ushort optheader = 0;
                if (!StreamHelper.Load(stream, out optheader, bRequareByteOrder)) { return false; }
                // Masking with 7 keeps the low three bits. For example, header 0x0012 gives type
                // 2, so 4 bytes are skipped. Header 0x000C gives type 4, so an int length is read
                // and then that many bytes are skipped.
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
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
            if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
            if (!sbBoxRewardInfo.Load(stream, bRequareByteOrder)) { return false; }
            return true;
        }

        override public string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            // Any SaveJSON failure returns the literal {} rather than a partly filled object.
            if (!SaveJSON(Json_root)) { return "{}";}
            return Json_root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorcode", errorcode));
            // Each nested object is added as a named child only after its own SaveJSON succeeds.
            // If sbBoxRewardInfo fails, the root already holds seqKey, errorcode and userKey.
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            if (!userKey.SaveJSON(Json_userKey)) { return false;}
            Json_root.Add(Json_userKey);
            JsonObjectCollection Json_sbBoxRewardInfo = new JsonObjectCollection("sbBoxRewardInfo");
            if (!sbBoxRewardInfo.SaveJSON(Json_sbBoxRewardInfo)) { return false;}
            Json_root.Add(Json_sbBoxRewardInfo);
            return true;
        }
    }
}
