/*
 * Defines a notification with two 64-bit ids, two lists of SlotTournamentUserRank entries and a
 * current player count, with binary and JSON forms. The lists are written as an int count followed
 * by each element's own Save. currentPlayerCnt is not in the fixed layout: Save sends it as the
 * single tagged optional entry, with field number 8106. Load reads the fixed fields, then scans
 * the optional entries, stores field 8106 and skips the rest by width. The WithoutOptional pair
 * leaves out the option block entirely, so currentPlayerCnt does not travel in that form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Telsavex.Quatano;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar 
{
    public class OnUpdateSlotTournamentUserRank_Noti : IDarMsg
    {
        public static uint msgid_ = 1152625628;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::OnUpdateSlotTournamentUserRank_Noti";
        public long uid;
        public long gameUid;
        /// <summary>
        /// Load appends to both lists without clearing them, so decode into a new or Cleared
        /// instance to avoid keeping old entries.
        /// </summary>
        public List<SlotTournamentUserRank> highRankList = new List<SlotTournamentUserRank>();
        public List<SlotTournamentUserRank> userAroundRankList = new List<SlotTournamentUserRank>();
        /// <summary>
        /// Carried only inside the optional block that Save writes, never in the fixed fields.
        /// </summary>
        public int currentPlayerCnt;
        public OnUpdateSlotTournamentUserRank_Noti() 
        {
            Init();
        }
        public UInt32 GetMessageId() 
        {
            return msgid_;
        }
        public String GetMessageName() 
        {
            return msgname_;
        }
        /// <summary>
        /// Leaves the lists alone. They start empty on construction, and Clear empties them on
        /// reuse.
        /// </summary>
        public void Init() 
        {
        this.uid = 0;
        this.gameUid = 0;
        this.currentPlayerCnt = 0;
        }
        public void Clear() 
        {
                this.uid = 0;
                this.gameUid = 0;
                this.highRankList.Clear();
                this.userAroundRankList.Clear();
                this.currentPlayerCnt = 0;
        }
        public IDarMsg NewInstance() 
        {
            return new OnUpdateSlotTournamentUserRank_Noti();
        }
        /// <summary>
        /// Counts 8 for each long, then for each list a 4-byte count plus every element's length,
        /// then the option block: 1 for the count byte, 2 for the card and 4 for currentPlayerCnt.
        /// With both lists empty this gives 8 + 8 + 4 + 4 + 1 + 2 + 4 = 31. It covers Save only.
        /// SaveWithoutOptional writes 7 bytes fewer.
        /// </summary>
        public int GetLength() 
        {
            int nLength = 0;
            nLength += 8;
            nLength += 8;
            nLength += 4;

            for(int i = 0; i < this.highRankList.Count; ++i)
            {
                nLength += this.highRankList[i].GetLength();
            }
            nLength += 4;

            for(int i = 0; i < this.userAroundRankList.Count; ++i)
            {
                nLength += this.userAroundRankList[i].GetLength();
            }
            nLength += 1;
            nLength += 2;
            nLength += 4;
            return nLength;
        }
        public bool Save(BinaryWriter stream) 
        {
            StreamHelper.Save(stream, this.uid);
            StreamHelper.Save(stream, this.gameUid);
                {
                    // The count goes before the elements, because Load reads it to know how many
                    // elements to construct.
                    int count = this.highRankList.Count;
                    StreamHelper.Save(stream, count);
                    for (int i = 0; i < count; i++)
                    {
                        // A failing element returns false with the count and the earlier elements
                        // already written.
                        if(false == this.highRankList[i].Save(stream))
                            return false;
                    }
                }
                {
                    int count = this.userAroundRankList.Count;
                    StreamHelper.Save(stream, count);
                    for (int i = 0; i < count; i++)
                    {
                        if(false == this.userAroundRankList[i].Save(stream))
                            return false;
                    }
                }
            // Exactly one tagged entry follows.
            byte option = 1;
            StreamHelper.Save(stream, option);
            // The card packs field number 8106 into the upper bits and width tag 2, meaning a
            // 4-byte value, into the low three bits. 8106 << 3 is 64848, and adding 2 gives 64850,
            // which fits in a ushort. Load splits it back with >> 3 and & 0x07, and a reader that
            // does not know field 8106 skips 4 bytes by tag.
            ushort Field_currentPlayerCnt = 8106 << 3 | 2;
            StreamHelper.Save(stream, Field_currentPlayerCnt);
            StreamHelper.Save(stream, this.currentPlayerCnt);
            return true;
        }
        /// <summary>
        /// Omits the option byte and currentPlayerCnt, so that value is not written in this form.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.uid);
            StreamHelper.Save(stream, this.gameUid);
                {
                    int count = this.highRankList.Count;
                    StreamHelper.Save(stream, count);
                    for (int i = 0; i < count; i++)
                    {
                        if(false == this.highRankList[i].Save(stream))
                            return false;
                    }
                }
                {
                    int count = this.userAroundRankList.Count;
                    StreamHelper.Save(stream, count);
                    for (int i = 0; i < count; i++)
                    {
                        if(false == this.userAroundRankList[i].Save(stream))
                            return false;
                    }
                }
            return true;
        }
        /// <summary>
        /// Returns false at the first failed read. Fields and list entries read before it remain.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder) 
        {
                if (false == StreamHelper.Load(stream, out this.uid, bRequareByteOrder))
                        return false;
                if (false == StreamHelper.Load(stream, out this.gameUid, bRequareByteOrder))
                        return false;
                {
                    // A count of zero or less builds no elements, because the loop never runs.
                    int nCount = 0;
                    if (false == StreamHelper.Load(stream, out nCount, bRequareByteOrder))
                        return false;
                    for (int i = 0; i < nCount; ++i)
                    {
                        SlotTournamentUserRank elem = new SlotTournamentUserRank();
                        if(false == elem.Load(stream, bRequareByteOrder))
                            return false;
                            // Each element is added only after it loads in full, so a failed
                            // element is not added.
                            this.highRankList.Add(elem);
                    }
                }
                {
                    int nCount = 0;
                    if (false == StreamHelper.Load(stream, out nCount, bRequareByteOrder))
                        return false;
                    for (int i = 0; i < nCount; ++i)
                    {
                        SlotTournamentUserRank elem = new SlotTournamentUserRank();
                        if(false == elem.Load(stream, bRequareByteOrder))
                            return false;
                            this.userAroundRankList.Add(elem);
                    }
                }
            // Number of tagged entries to scan. Save sets it to 1.
            byte optionOut = 0;
            if(false == StreamHelper.Load(stream, out optionOut, bRequareByteOrder))
                return false;

            for(uint i = 0; i < optionOut; i++ )
            {
                ushort card = 0;
                if(false == StreamHelper.Load(stream, out card, bRequareByteOrder))
                    return false;
                // The field number sits above the low three width bits. For example, 64850 >> 3
                // gives 8106.
                ushort nTag = (ushort)(card >> 3);
                ushort tag = (ushort)(card & 0x07);
                
                // The only field number this message stores. Its value is read as an int, and
                // continue bypasses the width-based skip. Any other number falls through to
                // skipping.
                if (nTag == 8106)
                {
                    if (false == StreamHelper.Load(stream, out this.currentPlayerCnt, bRequareByteOrder))
                        return false;
                    continue;
                }
                // Unknown entries are skipped by width: tag 0 skips 1 byte, 1 skips 2, 2 skips 4
                // and 3 skips 8. Tag 4 reads an int length first. Tags 5 to 7 skip nothing after
                // the card.
                if (tag == 0) StreamHelper.Skip(stream, 1);
                else if (tag == 1) StreamHelper.Skip(stream, 2);
                else if (tag == 2) StreamHelper.Skip(stream, 4);
                else if (tag == 3) StreamHelper.Skip(stream, 8);
                else if (tag == 4)
                {
                    int nLength = 0;
                    if(false == StreamHelper.Load(stream, out nLength, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, nLength);
                }
            }
            return true;
        }
        /// <summary>
        /// Reads no option block, so currentPlayerCnt keeps whatever value it held before the call.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) 
        {
                if (false == StreamHelper.Load(stream, out this.uid, bRequareByteOrder))
                        return false;
                if (false == StreamHelper.Load(stream, out this.gameUid, bRequareByteOrder))
                        return false;
                {
                    int nCount = 0;
                    if (false == StreamHelper.Load(stream, out nCount, bRequareByteOrder))
                        return false;
                    for (int i = 0; i < nCount; ++i)
                    {
                        SlotTournamentUserRank elem = new SlotTournamentUserRank();
                        if(false == elem.Load(stream, bRequareByteOrder))
                            return false;
                            this.highRankList.Add(elem);
                    }
                }
                {
                    int nCount = 0;
                    if (false == StreamHelper.Load(stream, out nCount, bRequareByteOrder))
                        return false;
                    for (int i = 0; i < nCount; ++i)
                    {
                        SlotTournamentUserRank elem = new SlotTournamentUserRank();
                        if(false == elem.Load(stream, bRequareByteOrder))
                            return false;
                            this.userAroundRankList.Add(elem);
                    }
                }
            return true;
        }
        /// <summary>
        /// Returns "{}" if any list element's SaveJSON fails.
        /// </summary>
        public override string ToString() 
        {
                JsonObjectCollection Json_root = new JsonObjectCollection();
                if(false == SaveJSON(Json_root))
                {
                        return "{}";
                }
                return Json_root.ToString();
        }
        /// <summary>
        /// uid and gameUid are written as decimal strings, so the full 64-bit value appears as text
        /// rather than as a JSON number.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root) 
        {
                Json_root.Add(new JsonStringValue("uid", this.uid.ToString()));
                Json_root.Add(new JsonStringValue("gameUid", this.gameUid.ToString()));
                // Each list becomes a JSON array holding one object per element. The first element
                // that fails aborts the whole call with false.
                JsonArrayCollection jsonMember_highRankList = new JsonArrayCollection("highRankList");
                for (int i = 0; i < this.highRankList.Count; ++i)
                {
                    JsonObjectCollection newObj = new JsonObjectCollection();
                    if(false == this.highRankList[i].SaveJSON(newObj ))
                    return false;
                    jsonMember_highRankList.Add(newObj);
                }
                Json_root.Add(jsonMember_highRankList);
                JsonArrayCollection jsonMember_userAroundRankList = new JsonArrayCollection("userAroundRankList");
                for (int i = 0; i < this.userAroundRankList.Count; ++i)
                {
                    JsonObjectCollection newObj = new JsonObjectCollection();
                    if(false == this.userAroundRankList[i].SaveJSON(newObj ))
                    return false;
                    jsonMember_userAroundRankList.Add(newObj);
                }
                Json_root.Add(jsonMember_userAroundRankList);
                // Unlike the binary form, the JSON always includes currentPlayerCnt.
                Json_root.Add(new JsonNumericValue("currentPlayerCnt", this.currentPlayerCnt));
                return true;
        }
    }
} // end of namespace
