/*
 * Serializes a mission master record to and from a binary stream and renders it as JSON for
 * ToString. The record holds six scalar fields, two lists of nested records and a status. Save and
 * Load walk the fields in one fixed order: missionKey, roundCount, missionProgressorCount,
 * missionStartDate, breakTime, allUserCount, the reward list, the sub-mission list, status, then a
 * one-byte optional-entry count. GetLength counts the same bytes in the same order. The
 * WithoutOptional variants drop only that trailing byte, so data written by one Save variant must
 * be read by the matching Load variant. List items delegate to their own GetLength, Save, Load and
 * SaveJSON.
 */
using System.IO;
using System.Collections.Generic;
using System.Net.Json;
using System;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission
{
    public class MasterInfo : IDarMsg
    {
        /// <summary>
        /// Message id and name returned by GetMessageId and GetMessageName. Both are public static
        /// and not readonly, so every instance reports whatever value they hold at the moment of
        /// the call.
        /// </summary>
        public static uint msgid_ = 4288178549;
        public static string msgname_ = "CALVOBEX::CasinoStar::TodayMission::MasterInfo";
        public int missionKey;
        public int roundCount;
        public int missionProgressorCount;
        public long missionStartDate;
        public long breakTime;
        public int allUserCount;
        /// <summary>
        /// Both lists are created once, with the object. Init leaves them alone, Clear empties
        /// them, and Load only appends to them.
        /// </summary>
        public List<global::Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission.RewardMoney> rewardMoneyList = new List<global::Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission.RewardMoney>();
        public List<global::Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission.SubMissionInfo> masterMissionInfoList = new List<global::Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission.SubMissionInfo>();
        public int status;



        public MasterInfo()
        {
            this.Init();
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
        /// Resets only the scalar fields to zero and leaves the two lists untouched, unlike Clear.
        /// It is called from the constructor, where the lists are still empty anyway.
        /// </summary>
        public void Init()
        {
            this.missionKey = 0;
            this.roundCount = 0;
            this.missionProgressorCount = 0;
            this.missionStartDate = 0;
            this.breakTime = 0;
            this.allUserCount = 0;
            this.status = 0;
        }

        /// <summary>
        /// Returns the message to its freshly built state, lists included. Call it before reusing
        /// an instance for Load, because Load appends list items instead of replacing them.
        /// </summary>
        public void Clear()
        {
            this.missionKey = 0;
            this.roundCount = 0;
            this.missionProgressorCount = 0;
            this.missionStartDate = 0;
            this.breakTime = 0;
            this.allUserCount = 0;
            this.rewardMoneyList.Clear();
            this.masterMissionInfoList.Clear();
            this.status = 0;
        }

        /// <summary>
        /// Gives a new, empty MasterInfo, so code holding any IDarMsg can get a fresh object of the
        /// same type.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new MasterInfo();
        }

        /// <summary>
        /// Byte size of Save's output, counting 4 bytes per int, 8 per long and each nested item's
        /// own length. With both lists empty the total is 4+4+4+8+8+4 for the scalars, plus 4 for
        /// each list count, 4 for status and 1 for the optional count byte, which comes to 45.
        /// </summary>
        public int GetLength()
        {
            //Fixed
            int length = 4;
            length += 4;
            length += 4;
            length += 8;
            length += 8;
            length += 4;
            // Count prefix of rewardMoneyList. The item lengths that follow vary per item.
            length += 4;
            for (int i = 0; i < this.rewardMoneyList.Count; ++i)
            {
                length += this.rewardMoneyList[i].GetLength();
            }
            // Count prefix of masterMissionInfoList.
            length += 4;
            for (int i = 0; i < this.masterMissionInfoList.Count; ++i)
            {
                length += this.masterMissionInfoList[i].GetLength();
            }
            // status, then the single optional-count byte.
            length += 4;
            //index
            length += 1;
            return length;
        }

        /// <summary>
        /// Writes the fields in exactly the order Load reads them. Each list is a 4-byte count
        /// followed by its items. It returns false as soon as a nested item fails, leaving the
        /// stream partly written.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, missionKey);
            StreamHelper.Save(stream, roundCount);
            StreamHelper.Save(stream, missionProgressorCount);
            StreamHelper.Save(stream, missionStartDate);
            StreamHelper.Save(stream, breakTime);
            StreamHelper.Save(stream, allUserCount);
            // Save List Count
            int nCount = this.rewardMoneyList.Count;
            StreamHelper.Save(stream, nCount);
            for (int i = 0; i < nCount; ++i)
            {
                // A failing item ends the save at once: the second list, status and the trailing
                // byte are not written.
                if (!rewardMoneyList[i].Save(stream))
                {
                    return false;
                }
            }
            // Save List Count
            int nCount1 = this.masterMissionInfoList.Count;
            StreamHelper.Save(stream, nCount1);
            for (int i = 0; i < nCount1; ++i)
            {
                if (!masterMissionInfoList[i].Save(stream))
                {
                    return false;
                }
            }
            StreamHelper.Save(stream, status);
            // Save Optional Index
            byte nOptinalIndex = 0;
            StreamHelper.Save(stream, nOptinalIndex);
            return true;
        }

        /// <summary>
        /// Same bytes as Save minus the final count byte, so its output is GetLength() - 1 bytes.
        /// It can only be read back correctly by LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, missionKey);
            StreamHelper.Save(stream, roundCount);
            StreamHelper.Save(stream, missionProgressorCount);
            StreamHelper.Save(stream, missionStartDate);
            StreamHelper.Save(stream, breakTime);
            StreamHelper.Save(stream, allUserCount);
            // Save List Count
            int nCount = this.rewardMoneyList.Count;
            StreamHelper.Save(stream, nCount);
            for (int i = 0; i < nCount; ++i)
            {
                if (!rewardMoneyList[i].Save(stream))
                {
                    return false;
                }
            }
            // Save List Count
            int nCount1 = this.masterMissionInfoList.Count;
            StreamHelper.Save(stream, nCount1);
            for (int i = 0; i < nCount1; ++i)
            {
                if (!masterMissionInfoList[i].Save(stream))
                {
                    return false;
                }
            }
            StreamHelper.Save(stream, status);
            return true;
        }

        /// <summary>
        /// Reads the fields in Save's order and returns false at the first read that fails. Fields
        /// and list items read before the failure stay in the object. bRequareByteOrder is passed
        /// unchanged to every StreamHelper call and every nested Load.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out missionKey, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out roundCount, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out missionProgressorCount, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out missionStartDate, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out breakTime, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out allUserCount, bRequareByteOrder))
            {
                return false;
            }
            int nCount = 0;
            if (!StreamHelper.Load(stream, out nCount, bRequareByteOrder))
            {
                return false;
            }
            // A count of zero or less reads no items. Items are appended, so an instance that
            // already holds data must be cleared first or the lists will grow.
            for (int i = 0; i < nCount; ++i)
            {
                global::Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission.RewardMoney val = new global::Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission.RewardMoney();
                if (!val.Load(stream, bRequareByteOrder))
                {
                    return false;
                }

                rewardMoneyList.Add(val);
            }
            int nCount1 = 0;
            if (!StreamHelper.Load(stream, out nCount1, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < nCount1; ++i)
            {
                global::Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission.SubMissionInfo val = new global::Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission.SubMissionInfo();
                if (!val.Load(stream, bRequareByteOrder))
                {
                    return false;
                }

                masterMissionInfoList.Add(val);
            }
            if (!StreamHelper.Load(stream, out status, bRequareByteOrder))
            {
                return false;
            }
            // Trailer of optional entries: a one-byte count, then for each entry a ushort index
            // whose low three bits give the size of the value that follows. The values are skipped
            // rather than stored, so data that carries optional fields still loads.
            byte nOptionalCount = 0;
            if (!StreamHelper.Load(stream, out nOptionalCount, bRequareByteOrder))
            {
                return false;
            }
            for (uint i = 0; i < nOptionalCount; ++i)
            {
                ushort index = 0;
                if (!StreamHelper.Load(stream, out index, bRequareByteOrder))
                {
                    return false;
                }
                // Example: index 0x000A masks to 2, so 4 bytes are skipped. Index 0x000C masks to
                // 4, so an int length is read and that many bytes are skipped. Types 5 to 7 skip
                // no bytes at all.
                ushort nOptionalType = (ushort)(index & 0x0007);
                if (nOptionalType == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (nOptionalType == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (nOptionalType == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (nOptionalType == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (nOptionalType == 4)
                {
                    int nOptionalMemLength = 0;
                    if (!StreamHelper.Load(stream, out nOptionalMemLength, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, nOptionalMemLength);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the same fields as Load but expects no optional count byte, matching
        /// SaveWithoutOptional. Used on a stream from Save, it would leave that trailing byte
        /// unread for the next reader.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out missionKey, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out roundCount, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out missionProgressorCount, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out missionStartDate, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out breakTime, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out allUserCount, bRequareByteOrder))
            {
                return false;
            }
            int nCount = 0;
            if (!StreamHelper.Load(stream, out nCount, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < nCount; ++i)
            {
                global::Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission.RewardMoney val = new global::Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission.RewardMoney();
                if (!val.Load(stream, bRequareByteOrder))
                {
                    return false;
                }

                rewardMoneyList.Add(val);
            }
            int nCount1 = 0;
            if (!StreamHelper.Load(stream, out nCount1, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < nCount1; ++i)
            {
                global::Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission.SubMissionInfo val = new global::Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission.SubMissionInfo();
                if (!val.Load(stream, bRequareByteOrder))
                {
                    return false;
                }

                masterMissionInfoList.Add(val);
            }
            if (!StreamHelper.Load(stream, out status, bRequareByteOrder))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Produces the JSON text built by SaveJSON, or an empty object {} if any nested item fails
        /// to serialize.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// Adds one entry per field under its field name. The two long fields go in as decimal
        /// strings rather than JSON numbers, which keeps every digit even beyond 2^53, where a
        /// double stops holding integers exactly. Each list becomes a named array of objects filled
        /// by the items' own SaveJSON, and a failing item makes this return false.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("missionKey", this.missionKey));
            Json_root.Add(new JsonNumericValue("roundCount", this.roundCount));
            Json_root.Add(new JsonNumericValue("missionProgressorCount", this.missionProgressorCount));
            Json_root.Add(new JsonStringValue("missionStartDate", this.missionStartDate.ToString()));
            Json_root.Add(new JsonStringValue("breakTime", this.breakTime.ToString()));

            Json_root.Add(new JsonNumericValue("allUserCount", this.allUserCount));
            JsonArrayCollection JsonArray_rewardMoneyList = new JsonArrayCollection("rewardMoneyList");
            for (int i = 0; i < rewardMoneyList.Count; ++i)
            {
                JsonObjectCollection Json_rewardMoneyList = new JsonObjectCollection();
                if (!rewardMoneyList[i].SaveJSON(Json_rewardMoneyList))
                {
                    return false;
                }
                JsonArray_rewardMoneyList.Add(Json_rewardMoneyList);
            }
            Json_root.Add(JsonArray_rewardMoneyList);
            JsonArrayCollection JsonArray_masterMissionInfoList = new JsonArrayCollection("masterMissionInfoList");
            for (int i = 0; i < masterMissionInfoList.Count; ++i)
            {
                JsonObjectCollection Json_masterMissionInfoList = new JsonObjectCollection();
                if (!masterMissionInfoList[i].SaveJSON(Json_masterMissionInfoList))
                {
                    return false;
                }
                JsonArray_masterMissionInfoList.Add(Json_masterMissionInfoList);
            }
            Json_root.Add(JsonArray_masterMissionInfoList);
            Json_root.Add(new JsonNumericValue("status", this.status));
            return true;
        }
    }
}
