/*
 * Holds a uint seqKey and a nested UserKey, and moves them between a BinaryWriter, a BinaryReader
 * and a JSON object. On the wire, seqKey comes first, then userKey, then a one-byte count of
 * optional entries. Save always writes that count as zero, and Load reads the count and skips any
 * entries that follow it. Data written by Save must be read with Load, and data written by
 * SaveWithoutOptional with LoadWithoutOptional. Otherwise the count byte is left unread or is
 * taken from the data that follows.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class GetSBBoxRewardInfo_Req : IDarMsg
    {
        public GetSBBoxRewardInfo_Req()
		{
            Init();
		}
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
	    public static uint msgid_ = 0x7FA94ABA;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetSBBoxRewardInfo_Req";

        public uint seqKey;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

		///////////////////////////////////////BASIC FUNCTION////////////////////////////////
        public void Init()
        {
            // Only the scalar is reset here. The constructor runs this when userKey is already a
            // fresh object from its field initializer.
            seqKey = 0;
        }
        /// <summary>
        /// Unlike Init, this also clears the nested userKey, so one instance can be reused for
        /// another message.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;
            userKey.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetSBBoxRewardInfo_Req();
        }

        public int GetLength()
        {
            // The sum is 4 bytes for seqKey, plus userKey's own length, plus 1 count byte. This
            // equals Save's output and is one byte more than SaveWithoutOptional writes.
            int len = 0;
            len += sizeof(uint);///< uint seqKey

            len += userKey.GetLength();  ///<  ::Telsavex::Quatano::Odin::UserManager::UserKey userKey
            len += sizeof(byte);///<opt info byte
            return len;
        }

        public bool Save(BinaryWriter stream)
        {
            // The return value reflects only userKey.Save. If that fails, seqKey is already in the
            // stream, so the stream holds a partial message.
            StreamHelper.Save(stream, seqKey);
            if (!userKey.Save(stream)) { return false; }
            byte optInfoByte = 0;
            StreamHelper.Save(stream, optInfoByte);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (!userKey.Save(stream)) { return false; }
            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
            // Optional member
            byte optmemberHasByte = 0;
            if (!StreamHelper.Load(stream, out optmemberHasByte, bRequareByteOrder)) { return false; }
            for (uint optcnt = 0; optcnt < optmemberHasByte; optcnt++)
            {
                ushort optheader = 0;
                if (!StreamHelper.Load(stream, out optheader, bRequareByteOrder)) { return false; }
                // The low three bits choose how much data follows the header. Header 0x000B gives
                // type 3, so 8 bytes are skipped. Header 0x0014 gives type 4, so an int length is
                // read and that many bytes are skipped.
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

        /// <summary>
        /// No count byte is read, so this fits only data written by SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
            return true;
        }

        override public string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root)) { return "{}"; }
            return Json_root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            if (!userKey.SaveJSON(Json_userKey)) { return false; }
            Json_root.Add(Json_userKey);
            return true;
        }
    }
}
