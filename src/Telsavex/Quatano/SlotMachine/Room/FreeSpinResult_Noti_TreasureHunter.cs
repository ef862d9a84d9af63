/*
 * Holds a free-spin notice of a result code, a player id and a list of
 * StartSpin_Ans_TreasureHunter answers, and serializes it to a binary stream or JSON. Save writes
 * result, id, element count, the elements and one optional-field count byte, which is exactly the
 * order Load consumes. Editing one without the other breaks the format. GetLength returns Save's
 * size, and SaveWithoutOptional and LoadWithoutOptional leave out only this level's trailing count
 * byte.
 */
namespace Telsavex.Quatano.SlotMachine.Room
{
    public class FreeSpinResult_Noti_TreasureHunter : IDarMsg
    {
        public int eResult;
        public string strPlayerId;
        /// <summary>
        /// Starts empty. Clear empties it, Init does not, and both Load methods add to it without
        /// clearing it.
        /// </summary>
        public System.Collections.Generic.List<StartSpin_Ans_TreasureHunter> lstResult = new System.Collections.Generic.List<StartSpin_Ans_TreasureHunter>();

        public static uint msgid_ = 502556585;
        public static string msgname_ = "SlotMachine::Room::FreeSpinResult_Noti_TreasureHunter";

        public FreeSpinResult_Noti_TreasureHunter()
        {
            Init();
        }
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        /// <summary>
        /// Clears the scalars only, so lstResult keeps old entries.
        /// </summary>
        public void Init()
        {
            eResult = 0;
            strPlayerId = string.Empty;
        }
        public void Clear()
        {
            eResult = 0;
            strPlayerId = string.Empty;
            lstResult.Clear();
        }
        public IDarMsg NewInstance() { return new FreeSpinResult_Noti_TreasureHunter(); }

        /// <summary>
        /// Sums 4 for eResult, a 4-byte prefix plus encoded bytes for strPlayerId, 4 for the count,
        /// element lengths and 1. A 6-byte id with two 10-byte elements gives 4 + 10 + 4 + 20 + 1 =
        /// 39.
        /// </summary>
        public int GetLength()
        {
            int iLength = 0;
            iLength += sizeof(int);	// eResult(INT32)
            iLength += sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);  // strPlayerId(STRING)
            iLength += sizeof(int);	//lstResult - 배열의 개수
            for (int i = 0; i < lstResult.Count; ++i)
                iLength += lstResult[i].GetLength();
            // Covers the optional-field count byte that Save appends. SaveWithoutOptional writes
            // one byte less than this.
            iLength += sizeof(byte);
            return iLength;
        }
        /// <summary>
        /// Keeps Load's field order. A failing element returns false after earlier fields were
        /// already written.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, eResult);
            StreamHelper.Save(stream, strPlayerId);
            int iSize_lstResult = lstResult.Count;
            StreamHelper.Save(stream, iSize_lstResult);
            for (int i = 0; i < iSize_lstResult; ++i)
            {
                if (!lstResult[i].Save(stream))	return false;
            }
            // The count is always zero since nothing optional is written, yet Load still expects
            // it.
            System.Byte optionalfield_Count = 0;
            StreamHelper.Save(stream, optionalfield_Count);
            return true;
        }
        /// <summary>
        /// Pairs with LoadWithoutOptional. Elements still use their full Save.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, eResult);
            StreamHelper.Save(stream, strPlayerId);
            int iSize_lstResult = lstResult.Count;
            StreamHelper.Save(stream, iSize_lstResult);
            for (int i = 0; i < iSize_lstResult; ++i)
            {
                if (!lstResult[i].Save(stream))	return false;
            }

            return true;
        }
        /// <summary>
        /// bRequareByteOrder goes to every read. A failed read returns false and keeps what was
        /// read so far.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder))	return false;
            if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))	return false;
            
            int iSize_lstResult = 0;
            // A zero or negative count leaves the list as it was.
            if (!StreamHelper.Load(stream, out iSize_lstResult, bRequareByteOrder))	return false;
            for (int i = 0; i < iSize_lstResult; ++i)
            {
                // Each element is read with its own full Load and then appended.
                StartSpin_Ans_TreasureHunter t = new StartSpin_Ans_TreasureHunter();
                if (!t.Load(stream, bRequareByteOrder))	return false;
                lstResult.Add(t);
            }

            // Any optional fields are skipped. Each begins with a ushort id whose low three bits
            // select the skip width.
            System.Byte optionalfield_Count = 0;
            if (!StreamHelper.Load(stream, out optionalfield_Count, bRequareByteOrder)) return false;
            for (uint i = 0; i < optionalfield_Count; ++i)
            {
                ushort nID = 0;
                if (!StreamHelper.Load(stream, out nID, bRequareByteOrder)) return false;
                ushort Tag = ushort.MaxValue;
                // ushort.MaxValue shifted right by 13 is 7, masking nID's low three bits. For
                // example, nID 11 gives 3, so 8 bytes are skipped.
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
        /// Expects no trailing count byte, so it reads SaveWithoutOptional output.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder))	return false;
            if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))	return false;
            
            int iSize_lstResult = 0;
            if (!StreamHelper.Load(stream, out iSize_lstResult, bRequareByteOrder))	return false;
            for (int i = 0; i < iSize_lstResult; ++i)
            {
                StartSpin_Ans_TreasureHunter t = new StartSpin_Ans_TreasureHunter();
                if (!t.Load(stream, bRequareByteOrder))	return false;
                lstResult.Add(t);
            }

            return true;
        }

        /// <summary>
        /// Returns "{}" if SaveJSON reports a failure.
        /// </summary>
        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_Obj = new System.Net.Json.JsonObjectCollection();
            if (!SaveJSON(Json_Obj)) return "{}";
            return Json_Obj.ToString();
        }
        /// <summary>
        /// Adds eResult, strPlayerId and a lstResult array with one nested object per element. If
        /// an element fails, false is returned with the scalar keys already added and no array
        /// attached.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
	        Json_root.Add(new System.Net.Json.JsonNumericValue("eResult", eResult));
            Json_root.Add(new System.Net.Json.JsonStringValue("strPlayerId", strPlayerId));
            System.Net.Json.JsonArrayCollection Json_lstResult = new System.Net.Json.JsonArrayCollection("lstResult");
	        for (int i = 0; i < lstResult.Count; ++i)
	        {
		        System.Net.Json.JsonObjectCollection Json_Obj = new System.Net.Json.JsonObjectCollection();
		        if (!lstResult[i].SaveJSON(Json_Obj)) return false;
		        Json_lstResult.Add(Json_Obj);
	        }
	        Json_root.Add(Json_lstResult);
            return true;
        }
    }    
}
