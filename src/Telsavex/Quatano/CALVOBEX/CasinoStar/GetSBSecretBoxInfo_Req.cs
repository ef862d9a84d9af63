/*
 * Holds a uint seqKey and a nested UserKey, and moves them between a binary stream and a JSON
 * object. Save writes seqKey, then userKey, then a zero count byte for optional entries. Load
 * reads the same fields, reads that count, and skips the entries that follow it.
 * SaveWithoutOptional and LoadWithoutOptional leave out the count byte, so each must be paired
 * with the other.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class GetSBSecretBoxInfo_Req : IDarMsg
    {
        public GetSBSecretBoxInfo_Req()
		{
            Init();
		}
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
	    /// <summary>
	    /// This value is static and shared by all instances. Together with msgname_, it is what
	    /// GetMessageId and GetMessageName report.
	    /// </summary>
	    public static uint msgid_ = 0x8B32C8FB;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetSBSecretBoxInfo_Req";

        public uint seqKey;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

		///////////////////////////////////////BASIC FUNCTION////////////////////////////////
        public void Init()
        {
            seqKey = 0;
        }
        public void Clear()
        {
            seqKey = 0;
            userKey.Clear();
        }

        public IDarMsg NewInstance()
        {
            // This is a fresh instance with default fields, not a copy of this object's values.
            return new GetSBSecretBoxInfo_Req();
        }

        public int GetLength()
        {
            int len = 0;
            len += sizeof(uint);///< uint seqKey

            len += userKey.GetLength();  ///<  ::Telsavex::Quatano::Odin::UserManager::UserKey userKey
            // This 1 byte for the count matches Save, so SaveWithoutOptional's output is one byte
            // shorter than this length.
            len += sizeof(byte);///<opt info byte
            return len;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (!userKey.Save(stream)) { return false; }
            // Zero entries are written, so any optional data a reader would skip never appears in
            // this output.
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
            // A false result can leave seqKey already overwritten, because fields are loaded in
            // place in wire order.
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
            // Optional member
            byte optmemberHasByte = 0;
            if (!StreamHelper.Load(stream, out optmemberHasByte, bRequareByteOrder)) { return false; }
            for (uint optcnt = 0; optcnt < optmemberHasByte; optcnt++)
            {
                ushort optheader = 0;
                if (!StreamHelper.Load(stream, out optheader, bRequareByteOrder)) { return false; }
                // Only the low three bits matter. Header 0x0009 gives type 1, so 2 bytes are
                // skipped. Header 0x001C gives type 4, so an int length is read and that many
                // bytes are skipped.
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
            // No count byte is read here. Use this only on data from SaveWithoutOptional.
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
            return true;
        }

        override public string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root)) { return "{}";}
            return Json_root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            // userKey becomes a named child object, added only if its own SaveJSON succeeds.
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            if (!userKey.SaveJSON(Json_userKey)) { return false;}
            Json_root.Add(Json_userKey);
            return true;
        }
    }
}
