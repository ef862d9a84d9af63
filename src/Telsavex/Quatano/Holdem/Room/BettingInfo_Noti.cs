/*
 * Defines a network message describing a betting turn: a key, a player id, a list of int button
 * codes and four 64-bit money amounts, encoded to and from a binary stream and rendered as JSON.
 * Fields go on the wire in declaration order: the UInt32 key, the string, an int count with that
 * many Int32 values, then the four Int64 amounts. In the full form a trailing byte counting
 * optional chunks follows. Save always writes that byte as zero, while Load reads it and skips the
 * chunks it counts. GetLength, Save and both loaders must keep the same field order, or every
 * later field decodes from the wrong offset.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Json;

namespace Telsavex.Quatano.Holdem.Room
{
    public class BettingInfo_Noti : IDarMsg
    {
        /// <summary>
        /// Static id and name are shared by all instances and reported through GetMessageId and
        /// GetMessageName.
        /// </summary>
        public static UInt32 msgid_ = 1098602564;
        public static string msgname_ = "Holdem::Room::BettingInfo_Noti";
        public UInt32 nKey;
        public string strPlayerId;
        /// <summary>
        /// Written and read as an int count followed by each 4-byte value.
        /// </summary>
        public List<Int32> lstEnableButtons = new List<Int32>{};
        public Int64 llPotMoney;
        public Int64 llAbletoBetMoney;
        public Int64 llMinBetMoney;
        public Int64 llCallMoney;

        public BettingInfo_Noti()
        {
            Init();
        }
		
		public UInt32 GetMessageId()
		{
            return msgid_;
		}

        public string GetMessageName()
        {
            return msgname_;
        }

        /// <summary>
        /// The constructor calls this, so a new message starts with the key and amounts at 0, an
        /// empty id string and an empty button list; Clear sets the same values.
        /// </summary>
        public void Init()
        {
            nKey = 0;
            strPlayerId = String.Empty;
            lstEnableButtons.Clear();
            llPotMoney = 0;
            llAbletoBetMoney = 0;
            llMinBetMoney = 0;
            llCallMoney = 0;
        }
		
        public void Clear()
        {
            nKey = 0;
            strPlayerId = String.Empty;
            lstEnableButtons.Clear();
            llPotMoney = 0;
            llAbletoBetMoney = 0;
            llMinBetMoney = 0;
            llCallMoney = 0;
        }

        public IDarMsg NewInstance()
        {
            return new BettingInfo_Noti();
        }

        /// <summary>
        /// Fixed parts are 4 bytes for the key, 4 for the string prefix, 4 for the list count, 32
        /// for the four amounts and 1 for the flag byte. The string adds its encoded byte count and
        /// the list adds 4 per entry. Example: an id that encodes to 3 bytes and 2 buttons give
        /// 4+4+3+4+8+32+1 = 56.
        /// </summary>
        public int GetLength()
        {
            int nLen = 0;
            // nKey_
            nLen += sizeof(UInt32);
            // strPlayerId_
            nLen += sizeof(int);
            // Sizes the string by defaultEncoder_'s byte count, not by strPlayerId.Length.
            // strPlayerId must not be null here, because Encoding.GetByteCount throws on null.
            nLen += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
            // count lstEnableButtons_
            nLen += sizeof(int);
            nLen += lstEnableButtons.Count * sizeof(Int32);
            // llPotMoney_
            nLen += sizeof(Int64);
            // llAbletoBetMoney_
            nLen += sizeof(Int64);
            // llMinBetMoney_
            nLen += sizeof(Int64);
            // llCallMoney_
            nLen += sizeof(Int64);
            // end nOptionalFieldFlag_
            nLen += sizeof(byte);
            return nLen;
        }

        public bool Save(BinaryWriter stream)
        {
            // nKey_
            StreamHelper.Save(stream, nKey);
            // strPlayerId_
            StreamHelper.Save(stream, strPlayerId);
            // count lstEnableButtons_
            int lstEnableButtons_Count_ = lstEnableButtons.Count;
            StreamHelper.Save(stream, lstEnableButtons_Count_);
            // write vectors lstEnableButtons_
            for(int i=0; i<lstEnableButtons_Count_; ++i)
            {
                StreamHelper.Save(stream, lstEnableButtons[i]);
            }
            // llPotMoney_
            StreamHelper.Save(stream, llPotMoney);
            // llAbletoBetMoney_
            StreamHelper.Save(stream, llAbletoBetMoney);
            // llMinBetMoney_
            StreamHelper.Save(stream, llMinBetMoney);
            // llCallMoney_
            StreamHelper.Save(stream, llCallMoney);
            // Zero optional chunks follow. Output from Save must be read with Load, which consumes
            // this byte.
            byte nOptionalFieldFlag_ = 0;
            StreamHelper.Save(stream, nOptionalFieldFlag_);
            return true;
        }
        /// <summary>
        /// Same as Save without the trailing flag byte, so its output is one byte shorter than
        /// GetLength reports and must be read with LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            // nKey_
            StreamHelper.Save(stream, nKey);
            // strPlayerId_
            StreamHelper.Save(stream, strPlayerId);
            // count lstEnableButtons_
            int lstEnableButtons_Count_ = lstEnableButtons.Count;
            StreamHelper.Save(stream, lstEnableButtons_Count_);
            // write vectors lstEnableButtons_
            for(int i=0; i<lstEnableButtons_Count_; ++i)
            {
                StreamHelper.Save(stream, lstEnableButtons[i]);
            }
            // llPotMoney_
            StreamHelper.Save(stream, llPotMoney);
            // llAbletoBetMoney_
            StreamHelper.Save(stream, llAbletoBetMoney);
            // llMinBetMoney_
            StreamHelper.Save(stream, llMinBetMoney);
            // llCallMoney_
            StreamHelper.Save(stream, llCallMoney);
            return true;
        }
        /// <summary>
        /// Reads fields straight into this instance, so on a false return the earlier fields
        /// already hold new values. lstEnableButtons is appended to, not replaced, so Clear a
        /// reused instance first.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            // nKey_
            if (!StreamHelper.Load(stream, out nKey, bRequareByteOrder))
                return false;
            // strPlayerId_
            if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
                return false;
            // count lstEnableButtons_
            int lstEnableButtons_Count_;
            if (!StreamHelper.Load(stream, out lstEnableButtons_Count_, bRequareByteOrder))
                return false;
            for(int i=0; i<lstEnableButtons_Count_; ++i)
            {
                Int32 new_ele;
                if (!StreamHelper.Load(stream, out new_ele, bRequareByteOrder))
                    return false;
                lstEnableButtons.Add(new_ele);
            }
            // llPotMoney_
            if (!StreamHelper.Load(stream, out llPotMoney, bRequareByteOrder))
                return false;
            // llAbletoBetMoney_
            if (!StreamHelper.Load(stream, out llAbletoBetMoney, bRequareByteOrder))
                return false;
            // llMinBetMoney_
            if (!StreamHelper.Load(stream, out llMinBetMoney, bRequareByteOrder))
                return false;
            // llCallMoney_
            if (!StreamHelper.Load(stream, out llCallMoney, bRequareByteOrder))
                return false;
            byte nOptionalFieldFlag_;
            if (!StreamHelper.Load(stream, out nOptionalFieldFlag_, bRequareByteOrder))
                return false;
            // Skips each optional chunk by the size class in the low three bits of its ushort
            // header: 0 to 3 mean 1, 2, 4 or 8 bytes, 4 means an int length followed by that many
            // bytes, and 5 to 7 skip nothing further. For a header of 0x000B, 11 & 7 = 3, so 8
            // bytes are skipped.
            for(uint i=0;i<nOptionalFieldFlag_;++i)
            {
                ushort flagChunk;
                if (!StreamHelper.Load(stream, out flagChunk, bRequareByteOrder))
                    return false;
                ushort nType = (ushort)(flagChunk & 7);
                if (nType == 0)
                    StreamHelper.Skip(stream, sizeof(byte));
                else  if (nType == 1)
                    StreamHelper.Skip(stream, sizeof(UInt16));
                else  if (nType == 2)
                    StreamHelper.Skip(stream, sizeof(UInt32));
                else  if (nType == 3)
                    StreamHelper.Skip(stream, sizeof(UInt64));
                else  if (nType == 4)
                {
                    int nLen;
                    if (!StreamHelper.Load(stream, out nLen, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, nLen);
                }
            }
            // end nOptionalFieldFlag_
            return true;
        }
        /// <summary>
        /// Mirrors Load but stops after llCallMoney, matching the output of SaveWithoutOptional,
        /// and appends to lstEnableButtons the same way.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            // nKey_
            if (!StreamHelper.Load(stream, out nKey, bRequareByteOrder))
                return false;
            // strPlayerId_
            if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
                return false;
            // count lstEnableButtons_
            int lstEnableButtons_Count_;
            if (!StreamHelper.Load(stream, out lstEnableButtons_Count_, bRequareByteOrder))
                return false;
            for(int i=0; i<lstEnableButtons_Count_; ++i)
            {
                Int32 new_ele;
                if (!StreamHelper.Load(stream, out new_ele, bRequareByteOrder))
                    return false;
                lstEnableButtons.Add(new_ele);
            }
            // llPotMoney_
            if (!StreamHelper.Load(stream, out llPotMoney, bRequareByteOrder))
                return false;
            // llAbletoBetMoney_
            if (!StreamHelper.Load(stream, out llAbletoBetMoney, bRequareByteOrder))
                return false;
            // llMinBetMoney_
            if (!StreamHelper.Load(stream, out llMinBetMoney, bRequareByteOrder))
                return false;
            // llCallMoney_
            if (!StreamHelper.Load(stream, out llCallMoney, bRequareByteOrder))
                return false;
            return true;
        }

        /// <summary>
        /// SaveJSON here always returns true, so this type never reaches the "{}" fallback.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection json_root = new JsonObjectCollection();
            if (!SaveJSON(json_root))
                return "{}";
            return json_root.ToString();
        }
        /// <summary>
        /// The key and button codes are emitted as JSON numbers, while the four Int64 amounts are
        /// emitted as strings of their decimal text from ToString, so a pot of 1500 appears as
        /// "1500".
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("nKey", nKey));
            Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
            JsonArrayCollection Json_lstEnableButtons = new JsonArrayCollection("lstEnableButtons");
            for(int i=0; i<lstEnableButtons.Count; ++i)
                Json_lstEnableButtons.Add(new JsonNumericValue(lstEnableButtons[i]));
            Json_root.Add(Json_lstEnableButtons);
            Json_root.Add(new JsonStringValue("llPotMoney", llPotMoney.ToString()));
            Json_root.Add(new JsonStringValue("llAbletoBetMoney", llAbletoBetMoney.ToString()));
            Json_root.Add(new JsonStringValue("llMinBetMoney", llMinBetMoney.ToString()));
            Json_root.Add(new JsonStringValue("llCallMoney", llCallMoney.ToString()));
            return true;
        }
    }
}
