/*
 * Represents a free-spin notice made of a result code, a player id and a list of
 * StartSpin_Ans_ThunderLord answers, with binary and JSON conversion. Save writes result, id,
 * element count, the elements and an optional-field count byte, and Load reads them back in that
 * same order. The two have to change in step. GetLength sizes Save's output, while the
 * WithoutOptional methods omit only this level's trailing byte.
 */
namespace Telsavex.Quatano.SlotMachine.Room
{
    public class FreeSpinResult_Noti_ThunderLord : IDarMsg
    {
        public int eResult;
        public string strPlayerId;
        /// <summary>
        /// Only Clear empties this list. Load and LoadWithoutOptional append to it, so on a reused
        /// instance they add to old entries unless Clear runs first.
        /// </summary>
        public System.Collections.Generic.List<StartSpin_Ans_ThunderLord> lstResult = new System.Collections.Generic.List<StartSpin_Ans_ThunderLord>();

        public static uint msgid_ = 3894493117;
        public static string msgname_ = "SlotMachine::Room::FreeSpinResult_Noti_ThunderLord";

        public FreeSpinResult_Noti_ThunderLord()
        {
            Init();
        }
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        /// <summary>
        /// Sets the scalars only. lstResult keeps its contents.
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
        public IDarMsg NewInstance() { return new FreeSpinResult_Noti_ThunderLord(); }

        /// <summary>
        /// Uses 4 bytes for eResult, a 4-byte prefix plus the encoder's byte count for the id, 4
        /// for the count, each element's own length, and 1. An 8-byte id with an empty list gives 4
        /// + 12 + 4 + 0 + 1 = 21.
        /// </summary>
        public int GetLength()
        {
            int iLength = 0;
            iLength += sizeof(int);	// eResult(INT32)
            iLength += sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);  // strPlayerId(STRING)
            iLength += sizeof(int);	//lstResult - 배열의 개수
            for (int i = 0; i < lstResult.Count; ++i)
                iLength += lstResult[i].GetLength();
            // Counts the trailing optional-field count byte, which SaveWithoutOptional does not
            // write.
            iLength += sizeof(byte);
            return iLength;
        }
        /// <summary>
        /// The order here must stay in step with Load. An element failure returns false after some
        /// bytes are already in the stream.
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
            // No optional fields are emitted, so this count is zero. Load still reads it.
            System.Byte optionalfield_Count = 0;
            StreamHelper.Save(stream, optionalfield_Count);
            return true;
        }
        /// <summary>
        /// For use with LoadWithoutOptional. Elements are still written with their full Save.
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
        /// Each read gets the same bRequareByteOrder flag. A failed read returns false with the
        /// earlier fields already set.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder))	return false;
            if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))	return false;
            
            int iSize_lstResult = 0;
            // A count of zero or less reads no elements.
            if (!StreamHelper.Load(stream, out iSize_lstResult, bRequareByteOrder))	return false;
            for (int i = 0; i < iSize_lstResult; ++i)
            {
                // A fresh element is filled by its own full Load before it is added.
                StartSpin_Ans_ThunderLord t = new StartSpin_Ans_ThunderLord();
                if (!t.Load(stream, bRequareByteOrder))	return false;
                lstResult.Add(t);
            }

            // Unknown optional fields are passed over. Each has a ushort id whose low bits name
            // the width to skip.
            System.Byte optionalfield_Count = 0;
            if (!StreamHelper.Load(stream, out optionalfield_Count, bRequareByteOrder)) return false;
            for (uint i = 0; i < optionalfield_Count; ++i)
            {
                ushort nID = 0;
                if (!StreamHelper.Load(stream, out nID, bRequareByteOrder)) return false;
                ushort Tag = ushort.MaxValue;
                // Shifting ushort.MaxValue right by 13 leaves 7, a three-bit mask. For example,
                // nID 9 gives 1, so 2 bytes are skipped.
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
        /// Reads no trailing count byte, so it fits SaveWithoutOptional output only.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder))	return false;
            if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))	return false;
            
            int iSize_lstResult = 0;
            if (!StreamHelper.Load(stream, out iSize_lstResult, bRequareByteOrder))	return false;
            for (int i = 0; i < iSize_lstResult; ++i)
            {
                StartSpin_Ans_ThunderLord t = new StartSpin_Ans_ThunderLord();
                if (!t.Load(stream, bRequareByteOrder))	return false;
                lstResult.Add(t);
            }

            return true;
        }

        /// <summary>
        /// Gives "{}" instead of partial JSON when SaveJSON fails.
        /// </summary>
        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_Obj = new System.Net.Json.JsonObjectCollection();
            if (!SaveJSON(Json_Obj)) return "{}";
            return Json_Obj.ToString();
        }
        /// <summary>
        /// Adds eResult, strPlayerId, then an array of per-element objects named lstResult. An
        /// element failure returns false with the two scalar keys already in Json_root.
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
