/*
 * Defines three lobby message types: a friend record with a game id and an Int64 rate, and two
 * sets of per-game counters. Each type writes its fields in declaration order with StreamHelper,
 * then a single optional-count byte that Save always sets to zero. Load reads the same fields in
 * the same order, then reads the count and skips that many tagged optional entries. The
 * WithoutOptional pair drops the count byte on both sides, and GetLength predicts the size Save
 * writes. ToString builds a JSON object through SaveJSON.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.FBCommon;
using Telsavex.Quatano.FBCommon.Lobby;
namespace Telsavex.Quatano.FBCommon.Lobby
{
    /// <summary>
    /// Message holding a game id string and a signed 64-bit rate, serialized string first, then the
    /// Int64.
    /// </summary>
    public class _FriendRecordInfo : IDarMsg
    {
        /// <summary>
        /// Returned unchanged by GetMessageId; msgname_ below is returned by GetMessageName.
        /// </summary>
        public static uint msgid_ = 3558549476;
        public static string msgname_ = "FBCommon::Lobby::_FriendRecordInfo";
        public string strGameId;
        /// <summary>
        /// Written to binary as eight bytes, but SaveJSON emits it as a JSON string, not a number.
        /// </summary>
        public Int64 llBigBet100WinRate;

        public _FriendRecordInfo()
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
        /// Called by the constructor. It sets the same defaults as Clear, an empty string and zero,
        /// so a new instance and a cleared one hold equal values.
        /// </summary>
        public void Init()
        {
            strGameId = String.Empty;
            llBigBet100WinRate = 0;
        }
        public void Clear()
        {
            strGameId = String.Empty;
            llBigBet100WinRate = 0;
        }
        public IDarMsg NewInstance()
        {
            return new _FriendRecordInfo();
        }
        /// <summary>
        /// Sums 4 plus the encoder's byte count for strGameId, 8 for the Int64, and 1 for the
        /// optional-count byte that Save appends. For example, a 5-byte encoded id gives 4 + 5 + 8
        /// + 1 = 18. It does not match SaveWithoutOptional, which writes one byte fewer.
        /// </summary>
        public int GetLength()
        {
            int len = 0;
            len += 4;
            len += StreamHelper.defaultEncoder_.GetByteCount(strGameId);
            len += 8;
            ++len;
            return len;
        }
        /// <summary>
        /// The zero count written last tells Load there are no optional entries to skip, so the
        /// field order here must match Load exactly.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, strGameId);
            StreamHelper.Save(stream, llBigBet100WinRate);
            byte byOptionalNumber = 0;
            StreamHelper.Save(stream, byOptionalNumber);
            return true;
        }
        /// <summary>
        /// Only LoadWithoutOptional can read this output. Load would take the next byte in the
        /// stream as the optional count.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, strGameId);
            StreamHelper.Save(stream, llBigBet100WinRate);
            return true;
        }
        /// <summary>
        /// Stops with false at the first field StreamHelper fails to read, so fields read before
        /// the failure keep their new values and later ones keep their old ones. bRequareByteOrder
        /// is passed unchanged to every Load call.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out strGameId, bRequareByteOrder) == false)
                return false;
            if (StreamHelper.Load(stream, out llBigBet100WinRate, bRequareByteOrder) == false)
                return false;
            byte byOptionalNumber = 0;
            if (StreamHelper.Load(stream, out byOptionalNumber, bRequareByteOrder) == false)
                return false;
            // Each optional entry is a ushort header followed by a payload whose size depends on
            // the header's low three bits. The payload is skipped, so entries this type does not
            // know are stepped over and the stream stays aligned.
            for (uint i = 0; i < byOptionalNumber; ++i)
            {
                ushort header = 0;
                if (StreamHelper.Load(stream, out header, bRequareByteOrder) == false)
                    return false;
                // Only bits 0 to 2 of the header choose the case. For example, header 0x000B masks
                // to 3 and skips 8 bytes, and 0x0014 masks to 4. Values 5 to 7 match no case, so
                // no payload bytes are skipped for that entry.
                switch ((ushort)(header & (ushort)0x7))
                {
                    case 0:
                        {
                            StreamHelper.Skip(stream, 1);
                        }
                        break;
                    case 1:
                        {
                            StreamHelper.Skip(stream, 2);
                        }
                        break;
                    case 2:
                        {
                            StreamHelper.Skip(stream, 4);
                        }
                        break;
                    case 3:
                        {
                            StreamHelper.Skip(stream, 8);
                        }
                        break;
                    case 4:
                        {
                            // For a tag of 4, the payload length comes from the stream as an int
                            // and that many bytes are then skipped.
                            int size = 0;
                            if (StreamHelper.Load(stream, out size, bRequareByteOrder) == false)
                                return false;
                            StreamHelper.Skip(stream, size);
                        }
                        break;
                }
            }
            return true;
        }
        /// <summary>
        /// Reads the same two fields as Load but never touches an optional-count byte, which pairs
        /// it with SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out strGameId, bRequareByteOrder) == false)
                return false;
            if (StreamHelper.Load(stream, out llBigBet100WinRate, bRequareByteOrder) == false)
                return false;
            return true;
        }
        /// <summary>
        /// SaveJSON here always returns true, so the "{}" fallback is never returned for this type.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (SaveJSON(Json_root) == false)
                return "{}";
            else
                return Json_root.ToString();
        }
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("strGameId", strGameId));
            // The Int64 goes through ToString, so a value of 1234 appears as the JSON string
            // "1234" rather than as a number.
            Json_root.Add(new JsonStringValue("llBigBet100WinRate", llBigBet100WinRate.ToString()));
            return true;
        }
    } // end of class _FriendRecordInfo

    /// <summary>
    /// Message with a single unsigned counter. It follows the same layout as the friend record: the
    /// field, then a zero optional-count byte.
    /// </summary>
    public class _PlayerInfoBaccarat : IDarMsg
    {
        public static uint msgid_ = 2596187622;
        public static string msgname_ = "FBCommon::Lobby::_PlayerInfoBaccarat";
        public uint nNaturalCount;

        public _PlayerInfoBaccarat()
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
            // Init and Clear both reset the counter to zero.
            nNaturalCount = 0;
        }
        public void Clear()
        {
            nNaturalCount = 0;
        }
        public IDarMsg NewInstance()
        {
            return new _PlayerInfoBaccarat();
        }
        /// <summary>
        /// 4 bytes for the uint plus 1 for the optional-count byte gives 5 in every case, since
        /// nothing here varies in size.
        /// </summary>
        public int GetLength()
        {
            int len = 0;
            len += 4;
            ++len;
            return len;
        }
        /// <summary>
        /// The count byte is written after nNaturalCount. Load expects it in exactly that position.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, nNaturalCount);
            byte byOptionalNumber = 0;
            StreamHelper.Save(stream, byOptionalNumber);
            return true;
        }
        /// <summary>
        /// Writes 4 bytes, one fewer than GetLength reports, because the optional-count byte is
        /// left out.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, nNaturalCount);
            return true;
        }
        /// <summary>
        /// Reads the counter, then the optional-count byte, then skips the tagged entries with the
        /// same rules as the friend record.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out nNaturalCount, bRequareByteOrder) == false)
                return false;
            byte byOptionalNumber = 0;
            if (StreamHelper.Load(stream, out byOptionalNumber, bRequareByteOrder) == false)
                return false;
            for (uint i = 0; i < byOptionalNumber; ++i)
            {
                ushort header = 0;
                if (StreamHelper.Load(stream, out header, bRequareByteOrder) == false)
                    return false;
                // Masks the header with 0x7. Tags 0 to 3 skip 1, 2, 4 and 8 bytes, and tag 4 reads
                // an int length first.
                switch ((ushort)(header & (ushort)0x7))
                {
                    case 0:
                        {
                            StreamHelper.Skip(stream, 1);
                        }
                        break;
                    case 1:
                        {
                            StreamHelper.Skip(stream, 2);
                        }
                        break;
                    case 2:
                        {
                            StreamHelper.Skip(stream, 4);
                        }
                        break;
                    case 3:
                        {
                            StreamHelper.Skip(stream, 8);
                        }
                        break;
                    case 4:
                        {
                            int size = 0;
                            if (StreamHelper.Load(stream, out size, bRequareByteOrder) == false)
                                return false;
                            StreamHelper.Skip(stream, size);
                        }
                        break;
                }
            }
            return true;
        }
        /// <summary>
        /// Must see the stream that SaveWithoutOptional produced, since it reads no optional-count
        /// byte.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out nNaturalCount, bRequareByteOrder) == false)
                return false;
            return true;
        }
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (SaveJSON(Json_root) == false)
                return "{}";
            else
                return Json_root.ToString();
        }
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // The uint is added as a numeric JSON value under the field's own name.
            Json_root.Add(new JsonNumericValue("nNaturalCount", nNaturalCount));
            return true;
        }
    } // end of class _PlayerInfoBaccarat

    /// <summary>
    /// Message of seven unsigned counters. They are serialized in declaration order, and Save,
    /// Load, both WithoutOptional methods and SaveJSON all rely on that order.
    /// </summary>
    public class _PlayerInfoBlackjack : IDarMsg
    {
        public static uint msgid_ = 2713432178;
        public static string msgname_ = "FBCommon::Lobby::_PlayerInfoBlackjack";
        public uint nBlackjackCount;
        public uint nDoubleDownWinCount;
        public uint nSplitWinCount;
        public uint nMegaTMWinCount;
        public uint nRoundTMWinCount;
        public uint n1RTMWinCnt;
        public uint n2RTMWinCnt;

        public _PlayerInfoBlackjack()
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
        /// Zeroes all seven counters, matching Clear field for field.
        /// </summary>
        public void Init()
        {
            nBlackjackCount = 0;
            nDoubleDownWinCount = 0;
            nSplitWinCount = 0;
            nMegaTMWinCount = 0;
            nRoundTMWinCount = 0;
            n1RTMWinCnt = 0;
            n2RTMWinCnt = 0;
        }
        public void Clear()
        {
            nBlackjackCount = 0;
            nDoubleDownWinCount = 0;
            nSplitWinCount = 0;
            nMegaTMWinCount = 0;
            nRoundTMWinCount = 0;
            n1RTMWinCnt = 0;
            n2RTMWinCnt = 0;
        }
        public IDarMsg NewInstance()
        {
            return new _PlayerInfoBlackjack();
        }
        /// <summary>
        /// Seven uint fields at 4 bytes each plus the 1-byte optional count gives 7 × 4 + 1 = 29, a
        /// fixed size for every instance.
        /// </summary>
        public int GetLength()
        {
            int len = 0;
            len += 4;
            len += 4;
            len += 4;
            len += 4;
            len += 4;
            len += 4;
            len += 4;
            ++len;
            return len;
        }
        /// <summary>
        /// The write order here must stay identical to the read order in Load. If two lines are
        /// swapped, the values land in the wrong fields with no error.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, nBlackjackCount);
            StreamHelper.Save(stream, nDoubleDownWinCount);
            StreamHelper.Save(stream, nSplitWinCount);
            StreamHelper.Save(stream, nMegaTMWinCount);
            StreamHelper.Save(stream, nRoundTMWinCount);
            StreamHelper.Save(stream, n1RTMWinCnt);
            StreamHelper.Save(stream, n2RTMWinCnt);
            byte byOptionalNumber = 0;
            StreamHelper.Save(stream, byOptionalNumber);
            return true;
        }
        /// <summary>
        /// Writes 28 bytes: the seven counters without the trailing count byte.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, nBlackjackCount);
            StreamHelper.Save(stream, nDoubleDownWinCount);
            StreamHelper.Save(stream, nSplitWinCount);
            StreamHelper.Save(stream, nMegaTMWinCount);
            StreamHelper.Save(stream, nRoundTMWinCount);
            StreamHelper.Save(stream, n1RTMWinCnt);
            StreamHelper.Save(stream, n2RTMWinCnt);
            return true;
        }
        /// <summary>
        /// Each counter is checked in turn, and a failed read returns false before the optional
        /// section is reached.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out nBlackjackCount, bRequareByteOrder) == false)
                return false;
            if (StreamHelper.Load(stream, out nDoubleDownWinCount, bRequareByteOrder) == false)
                return false;
            if (StreamHelper.Load(stream, out nSplitWinCount, bRequareByteOrder) == false)
                return false;
            if (StreamHelper.Load(stream, out nMegaTMWinCount, bRequareByteOrder) == false)
                return false;
            if (StreamHelper.Load(stream, out nRoundTMWinCount, bRequareByteOrder) == false)
                return false;
            if (StreamHelper.Load(stream, out n1RTMWinCnt, bRequareByteOrder) == false)
                return false;
            if (StreamHelper.Load(stream, out n2RTMWinCnt, bRequareByteOrder) == false)
                return false;
            byte byOptionalNumber = 0;
            if (StreamHelper.Load(stream, out byOptionalNumber, bRequareByteOrder) == false)
                return false;
            // The optional section is skipped, not parsed, so any entries a newer writer adds are
            // consumed without changing this object.
            for (uint i = 0; i < byOptionalNumber; ++i)
            {
                ushort header = 0;
                if (StreamHelper.Load(stream, out header, bRequareByteOrder) == false)
                    return false;
                switch ((ushort)(header & (ushort)0x7))
                {
                    case 0:
                        {
                            StreamHelper.Skip(stream, 1);
                        }
                        break;
                    case 1:
                        {
                            StreamHelper.Skip(stream, 2);
                        }
                        break;
                    case 2:
                        {
                            StreamHelper.Skip(stream, 4);
                        }
                        break;
                    case 3:
                        {
                            StreamHelper.Skip(stream, 8);
                        }
                        break;
                    case 4:
                        {
                            int size = 0;
                            if (StreamHelper.Load(stream, out size, bRequareByteOrder) == false)
                                return false;
                            StreamHelper.Skip(stream, size);
                        }
                        break;
                }
            }
            return true;
        }
        /// <summary>
        /// Reads only the seven counters. A stream written by Save leaves its optional-count byte
        /// unread after this returns.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out nBlackjackCount, bRequareByteOrder) == false)
                return false;
            if (StreamHelper.Load(stream, out nDoubleDownWinCount, bRequareByteOrder) == false)
                return false;
            if (StreamHelper.Load(stream, out nSplitWinCount, bRequareByteOrder) == false)
                return false;
            if (StreamHelper.Load(stream, out nMegaTMWinCount, bRequareByteOrder) == false)
                return false;
            if (StreamHelper.Load(stream, out nRoundTMWinCount, bRequareByteOrder) == false)
                return false;
            if (StreamHelper.Load(stream, out n1RTMWinCnt, bRequareByteOrder) == false)
                return false;
            if (StreamHelper.Load(stream, out n2RTMWinCnt, bRequareByteOrder) == false)
                return false;
            return true;
        }
        /// <summary>
        /// Always returns the JSON text, because SaveJSON for this type never returns false.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (SaveJSON(Json_root) == false)
                return "{}";
            else
                return Json_root.ToString();
        }
        /// <summary>
        /// Adds one numeric entry per counter, in the same order as the binary layout, with each
        /// key equal to the field name.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("nBlackjackCount", nBlackjackCount));
            Json_root.Add(new JsonNumericValue("nDoubleDownWinCount", nDoubleDownWinCount));
            Json_root.Add(new JsonNumericValue("nSplitWinCount", nSplitWinCount));
            Json_root.Add(new JsonNumericValue("nMegaTMWinCount", nMegaTMWinCount));
            Json_root.Add(new JsonNumericValue("nRoundTMWinCount", nRoundTMWinCount));
            Json_root.Add(new JsonNumericValue("n1RTMWinCnt", n1RTMWinCnt));
            Json_root.Add(new JsonNumericValue("n2RTMWinCnt", n2RTMWinCnt));
            return true;
        }
    } // end of class _PlayerInfoBlackjack
}
