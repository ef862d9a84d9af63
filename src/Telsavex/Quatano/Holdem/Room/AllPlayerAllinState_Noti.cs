/*
 * Defines a network message that carries a list of player card records, with a binary wire form
 * and a JSON text form. On the wire the message is an int count, then each _CardInfo encoded by
 * its own Save, then one byte counting trailing optional chunks. Save always writes that byte as
 * zero, while Load reads the byte and skips any chunks a sender adds. GetLength must match Save
 * byte for byte, and the WithoutOptional pair omits the trailing byte, so each writer must be read
 * by its matching loader.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Json;

namespace Telsavex.Quatano.Holdem.Room
{
    public class AllPlayerAllinState_Noti : IDarMsg
    {
        /// <summary>
        /// Message id and name are static, so every instance shares them, and they are returned by
        /// GetMessageId and GetMessageName.
        /// </summary>
        public static UInt32 msgid_ = 1254235251;
        public static string msgname_ = "Holdem::Room::AllPlayerAllinState_Noti";
        public List<_CardInfo> lstPlayerCards = new List<_CardInfo>{};

        public AllPlayerAllinState_Noti()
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

        public void Init()
        {
        }
		
        public void Clear()
        {
            lstPlayerCards.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new AllPlayerAllinState_Noti();
        }

        /// <summary>
        /// Sums the int count, each card's own length and the trailing flag byte. With an empty
        /// list the result is 5, and with two cards it is 4 + both card lengths + 1.
        /// </summary>
        public int GetLength()
        {
            int nLen = 0;
            // count lstPlayerCards_
            nLen += sizeof(int);
            for (int i=0; i<lstPlayerCards.Count;i++)
                nLen +=lstPlayerCards[i].GetLength();
            // end nOptionalFieldFlag_
            nLen += sizeof(byte);
            return nLen;
        }

        public bool Save(BinaryWriter stream)
        {
            // count lstPlayerCards_
            int lstPlayerCards_Count_ = lstPlayerCards.Count;
            StreamHelper.Save(stream, lstPlayerCards_Count_);
            // write vectors lstPlayerCards_
            for(int i=0; i<lstPlayerCards_Count_; ++i)
            {
                // A failing card stops the write at once, leaving the count and the earlier cards
                // already in the stream.
                if (!lstPlayerCards[i].Save(stream))
                    return false;
            }
            // Zero tells a reader that no optional chunks follow.
            byte nOptionalFieldFlag_ = 0;
            StreamHelper.Save(stream, nOptionalFieldFlag_);
            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            // count lstPlayerCards_
            int lstPlayerCards_Count_ = lstPlayerCards.Count;
            StreamHelper.Save(stream, lstPlayerCards_Count_);
            // write vectors lstPlayerCards_
            for(int i=0; i<lstPlayerCards_Count_; ++i)
            {
                if (!lstPlayerCards[i].Save(stream))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Appends decoded cards to lstPlayerCards without clearing it first, so call Clear before
        /// reusing an instance. Any failed read returns false and keeps the cards read so far.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            // count lstPlayerCards_
            int lstPlayerCards_Count_;
            if (!StreamHelper.Load(stream, out lstPlayerCards_Count_, bRequareByteOrder))
                return false;
            for(int i=0; i<lstPlayerCards_Count_; ++i)
            {
                _CardInfo new_ele;
                new_ele = new _CardInfo();
                if (!new_ele.Load(stream, bRequareByteOrder))
                    return false;
                lstPlayerCards.Add(new_ele);
            }
            // start nOptionalFieldFlag_
            byte nOptionalFieldFlag_;
            if (!StreamHelper.Load(stream, out nOptionalFieldFlag_, bRequareByteOrder))
                return false;
            // Each chunk starts with a ushort whose low three bits give the payload size: 0 to 3
            // skip 1, 2, 4 or 8 bytes, 4 reads an int length and skips that many bytes, and 5 to 7
            // skip nothing beyond the ushort. Example: a header of 0x0012 gives 0x12 & 7 = 2, so 4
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
        /// Reads the layout written by SaveWithoutOptional and stops after the last card, with no
        /// flag byte. It appends to the list the same way Load does.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            // count lstPlayerCards_
            int lstPlayerCards_Count_;
            if (!StreamHelper.Load(stream, out lstPlayerCards_Count_, bRequareByteOrder))
                return false;
            for(int i=0; i<lstPlayerCards_Count_; ++i)
            {
                _CardInfo new_ele;
                new_ele = new _CardInfo();
                if (!new_ele.Load(stream, bRequareByteOrder))
                    return false;
                lstPlayerCards.Add(new_ele);
            }
            return true;
        }

        /// <summary>
        /// Falls back to "{}" when any card fails to render, dropping the partial output.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection json_root = new JsonObjectCollection();
            if (!SaveJSON(json_root))
                return "{}";
            return json_root.ToString();
        }
        /// <summary>
        /// Builds one "lstPlayerCards" array of per-card objects and adds it to the root only after
        /// every card has succeeded.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            JsonArrayCollection Json_lstPlayerCards = new JsonArrayCollection("lstPlayerCards");
            for(int i=0; i<lstPlayerCards.Count; ++i)
            {
                JsonObjectCollection Json_new_ele = new JsonObjectCollection();
                if (!lstPlayerCards[i].SaveJSON(Json_new_ele))
                    return false;
                Json_lstPlayerCards.Add(Json_new_ele);
            }
            Json_root.Add(Json_lstPlayerCards);
            return true;
        }
    }
}
