/*
 * Carries a MissionInfo message plus a list of 64-bit ids. The binary layout is the nested
 * MissionInfo's full Save output (including its own optional count byte), then a 4-byte list
 * count, 8 bytes per id, and, in Save only, a final zero optional count byte. Load mirrors that
 * order and skips unknown optional entries. The WithoutOptional pair drops only this outer count
 * byte, because the nested record is always written and read through its own Save and Load.
 */
using System.IO;
using System.Collections.Generic;
using System.Net.Json;
using System;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission
{
    public class MissionInfo_noti : IDarMsg
    {
        public static uint msgid_ = 2538769877;
        public static string msgname_ = "CALVOBEX::CasinoStar::TodayMission::MissionInfo_noti";
        public global::Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission.MissionInfo todayMissionInfo = new global::Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission.MissionInfo();
        public List<long> exclusiveUidList = new List<long>();



        public MissionInfo_noti()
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
        /// Empties the id list but leaves todayMissionInfo as it is; Clear resets both.
        /// </summary>
        public void Init()
        {
            this.exclusiveUidList.Clear();
        }

        public void Clear()
        {
            this.todayMissionInfo.Clear();
            this.exclusiveUidList.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new MissionInfo_noti();
        }

        /// <summary>
        /// Example: with three ids the length is todayMissionInfo.GetLength() + 4 + 24 + 1. The
        /// nested length already includes the nested record's own trailing byte.
        /// </summary>
        public int GetLength()
        {
            //Fixed
            int length = 0;
            length += todayMissionInfo.GetLength();
            length += 4;
            length += 8 * this.exclusiveUidList.Count;
            //index
            length += 1;
            return length;
        }

        /// <summary>
        /// If the nested message fails to save, this returns false before the id list is written.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            if (!todayMissionInfo.Save(stream))
            {
                return false;
            }
            // Save List Count
            StreamHelper.Save(stream, this.exclusiveUidList.Count);
            // Each id takes 8 bytes, matching the 8 * Count term in GetLength.
            for (int i = 0; i < this.exclusiveUidList.Count; ++i)
            {
                StreamHelper.Save(stream, exclusiveUidList[i]);
            }
            // Save Optional Index
            byte nOptinalIndex = 0;
            StreamHelper.Save(stream, nOptinalIndex);
            return true;
        }

        /// <summary>
        /// Leaves off only this message's trailing count byte. The nested MissionInfo still writes
        /// its own byte, which LoadWithoutOptional consumes through MissionInfo.Load.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            if (!todayMissionInfo.Save(stream))
            {
                return false;
            }
            // Save List Count
            StreamHelper.Save(stream, this.exclusiveUidList.Count);
            for (int i = 0; i < this.exclusiveUidList.Count; ++i)
            {
                StreamHelper.Save(stream, exclusiveUidList[i]);
            }
            return true;
        }

        /// <summary>
        /// Reads the nested message, the id count and the ids, then the optional trailer. It
        /// returns false at the first failed read, keeping whatever was already loaded.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!todayMissionInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            int nCount = 0;
            if (!StreamHelper.Load(stream, out nCount, bRequareByteOrder))
            {
                return false;
            }
            // Ids are appended to any already present; a count of zero or less reads none.
            for (int i = 0; i < nCount; ++i)
            {
                long val = 0;

                if (!StreamHelper.Load(stream, out val, bRequareByteOrder))
                {
                    return false;
                }

                exclusiveUidList.Add(val);
            }
            byte nOptionalCount = 0;
            if (!StreamHelper.Load(stream, out nOptionalCount, bRequareByteOrder))
            {
                return false;
            }
            // Each optional entry's ushort index selects its size from its low three bits: 1, 2, 4
            // or 8 bytes for types 0 to 3, an int length prefix for type 4, and nothing for 5 to
            // 7. The bytes are skipped.
            for (uint i = 0; i < nOptionalCount; ++i)
            {
                ushort index = 0;
                if (!StreamHelper.Load(stream, out index, bRequareByteOrder))
                {
                    return false;
                }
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
        /// Same as Load without the final optional trailer, so it pairs with SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!todayMissionInfo.Load(stream, bRequareByteOrder))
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
                long val = 0;

                if (!StreamHelper.Load(stream, out val, bRequareByteOrder))
                {
                    return false;
                }

                exclusiveUidList.Add(val);
            }
            return true;
        }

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
        /// The nested message becomes an object named todayMissionInfo. Ids go into the
        /// exclusiveUidList array as strings, not numbers, so 64-bit values keep full precision for
        /// JSON readers that parse numbers as doubles.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            JsonObjectCollection Json_todayMissionInfo = new JsonObjectCollection("todayMissionInfo");
            if (!todayMissionInfo.SaveJSON(Json_todayMissionInfo))
            {
                return false;
            }
            Json_root.Add(Json_todayMissionInfo);
            JsonArrayCollection JsonArray_exclusiveUidList = new JsonArrayCollection("exclusiveUidList");
            for (int i = 0; i < exclusiveUidList.Count; ++i)
            {
                JsonArray_exclusiveUidList.Add(new JsonStringValue(exclusiveUidList[i].ToString()));
            }
            Json_root.Add(JsonArray_exclusiveUidList);
            return true;
        }
    }
}
