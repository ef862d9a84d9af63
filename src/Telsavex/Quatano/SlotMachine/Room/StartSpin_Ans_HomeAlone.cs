/*
 * Carries one slot-machine spin answer between memory, a binary stream and JSON. The answer holds
 * a result code, a player id, a bet line count, a per-line bet and three lists of nested records.
 * Save and Load walk the fields in one fixed order, and each list is written as a four-byte count
 * followed by its elements' own Save output. Save ends with a one-byte optional-parameter count of
 * zero, which the WithoutOptional pair leaves out, so a message must be read the same way it was
 * written. GetLength predicts the size Save writes, and Load appends to the lists, so a reused
 * instance needs Clear first.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room
{
    /// <summary>
    /// NewInstance returns a fresh, empty message of this same type, so code that holds only an
    /// IDarMsg can create another of the same kind.
    /// </summary>
    public class StartSpin_Ans_HomeAlone : IDarMsg
    {
        /// <summary>
        /// GetMessageId returns this value; because it is static, one value is shared by every
        /// instance of this class.
        /// </summary>
        public static uint msgid_ = 2273865258;
        public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_HomeAlone";

        /// <summary>
        /// The field initializers have already created the three empty lists before Init runs, so
        /// after construction every list is empty and every scalar is zero or empty.
        /// </summary>
        public StartSpin_Ans_HomeAlone()
        {
            Init();
        }

        public uint GetMessageId()
        {
            return msgid_;
        }

        public string GetMessageName()
        {
            return msgname_;
        }

        /// <summary>
        /// Resets only the four scalar fields and leaves the lists as they are; the constructor can
        /// rely on the lists being new, while Clear is the call that also empties them.
        /// </summary>
        public void Init()
        {
            eResult = (int)0;
            strPlayerId = String.Empty;
            nBetLineCount = (ushort)0;
            llBetPerLine = (long)0;
        }

        /// <summary>
        /// Unlike Init, this also empties the three lists, which matters before a second Load
        /// because Load appends rather than replaces.
        /// </summary>
        public void Clear()
        {
            eResult = (int)0;
            strPlayerId = String.Empty;
            nBetLineCount = (ushort)0;
            llBetPerLine = (long)0;
            lstStopPositionList.Clear();
            lstSpinResult.Clear();
            lstUsingItem.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new StartSpin_Ans_HomeAlone();
        }

        /// <summary>
        /// Adds up the sizes Save writes, in the same order: 4 for eResult, then 4 plus the encoded
        /// byte count for strPlayerId, then 2 for nBetLineCount and 8 for llBetPerLine. Each list
        /// adds a 4-byte count plus each element's own GetLength, and a final 1 covers the
        /// optional-parameter count byte. With a 5-byte player id and three empty lists the total
        /// is 4+4+5+2+8+4+4+4+1 = 36. Because of that final byte, the figure matches Save and is
        /// one more than what SaveWithoutOptional writes.
        /// </summary>
        public int GetLength()
        {
            int nLength = 0;
            nLength += (int)4;
            nLength += (int)4;
            // Counts encoded bytes, not characters, so the result depends on
            // StreamHelper.defaultEncoder_.
            nLength += (int)StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
            nLength += (int)2;
            nLength += (int)8;
            nLength += (int)4;
            for (int i = 0; i < lstStopPositionList.Count; i++)
            {
                nLength += lstStopPositionList[i].GetLength();
            }
            nLength += (int)4;
            for (int i = 0; i < lstSpinResult.Count; i++)
            {
                nLength += lstSpinResult[i].GetLength();
            }
            nLength += (int)4;
            for (int i = 0; i < lstUsingItem.Count; i++)
            {
                nLength += lstUsingItem[i].GetLength();
            }
            nLength += 1;
            return nLength;
        }

        /// <summary>
        /// Writes the fields in the order Load reads them. If any element's Save returns false,
        /// this returns false at once; the bytes already written stay in the stream, and the
        /// remaining lists and the trailing count are not written.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, eResult);
            StreamHelper.Save(stream, strPlayerId);
            StreamHelper.Save(stream, nBetLineCount);
            StreamHelper.Save(stream, llBetPerLine);
            // The count is taken once and written ahead of the elements so the reader knows how
            // many follow; an empty list writes just a four-byte zero.
            int nLstStopPositionListSize = lstStopPositionList.Count;
            StreamHelper.Save(stream, nLstStopPositionListSize);
            for (int i = 0; i < nLstStopPositionListSize; i++)
            {
                if (lstStopPositionList[i].Save(stream) == false)
                    return false;
            }
            int nLstSpinResultSize = lstSpinResult.Count;
            StreamHelper.Save(stream, nLstSpinResultSize);
            for (int i = 0; i < nLstSpinResultSize; i++)
            {
                if (lstSpinResult[i].Save(stream) == false)
                    return false;
            }
            int nLstUsingItemSize = lstUsingItem.Count;
            StreamHelper.Save(stream, nLstUsingItemSize);
            for (int i = 0; i < nLstUsingItemSize; i++)
            {
                if (lstUsingItem[i].Save(stream) == false)
                    return false;
            }
            // No optional parameters are written, but the zero count byte must still go out
            // because Load reads one after the last list.
            byte nNumberOfOptionalParameter = 0;
            StreamHelper.Save(stream, nNumberOfOptionalParameter);
            return true;
        }

        /// <summary>
        /// Uses Save's layout without the final count byte, so its output must be read with
        /// LoadWithoutOptional; Load would try to read one byte beyond the item list.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, eResult);
            StreamHelper.Save(stream, strPlayerId);
            StreamHelper.Save(stream, nBetLineCount);
            StreamHelper.Save(stream, llBetPerLine);
            int nLstStopPositionListSize = lstStopPositionList.Count;
            StreamHelper.Save(stream, nLstStopPositionListSize);
            for (int i = 0; i < nLstStopPositionListSize; i++)
            {
                if (lstStopPositionList[i].Save(stream) == false)
                    return false;
            }
            int nLstSpinResultSize = lstSpinResult.Count;
            StreamHelper.Save(stream, nLstSpinResultSize);
            for (int i = 0; i < nLstSpinResultSize; i++)
            {
                if (lstSpinResult[i].Save(stream) == false)
                    return false;
            }
            int nLstUsingItemSize = lstUsingItem.Count;
            StreamHelper.Save(stream, nLstUsingItemSize);
            for (int i = 0; i < nLstUsingItemSize; i++)
            {
                if (lstUsingItem[i].Save(stream) == false)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the fields back in Save's order and passes bRequareByteOrder to every StreamHelper
        /// call and every element Load. Any failed read returns false at once, leaving the fields
        /// read so far set and any elements added so far still in the lists. Elements are appended
        /// to whatever the lists already hold, so the instance should be new or cleared.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false)
                return false;
            if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false)
                return false;
            if (StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder) == false)
                return false;
            if (StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder) == false)
                return false;
            int nLstStopPositionSize = 0;
            if (StreamHelper.Load(stream, out nLstStopPositionSize, bRequareByteOrder) == false)
                return false;
            // A count of zero or below reads no elements and leaves the list as it was.
            for (int i = 0; i < nLstStopPositionSize; i++)
            {
                _StopPosition clValue_ = new _StopPosition();
                if (clValue_.Load(stream, bRequareByteOrder) == false)
                    return false;
                lstStopPositionList.Add(clValue_);
            }
            int nLstSpinResultSize = 0;
            if (StreamHelper.Load(stream, out nLstSpinResultSize, bRequareByteOrder) == false)
                return false;
            for (int i = 0; i < nLstSpinResultSize; i++)
            {
                _SpinResult clValue_ = new _SpinResult();
                if (clValue_.Load(stream, bRequareByteOrder) == false)
                    return false;
                lstSpinResult.Add(clValue_);
            }
            int nLstUsingItemSize = 0;
            if (StreamHelper.Load(stream, out nLstUsingItemSize, bRequareByteOrder) == false)
                return false;
            for (int i = 0; i < nLstUsingItemSize; i++)
            {
                Telsavex.Quatano.FBCommon.Room._ItemInfo clValue_ = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
                if (clValue_.Load(stream, bRequareByteOrder) == false)
                    return false;
                lstUsingItem.Add(clValue_);
            }
            // After the known fields comes a count of optional parameters that this class has no
            // fields for. Each one is read only to be skipped, so the stream ends up positioned
            // after the whole message.
            byte nOptionalParameterCount = 0;
            if (StreamHelper.Load(stream, out nOptionalParameterCount, bRequareByteOrder) == false)
                return false;
            for (uint i = 0; i < nOptionalParameterCount; ++i)
            {
                ushort nOptionalParameterType = 0;
                if (StreamHelper.Load(stream, out nOptionalParameterType, bRequareByteOrder) == false)
                    return false;
                // Only the low three bits of the type word choose the encoding, and the other bits
                // are ignored here. The fixed kinds skip 1, 2, 4 or 8 bytes, the variable kind
                // reads an int length and skips that many bytes, and any other value skips nothing
                // beyond the type word.
                ushort nType = (ushort)(nOptionalParameterType & 0x0007);
                if (nType == (ushort)OP.TYPE.FIXED_1_LEN)
                    StreamHelper.Skip(stream, 1);
                else if (nType == (ushort)OP.TYPE.FIXED_2_LEN)
                    StreamHelper.Skip(stream, 2);
                else if (nType == (ushort)OP.TYPE.FIXED_4_LEN)
                    StreamHelper.Skip(stream, 4);
                else if (nType == (ushort)OP.TYPE.FIXED_8_LEN)
                    StreamHelper.Skip(stream, 8);
                else if (nType == (ushort)OP.TYPE.VAR_LEN)
                {
                    int nLen = 0;
                    if (StreamHelper.Load(stream, out nLen, bRequareByteOrder) == false)
                        return false;
                    StreamHelper.Skip(stream, nLen);
                }
            }
            return true;
        }

        /// <summary>
        /// Mirrors SaveWithoutOptional: it stops after the item list and reads no
        /// optional-parameter count, so any such bytes stay in the stream.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false)
                return false;
            if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false)
                return false;
            if (StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder) == false)
                return false;
            if (StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder) == false)
                return false;
            int nLstStopPositionListSize = 0;
            if (StreamHelper.Load(stream, out nLstStopPositionListSize, bRequareByteOrder) == false)
                return false;
            for (int i = 0; i < nLstStopPositionListSize; i++)
            {
                _StopPosition clValue_ = new _StopPosition();
                if (clValue_.Load(stream, bRequareByteOrder) == false)
                    return false;
                lstStopPositionList.Add(clValue_);
            }
            int nLstSpinResultSize = 0;
            if (StreamHelper.Load(stream, out nLstSpinResultSize, bRequareByteOrder) == false)
                return false;
            for (int i = 0; i < nLstSpinResultSize; i++)
            {
                _SpinResult clValue_ = new _SpinResult();
                if (clValue_.Load(stream, bRequareByteOrder) == false)
                    return false;
                lstSpinResult.Add(clValue_);
            }
            int nLstUsingItemSize = 0;
            if (StreamHelper.Load(stream, out nLstUsingItemSize, bRequareByteOrder) == false)
                return false;
            for (int i = 0; i < nLstUsingItemSize; i++)
            {
                Telsavex.Quatano.FBCommon.Room._ItemInfo clValue_ = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
                if (clValue_.Load(stream, bRequareByteOrder) == false)
                    return false;
                lstUsingItem.Add(clValue_);
            }
            return true;
        }

        /// <summary>
        /// If SaveJSON fails partway, the partly filled object is discarded and the text {} is
        /// returned instead.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (SaveJSON(Json_root) == false)
                return "{}";
            return Json_root.ToString();
        }

        /// <summary>
        /// Adds every field to the given object under its field name, and turns each list into a
        /// named JSON array of objects filled by the element's own SaveJSON. A false from any
        /// element returns false at once, with the entries added so far left in Json_root.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("eResult", eResult));
            Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
            Json_root.Add(new JsonNumericValue("nBetLineCount", nBetLineCount));
            // The 64-bit bet goes in as a JSON string of its decimal digits, unlike the other
            // numeric fields, which are written as numbers.
            Json_root.Add(new JsonStringValue("llBetPerLine", llBetPerLine.ToString()));
            JsonArrayCollection Json_lstStopPositionList = new JsonArrayCollection("lstStopPositionList");
            for (int i = 0; i < lstStopPositionList.Count; i++)
            {
                JsonObjectCollection Json_lstStopPositionList_object = new JsonObjectCollection();
                if (lstStopPositionList[i].SaveJSON(Json_lstStopPositionList_object) == false)
                    return false;
                Json_lstStopPositionList.Add(Json_lstStopPositionList_object);
            }
            Json_root.Add(Json_lstStopPositionList);
            JsonArrayCollection Json_lstSpinResult = new JsonArrayCollection("lstSpinResult");
            for (int i = 0; i < lstSpinResult.Count; i++)
            {
                JsonObjectCollection Json_lstSpinResult_object = new JsonObjectCollection();
                if (lstSpinResult[i].SaveJSON(Json_lstSpinResult_object) == false)
                    return false;
                Json_lstSpinResult.Add(Json_lstSpinResult_object);
            }
            Json_root.Add(Json_lstSpinResult);
            JsonArrayCollection Json_lstUsingItem = new JsonArrayCollection("lstUsingItem");
            for (int i = 0; i < lstUsingItem.Count; i++)
            {
                JsonObjectCollection Json_lstUsingItem_object = new JsonObjectCollection();
                if (lstUsingItem[i].SaveJSON(Json_lstUsingItem_object) == false)
                    return false;
                Json_lstUsingItem.Add(Json_lstUsingItem_object);
            }
            Json_root.Add(Json_lstUsingItem);

            return true;
        }

        public int eResult;
        public String strPlayerId;
        public ushort nBetLineCount;
        public long llBetPerLine;
        /// <summary>
        /// The lists are created once by their initializers; Clear empties them and Load appends to
        /// them.
        /// </summary>
        public List<_StopPosition> lstStopPositionList = new List<_StopPosition>();
        public List<_SpinResult> lstSpinResult = new List<_SpinResult>();
        public List<Telsavex.Quatano.FBCommon.Room._ItemInfo> lstUsingItem = new List<Telsavex.Quatano.FBCommon.Room._ItemInfo>();
    };
}
