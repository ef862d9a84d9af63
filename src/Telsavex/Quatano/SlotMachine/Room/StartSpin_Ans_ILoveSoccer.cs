/*
 * Carries one slot-machine spin answer between memory, a binary stream and JSON. The answer holds
 * a result code, a player id, a bet line count, a per-line bet, a list of single-byte stop
 * positions, one nested spin result, one nested bonus-game record, a bonus result number and a
 * list of used items. Save and Load go through these in one fixed order: StreamHelper handles the
 * primitives, and the nested types read and write themselves. Save closes with a zero
 * optional-parameter count that Load reads and skips past, while the WithoutOptional pair leaves
 * it out on both sides.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room
{
    public class StartSpin_Ans_ILoveSoccer : IDarMsg
    {
        /// <summary>
        /// GetMessageId returns this value, and every instance of the class shares it.
        /// </summary>
        public static uint msgid_ = 2232229318;
        public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_ILoveSoccer";

        /// <summary>
        /// The field initializers create the lists and both nested records before Init runs; Init
        /// then zeroes the scalars and empties lstStopPosition.
        /// </summary>
        public StartSpin_Ans_ILoveSoccer()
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
        /// Resets the scalars and the stop-position list but not clSpinResult, clBonusGameInfo or
        /// lstUsingItem; Clear resets those as well.
        /// </summary>
        public void Init()
        {
            eResult = (int)0;
            strPlayerId = String.Empty;
            nBetLineCount = (ushort)0;
            llBetPerLine = (long)0;
            lstStopPosition.Clear();
            nBonusGameResult = (ushort)0;
        }

        /// <summary>
        /// Empties everything, including both nested records through their own Clear, which matters
        /// before a second Load because Load appends to both lists.
        /// </summary>
        public void Clear()
        {
            eResult = (int)0;
            strPlayerId = String.Empty;
            nBetLineCount = (ushort)0;
            llBetPerLine = (long)0;
            lstStopPosition.Clear();
            clSpinResult.Clear();
            clBonusGameInfo.Clear();
            nBonusGameResult = (ushort)0;
            lstUsingItem.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new StartSpin_Ans_ILoveSoccer();
        }

        /// <summary>
        /// Counts in Save's order: 4 for eResult, then 4 plus the encoded bytes of strPlayerId,
        /// then 2 and 8 for the next two scalars. The stop positions add a 4-byte count plus one
        /// byte each, followed by both nested records' own lengths, 2 for nBonusGameResult, a
        /// 4-byte item count plus each item's length, and 1 for the optional-parameter count. With
        /// a 5-byte id, three stop positions and no items, the total is 37 plus the two nested
        /// lengths.
        /// </summary>
        public int GetLength()
        {
            int nLength = 0;
            nLength += (int)4;
            nLength += (int)4;
            nLength += (int)StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
            nLength += (int)2;
            nLength += (int)8;
            nLength += (int)4;
            // Each stop position is a single byte, so the list adds exactly its element count.
            nLength += lstStopPosition.Count;
            nLength += clSpinResult.GetLength();
            nLength += clBonusGameInfo.GetLength();
            nLength += (int)2;
            nLength += (int)4;
            for (int i = 0; i < lstUsingItem.Count; i++)
            {
                nLength += lstUsingItem[i].GetLength();
            }
            nLength += 1;
            return nLength;
        }

        /// <summary>
        /// Writes the fields in Load's order. The stop positions have no failure check, since each
        /// goes straight to StreamHelper. A false from either nested record or from any item
        /// returns false at once, with the earlier bytes left in the stream.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, eResult);
            StreamHelper.Save(stream, strPlayerId);
            StreamHelper.Save(stream, nBetLineCount);
            StreamHelper.Save(stream, llBetPerLine);
            // List.Count is an int, so the count takes four bytes, matching the int that Load
            // reads before the stop-position bytes.
            StreamHelper.Save(stream, lstStopPosition.Count);
            for (int i = 0; i < lstStopPosition.Count; i++)
            {
                StreamHelper.Save(stream, lstStopPosition[i]);
            }
            // The nested records are written with no count or marker of their own, so Load has to
            // read them at exactly this point in the stream.
            if (clSpinResult.Save(stream) == false)
                return false;
            if (clBonusGameInfo.Save(stream) == false)
                return false;
            StreamHelper.Save(stream, nBonusGameResult);
            int nLstUsingItemSize = lstUsingItem.Count;
            StreamHelper.Save(stream, nLstUsingItemSize);
            for (int i = 0; i < nLstUsingItemSize; i++)
            {
                if (lstUsingItem[i].Save(stream) == false)
                    return false;
            }
            // Always zero, but still required because Load reads one count byte after the item
            // list.
            byte nNumberOfOptionalParameter = 0;
            StreamHelper.Save(stream, nNumberOfOptionalParameter);
            return true;
        }

        /// <summary>
        /// Uses Save's layout without the final count byte, so its output must be read with
        /// LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, eResult);
            StreamHelper.Save(stream, strPlayerId);
            StreamHelper.Save(stream, nBetLineCount);
            StreamHelper.Save(stream, llBetPerLine);
            StreamHelper.Save(stream, lstStopPosition.Count);
            for (int i = 0; i < lstStopPosition.Count; i++)
            {
                StreamHelper.Save(stream, lstStopPosition[i]);
            }
            if (clSpinResult.Save(stream) == false)
                return false;
            if (clBonusGameInfo.Save(stream) == false)
                return false;
            StreamHelper.Save(stream, nBonusGameResult);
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
        /// Reads back in Save's order and passes bRequareByteOrder to every read. A failed read
        /// returns false at once, leaving earlier fields set. Stop positions and items are appended
        /// to what the lists already hold, while the two nested records are loaded in place into
        /// their existing instances.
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
            // A count of zero or below reads no stop positions.
            for (int i = 0; i < nLstStopPositionSize; i++)
            {
                byte clValue_ = 0;
                if (StreamHelper.Load(stream, out clValue_, bRequareByteOrder) == false)
                    return false;
                lstStopPosition.Add(clValue_);
            }
            if (clSpinResult.Load(stream, bRequareByteOrder) == false)
                return false;
            if (clBonusGameInfo.Load(stream, bRequareByteOrder) == false)
                return false;
            if (StreamHelper.Load(stream, out nBonusGameResult, bRequareByteOrder) == false)
                return false;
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
            // Optional parameters are consumed rather than stored, so reading ends after the whole
            // message.
            byte nOptionalParameterCount = 0;
            if (StreamHelper.Load(stream, out nOptionalParameterCount, bRequareByteOrder) == false)
                return false;
            for (uint i = 0; i < nOptionalParameterCount; ++i)
            {
                ushort nOptionalParameterType = 0;
                if (StreamHelper.Load(stream, out nOptionalParameterType, bRequareByteOrder) == false)
                    return false;
                // The low three bits choose the skip: 1, 2, 4 or 8 bytes for the fixed kinds, an
                // int length and then that many bytes for the variable kind, and nothing for any
                // other value.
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
        /// Stops after the item list without reading an optional-parameter count, matching
        /// SaveWithoutOptional.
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
            int nLstStopPositionSize = 0;
            if (StreamHelper.Load(stream, out nLstStopPositionSize, bRequareByteOrder) == false)
                return false;
            for (int i = 0; i < nLstStopPositionSize; i++)
            {
                byte clValue_ = 0;
                if (StreamHelper.Load(stream, out clValue_, bRequareByteOrder) == false)
                    return false;
                lstStopPosition.Add(clValue_);
            }
            if (clSpinResult.Load(stream, bRequareByteOrder) == false)
                return false;
            if (clBonusGameInfo.Load(stream, bRequareByteOrder) == false)
                return false;
            if (StreamHelper.Load(stream, out nBonusGameResult, bRequareByteOrder) == false)
                return false;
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
        /// Returns {} when SaveJSON reports failure, dropping any partial output.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (SaveJSON(Json_root) == false)
                return "{}";
            return Json_root.ToString();
        }

        /// <summary>
        /// Scalars become named values, with llBetPerLine written as a decimal string. The stop
        /// positions become an array of strings, and each nested record becomes an object named
        /// after its field and filled by its own SaveJSON. A false from any nested call returns
        /// false at once, with earlier entries already in Json_root.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("eResult", eResult));
            Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
            Json_root.Add(new JsonNumericValue("nBetLineCount", nBetLineCount));
            Json_root.Add(new JsonStringValue("llBetPerLine", llBetPerLine.ToString()));
            JsonArrayCollection Json_lstStopPosition = new JsonArrayCollection("lstStopPosition");
            for (int i = 0; i < lstStopPosition.Count; i++)
            {
                // Each byte goes in as the string of its decimal value, not as a JSON number.
                Json_lstStopPosition.Add(new JsonStringValue(lstStopPosition[i].ToString()));
            }
            Json_root.Add(Json_lstStopPosition);
            JsonObjectCollection Json_clSpinResult = new JsonObjectCollection("clSpinResult");
            if (clSpinResult.SaveJSON(Json_clSpinResult) == false)
                return false;
            Json_root.Add(Json_clSpinResult);
            JsonObjectCollection Json_clBonusGameInfo = new JsonObjectCollection("clBonusGameInfo");
            if (clBonusGameInfo.SaveJSON(Json_clBonusGameInfo) == false)
                return false;
            Json_root.Add(Json_clBonusGameInfo);
            Json_root.Add(new JsonNumericValue("nBonusGameResult", nBonusGameResult));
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
        /// Stream order comes from Save and Load, not from this declaration order: nBonusGameResult
        /// is written after clBonusGameInfo.
        /// </summary>
        public ushort nBonusGameResult;
        public List<byte> lstStopPosition = new List<byte>();
        /// <summary>
        /// Both nested records are created here once and then reused, since Load fills them in
        /// place and Clear resets them.
        /// </summary>
        public _SpinResult clSpinResult = new _SpinResult();
        public _BonusGameInfo clBonusGameInfo = new _BonusGameInfo();
        public List<Telsavex.Quatano.FBCommon.Room._ItemInfo> lstUsingItem = new List<Telsavex.Quatano.FBCommon.Room._ItemInfo>();
    };
}
