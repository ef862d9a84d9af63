/*
 * Wraps a single UserInfo record as a message. The binary form is the nested record's own bytes
 * followed, in Save only, by a one-byte optional-entry count, and the JSON form is one object
 * named missionUserInfo. Load reads the nested record, then skips any optional entries by the size
 * coded in the low three bits of each index. The WithoutOptional variants omit that count byte on
 * both sides and must be used as a pair.
 */
using System.IO;
using System.Net.Json;
using System;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission
{
    public class MissionInfo : IDarMsg
    {
        public static uint msgid_ = 1814561739;
        public static string msgname_ = "CALVOBEX::CasinoStar::TodayMission::MissionInfo";
        public global::Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission.UserInfo missionUserInfo = new global::Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission.UserInfo();



        public MissionInfo()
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
        /// Nothing to reset here: the nested record is created with the field and is reset only
        /// through Clear.
        /// </summary>
        public void Init()
        {
        }

        public void Clear()
        {
            this.missionUserInfo.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new MissionInfo();
        }

        /// <summary>
        /// The nested record's length plus 1 for the optional count byte that Save writes after it.
        /// </summary>
        public int GetLength()
        {
            //Fixed
            int length = 0;
            length += missionUserInfo.GetLength();
            //index
            length += 1;
            return length;
        }

        public bool Save(BinaryWriter stream)
        {
            if (!missionUserInfo.Save(stream))
            {
                return false;
            }
            // Save Optional Index
            byte nOptinalIndex = 0;
            StreamHelper.Save(stream, nOptinalIndex);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            if (!missionUserInfo.Save(stream))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false if the nested record fails to load. Any optional entries after it are read
        /// and discarded; types 5 to 7 skip no bytes.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!missionUserInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }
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
        /// Reads only the nested record, so it matches SaveWithoutOptional and not Save.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!missionUserInfo.Load(stream, bRequareByteOrder))
            {
                return false;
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
        /// Nests the record's fields under the key missionUserInfo. If the record's SaveJSON fails,
        /// this returns false before adding anything, leaving Json_root unchanged.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            JsonObjectCollection Json_missionUserInfo = new JsonObjectCollection("missionUserInfo");
            if (!missionUserInfo.SaveJSON(Json_missionUserInfo))
            {
                return false;
            }
            Json_root.Add(Json_missionUserInfo);
            return true;
        }
    }
}
