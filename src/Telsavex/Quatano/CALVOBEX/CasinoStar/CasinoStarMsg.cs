/*
 * Two fixed-layout messages, an active-friend count pair and a bonus record, are implemented
 * against the IDarMsg contract and serialized through StreamHelper. Each class writes its required
 * fields in declaration order, then an optional-field count byte that Save always sets to zero.
 * Load reads the same required fields in the same order, then steps over any tagged optional
 * fields a sender may have appended. The WithoutOptional variants drop that trailing byte, so a
 * stream must be read with the variant matching the one that wrote it. ToString renders the fields
 * as JSON through SaveJSON.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    /// <summary>
    /// Holds two int counters; its wire form is the two ints followed by the optional-count byte.
    /// </summary>
    public class ActiveFriendInfo : IDarMsg
    {
        public ActiveFriendInfo()
        {
            Init();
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
        /// Init and Clear reset the same fields to the same values, so a cleared instance matches a
        /// freshly constructed one.
        /// </summary>
        public void Init()
        {
            activeFriendCnt = 0;
            isAppUserCnt = 0;
        }
        public void Clear()
        {
            activeFriendCnt = 0;
            isAppUserCnt = 0;
        }
        /// <summary>
        /// Returns a new zeroed instance rather than a copy, so callers get a blank message of the
        /// same type.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new ActiveFriendInfo();
        }
        /// <summary>
        /// Always returns 9: two 4-byte ints plus the single optional-count byte that Save writes.
        /// SaveWithoutOptional writes one byte less than this.
        /// </summary>
        public int GetLength()
        {
            int nLength = 0;
            nLength += sizeof(int);
            nLength += sizeof(int);
            nLength += 1;	//Optional byte
            return nLength;
        }
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, activeFriendCnt);
            StreamHelper.Save(stream, isAppUserCnt);
            // No optional fields are ever emitted, so the count is written as zero and readers
            // skip nothing.
            byte cntOfOptional = 0;
            StreamHelper.Save(stream, cntOfOptional);

            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, activeFriendCnt);
            StreamHelper.Save(stream, isAppUserCnt);

            return true;
        }
        /// <summary>
        /// Any failed read stops the load and returns false, leaving fields read so far already
        /// overwritten.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out activeFriendCnt, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out isAppUserCnt, bRequareByteOrder))
                return false;

            byte optionalCnt = 0;
            if (!StreamHelper.Load(stream, out optionalCnt, bRequareByteOrder))
                return false;
            // The low three bits of each 16-bit tag choose how many bytes follow. Types 0 to 3
            // skip fixed widths of 1, 2, 4 and 8 bytes. Type 4 reads an int length and skips that
            // many bytes. Other type values consume only the tag. For example, tag 0x0014 gives
            // 0x14 & 0x07 = 4, so a length is read and then skipped.
            for (uint i = 0; i < optionalCnt; i++)
            {
                UInt16 TagLenInfo = 0;
                if (!StreamHelper.Load(stream, out TagLenInfo, bRequareByteOrder))
                    return false;
                UInt16 Type = (UInt16)(TagLenInfo & 0x07);
                switch (Type)
                {
                    case 0:
                        StreamHelper.Skip(stream, 1);
                        break;
                    case 1:
                        StreamHelper.Skip(stream, 2);
                        break;
                    case 2:
                        StreamHelper.Skip(stream, 4);
                        break;
                    case 3:
                        StreamHelper.Skip(stream, 8);
                        break;
                    case 4:
                        {
                            int nLength = 0;
                            if (!StreamHelper.Load(stream, out nLength, bRequareByteOrder))
                                return false;
                            StreamHelper.Skip(stream, nLength);
                        }
                        break;
                }//switch (Type)
            }//for (uint i = 0; i < optionalCnt; i++)
            return true;
        }
        /// <summary>
        /// Must only be used on data written by SaveWithoutOptional, because it does not consume
        /// the optional-count byte.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out activeFriendCnt, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out isAppUserCnt, bRequareByteOrder))
                return false;

            return true;
        }

        /// <summary>
        /// Falls back to "{}" when SaveJSON reports failure, although SaveJSON as written always
        /// returns true.
        /// </summary>
        override public String ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
                return "{}";

            return Json_root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("activeFriendCnt", activeFriendCnt));
            Json_root.Add(new JsonNumericValue("isAppUserCnt", isAppUserCnt));
            return true;
        }

        public int activeFriendCnt;   
        public int isAppUserCnt;   
        /// <summary>
        /// Message id and name returned by GetMessageId and GetMessageName. They are static, so
        /// they are shared by all instances.
        /// </summary>
        public static uint msgid_ = 3495569612;
        public static string msgname_ = "CALVOBEX::CasinoStar::ActiveFriendInfo";
    }

    /// <summary>
    /// Carries a string key, a bool flag and a long amount, serialized in that order.
    /// </summary>
    public class AdditionalBonusInfo : IDarMsg
    {
        public AdditionalBonusInfo()
        {
            Init();
        }

        public uint GetMessageId()
        {
            return msgid_;
        }

        public string GetMessageName()
        {
            return msgname_;
        }

        public void Init()
        {
            key = string.Empty;
            isBonusecipient = false;
            bonusMoney = 0;
        }
        public void Clear()
        {
            key = string.Empty;
            isBonusecipient = false;
            bonusMoney = 0;
        }
        public IDarMsg NewInstance()
        {
            return new AdditionalBonusInfo();
        }
        /// <summary>
        /// Counts an int ahead of the key's encoded bytes, then 1 byte for the bool, 8 for the long
        /// and 1 for the optional count. If the encoder yields 3 bytes for the key, the total is 4
        /// + 3 + 1 + 8 + 1 = 17.
        /// </summary>
        public int GetLength()
        {
            int nLength = 0;
            nLength += sizeof(int);
            // The key's size depends on StreamHelper's shared encoder, so GetLength must use the
            // same encoder that Save uses for strings.
            nLength += StreamHelper.defaultEncoder_.GetByteCount(key);
            nLength += 1;
            nLength += sizeof(long);
            nLength += 1;	//Optional byte
            return nLength;
        }
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, key);
            StreamHelper.Save(stream, isBonusecipient);
            StreamHelper.Save(stream, bonusMoney);
            byte cntOfOptional = 0;
            StreamHelper.Save(stream, cntOfOptional);

            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, key);
            StreamHelper.Save(stream, isBonusecipient);
            StreamHelper.Save(stream, bonusMoney);

            return true;
        }
        /// <summary>
        /// Reads fields in exactly the order Save writes them. Reordering either method would
        /// misalign every later field.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out key, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out isBonusecipient, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out bonusMoney, bRequareByteOrder))
                return false;

            byte optionalCnt = 0;
            if (!StreamHelper.Load(stream, out optionalCnt, bRequareByteOrder))
                return false;
            // Same optional-field skipping as ActiveFriendInfo: tag low bits 0 to 3 are fixed
            // widths, and 4 is length-prefixed.
            for (uint i = 0; i < optionalCnt; i++)
            {
                UInt16 TagLenInfo = 0;
                if (!StreamHelper.Load(stream, out TagLenInfo, bRequareByteOrder))
                    return false;
                UInt16 Type = (UInt16)(TagLenInfo & 0x07);
                switch (Type)
                {
                    case 0:
                        StreamHelper.Skip(stream, 1);
                        break;
                    case 1:
                        StreamHelper.Skip(stream, 2);
                        break;
                    case 2:
                        StreamHelper.Skip(stream, 4);
                        break;
                    case 3:
                        StreamHelper.Skip(stream, 8);
                        break;
                    case 4:
                        {
                            int nLength = 0;
                            if (!StreamHelper.Load(stream, out nLength, bRequareByteOrder))
                                return false;
                            StreamHelper.Skip(stream, nLength);
                        }
                        break;
                }//switch (Type)
            }//for (uint i = 0; i < optionalCnt; i++)
            return true;
        }
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out key, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out isBonusecipient, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out bonusMoney, bRequareByteOrder))
                return false;

            return true;
        }

        override public String ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
                return "{}";

            return Json_root.ToString();
        }

        /// <summary>
        /// bonusMoney is emitted as a JSON string through Convert.ToString, while the key and flag
        /// keep their native JSON types.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("key", key));
            Json_root.Add(new JsonBooleanValue("isBonusecipient", isBonusecipient));
            Json_root.Add(new JsonStringValue("bonusMoney", Convert.ToString(bonusMoney)));
            return true;
        }

        public string key;   
        public bool isBonusecipient;   
        public long bonusMoney;   
        public static uint msgid_ = 728046430;
        public static string msgname_ = "CALVOBEX::CasinoStar::AdditionalBonusInfo";
    }
}
