/*
 * Defines two message types that turn their fields into a binary stream and back, and into JSON
 * text for display. Each type writes its fields in one fixed order through StreamHelper and reads
 * them back in that same order. Save adds a one-byte count of optional entries; Load reads that
 * count and skips every entry it names. The WithoutOptional pair drops the count byte, so data
 * from one pair must be read with the matching pair. GetLength measures the Save layout and has to
 * be changed together with Save and Load.
 */
using System;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
    /// <summary>
    /// A message with four fields: two ints and two strings. GetMessageId and GetMessageName
    /// identify the type for every instance.
    /// </summary>
    public class GameUserAvatar : IDarMsg
    {
        public static uint     msgid_ = 4005830855;
        public static string msgname_ = "CALVOBEX::Selbelor::GameUserAvatar";

        public int seq;
        public string avatarCode;
        public string expireDate;
        public int active;

        /// <summary>
        /// Calling Init means a new message starts with empty strings rather than null ones, so
        /// GetLength and Save can run on it at once.
        /// </summary>
        public GameUserAvatar()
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
            seq = 0;
            avatarCode = string.Empty;
            expireDate = string.Empty;
            active = 0;
        }

        /// <summary>
        /// Clear sets every field to the same values as Init, so a message can be reused without
        /// creating a new one.
        /// </summary>
        public void Clear()
        {
            seq = 0;
            avatarCode = string.Empty;
            expireDate = string.Empty;
            active = 0;
        }

        /// <summary>
        /// Returns a new message in its reset state, not a copy of this one's fields.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new GameUserAvatar();
        }

        /// <summary>
        /// Each string counts as a 4-byte int plus its encoded bytes. The final byte is the
        /// optional count that Save writes. The fixed part is 4+4+4+4+1 = 17 bytes. If the encoder
        /// gives 3 bytes for avatarCode and 10 for expireDate, the result is 17+13 = 30.
        /// SaveWithoutOptional writes one byte less than this.
        /// </summary>
        public int GetLength()
        {
            int nSize = 0;
            nSize += sizeof(int);
            nSize += sizeof(int);
            nSize += StreamHelper.defaultEncoder_.GetByteCount(avatarCode);
            nSize += sizeof(int);
            nSize += StreamHelper.defaultEncoder_.GetByteCount(expireDate);
            nSize += sizeof(int);
            nSize += sizeof(byte);
            return nSize;
        }

        /// <summary>
        /// The field order here must match Load and LoadWithoutOptional exactly, since the reader
        /// has no field tags to go by.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seq);
            StreamHelper.Save(stream, avatarCode);
            StreamHelper.Save(stream, expireDate);
            StreamHelper.Save(stream, active);
            // No optional entries are ever written, so this count is always zero.
            byte optPacketCount = 0;
            StreamHelper.Save(stream, optPacketCount);
            return true;
        }

        /// <summary>
        /// Skips the optional count byte, so only LoadWithoutOptional can read this output. Plain
        /// Load would take the next byte in the stream as the count.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seq);
            StreamHelper.Save(stream, avatarCode);
            StreamHelper.Save(stream, expireDate);
            StreamHelper.Save(stream, active);
            return true;
        }

        /// <summary>
        /// Stops at the first field that fails to load. Fields read before it keep their new values
        /// and later fields keep their old ones, so on false the message is partly overwritten.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seq, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out avatarCode, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out expireDate, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out active, bRequareByteOrder))
                return false;
            
            // Optional entries are read only to step over them. Their values are never stored, so
            // data with extra entries still loads into these four fields.
            byte optPacketCount = 0;
            if (!StreamHelper.Load(stream, out optPacketCount, bRequareByteOrder))
                return false;
            for (UInt32 i = 0; i < optPacketCount; ++i)
            {
                UInt16 nOptType = 0;
                if (!StreamHelper.Load(stream, out nOptType, bRequareByteOrder))
                    return false;

                // The low three bits of the 16-bit tag pick the payload size. For example, tag
                // 0x0012 masks to 2, so 4 bytes are skipped. Codes 5 to 7 skip nothing.
                UInt16 nOptCode = (UInt16)(nOptType & (UInt16)0x07);

                if (nOptCode == (UInt16)0x00)
                    StreamHelper.Skip(stream, sizeof(byte));
                else if (nOptCode == (UInt16)0x01)
                    StreamHelper.Skip(stream, sizeof(UInt16));
                else if (nOptCode == (UInt16)0x02)
                    StreamHelper.Skip(stream, sizeof(UInt32));
                else if (nOptCode == (UInt16)0x03)
                    StreamHelper.Skip(stream, sizeof(UInt64));
                else if (nOptCode == (UInt16)0x04)
                {
                    // Code 4 is variable-length: an int gives the byte count to skip next.
                    int nLength = 0;
                    if (!StreamHelper.Load(stream, out nLength, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, nLength);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads just the four fields with no count byte, matching SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seq, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out avatarCode, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out expireDate, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out active, bRequareByteOrder))
                return false;
            
            return true;
        }

        /// <summary>
        /// If SaveJSON reports failure, returns "{}" instead of a partly filled object. The
        /// SaveJSON shown here always returns true.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
                return "{}";
            return Json_root.ToString();
        }

        /// <summary>
        /// Adds one JSON entry per field, named as in the class. Both ints are written as numbers
        /// and both strings as strings.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seq", seq));
            Json_root.Add(new JsonStringValue("avatarCode", avatarCode));
            Json_root.Add(new JsonStringValue("expireDate", expireDate));
            Json_root.Add(new JsonNumericValue("active", active));
            return true;
        }

    }

    /// <summary>
    /// A message with two strings, seven ints and two Int64 values, read and written in the same
    /// way as GameUserAvatar.
    /// </summary>
    public class GameUserInfo : IDarMsg
    {
        public static uint     msgid_ = 1142653398;
        public static string msgname_ = "CALVOBEX::Selbelor::GameUserInfo";

        public string suid;
        public string gameId;
        public int dailyChargeCnt;
        public int maxDailyChargeCnt;
        public Int64 dailyChargeMoney;
        public int dailyGPointExchangeCnt;
        public int maxDailyGPointExchangeCnt;
        public Int64 totalMoney;
        public int level;
        public int win;
        public int lose;

        /// <summary>
        /// Init runs here so suid and gameId start empty rather than null, which GetLength and Save
        /// depend on.
        /// </summary>
        public GameUserInfo()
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
            suid = string.Empty;
            gameId = string.Empty;
            dailyChargeCnt = 0;
            maxDailyChargeCnt = 0;
            dailyChargeMoney = 0;
            dailyGPointExchangeCnt = 0;
            maxDailyGPointExchangeCnt = 0;
            totalMoney = 0;
            level = 0;
            win = 0;
            lose = 0;
        }

        public void Clear()
        {
            suid = string.Empty;
            gameId = string.Empty;
            dailyChargeCnt = 0;
            maxDailyChargeCnt = 0;
            dailyChargeMoney = 0;
            dailyGPointExchangeCnt = 0;
            maxDailyGPointExchangeCnt = 0;
            totalMoney = 0;
            level = 0;
            win = 0;
            lose = 0;
        }

        public IDarMsg NewInstance()
        {
            return new GameUserInfo();
        }

        /// <summary>
        /// Both strings count as a 4-byte int plus their encoded bytes. The fixed part is 8 for the
        /// two prefixes, plus 4+4, 8, 4+4, 8, 4+4+4 for the numbers, plus 1 for the optional count:
        /// 53 in all. Empty strings give exactly 53.
        /// </summary>
        public int GetLength()
        {
            int nSize = 0;
            nSize += sizeof(int);
            nSize += StreamHelper.defaultEncoder_.GetByteCount(suid);
            nSize += sizeof(int);
            nSize += StreamHelper.defaultEncoder_.GetByteCount(gameId);
            nSize += sizeof(int);
            nSize += sizeof(int);
            nSize += sizeof(Int64);
            nSize += sizeof(int);
            nSize += sizeof(int);
            nSize += sizeof(Int64);
            nSize += sizeof(int);
            nSize += sizeof(int);
            nSize += sizeof(int);
            nSize += sizeof(byte);
            return nSize;
        }

        /// <summary>
        /// The two Int64 fields sit third and sixth among the numbers. Moving any field here
        /// without moving it in both Load methods and GetLength shifts every later value.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, suid);
            StreamHelper.Save(stream, gameId);
            StreamHelper.Save(stream, dailyChargeCnt);
            StreamHelper.Save(stream, maxDailyChargeCnt);
            StreamHelper.Save(stream, dailyChargeMoney);
            StreamHelper.Save(stream, dailyGPointExchangeCnt);
            StreamHelper.Save(stream, maxDailyGPointExchangeCnt);
            StreamHelper.Save(stream, totalMoney);
            StreamHelper.Save(stream, level);
            StreamHelper.Save(stream, win);
            StreamHelper.Save(stream, lose);
            byte optPacketCount = 0;
            StreamHelper.Save(stream, optPacketCount);
            return true;
        }

        /// <summary>
        /// Writes 1 byte fewer than GetLength because the optional count is left out.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, suid);
            StreamHelper.Save(stream, gameId);
            StreamHelper.Save(stream, dailyChargeCnt);
            StreamHelper.Save(stream, maxDailyChargeCnt);
            StreamHelper.Save(stream, dailyChargeMoney);
            StreamHelper.Save(stream, dailyGPointExchangeCnt);
            StreamHelper.Save(stream, maxDailyGPointExchangeCnt);
            StreamHelper.Save(stream, totalMoney);
            StreamHelper.Save(stream, level);
            StreamHelper.Save(stream, win);
            StreamHelper.Save(stream, lose);
            return true;
        }

        /// <summary>
        /// Each failed read returns false at once, leaving earlier fields updated and later ones
        /// unchanged.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out suid, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out dailyChargeCnt, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out maxDailyChargeCnt, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out dailyChargeMoney, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out dailyGPointExchangeCnt, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out maxDailyGPointExchangeCnt, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out totalMoney, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out level, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out win, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out lose, bRequareByteOrder))
                return false;
            
            // Up to 255 optional entries can follow the eleven fields. Each is skipped by the size
            // its tag gives.
            byte optPacketCount = 0;
            if (!StreamHelper.Load(stream, out optPacketCount, bRequareByteOrder))
                return false;
            for (UInt32 i = 0; i < optPacketCount; ++i)
            {
                UInt16 nOptType = 0;
                if (!StreamHelper.Load(stream, out nOptType, bRequareByteOrder))
                    return false;

                // Only bits 0 to 2 of the tag matter here. For example, tag 0x000B masks to 3,
                // which skips 8 bytes.
                UInt16 nOptCode = (UInt16)(nOptType & (UInt16)0x07);

                if (nOptCode == (UInt16)0x00)
                    StreamHelper.Skip(stream, sizeof(byte));
                else if (nOptCode == (UInt16)0x01)
                    StreamHelper.Skip(stream, sizeof(UInt16));
                else if (nOptCode == (UInt16)0x02)
                    StreamHelper.Skip(stream, sizeof(UInt32));
                else if (nOptCode == (UInt16)0x03)
                    StreamHelper.Skip(stream, sizeof(UInt64));
                else if (nOptCode == (UInt16)0x04)
                {
                    // For code 4, the int read here is the number of payload bytes to step over.
                    int nLength = 0;
                    if (!StreamHelper.Load(stream, out nLength, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, nLength);
                }
            }
            return true;
        }

        /// <summary>
        /// The counterpart of SaveWithoutOptional: the eleven fields and no count byte.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out suid, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out dailyChargeCnt, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out maxDailyChargeCnt, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out dailyChargeMoney, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out dailyGPointExchangeCnt, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out maxDailyGPointExchangeCnt, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out totalMoney, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out level, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out win, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out lose, bRequareByteOrder))
                return false;
            
            return true;
        }

        /// <summary>
        /// Builds the JSON through SaveJSON, falling back to "{}" only if SaveJSON returns false.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
                return "{}";
            return Json_root.ToString();
        }

        /// <summary>
        /// The Int32 fields become JSON numbers. dailyChargeMoney and totalMoney become decimal
        /// strings, so readers see them quoted.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("suid", suid));
            Json_root.Add(new JsonStringValue("gameId", gameId));
            Json_root.Add(new JsonNumericValue("dailyChargeCnt", dailyChargeCnt));
            Json_root.Add(new JsonNumericValue("maxDailyChargeCnt", maxDailyChargeCnt));
            Json_root.Add(new JsonStringValue("dailyChargeMoney", dailyChargeMoney.ToString()));
            Json_root.Add(new JsonNumericValue("dailyGPointExchangeCnt", dailyGPointExchangeCnt));
            Json_root.Add(new JsonNumericValue("maxDailyGPointExchangeCnt", maxDailyGPointExchangeCnt));
            Json_root.Add(new JsonStringValue("totalMoney", totalMoney.ToString()));
            Json_root.Add(new JsonNumericValue("level", level));
            Json_root.Add(new JsonNumericValue("win", win));
            Json_root.Add(new JsonNumericValue("lose", lose));
            return true;
        }

    }

};
