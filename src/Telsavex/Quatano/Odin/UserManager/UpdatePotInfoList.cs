/*
 * Serializes a message that carries a list of UpdatePotInfo records, either as binary or as JSON.
 * The binary form is an int count followed by each record's own encoding; Save adds an
 * optional-field count byte after the records and SaveWithoutOptional does not. On reading, each
 * record is created fresh and fills itself from the stream. Load skips any optional fields it
 * finds, and the WithoutOptional pair reads and writes the same layout without the extra byte.
 */
using System;
using System.Net.Json;
using System.IO;
using System.Collections.Generic;
namespace Telsavex.Quatano.Odin.UserManager
{
    public class UpdatePotInfoList : IDarMsg
    {
        /// <summary>
        /// Each element serializes itself, so the size of the message depends on what every
        /// UpdatePotInfo writes.
        /// </summary>
        public List<UpdatePotInfo> infoList = new List<UpdatePotInfo>();
        public UpdatePotInfoList()
        {
            Init();
        }
        public static uint msgid_ = 501497628;
        public static string msgname_ = "Odin::UserManager::UpdatePotInfoList";
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }
        /// <summary>
        /// Does nothing because infoList is already empty from its field initializer.
        /// </summary>
        public void Init()
        {
        }
        /// <summary>
        /// Empties the list, which matters before Load since Load appends records.
        /// </summary>
        public void Clear()
        {
            infoList.Clear();
        }
        public IDarMsg NewInstance()
        {
            return new UpdatePotInfoList();
        }
        /// <summary>
        /// Sums 4 for the count, each record's own length and 1 for the optional-count byte. For
        /// example, two records of 20 and 24 bytes give 4 + 20 + 24 + 1 = 49.
        /// </summary>
        public int GetLength()
        {
            int nLength = 0;
            nLength += 4;
            for(int i=0; i<infoList.Count; ++i)
            nLength += infoList[i].GetLength();
            nLength+=1;
            return nLength;
        }
        public bool Save(BinaryWriter stream)
        {
            // The count is read once and written before the records, so it matches the number of
            // records written unless a record's Save fails partway.
            int nNataryInfolistCount = infoList.Count;
            StreamHelper.Save(stream, nNataryInfolistCount);
            // Stops at the first record whose Save returns false, leaving the count already
            // written ahead of fewer records.
            for(int i=0; i<nNataryInfolistCount; ++i)
            {
                if (!infoList[i].Save(stream))
                {
                    return false;
                }
            }
            byte nOptionalMemberCount = 0;
            StreamHelper.Save(stream, nOptionalMemberCount);
            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            int nNataryInfolistCount = infoList.Count;
            StreamHelper.Save(stream, nNataryInfolistCount);
            for(int i=0; i<nNataryInfolistCount; ++i)
            {
                if (!infoList[i].Save(stream))
                {
                    return false;
                }
            }
            return true;
        }
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            int nataryCount = 0;
            if (!StreamHelper.Load(stream, out nataryCount, bRequareByteOrder))
            {
                return false;
            }
            for(int nataryIt=0; nataryIt< nataryCount; ++nataryIt)
            {
                // A new record is made for each entry so that entries do not share state; a failed
                // Load returns false and keeps the records already added.
                UpdatePotInfo infoList_val = new UpdatePotInfo();
                if (!infoList_val.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
                infoList.Add(infoList_val);
            }
            //Begin optional code segment.
            byte nOptionalMemberCount = 0;
            // Reads the optional count that Save wrote; from this writer it is zero, so no entries
            // follow.
            if(!StreamHelper.Load(stream, out nOptionalMemberCount, bRequareByteOrder)){ return false; }
            for(uint i=0; i<nOptionalMemberCount; ++i)
            {
                ushort optionalFieldInfo = 0;
                if (!StreamHelper.Load(stream, out optionalFieldInfo, bRequareByteOrder))
                {
                    return false;
                }
                // Low three bits select the skip size: 1, 2, 4 or 8 bytes for codes 0 to 3, an
                // int-prefixed length for 4, and nothing for 5 to 7.
                ushort fieldSize = (ushort)(optionalFieldInfo & 0x0007);
                if (fieldSize == 0)//1byte
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (fieldSize == 1)//2byte
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (fieldSize == 2)//4byte
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (fieldSize == 3)//8byte
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (fieldSize == 4)//arbitrarily length
                {
                    int nOptionalFieldSize = 0;
                    if (!StreamHelper.Load(stream, out nOptionalFieldSize, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, nOptionalFieldSize);
                }
            }//End optional code segment
            return true;
        }
        /// <summary>
        /// Reads the count and records only, and expects no trailing optional byte, so it matches
        /// SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            int nataryCount = 0;
            if (!StreamHelper.Load(stream, out nataryCount, bRequareByteOrder))
            {
                return false;
            }
            for(int nataryIt=0; nataryIt< nataryCount; ++nataryIt)
            {
                UpdatePotInfo infoList_val = new UpdatePotInfo();
                if (!infoList_val.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
                infoList.Add(infoList_val);
            }
            return true;
        }
        public override String ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
            {
                return "{}";
            }
            else
            {
                return Json_root.ToString();
            }
        }
        /// <summary>
        /// Each record becomes an unnamed JSON object inside an array named infoList, and the first
        /// record that fails makes the whole method return false before the array is added.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            JsonArrayCollection Json_infolist = new JsonArrayCollection("infoList");
            for(int i=0; i<infoList.Count; ++i)
            {
                JsonObjectCollection Json_obj = new JsonObjectCollection();
                if (!infoList[i].SaveJSON(Json_obj))
                {
                    return false;
                }
            Json_infolist.Add(Json_obj);
            }
            Json_root.Add(Json_infolist);
            return true;
        }
    }
}
