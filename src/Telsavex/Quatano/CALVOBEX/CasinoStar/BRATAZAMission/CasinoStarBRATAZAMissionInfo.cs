/*
 * Defines two fixed-layout messages. Each can write itself to a binary stream, read itself back
 * and render itself as JSON. Save writes the required fields in declaration order, then a single
 * zero count byte. Load reads the same fields, then that count, then skips each listed optional
 * entry by its type. The WithoutOptional pair leaves out the count byte entirely, so a stream
 * written by one pair must be read by the same pair. GetLength predicts the byte size Save
 * produces, and ToString builds its text through SaveJSON.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar.BRATAZAMission
{
    public class SubMissionInfo : IDarMsg
    {
        /// <summary>
        /// Static identifier and qualified name, shared by every instance and returned unchanged by
        /// GetMessageId and GetMessageName.
        /// </summary>
        public static uint msgid_ = 2776734344u;
        public static string msgname_ = "CALVOBEX::CasinoStar::BRATAZAMission::SubMissionInfo";

        /// <summary>
        /// Required fields, written and read in exactly this order; reordering them changes the
        /// binary layout that Save and Load agree on.
        /// </summary>
        public string missionGameId;
        public int missionGroup;
        public int missionId;
        public int count;

        /// <summary>
        /// Delegates to Init so a new instance starts with an empty string instead of the null a
        /// string field would otherwise hold, and with all counters at zero.
        /// </summary>
        public SubMissionInfo()
        {
            Init();
        }

        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        public void Init()
        {
            missionGameId = String.Empty;
            missionGroup = 0;
            missionId = 0;
            count = 0;
        }

        /// <summary>
        /// Sets the same values as Init, so a reused instance looks freshly constructed.
        /// </summary>
        public void Clear()
        {
            missionGameId = String.Empty;
            missionGroup = 0;
            missionId = 0;
            count = 0;
        }

        /// <summary>
        /// Returns a new default instance, so a caller holding only an IDarMsg can create another
        /// message of the same type.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new SubMissionInfo();
        }

        /// <summary>
        /// Sums the bytes Save writes: 4 bytes counted with the string plus the encoder's byte
        /// count for missionGameId, 4 for each of the three ints, and 1 for the count byte. For
        /// example, if the encoder gives 3 bytes for missionGameId, the result is 4 + 3 + 12 + 1 =
        /// 20. SaveWithoutOptional writes one byte less than this figure.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += 4;
            length += StreamHelper.defaultEncoder_.GetByteCount(missionGameId);
            length += 4;
            length += 4;
            length += 4;
            length += 1;
            return length;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, missionGameId);
            StreamHelper.Save(stream, missionGroup);
            StreamHelper.Save(stream, missionId);
            StreamHelper.Save(stream, count);

            // A zero count tells Load that no optional entries follow; this is the final byte
            // counted in GetLength.
            byte optcnt = 0;
            StreamHelper.Save(stream, optcnt);

            return true;
        }

        /// <summary>
        /// Writes only the four required fields and no count byte, so its output must be read with
        /// LoadWithoutOptional; Load would take whatever byte follows in the stream as the count.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, missionGameId);
            StreamHelper.Save(stream, missionGroup);
            StreamHelper.Save(stream, missionId);
            StreamHelper.Save(stream, count);

            return true;
        }

        /// <summary>
        /// Reads the required fields in Save's order and returns false at the first read that
        /// fails. Fields already read keep their new values, and the rest keep their old ones. The
        /// byte order flag is passed to every read.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out missionGameId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out missionGroup, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out missionId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out count, bRequareByteOrder))
            {
                return false;
            }

            // The count is one byte, so at most 255 optional entries are walked; their content is
            // skipped and none of it is stored in this instance.
            byte optcnt = 0;
            if (!StreamHelper.Load(stream, out optcnt, bRequareByteOrder))
            {
                return false;
            }
            for (uint i = 0; i < optcnt; i++)
            {
                ushort optid = 0;
                if (!StreamHelper.Load(stream, out optid, bRequareByteOrder))
                {
                    return false;
                }

                // The low three bits of each id give the entry type: 0 to 3 skip 1, 2, 4 or 8
                // bytes, and 4 reads an int length and skips that many bytes. For example, id 19
                // gives 19 & 7 = 3, so 8 bytes are skipped. Types 5 to 7 match no branch and
                // consume nothing after the id.
                ushort opttype = (ushort)(optid & 7);
                if (opttype == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (opttype == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (opttype == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (opttype == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (opttype == 4)
                {
                    int strlength = 0;
                    if (!StreamHelper.Load(stream, out strlength, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, strlength);
                }
            }

            return true;
        }

        /// <summary>
        /// Mirror of SaveWithoutOptional: reads the four fields and expects no count byte,
        /// returning false on the first failed read.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out missionGameId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out missionGroup, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out missionId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out count, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the text through SaveJSON; the "{}" fallback applies only if SaveJSON returns
        /// false, which the SaveJSON below never does.
        /// </summary>
        public override string ToString()
        {
            var jsonroot = new JsonObjectCollection();
            if (!SaveJSON(jsonroot))
                return "{}";
            return jsonroot.ToString();
        }

        /// <summary>
        /// Adds one named value per field to the given collection: the string as a JSON string and
        /// the three ints as JSON numbers. Always returns true.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            var Json_missionGameId = new JsonStringValue("missionGameId", missionGameId);
            Json_root.Add(Json_missionGameId);

            var Json_missionGroup = new JsonNumericValue("missionGroup", missionGroup);
            Json_root.Add(Json_missionGroup);

            var Json_missionId = new JsonNumericValue("missionId", missionId);
            Json_root.Add(Json_missionId);

            var Json_count = new JsonNumericValue("count", count);
            Json_root.Add(Json_count);

            return true;
        }
    }

    /// <summary>
    /// Holds three long values and a flag. Per GetLength, each long takes 8 bytes and the flag
    /// takes 1, followed by the count byte.
    /// </summary>
    public class UserInfo : IDarMsg
    {
        public static uint msgid_ = 3822579250u;
        public static string msgname_ = "CALVOBEX::CasinoStar::BRATAZAMission::UserInfo";

        public long uid;
        public long missionId;
        public long roundCount;
        public bool isReward;

        public UserInfo()
        {
            Init();
        }

        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        public void Init()
        {
            uid = 0;
            missionId = 0;
            roundCount = 0;
            isReward = false;
        }

        public void Clear()
        {
            uid = 0;
            missionId = 0;
            roundCount = 0;
            isReward = false;
        }

        public IDarMsg NewInstance()
        {
            return new UserInfo();
        }

        /// <summary>
        /// Fixed size because there is no string: 8 + 8 + 8 for the longs, 1 for isReward and 1 for
        /// the count byte, 26 in total, or 25 for SaveWithoutOptional.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += 8;
            length += 8;
            length += 8;
            length += 1;
            length += 1;
            return length;
        }

        /// <summary>
        /// Writes the flag after the three longs, then a zero count byte; Load expects this same
        /// order.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, uid);
            StreamHelper.Save(stream, missionId);
            StreamHelper.Save(stream, roundCount);
            StreamHelper.Save(stream, isReward);

            byte optcnt = 0;
            StreamHelper.Save(stream, optcnt);

            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, uid);
            StreamHelper.Save(stream, missionId);
            StreamHelper.Save(stream, roundCount);
            StreamHelper.Save(stream, isReward);

            return true;
        }

        /// <summary>
        /// Same pattern as SubMissionInfo.Load: required fields in Save's order, then the count
        /// byte, then a skip of each optional entry chosen by the low three bits of its id.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out missionId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out roundCount, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out isReward, bRequareByteOrder))
            {
                return false;
            }

            byte optcnt = 0;
            if (!StreamHelper.Load(stream, out optcnt, bRequareByteOrder))
            {
                return false;
            }
            for (uint i = 0; i < optcnt; i++)
            {
                ushort optid = 0;
                if (!StreamHelper.Load(stream, out optid, bRequareByteOrder))
                {
                    return false;
                }

                ushort opttype = (ushort)(optid & 7);
                if (opttype == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (opttype == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (opttype == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (opttype == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (opttype == 4)
                {
                    int strlength = 0;
                    if (!StreamHelper.Load(stream, out strlength, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, strlength);
                }
            }

            return true;
        }

        /// <summary>
        /// Pairs with SaveWithoutOptional, so no count byte is read after isReward.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out missionId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out roundCount, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out isReward, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            var jsonroot = new JsonObjectCollection();
            if (!SaveJSON(jsonroot))
                return "{}";
            return jsonroot.ToString();
        }

        /// <summary>
        /// The three longs go out as JSON strings of their decimal text, so 42 becomes "42", while
        /// isReward stays a JSON boolean; a reader of this output must parse those strings back
        /// into numbers.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            var Json_uid = new JsonStringValue("uid", uid.ToString());
            Json_root.Add(Json_uid);

            var Json_missionId = new JsonStringValue("missionId", missionId.ToString());
            Json_root.Add(Json_missionId);

            var Json_roundCount = new JsonStringValue("roundCount", roundCount.ToString());
            Json_root.Add(Json_roundCount);

            var Json_isReward = new JsonBooleanValue("isReward", isReward);
            Json_root.Add(Json_isReward);

            return true;
        }
    }
}
