/*
 * Bundles one BellClassic spin answer and one BellClassic free-spin notice into a single message
 * that converts to binary and JSON. Save writes clSpinResult, then clFreeSpinResult, each through
 * its own Save, then a zero optional-field count byte. Load reads them back in that same order.
 * GetLength sums both parts plus that byte, and the WithoutOptional pair drops only that outer
 * byte.
 */
namespace Telsavex.Quatano.SlotMachine.Room
{
    public class GameContinueInfo_Noti_BellClassic : IDarMsg
    {
        /// <summary>
        /// Both parts are created with the object. Init touches neither of them, and Clear resets
        /// both through their own Clear.
        /// </summary>
        public StartSpin_Ans_BellClassic clSpinResult = new StartSpin_Ans_BellClassic();
        public FreeSpinResult_Noti_BellClassic clFreeSpinResult = new FreeSpinResult_Noti_BellClassic();

        public static uint msgid_ = 1184755041;
        public static string msgname_ = "SlotMachine::Room::GameContinueInfo_Noti_BellClassic";

        public GameContinueInfo_Noti_BellClassic()
        {
            Init();
        }
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        /// <summary>
        /// Empty because both members are set up by their field initializers.
        /// </summary>
        public void Init()
        {
        }
        public void Clear()
        {
            clSpinResult.Clear();
            clFreeSpinResult.Clear();
        }
        public IDarMsg NewInstance() { return new GameContinueInfo_Noti_BellClassic(); }

        /// <summary>
        /// Adds the two parts' own lengths and 1 for the outer count byte. For example, parts of 30
        /// and 18 bytes give 49.
        /// </summary>
        public int GetLength()
        {
            int iLength = 0;
            iLength += clSpinResult.GetLength();	// clSpinResult - Quatano::SlotMachine::Room::StartSpin_Ans_BellClassic
            iLength += clFreeSpinResult.GetLength();	// clFreeSpinResult - Quatano::SlotMachine::Room::FreeSpinResult_Noti_BellClassic
            iLength += sizeof(byte);
            return iLength;
        }
        /// <summary>
        /// clSpinResult must be written first because Load reads it first. If either part fails,
        /// false is returned, possibly after the first part is already in the stream.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream)
        {
            if (!clSpinResult.Save(stream))	return false;
            if (!clFreeSpinResult.Save(stream))	return false;
            // Zero because this level writes no optional fields, but Load still reads this byte.
            System.Byte optionalfield_Count = 0;
            StreamHelper.Save(stream, optionalfield_Count);
            return true;
        }
        /// <summary>
        /// Omits only the outer count byte. Both parts are still written with their full Save.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            if (!clSpinResult.Save(stream))	return false;
            if (!clFreeSpinResult.Save(stream))	return false;

            return true;
        }
        /// <summary>
        /// Each part's Load gets bRequareByteOrder unchanged. A failing part returns false with the
        /// earlier part already loaded.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!clSpinResult.Load(stream, bRequareByteOrder))	return false;
            if (!clFreeSpinResult.Load(stream, bRequareByteOrder))	return false;
            System.Byte optionalfield_Count = 0;
            if (!StreamHelper.Load(stream, out optionalfield_Count, bRequareByteOrder)) return false;
            // Any optional fields are skipped. A ushort id's low three bits (mask 7, from 0xFFFF
            // shifted right by 13) choose 1, 2, 4 or 8 bytes, or an int length for tag 4.
            for (uint i = 0; i < optionalfield_Count; ++i)
            {
                ushort nID = 0;
                if (!StreamHelper.Load(stream, out nID, bRequareByteOrder)) return false;
                ushort Tag = ushort.MaxValue;
                Tag >>= 16 - 3;
                Tag &= nID;
                if (Tag == 0) StreamHelper.Skip(stream, 1);
                else if (Tag == 1) StreamHelper.Skip(stream, 2);
                else if (Tag == 2) StreamHelper.Skip(stream, 4);
                else if (Tag == 3) StreamHelper.Skip(stream, 8);
                else if (Tag == 4)
                {
                    int nLen = 0;
                    if (!StreamHelper.Load(stream, out nLen, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, nLen);
                }
            }
            return true;
        }
        /// <summary>
        /// Reads both parts with their full Load but no outer count byte, matching
        /// SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!clSpinResult.Load(stream, bRequareByteOrder))	return false;
            if (!clFreeSpinResult.Load(stream, bRequareByteOrder))	return false;

            return true;
        }

        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_Obj = new System.Net.Json.JsonObjectCollection();
            if (!SaveJSON(Json_Obj)) return "{}";
            return Json_Obj.ToString();
        }
        /// <summary>
        /// Adds two nested objects named clSpinResult and clFreeSpinResult. If the second part
        /// fails, the first has already been added to Json_root.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            System.Net.Json.JsonObjectCollection Json_clSpinResult = new System.Net.Json.JsonObjectCollection("clSpinResult");
	        if (!clSpinResult.SaveJSON(Json_clSpinResult)) return false;
	        Json_root.Add(Json_clSpinResult);
            System.Net.Json.JsonObjectCollection Json_clFreeSpinResult = new System.Net.Json.JsonObjectCollection("clFreeSpinResult");
	        if (!clFreeSpinResult.SaveJSON(Json_clFreeSpinResult)) return false;
	        Json_root.Add(Json_clFreeSpinResult);
            return true;
        }
    }    
}
