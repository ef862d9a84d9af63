/*
 * Defines two message types, `_RoomInfo` and `_SideBetInfo`, that implement `IDarMsg` and turn a
 * fixed set of fields into a binary record and into JSON. `Save` writes the fields in declaration
 * order and then one optional-count byte set to zero. `Load` reads the same order, then reads that
 * count and skips each optional entry by the kind coded in its type word, so optional data is
 * consumed but never stored. The `WithoutOptional` pair leaves out the count byte entirely, so a
 * record must be read back by the pair that matches how it was written. `ToString` builds a new
 * JSON collection and fills it through `SaveJSON`.
 */
using System;
using System.IO;
using System.Net.Json;
// dar msg Holdem::Room::_RoomInfo
namespace Telsavex.Quatano.Holdem.Room
{
    /// <summary>
    /// Holds two `long` amounts, three `uint` seat ids and a `double`, all serialized in the order
    /// declared here.
    /// </summary>
    public class _RoomInfo : IDarMsg
    {
        public long llBigBlindMoney;
        public long llSmallBlindMoney;
        public uint nDealerSeatId;
        public uint nSmallBlindSeatId;
        public uint nBigBlindSeatId;
        public double dRakeRate;
        /// <summary>
        /// Shared by every instance and returned by `GetMessageId`; `msgname_` plays the same role
        /// for `GetMessageName`.
        /// </summary>
        public static uint msgid_ = 783809814;
        public static string msgname_ = "Holdem::Room::_RoomInfo";

        public _RoomInfo()
        {
            // Every field starts at zero, so a fresh instance is ready either to fill or to pass
            // to `Load`.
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
            llBigBlindMoney = 0;
            llSmallBlindMoney = 0;
            nDealerSeatId = 0;
            nSmallBlindSeatId = 0;
            nBigBlindSeatId = 0;
            dRakeRate = 0;
        }

        /// <summary>
        /// Resets exactly the values `Init` sets, so a reused instance looks the same as a new one.
        /// </summary>
        public void Clear()
        {
            llBigBlindMoney = 0;
            llSmallBlindMoney = 0;
            nDealerSeatId = 0;
            nSmallBlindSeatId = 0;
            nBigBlindSeatId = 0;
            dRakeRate = 0;
        }

        /// <summary>
        /// Lets code that holds only an `IDarMsg` create a blank message of the same concrete type,
        /// for example to load a record into.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new _RoomInfo();
        }

        /// <summary>
        /// Adds up the sizes of the fields `Save` writes plus one byte for the optional count:
        /// 8+8+4+4+4+8+1 = 37. `SaveWithoutOptional` writes no count byte, so this figure is one
        /// byte above what that method writes.
        /// </summary>
        public int GetLength()
        {
            int nDarMsgLength = 0;

            nDarMsgLength += sizeof(long);
            nDarMsgLength += sizeof(long);
            nDarMsgLength += sizeof(uint);
            nDarMsgLength += sizeof(uint);
            nDarMsgLength += sizeof(uint);
            nDarMsgLength += sizeof(double);
            nDarMsgLength += 1; // optional

            return nDarMsgLength;
        }

        /// <summary>
        /// The write order here must stay in step with `Load`; reordering or adding a field on one
        /// side only shifts every later read. The method returns true whatever `StreamHelper` does.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, llBigBlindMoney);
            StreamHelper.Save(stream, llSmallBlindMoney);
            StreamHelper.Save(stream, nDealerSeatId);
            StreamHelper.Save(stream, nSmallBlindSeatId);
            StreamHelper.Save(stream, nBigBlindSeatId);
            StreamHelper.Save(stream, dRakeRate);

            // Zero tells the reader that no optional entries follow the fixed fields.
            byte bOptionalCount = 0;
            StreamHelper.Save(stream, bOptionalCount);

            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, llBigBlindMoney);
            StreamHelper.Save(stream, llSmallBlindMoney);
            StreamHelper.Save(stream, nDealerSeatId);
            StreamHelper.Save(stream, nSmallBlindSeatId);
            StreamHelper.Save(stream, nBigBlindSeatId);
            StreamHelper.Save(stream, dRakeRate);

            return true;
        }

        /// <summary>
        /// Every read receives `bRequareByteOrder`. The first failed read returns false at once, so
        /// fields read before it keep their new values and later fields are left as they were.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out llBigBlindMoney, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out llSmallBlindMoney, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nDealerSeatId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nSmallBlindSeatId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nBigBlindSeatId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out dRakeRate, bRequareByteOrder))
            {
                return false;
            }

            // A byte count, so at most 255 optional entries can follow.
            byte bOptionalCount = 0;
            if (!StreamHelper.Load(stream, out bOptionalCount, bRequareByteOrder))
            {
                return false;
            }

            for (uint i = 0; i < bOptionalCount; ++i)
            {
                ushort Optional_type = 0;
                if (!StreamHelper.Load(stream, out Optional_type, bRequareByteOrder))
                {
                    return false;
                }

                // Only the low three bits pick the payload kind and the higher bits are ignored
                // here; for example, 0x000B & 7 gives 3.
                ushort Type = (ushort)(Optional_type & 7);

                // The return value of `Skip` is not checked in any branch. A type value that
                // matches none of the five kinds skips no payload, so the next loop pass reads the
                // following bytes as a new type word.
                if (Type == (ushort)_DarOptionalType.Option_Byte)
                {
                    StreamHelper.Skip(stream, sizeof(byte));
                }
                else if (Type == (ushort)_DarOptionalType.Option_Word)
                {
                    StreamHelper.Skip(stream, sizeof(ushort));
                }
                else if (Type == (ushort)_DarOptionalType.Option_DWord)
                {
                    StreamHelper.Skip(stream, sizeof(uint));
                }
                else if (Type == (ushort)_DarOptionalType.Option_QWord)
                {
                    StreamHelper.Skip(stream, sizeof(ulong));
                }
                else if (Type == (ushort)_DarOptionalType.Option_String)
                {
                    // A string entry carries an `int` length prefix, then that many bytes, and
                    // only those bytes are skipped.
                    int strLength = 0;
                    if (!StreamHelper.Load(stream, out strLength, bRequareByteOrder))
                    {
                        return false;
                    }

                    StreamHelper.Skip(stream, (int)(strLength));
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the fixed fields only and no count byte, matching the layout `SaveWithoutOptional`
        /// produces.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out llBigBlindMoney, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out llSmallBlindMoney, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nDealerSeatId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nSmallBlindSeatId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nBigBlindSeatId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out dRakeRate, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Starts from an empty collection on each call, so repeated calls do not add duplicate
        /// keys.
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
        /// Appends to the caller's collection without clearing it. The `long` amounts go in as
        /// decimal strings while the seat ids and rate go in as JSON numbers, so the 64-bit values
        /// stay exact as text. The method returns true whatever the collection does.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("llBigBlindMoney", llBigBlindMoney.ToString()));
            Json_root.Add(new JsonStringValue("llSmallBlindMoney", llSmallBlindMoney.ToString()));
            Json_root.Add(new JsonNumericValue("nDealerSeatId", nDealerSeatId));
            Json_root.Add(new JsonNumericValue("nSmallBlindSeatId", nSmallBlindSeatId));
            Json_root.Add(new JsonNumericValue("nBigBlindSeatId", nBigBlindSeatId));
            Json_root.Add(new JsonNumericValue("dRakeRate", dRakeRate));



            return true;
        }
    }
}

// dar msg Holdem::Room::_SideBetInfo
namespace Telsavex.Quatano.Holdem.Room
{
    /// <summary>
    /// Holds a player id string, two `long` amounts and an `int`; the string comes first in both
    /// the binary and JSON forms.
    /// </summary>
    public class _SideBetInfo : IDarMsg
    {
        public string strPlayerId;
        public long llBetMoney;
        public long llRewardMoney;
        public int nRanking;
        /// <summary>
        /// Static like the other message id and used by `GetMessageId` for every instance.
        /// </summary>
        public static uint msgid_ = 238592914;
        public static string msgname_ = "Holdem::Room::_SideBetInfo";

        public _SideBetInfo()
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
            // Starting with an empty string rather than null matters because `GetLength` calls
            // `GetByteCount`, which throws on a null string.
            strPlayerId = string.Empty;
            llBetMoney = 0;
            llRewardMoney = 0;
            nRanking = 0;
        }

        public void Clear()
        {
            strPlayerId = string.Empty;
            llBetMoney = 0;
            llRewardMoney = 0;
            nRanking = 0;
        }

        /// <summary>
        /// Returns a blank `_SideBetInfo`, giving the same factory behaviour as the room message.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new _SideBetInfo();
        }

        /// <summary>
        /// Counts an `int`-sized prefix plus the encoded bytes of the id, then the fixed fields and
        /// the count byte. If `defaultEncoder_` gives 3 bytes for the id, the total is 4+3+8+8+4+1
        /// = 28.
        /// </summary>
        public int GetLength()
        {
            int nDarMsgLength = 0;

            nDarMsgLength += sizeof(int);
            nDarMsgLength += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
            nDarMsgLength += sizeof(long);
            nDarMsgLength += sizeof(long);
            nDarMsgLength += sizeof(int);
            nDarMsgLength += 1; // optional

            return nDarMsgLength;
        }

        public bool Save(BinaryWriter stream)
        {
            // The id is written first, so a reader must take the string off the stream before the
            // amounts line up.
            StreamHelper.Save(stream, strPlayerId);
            StreamHelper.Save(stream, llBetMoney);
            StreamHelper.Save(stream, llRewardMoney);
            StreamHelper.Save(stream, nRanking);

            byte bOptionalCount = 0;
            StreamHelper.Save(stream, bOptionalCount);

            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, strPlayerId);
            StreamHelper.Save(stream, llBetMoney);
            StreamHelper.Save(stream, llRewardMoney);
            StreamHelper.Save(stream, nRanking);

            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            // A failed string read ends the load before any amount is touched.
            if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out llBetMoney, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out llRewardMoney, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nRanking, bRequareByteOrder))
            {
                return false;
            }

            byte bOptionalCount = 0;
            if (!StreamHelper.Load(stream, out bOptionalCount, bRequareByteOrder))
            {
                return false;
            }

            // The same skip loop as the room message, so both types tolerate optional entries
            // appended by a writer.
            for (uint i = 0; i < bOptionalCount; ++i)
            {
                ushort Optional_type = 0;
                if (!StreamHelper.Load(stream, out Optional_type, bRequareByteOrder))
                {
                    return false;
                }

                // Masks to the low three bits, exactly as in `_RoomInfo`.
                ushort Type = (ushort)(Optional_type & 7);

                if (Type == (ushort)_DarOptionalType.Option_Byte)
                {
                    StreamHelper.Skip(stream, sizeof(byte));
                }
                else if (Type == (ushort)_DarOptionalType.Option_Word)
                {
                    StreamHelper.Skip(stream, sizeof(ushort));
                }
                else if (Type == (ushort)_DarOptionalType.Option_DWord)
                {
                    StreamHelper.Skip(stream, sizeof(uint));
                }
                else if (Type == (ushort)_DarOptionalType.Option_QWord)
                {
                    StreamHelper.Skip(stream, sizeof(ulong));
                }
                else if (Type == (ushort)_DarOptionalType.Option_String)
                {
                    int strLength = 0;
                    if (!StreamHelper.Load(stream, out strLength, bRequareByteOrder))
                    {
                        return false;
                    }

                    StreamHelper.Skip(stream, (int)(strLength));
                }
            }
            return true;
        }

        /// <summary>
        /// No count byte is expected, so this must only read records from `SaveWithoutOptional`.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out llBetMoney, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out llRewardMoney, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nRanking, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns "{}" only if `SaveJSON` reports failure.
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
        /// The id is stored as a JSON string, the two amounts as decimal text, and `nRanking` as a
        /// number.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
            Json_root.Add(new JsonStringValue("llBetMoney", llBetMoney.ToString()));
            Json_root.Add(new JsonStringValue("llRewardMoney", llRewardMoney.ToString()));
            Json_root.Add(new JsonNumericValue("nRanking", nRanking));



            return true;
        }

    }
}
