/*
 * Holds a free-spin notice with an int result, a player id string and a list of
 * StartSpin_Ans_TheAgeOfExploration answers, and converts it to binary and to JSON. Save and Load
 * walk the same order: result, player id, element count, elements, then one optional-field count
 * byte. Any change to one of them has to be made in the other. GetLength predicts Save's size, and
 * the WithoutOptional pair leaves out only that trailing byte at this level.
 */
namespace Telsavex.Quatano.SlotMachine.Room
{
    public class FreeSpinResult_Noti_TheAgeOfExploration : IDarMsg
    {
        public int eResult;
        public string strPlayerId;
        /// <summary>
        /// None of these methods replace the list. Init leaves it alone, Clear empties it, and both
        /// Load methods add to it without clearing it first.
        /// </summary>
        public System.Collections.Generic.List<StartSpin_Ans_TheAgeOfExploration> lstResult = new System.Collections.Generic.List<StartSpin_Ans_TheAgeOfExploration>();

        public static uint msgid_ = 2538183836;
        public static string msgname_ = "SlotMachine::Room::FreeSpinResult_Noti_TheAgeOfExploration";

        public FreeSpinResult_Noti_TheAgeOfExploration()
        {
            Init();
        }
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        /// <summary>
        /// Resets only the two scalars, so lstResult keeps its entries, unlike Clear.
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
        public IDarMsg NewInstance() { return new FreeSpinResult_Noti_TheAgeOfExploration(); }

        /// <summary>
        /// Adds 4 for eResult, a 4-byte prefix plus the encoder's byte count for strPlayerId, 4 for
        /// the count, each element's GetLength, and 1. For example, a 5-byte id and an empty list
        /// give 4 + 9 + 4 + 0 + 1 = 18.
        /// </summary>
        public int GetLength()
        {
            int iLength = 0;
            iLength += sizeof(int);	// eResult(INT32)
            iLength += sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);  // strPlayerId(STRING)
            iLength += sizeof(int);	//lstResult - 배열의 개수
            for (int i = 0; i < lstResult.Count; ++i)
                iLength += lstResult[i].GetLength();
            // This byte is the optional-field count written by Save, so SaveWithoutOptional output
            // is one byte shorter than this total.
            iLength += sizeof(byte);
            return iLength;
        }
        /// <summary>
        /// If an element's Save fails, false comes back after the earlier fields have already gone
        /// into the stream.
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
            // No optional fields are ever written, so the count is zero, but Load still needs this
            // byte to be present.
            System.Byte optionalfield_Count = 0;
            StreamHelper.Save(stream, optionalfield_Count);
            return true;
        }
        /// <summary>
        /// Pairs with LoadWithoutOptional. The elements are still written with their full Save.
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
        /// Every read gets the same bRequareByteOrder. A failed read returns false and keeps
        /// whatever was read before it.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder))	return false;
            if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))	return false;
            
            int iSize_lstResult = 0;
            // A zero or negative count runs the loop no times and leaves lstResult unchanged.
            if (!StreamHelper.Load(stream, out iSize_lstResult, bRequareByteOrder))	return false;
            for (int i = 0; i < iSize_lstResult; ++i)
            {
                StartSpin_Ans_TheAgeOfExploration t = new StartSpin_Ans_TheAgeOfExploration();
                if (!t.Load(stream, bRequareByteOrder))	return false;
                lstResult.Add(t);
            }

            // Optional fields are skipped, not stored. Each one starts with a ushort id whose low
            // bits choose how much to pass over.
            System.Byte optionalfield_Count = 0;
            if (!StreamHelper.Load(stream, out optionalfield_Count, bRequareByteOrder)) return false;
            for (uint i = 0; i < optionalfield_Count; ++i)
            {
                ushort nID = 0;
                if (!StreamHelper.Load(stream, out nID, bRequareByteOrder)) return false;
                ushort Tag = ushort.MaxValue;
                // ushort.MaxValue shifted right by 13 gives 7, which masks the low three bits of
                // nID. For example, nID 10 masks to 2, so 4 bytes are skipped.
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
        /// Stops after the list and reads no count byte, so on Save output that trailing byte is
        /// left unread in the stream.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder))	return false;
            if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))	return false;
            
            int iSize_lstResult = 0;
            if (!StreamHelper.Load(stream, out iSize_lstResult, bRequareByteOrder))	return false;
            for (int i = 0; i < iSize_lstResult; ++i)
            {
                StartSpin_Ans_TheAgeOfExploration t = new StartSpin_Ans_TheAgeOfExploration();
                if (!t.Load(stream, bRequareByteOrder))	return false;
                lstResult.Add(t);
            }

            return true;
        }

        /// <summary>
        /// Falls back to "{}" when SaveJSON fails, dropping the partly filled object.
        /// </summary>
        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_Obj = new System.Net.Json.JsonObjectCollection();
            if (!SaveJSON(Json_Obj)) return "{}";
            return Json_Obj.ToString();
        }
        /// <summary>
        /// If an element fails, false is returned after eResult and strPlayerId have already been
        /// added to Json_root, and the array is never attached.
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
