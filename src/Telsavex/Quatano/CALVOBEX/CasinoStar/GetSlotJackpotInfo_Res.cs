/*
 * Holds a uint seqKey, a uint errorcode and a SlotJackpotSubInfoList, and moves them between a
 * binary stream and a JSON object. Unlike the other messages in this namespace, it carries no
 * UserKey. Save writes the three fields in that order, followed by a zero count byte for optional
 * entries. Load reads them back and skips any optional entries the count announces. The
 * WithoutOptional variants drop that byte, so each Save variant must be paired with the Load
 * variant of the same name.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class GetSlotJackpotInfo_Res : IDarMsg
    {
        public GetSlotJackpotInfo_Res()
		{
            Init();
		}
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
	    public static uint msgid_ = 0x898F532A;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetSlotJackpotInfo_Res";

        public uint seqKey;
        public uint errorcode;
        /// <summary>
        /// The list is serialized by its own Save, Load and SaveJSON methods, and its size is part
        /// of GetLength.
        /// </summary>
        public SlotJackpotSubInfoList jackpotInfoList = new SlotJackpotSubInfoList();

		///////////////////////////////////////BASIC FUNCTION////////////////////////////////
        public void Init()
        {
            seqKey = 0;
            // The list is not touched here. It is a fresh object from its field initializer when
            // the constructor runs this.
            errorcode = 0;
        }
        public void Clear()
        {
            seqKey = 0;
            errorcode = 0;
            // The list's own Clear runs too, so a reused instance drops the entries from an
            // earlier load.
            jackpotInfoList.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetSlotJackpotInfo_Res();
        }

        public int GetLength()
        {
            // The sum is 4 bytes for seqKey, 4 for errorcode, the list's length, and 1 count byte.
            // This is the size of Save's output.
            int len = 0;
            len += sizeof(uint);///< uint seqKey
            len += sizeof(uint);///< uint errorcode

            len += jackpotInfoList.GetLength();  ///<  SlotJackpotSubInfoList jackpotInfoList
            len += sizeof(byte);///<opt info byte
            return len;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (!jackpotInfoList.Save(stream)) { return false; }
            byte optInfoByte = 0;
            // A zero count tells Load that no optional entries follow.
            StreamHelper.Save(stream, optInfoByte);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (!jackpotInfoList.Save(stream)) { return false; }
            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
            // On failure, seqKey and errorcode are already overwritten, and the list is left in
            // whatever state its Load reached.
            if (!jackpotInfoList.Load(stream, bRequareByteOrder)) { return false; }
            // Optional member
            byte optmemberHasByte = 0;
            if (!StreamHelper.Load(stream, out optmemberHasByte, bRequareByteOrder)) { return false; }
            // The loop runs once for each announced optional entry, consuming each entry's header
            // and data without keeping either.
            for (uint optcnt = 0; optcnt < optmemberHasByte; optcnt++)
            {
                ushort optheader = 0;
                if (!StreamHelper.Load(stream, out optheader, bRequareByteOrder)) { return false; }
                // Header 0x0011 masks to 1, so 2 bytes are skipped. Header 0x0024 masks to 4, so
                // an int length is read and that many bytes are skipped.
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
            // This reads no count byte and pairs only with SaveWithoutOptional.
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
            if (!jackpotInfoList.Load(stream, bRequareByteOrder)) { return false; }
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
            Json_root.Add(new JsonNumericValue("errorcode", errorcode));
            JsonObjectCollection Json_jackpotInfoList = new JsonObjectCollection("jackpotInfoList");
            // jackpotInfoList becomes a named child object. If its SaveJSON fails, the root keeps
            // only the two numbers and ToString returns {}.
            if (!jackpotInfoList.SaveJSON(Json_jackpotInfoList)) { return false;}
            Json_root.Add(Json_jackpotInfoList);
            return true;
        }
    }
}
