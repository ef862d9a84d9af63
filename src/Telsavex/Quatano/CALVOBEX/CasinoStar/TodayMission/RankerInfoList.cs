/*
 * Serializes a list of RankerInfo records as a 4-byte count, each record's own bytes, and, in
 * Save, a trailing zero optional-entry count. Load reads the count and then that many records,
 * appending each one. It then skips any optional entries, whose sizes are given by the low three
 * bits of their ushort index. GetLength adds up the same pieces so it matches Save's output. The
 * WithoutOptional variants leave out the final byte and must be used as a pair, and SaveJSON turns
 * the list into a single named array of objects.
 */
using System.IO;
using System.Collections.Generic;
using System.Net.Json;
using System;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission
{
    public class RankerInfoList : IDarMsg
    {
        public static uint msgid_ = 2000385543;
        public static string msgname_ = "CALVOBEX::CasinoStar::TodayMission::RankerInfoList";
        public List<global::Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission.RankerInfo> rankerInfolist = new List<global::Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission.RankerInfo>();



        public RankerInfoList()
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
        /// No scalar fields to reset; the list is emptied only by Clear.
        /// </summary>
        public void Init()
        {
        }

        /// <summary>
        /// Empties the list so a following Load starts from nothing instead of appending to old
        /// records.
        /// </summary>
        public void Clear()
        {
            this.rankerInfolist.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new RankerInfoList();
        }

        /// <summary>
        /// Example: two records whose GetLength is 10 each give 4 + 20 + 1 = 25.
        /// </summary>
        public int GetLength()
        {
            //Fixed
            int length = 0;
            length += 4;
            for (int i = 0; i < this.rankerInfolist.Count; ++i)
            {
                length += this.rankerInfolist[i].GetLength();
            }
            //index
            length += 1;
            return length;
        }

        /// <summary>
        /// Writes the count and then each record. It stops with false at the first record whose
        /// Save fails, leaving the stream partly written and the trailing byte missing.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            // Save List Count
            int nCount = this.rankerInfolist.Count;
            StreamHelper.Save(stream, nCount);
            for (int i = 0; i < nCount; ++i)
            {
                if (!rankerInfolist[i].Save(stream))
                {
                    return false;
                }
            }
            // Save Optional Index
            byte nOptinalIndex = 0;
            StreamHelper.Save(stream, nOptinalIndex);
            return true;
        }

        /// <summary>
        /// Same as Save without the trailing count byte; read it back only with
        /// LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            // Save List Count
            int nCount = this.rankerInfolist.Count;
            StreamHelper.Save(stream, nCount);
            for (int i = 0; i < nCount; ++i)
            {
                if (!rankerInfolist[i].Save(stream))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the count, the records and the optional trailer, returning false at the first
        /// failed read. Records loaded before a failure remain in the list.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            int nCount = 0;
            if (!StreamHelper.Load(stream, out nCount, bRequareByteOrder))
            {
                return false;
            }
            // A count of zero or less reads no records. Each record is loaded into a new object
            // and appended.
            for (int i = 0; i < nCount; ++i)
            {
                global::Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission.RankerInfo val = new global::Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission.RankerInfo();
                if (!val.Load(stream, bRequareByteOrder))
                {
                    return false;
                }

                rankerInfolist.Add(val);
            }
            // Optional trailer: each entry's values are skipped rather than stored, so data with
            // optional fields still loads.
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
                // Example: index 0x0003 masks to 3 and skips 8 bytes, while 0x0004 reads an int
                // length and skips that many. Types 5 to 7 skip no bytes.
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
        /// Reads the count and records only, with no optional byte. It appends to the list just as
        /// Load does.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            int nCount = 0;
            if (!StreamHelper.Load(stream, out nCount, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < nCount; ++i)
            {
                global::Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission.RankerInfo val = new global::Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission.RankerInfo();
                if (!val.Load(stream, bRequareByteOrder))
                {
                    return false;
                }

                rankerInfolist.Add(val);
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
        /// Builds one array named rankerInfolist with one object per record. It returns false
        /// without adding the array if any record's SaveJSON fails, which makes ToString return {}.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            JsonArrayCollection JsonArray_rankerInfolist = new JsonArrayCollection("rankerInfolist");
            for (int i = 0; i < rankerInfolist.Count; ++i)
            {
                JsonObjectCollection Json_rankerInfolist = new JsonObjectCollection();
                if (!rankerInfolist[i].SaveJSON(Json_rankerInfolist))
                {
                    return false;
                }
                JsonArray_rankerInfolist.Add(Json_rankerInfolist);
            }
            Json_root.Add(JsonArray_rankerInfolist);
            return true;
        }
    }
}
