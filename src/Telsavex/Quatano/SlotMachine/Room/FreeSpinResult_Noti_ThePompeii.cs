/*
 * Wraps a free-spin notice with a result code, a player id and a list of StartSpin_Ans_ThePompeii
 * answers, and moves it to and from a binary stream or a JSON object. The field order written by
 * Save (result, id, element count, elements, then one optional-field count byte) is the order Load
 * reads back. Both methods have to change together. GetLength gives Save's byte size, and
 * SaveWithoutOptional and LoadWithoutOptional drop only this level's trailing count byte.
 */
namespace Telsavex.Quatano.SlotMachine.Room
{
    public class FreeSpinResult_Noti_ThePompeii : IDarMsg
    {
        public int eResult;
        public string strPlayerId;
        /// <summary>
        /// Created empty with the object. Clear empties it, Init does not, and both Load methods
        /// append to it without clearing it.
        /// </summary>
        public System.Collections.Generic.List<StartSpin_Ans_ThePompeii> lstResult = new System.Collections.Generic.List<StartSpin_Ans_ThePompeii>();

        public static uint msgid_ = 2476446112;
        public static string msgname_ = "SlotMachine::Room::FreeSpinResult_Noti_ThePompeii";

        public FreeSpinResult_Noti_ThePompeii()
        {
            Init();
        }
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        /// <summary>
        /// Leaves lstResult untouched, so only Clear fully resets an instance.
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
        public IDarMsg NewInstance() { return new FreeSpinResult_Noti_ThePompeii(); }

        /// <summary>
        /// Sums what Save's fields take: 4, a 4-byte prefix plus the encoded id bytes, 4 for the
        /// count, each element's GetLength, and 1 for the trailing count. A 3-byte id with one
        /// 20-byte element gives 4 + 7 + 4 + 20 + 1 = 36.
        /// </summary>
        public int GetLength()
        {
            int iLength = 0;
            iLength += sizeof(int);	// eResult(INT32)
            iLength += sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);  // strPlayerId(STRING)
            iLength += sizeof(int);	//lstResult - 배열의 개수
            for (int i = 0; i < lstResult.Count; ++i)
                iLength += lstResult[i].GetLength();
            // This is the optional-field count byte. The result is therefore one byte more than
            // what SaveWithoutOptional writes.
            iLength += sizeof(byte);
            return iLength;
        }
        /// <summary>
        /// A failing element makes this return false after earlier fields are already written, so
        /// the stream then holds a partial message.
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
            // Always zero because no optional fields exist to write. Load reads this byte back
            // before returning.
            System.Byte optionalfield_Count = 0;
            StreamHelper.Save(stream, optionalfield_Count);
            return true;
        }
        /// <summary>
        /// Matches LoadWithoutOptional. Each element still goes out through its own full Save.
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
        /// bRequareByteOrder is passed through unchanged to every read. On any failure the method
        /// returns false and keeps what was already read.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder))	return false;
            if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))	return false;
            
            int iSize_lstResult = 0;
            // A negative or zero count adds no elements.
            if (!StreamHelper.Load(stream, out iSize_lstResult, bRequareByteOrder))	return false;
            for (int i = 0; i < iSize_lstResult; ++i)
            {
                // Each element is read with its own full Load and then appended.
                StartSpin_Ans_ThePompeii t = new StartSpin_Ans_ThePompeii();
                if (!t.Load(stream, bRequareByteOrder))	return false;
                lstResult.Add(t);
            }

            // Optional fields from the stream are read past and thrown away, one ushort id each,
            // with the id's low bits giving the skip size.
            System.Byte optionalfield_Count = 0;
            if (!StreamHelper.Load(stream, out optionalfield_Count, bRequareByteOrder)) return false;
            for (uint i = 0; i < optionalfield_Count; ++i)
            {
                ushort nID = 0;
                if (!StreamHelper.Load(stream, out nID, bRequareByteOrder)) return false;
                ushort Tag = ushort.MaxValue;
                // 0xFFFF shifted right by 13 is 7, so Tag is nID's low three bits. For example,
                // nID 12 gives 4, the length-prefixed case.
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
        /// Expects no trailing count byte, so it reads SaveWithoutOptional output, not Save output.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder))	return false;
            if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))	return false;
            
            int iSize_lstResult = 0;
            if (!StreamHelper.Load(stream, out iSize_lstResult, bRequareByteOrder))	return false;
            for (int i = 0; i < iSize_lstResult; ++i)
            {
                StartSpin_Ans_ThePompeii t = new StartSpin_Ans_ThePompeii();
                if (!t.Load(stream, bRequareByteOrder))	return false;
                lstResult.Add(t);
            }

            return true;
        }

        /// <summary>
        /// Returns "{}" if any element fails to produce JSON.
        /// </summary>
        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_Obj = new System.Net.Json.JsonObjectCollection();
            if (!SaveJSON(Json_Obj)) return "{}";
            return Json_Obj.ToString();
        }
        /// <summary>
        /// Puts eResult, strPlayerId and a lstResult array into the caller's object. A failing
        /// element returns false with the first two keys already added and no array attached.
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
