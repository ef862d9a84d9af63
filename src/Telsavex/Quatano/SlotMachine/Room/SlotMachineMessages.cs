/*
 * Defines two slot-machine room reply messages, one per game variant, that each carry a spin's
 * outcome, bet, reel stop positions, a nested spin result and the items used, and convert
 * themselves to and from a binary stream and to JSON. In both classes Save writes the fields in a
 * fixed order and ends with a zero count byte, and Load reads them back in exactly that order,
 * then skips as many trailing optional entries as that byte announces. GetLength adds up the same
 * fields in the same order. The WithoutOptional pair leaves the trailing byte out on both sides,
 * so each writer must be matched with its own reader. The FishingMania reply drops the jackpot and
 * bonus-game data in favour of fishing-event fields.
 */
using System;
using System.IO;
using System.Net.Json;
using System.Collections.Generic;

namespace Telsavex.Quatano.SlotMachine.Room
{
    /// <summary>
    /// StartSpin_Ans_FairyForest
    /// </summary>
    public class StartSpin_Ans_FairyForest: IDarMsg
    {
        /// <summary>
        /// Wire identifier returned by GetMessageId, shared by every instance; msgname_ below is
        /// the readable name for the same message.
        /// </summary>
        public static uint msgid_ = (uint)4003411269u;
        public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_FairyForest";

        /// <summary>
        /// Result code, always the first four bytes of the binary layout and a plain number in
        /// JSON; this class does not interpret its values.
        /// </summary>
        public int eResult; // 결과

        public string strPlayerId; // 이용자 아이디

        public ushort nBetLineCount; // 베팅 라인 수

        public long llBetPerLine; // 라인당 베팅 코인

        /// <summary>
        /// Kept as an enum in memory but written, counted and read as a 4-byte int; Init and Clear
        /// reset it to NONE.
        /// </summary>
        public Telsavex.Quatano.SlotMachine.Jackpot.Type eJackpotType; // 잭팟 종류

        public long llJackpotPrize; // 잭팟 당첨금

        /// <summary>
        /// Each stop position takes one byte on the wire, after a 4-byte element count, so values
        /// are limited to 0..255.
        /// </summary>
        public List<byte> lstStopPosition = new List<byte>(); // 정지 위치

        /// <summary>
        /// The nested objects are created by these field initializers and never replaced; Clear
        /// empties them, but Init leaves them as they are.
        /// </summary>
        public _SpinResult clSpinResult = new _SpinResult(); // 스핀 결과

        public _BonusGameInfo clBonusGameInfo = new _BonusGameInfo(); // 보너스 게임 정보

        /// <summary>
        /// Written as a 4-byte count followed by each item's own serialized bytes, in list order.
        /// </summary>
        public List<Telsavex.Quatano.FBCommon.Room._ItemInfo> lstUsingItem = new List<Telsavex.Quatano.FBCommon.Room._ItemInfo>(); // 아이템 정보

        public StartSpin_Ans_FairyForest()
        {
            // Only the scalar fields and the stop list need resetting here, because the nested
            // objects and the item list have just been created empty.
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
        /// Resets the scalars and the stop list, but not clSpinResult, clBonusGameInfo or
        /// lstUsingItem; call Clear instead when an instance is reused and everything must start
        /// empty.
        /// </summary>
        public void Init()
        {
            eResult = 0;
            strPlayerId = string.Empty;
            nBetLineCount = 0;
            llBetPerLine = 0;
            eJackpotType = Telsavex.Quatano.SlotMachine.Jackpot.Type.NONE;
            llJackpotPrize = 0;
            lstStopPosition.Clear();
        }

        /// <summary>
        /// Resets everything Init does and also empties both nested objects and the item list,
        /// which matters before calling Load again, since Load appends to the lists.
        /// </summary>
        public void Clear()
        {
            eResult = 0;
            strPlayerId = string.Empty;
            nBetLineCount = 0;
            llBetPerLine = 0;
            eJackpotType = Telsavex.Quatano.SlotMachine.Jackpot.Type.NONE;
            llJackpotPrize = 0;
            lstStopPosition.Clear();
            clSpinResult.Clear();
            clBonusGameInfo.Clear();
            lstUsingItem.Clear();
        }


        /// <summary>
        /// Returns a blank object of the same concrete type, so code holding only an IDarMsg can
        /// make a fresh instance to load into.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new Telsavex.Quatano.SlotMachine.Room.StartSpin_Ans_FairyForest();
        }

        /// <summary>
        /// Sums field sizes in Save's order; for example, a player id that encodes to 3 bytes, two
        /// stop positions and no items give 4+4+3+2+8+4+8+4+2+4+1 = 44 bytes, plus whatever the two
        /// nested objects report.
        /// </summary>
        public int GetLength()
        {
            int len = 0;
            len += 4; // eResult
            len += 4; // strPlayerId string length
            // Counts encoded bytes under defaultEncoder_, which can differ from strPlayerId.Length
            // when a character encodes to several bytes.
            len += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
            len += 2; // nBetLineCount
            len += 8; // llBetPerLine
            len += 4; // eJackpotType
            len += 8; // llJackpotPrize
            len += 4; // lstStopPosition count 
            len += lstStopPosition.Count; // lstStopPosition 
            len += clSpinResult.GetLength();
            len += clBonusGameInfo.GetLength();
            len += 4; // lstUsingItem count
            for(int i = 0; i < lstUsingItem.Count; ++i)
            {
                len += lstUsingItem[i].GetLength();
            }

            // The trailing byte is the optional-entry count that Save writes; SaveWithoutOptional
            // omits it, so its output is one byte shorter than this total.
            len += 1; // end of arguments
            return len;
        }

        /// <summary>
        /// Writes fields in the order Load reads them; it returns false only when a nested Save
        /// fails, and by then the stream already holds the bytes written so far.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, eResult);
            StreamHelper.Save(stream, strPlayerId);
            StreamHelper.Save(stream, nBetLineCount);
            StreamHelper.Save(stream, llBetPerLine);
            // The enum is converted to int so it is written as the same 4-byte integer that
            // GetLength counts and Load reads back.
            int eJackpotType_ = (int)eJackpotType;
            StreamHelper.Save(stream, eJackpotType_);
            StreamHelper.Save(stream, llJackpotPrize);
            // The count is written before the elements so that Load knows how many single-byte
            // values to read.
            StreamHelper.Save(stream, lstStopPosition.Count);
            for(int i = 0; i < lstStopPosition.Count; ++i)
            {
                StreamHelper.Save(stream, lstStopPosition[i]);
            }
            // Nested objects are written in the middle of the layout, so any change to their size
            // shifts every later field.
            if(clSpinResult.Save(stream) == false)
            {
                return false;
            }
            if(clBonusGameInfo.Save(stream) == false)
            {
                return false;
            }
            int lstUsingItemCount = lstUsingItem.Count;
            StreamHelper.Save(stream, lstUsingItemCount);
            for(int i = 0; i < lstUsingItemCount; ++i)
            {
                if(lstUsingItem[i].Save(stream) == false)
                {
                    return false;
                }

            }
            // A zero here tells Load that no optional entries follow, so Load's skip loop does
            // nothing for data produced by this method.
            byte end_param = 0;
            StreamHelper.Save(stream, end_param);
            return true;
        }

        /// <summary>
        /// Same layout as Save minus the final count byte; only LoadWithoutOptional reads this back
        /// in step, while Load would take the next byte in the stream as an optional count.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, eResult);
            StreamHelper.Save(stream, strPlayerId);
            StreamHelper.Save(stream, nBetLineCount);
            StreamHelper.Save(stream, llBetPerLine);
            int eJackpotType_ = (int)eJackpotType;
            StreamHelper.Save(stream, eJackpotType_);
            StreamHelper.Save(stream, llJackpotPrize);
            StreamHelper.Save(stream, lstStopPosition.Count);
            for(int i = 0; i < lstStopPosition.Count; ++i)
            {
                StreamHelper.Save(stream, lstStopPosition[i]);
            }
            if(clSpinResult.Save(stream) == false)
            {
                return false;
            }
            if(clBonusGameInfo.Save(stream) == false)
            {
                return false;
            }
            int lstUsingItemCount = lstUsingItem.Count;
            StreamHelper.Save(stream, lstUsingItemCount);
            for(int i = 0; i < lstUsingItemCount; ++i)
            {
                if(lstUsingItem[i].Save(stream) == false)
                {
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// Reads fields in Save's order and stops at the first failed read with false, leaving
        /// earlier fields filled and later ones unchanged; the flag is passed unchanged to every
        /// read, nested loads included.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if(StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false)
            {
                return false;
            }
            if(StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false)
            {
                return false;
            }
            if(StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder) == false)
            {
                return false;
            }

            if(StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder) == false)
            {
                return false;
            }

            int eJackpotType_ = 0;
            if(StreamHelper.Load(stream, out eJackpotType_, bRequareByteOrder) == false)
            {
                return false;
            }

            // The cast does no range check, so any int read from the stream becomes an enum value,
            // whether or not it names a member.
            eJackpotType = (Telsavex.Quatano.SlotMachine.Jackpot.Type)eJackpotType_;
            if(StreamHelper.Load(stream, out llJackpotPrize, bRequareByteOrder) == false)
            {
                return false;
            }

            // The stored count drives the loop below as read; a count of zero or less reads no
            // elements.
            int lstStopPosition_count = 0;
            if(StreamHelper.Load(stream, out lstStopPosition_count, bRequareByteOrder) == false)
            {
                return false;
            }
            for(int i = 0; i < lstStopPosition_count; ++i)
            {
                byte lstStopPosition_tmp = 0;
                if(StreamHelper.Load(stream, out lstStopPosition_tmp, bRequareByteOrder) == false)
                {
                    return false;
                }
                // Elements are appended, so entries left in the list from earlier use stay in
                // front of the loaded ones.
                lstStopPosition.Add(lstStopPosition_tmp);
            }
            if(clSpinResult.Load(stream, bRequareByteOrder) == false)
            {
                return false;
            }
            if(clBonusGameInfo.Load(stream, bRequareByteOrder) == false)
            {
                return false;
            }
            int lstUsingItem_count = 0;
            if(StreamHelper.Load(stream, out lstUsingItem_count, bRequareByteOrder) == false)
            {
                return false;
            }
            for(int i = 0; i < lstUsingItem_count; ++i)
            {
                Telsavex.Quatano.FBCommon.Room._ItemInfo lstUsingItem_tmp = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
                if(lstUsingItem_tmp.Load(stream, bRequareByteOrder) == false)
                {
                    return false;
                }
                lstUsingItem.Add(lstUsingItem_tmp);
            }
            // Number of optional entries after the fixed fields; Save always writes zero here.
            byte end_param = 0;
            if(StreamHelper.Load(stream, out end_param, bRequareByteOrder) == false)
            {
                return false;
            }
            // optional parameter
            for(uint i = 0; i < end_param; ++i)
            {
                ushort tag_index;
                if(StreamHelper.Load(stream, out tag_index, bRequareByteOrder) == false)
                {
                    return false;
                }
                // The low three bits of the tag choose how much to skip: 0 skips 1 byte, 1 skips
                // 2, 2 skips 4, 3 skips 8, and 4 reads a length first; for example tag 0x1B gives
                // 0x1B & 7 = 3, so 8 bytes are skipped.
                ushort byte_order = (ushort)(tag_index & 7);
                if(byte_order == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if(byte_order == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if(byte_order == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if(byte_order == 3)
                {
                    StreamHelper.Skip(stream, 8);

                }
                else if(byte_order == 4)
                {
                    // A length-prefixed entry: its 4-byte length is read with the same byte-order
                    // flag and that many bytes are skipped.
                    int subLength = 0;
                    if(StreamHelper.Load(stream, out subLength, bRequareByteOrder) == false)
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, subLength);
                }
            }

            // Optional entries are skipped rather than stored, so after a successful load the
            // fields hold only the fixed-layout values.
            return true;
        }

        /// <summary>
        /// Mirrors Load but stops after the item list, without reading a count byte; it pairs with
        /// SaveWithoutOptional, and using it on Save's output leaves the zero byte unread in the
        /// stream.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if(StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false)
            {
                return false;
            }
            if(StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false)
            {
                return false;
            }
            if(StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder) == false)
            {
                return false;
            }

            if(StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder) == false)
            {
                return false;
            }

            int eJackpotType_ = 0;
            if(StreamHelper.Load(stream, out eJackpotType_, bRequareByteOrder) == false)
            {
                return false;
            }

            eJackpotType = (Telsavex.Quatano.SlotMachine.Jackpot.Type)eJackpotType_;
            if(StreamHelper.Load(stream, out llJackpotPrize, bRequareByteOrder) == false)
            {
                return false;
            }

            int lstStopPosition_count = 0;
            if(StreamHelper.Load(stream, out lstStopPosition_count, bRequareByteOrder) == false)
            {
                return false;
            }
            for(int i = 0; i < lstStopPosition_count; ++i)
            {
                byte lstStopPosition_tmp = 0;
                if(StreamHelper.Load(stream, out lstStopPosition_tmp, bRequareByteOrder) == false)
                {
                    return false;
                }
                lstStopPosition.Add(lstStopPosition_tmp);
            }
            if(clSpinResult.Load(stream, bRequareByteOrder) == false)
            {
                return false;
            }
            if(clBonusGameInfo.Load(stream, bRequareByteOrder) == false)
            {
                return false;
            }
            int lstUsingItem_count = 0;
            if(StreamHelper.Load(stream, out lstUsingItem_count, bRequareByteOrder) == false)
            {
                return false;
            }
            for(int i = 0; i < lstUsingItem_count; ++i)
            {
                Telsavex.Quatano.FBCommon.Room._ItemInfo lstUsingItem_tmp = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
                if(lstUsingItem_tmp.Load(stream, bRequareByteOrder) == false)
                {
                    return false;
                }
                lstUsingItem.Add(lstUsingItem_tmp);
            }
            return true;
        }

        /// <summary>
        /// Builds a JSON text from SaveJSON; if SaveJSON fails, the partly filled collection is
        /// dropped and "{}" is returned.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection _JSON_root_ = new JsonObjectCollection();

            if(SaveJSON(_JSON_root_) == false)
            {
                return "{}";
            }
            return _JSON_root_.ToString();
        }

        /// <summary>
        /// Adds one entry per field, keyed by the field name; it returns false as soon as a nested
        /// SaveJSON fails, leaving Json_root with the entries already added.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("eResult", eResult));
            Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
            Json_root.Add(new JsonNumericValue("nBetLineCount", nBetLineCount));
            // The 64-bit values go out as decimal strings rather than JSON numbers, so readers
            // must parse them from text, while eResult and nBetLineCount stay numeric.
            Json_root.Add(new JsonStringValue("llBetPerLine", llBetPerLine.ToString()));
            int eJackpotType_ = (int)eJackpotType;
            Json_root.Add(new JsonNumericValue("eJackpotType", eJackpotType_));
            Json_root.Add(new JsonStringValue("llJackpotPrize", llJackpotPrize.ToString()));

            // Each stop position becomes a string element, so a byte 7 appears as "7".
            JsonArrayCollection lstStopPositionJSON = new JsonArrayCollection("lstStopPosition");
            for(int i = 0; i < lstStopPosition.Count; ++i)
            {
                lstStopPositionJSON.Add(new JsonStringValue(lstStopPosition[i].ToString()));
            }

            Json_root.Add(lstStopPositionJSON);

            // Each nested object fills its own named collection, which is attached only after it
            // succeeds.
            JsonObjectCollection clSpinResultJSON = new JsonObjectCollection("clSpinResult");
            if(clSpinResult.SaveJSON(clSpinResultJSON) == false)
            {
                return false;
            }

            Json_root.Add(clSpinResultJSON);

            JsonObjectCollection clBonusGameInfoJSON = new JsonObjectCollection("clBonusGameInfo");
            if(clBonusGameInfo.SaveJSON(clBonusGameInfoJSON) == false)
            {
                return false;
            }

            Json_root.Add(clBonusGameInfoJSON);

            // The items form an array of unnamed objects, one per entry in list order.
            JsonArrayCollection lstUsingItemJSON = new JsonArrayCollection("lstUsingItem");
            for(int i = 0; i < lstUsingItem.Count; ++i)
            {
                JsonObjectCollection JSON_tmp = new JsonObjectCollection();
                if(lstUsingItem[i].SaveJSON(JSON_tmp) == false)
                {
                    return false;
                }
                lstUsingItemJSON.Add(JSON_tmp);
            }

            Json_root.Add(lstUsingItemJSON);
            return true;
        }
    }; // StartSpin_Ans_FairyForest

    /// <summary>
    /// StartSpin_Ans_FishingMania
    /// </summary>
    public class StartSpin_Ans_FishingMania: IDarMsg
    {
        /// <summary>
        /// Wire identifier and readable name for this message, separate from the FairyForest
        /// reply's.
        /// </summary>
        public static uint msgid_ = (uint)56421138u;
        public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_FishingMania";

        public int eResult; // 결과

        public string strPlayerId; // 이용자 아이디

        public ushort nBetLineCount; // 베팅 라인 수

        public long llBetPerLine; // 라인당 베팅 코인

        /// <summary>
        /// Fishing-event fields replace the jackpot and bonus-game fields of the FairyForest reply
        /// and sit between the bet fields and the stop positions in the binary layout.
        /// </summary>
        public ushort nCurFishCount; // 물고기 모은 갯수

        /// <summary>
        /// Counted as one byte in GetLength and written and read at this position in every layout.
        /// </summary>
        public bool bIsFishingTime; // 낚시 시간 해당 여부

        public Telsavex.Quatano.SlotMachine.FishKind.Type eFishKind; // 낚은 물고기 종류

        /// <summary>
        /// Unsigned 32-bit size; SaveJSON widens it to long before making a numeric JSON value.
        /// </summary>
        public uint nFishSize; // 낚은 물고기 크기

        public long llFishingReward; // 낚시 이벤트에서 획득한 코인 양

        public List<byte> lstStopPosition = new List<byte>(); // 정지 위치

        public _SpinResult clSpinResult = new _SpinResult(); // 스핀 결과

        public List<Telsavex.Quatano.FBCommon.Room._ItemInfo> lstUsingItem = new List<Telsavex.Quatano.FBCommon.Room._ItemInfo>(); // 아이템 정보

        /// <summary>
        /// Scalars and the stop list are reset here; clSpinResult and lstUsingItem start empty from
        /// their initializers.
        /// </summary>
        public StartSpin_Ans_FishingMania()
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
        /// Resets the scalar fields and the stop list, but leaves clSpinResult and lstUsingItem
        /// untouched, unlike Clear.
        /// </summary>
        public void Init()
        {
            eResult = 0;
            strPlayerId = string.Empty;
            nBetLineCount = 0;
            llBetPerLine = 0;
            nCurFishCount = 0;
            bIsFishingTime = false;
            eFishKind = Telsavex.Quatano.SlotMachine.FishKind.Type.NONE;
            nFishSize = 0;
            llFishingReward = 0;
            lstStopPosition.Clear();
        }

        /// <summary>
        /// Resets everything Init does and also empties clSpinResult and the item list, so an
        /// instance can be reused for another Load.
        /// </summary>
        public void Clear()
        {
            eResult = 0;
            strPlayerId = string.Empty;
            nBetLineCount = 0;
            llBetPerLine = 0;
            nCurFishCount = 0;
            bIsFishingTime = false;
            eFishKind = Telsavex.Quatano.SlotMachine.FishKind.Type.NONE;
            nFishSize = 0;
            llFishingReward = 0;
            lstStopPosition.Clear();
            clSpinResult.Clear();
            lstUsingItem.Clear();
        }


        /// <summary>
        /// Creates a blank instance of this concrete type for code that only holds an IDarMsg.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new Telsavex.Quatano.SlotMachine.Room.StartSpin_Ans_FishingMania();
        }

        /// <summary>
        /// Sums field sizes in Save's order; for example, a player id of 5 encoded bytes, three
        /// stop positions and no items give 4+4+5+2+8+2+1+4+4+8+4+3+4+1 = 54 bytes plus
        /// clSpinResult.GetLength().
        /// </summary>
        public int GetLength()
        {
            int len = 0;
            len += 4; // eResult
            len += 4; // strPlayerId string length
            len += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
            len += 2; // nBetLineCount
            len += 8; // llBetPerLine
            len += 2; // nCurFishCount
            len += 1; // bIsFishingTime
            len += 4; // eFishKind
            len += 4; // nFishSize
            len += 8; // llFishingReward
            len += 4; // lstStopPosition count 
            len += lstStopPosition.Count; // lstStopPosition 
            len += clSpinResult.GetLength();
            len += 4; // lstUsingItem count
            for(int i = 0; i < lstUsingItem.Count; ++i)
            {
                len += lstUsingItem[i].GetLength();
            }

            len += 1; // end of arguments
            return len;
        }

        /// <summary>
        /// Writes in the order Load expects; the three fishing fields after llBetPerLine and the
        /// two after eFishKind must keep their positions, or readers of older layouts misread every
        /// later field.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, eResult);
            StreamHelper.Save(stream, strPlayerId);
            StreamHelper.Save(stream, nBetLineCount);
            StreamHelper.Save(stream, llBetPerLine);
            StreamHelper.Save(stream, nCurFishCount);
            StreamHelper.Save(stream, bIsFishingTime);
            // The enum goes out as a 4-byte int, matching GetLength and the int read in Load.
            int eFishKind_ = (int)eFishKind;
            StreamHelper.Save(stream, eFishKind_);
            StreamHelper.Save(stream, nFishSize);
            StreamHelper.Save(stream, llFishingReward);
            StreamHelper.Save(stream, lstStopPosition.Count);
            for(int i = 0; i < lstStopPosition.Count; ++i)
            {
                StreamHelper.Save(stream, lstStopPosition[i]);
            }
            if(clSpinResult.Save(stream) == false)
            {
                return false;
            }
            int lstUsingItemCount = lstUsingItem.Count;
            StreamHelper.Save(stream, lstUsingItemCount);
            for(int i = 0; i < lstUsingItemCount; ++i)
            {
                if(lstUsingItem[i].Save(stream) == false)
                {
                    return false;
                }

            }
            // A zero optional count, so Load reads no tagged entries after the item list.
            byte end_param = 0;
            StreamHelper.Save(stream, end_param);
            return true;
        }

        /// <summary>
        /// Same as Save without the closing count byte; only LoadWithoutOptional consumes this
        /// output in step.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, eResult);
            StreamHelper.Save(stream, strPlayerId);
            StreamHelper.Save(stream, nBetLineCount);
            StreamHelper.Save(stream, llBetPerLine);
            StreamHelper.Save(stream, nCurFishCount);
            StreamHelper.Save(stream, bIsFishingTime);
            int eFishKind_ = (int)eFishKind;
            StreamHelper.Save(stream, eFishKind_);
            StreamHelper.Save(stream, nFishSize);
            StreamHelper.Save(stream, llFishingReward);
            StreamHelper.Save(stream, lstStopPosition.Count);
            for(int i = 0; i < lstStopPosition.Count; ++i)
            {
                StreamHelper.Save(stream, lstStopPosition[i]);
            }
            if(clSpinResult.Save(stream) == false)
            {
                return false;
            }
            int lstUsingItemCount = lstUsingItem.Count;
            StreamHelper.Save(stream, lstUsingItemCount);
            for(int i = 0; i < lstUsingItemCount; ++i)
            {
                if(lstUsingItem[i].Save(stream) == false)
                {
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// Reads fields in Save's order and returns false at the first failed read, leaving the
        /// object partly filled; lists are appended to, so clear the object first when reusing it.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if(StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false)
            {
                return false;
            }
            if(StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false)
            {
                return false;
            }
            if(StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder) == false)
            {
                return false;
            }

            if(StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder) == false)
            {
                return false;
            }

            if(StreamHelper.Load(stream, out nCurFishCount, bRequareByteOrder) == false)
            {
                return false;
            }

            if(StreamHelper.Load(stream, out bIsFishingTime, bRequareByteOrder) == false)
            {
                return false;
            }

            int eFishKind_ = 0;
            if(StreamHelper.Load(stream, out eFishKind_, bRequareByteOrder) == false)
            {
                return false;
            }

            // No range check: any int read becomes an enum value, even one that matches no named
            // member.
            eFishKind = (Telsavex.Quatano.SlotMachine.FishKind.Type)eFishKind_;
            if(StreamHelper.Load(stream, out nFishSize, bRequareByteOrder) == false)
            {
                return false;
            }

            if(StreamHelper.Load(stream, out llFishingReward, bRequareByteOrder) == false)
            {
                return false;
            }

            int lstStopPosition_count = 0;
            if(StreamHelper.Load(stream, out lstStopPosition_count, bRequareByteOrder) == false)
            {
                return false;
            }
            // The element count comes straight from the stream; zero or a negative count reads
            // nothing.
            for(int i = 0; i < lstStopPosition_count; ++i)
            {
                byte lstStopPosition_tmp = 0;
                if(StreamHelper.Load(stream, out lstStopPosition_tmp, bRequareByteOrder) == false)
                {
                    return false;
                }
                lstStopPosition.Add(lstStopPosition_tmp);
            }
            if(clSpinResult.Load(stream, bRequareByteOrder) == false)
            {
                return false;
            }
            int lstUsingItem_count = 0;
            if(StreamHelper.Load(stream, out lstUsingItem_count, bRequareByteOrder) == false)
            {
                return false;
            }
            for(int i = 0; i < lstUsingItem_count; ++i)
            {
                Telsavex.Quatano.FBCommon.Room._ItemInfo lstUsingItem_tmp = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
                if(lstUsingItem_tmp.Load(stream, bRequareByteOrder) == false)
                {
                    return false;
                }
                lstUsingItem.Add(lstUsingItem_tmp);
            }
            // The optional-entry count; data from Save carries zero here.
            byte end_param = 0;
            if(StreamHelper.Load(stream, out end_param, bRequareByteOrder) == false)
            {
                return false;
            }
            // optional parameter
            for(uint i = 0; i < end_param; ++i)
            {
                ushort tag_index;
                if(StreamHelper.Load(stream, out tag_index, bRequareByteOrder) == false)
                {
                    return false;
                }
                // Only the low three bits matter: 0, 1, 2 and 3 skip 1, 2, 4 and 8 bytes, and 4
                // reads a 4-byte length and skips that many; for example tag 0x0C gives 0x0C & 7 =
                // 4.
                ushort byte_order = (ushort)(tag_index & 7);
                if(byte_order == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if(byte_order == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if(byte_order == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if(byte_order == 3)
                {
                    StreamHelper.Skip(stream, 8);

                }
                else if(byte_order == 4)
                {
                    // The length is read with the same byte-order flag as the fields before it
                    // skipping proceeds.
                    int subLength = 0;
                    if(StreamHelper.Load(stream, out subLength, bRequareByteOrder) == false)
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, subLength);
                }
            }

            // Tagged entries are discarded, so only the fixed-layout fields carry data after
            // loading.
            return true;
        }

        /// <summary>
        /// Mirrors Load without the trailing count byte and skip loop, matching
        /// SaveWithoutOptional's output.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if(StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false)
            {
                return false;
            }
            if(StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false)
            {
                return false;
            }
            if(StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder) == false)
            {
                return false;
            }

            if(StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder) == false)
            {
                return false;
            }

            if(StreamHelper.Load(stream, out nCurFishCount, bRequareByteOrder) == false)
            {
                return false;
            }

            if(StreamHelper.Load(stream, out bIsFishingTime, bRequareByteOrder) == false)
            {
                return false;
            }

            int eFishKind_ = 0;
            if(StreamHelper.Load(stream, out eFishKind_, bRequareByteOrder) == false)
            {
                return false;
            }

            eFishKind = (Telsavex.Quatano.SlotMachine.FishKind.Type)eFishKind_;
            if(StreamHelper.Load(stream, out nFishSize, bRequareByteOrder) == false)
            {
                return false;
            }

            if(StreamHelper.Load(stream, out llFishingReward, bRequareByteOrder) == false)
            {
                return false;
            }

            int lstStopPosition_count = 0;
            if(StreamHelper.Load(stream, out lstStopPosition_count, bRequareByteOrder) == false)
            {
                return false;
            }
            for(int i = 0; i < lstStopPosition_count; ++i)
            {
                byte lstStopPosition_tmp = 0;
                if(StreamHelper.Load(stream, out lstStopPosition_tmp, bRequareByteOrder) == false)
                {
                    return false;
                }
                lstStopPosition.Add(lstStopPosition_tmp);
            }
            if(clSpinResult.Load(stream, bRequareByteOrder) == false)
            {
                return false;
            }
            int lstUsingItem_count = 0;
            if(StreamHelper.Load(stream, out lstUsingItem_count, bRequareByteOrder) == false)
            {
                return false;
            }
            for(int i = 0; i < lstUsingItem_count; ++i)
            {
                Telsavex.Quatano.FBCommon.Room._ItemInfo lstUsingItem_tmp = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
                if(lstUsingItem_tmp.Load(stream, bRequareByteOrder) == false)
                {
                    return false;
                }
                lstUsingItem.Add(lstUsingItem_tmp);
            }
            return true;
        }

        /// <summary>
        /// Returns the JSON text, or "{}" when SaveJSON fails partway.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection _JSON_root_ = new JsonObjectCollection();

            if(SaveJSON(_JSON_root_) == false)
            {
                return "{}";
            }
            return _JSON_root_.ToString();
        }

        /// <summary>
        /// Adds each field under its own name; it fails only when a nested SaveJSON fails, leaving
        /// Json_root partly filled.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("eResult", eResult));
            Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
            Json_root.Add(new JsonNumericValue("nBetLineCount", nBetLineCount));
            // 64-bit coin amounts are stored as decimal strings, like llFishingReward below.
            Json_root.Add(new JsonStringValue("llBetPerLine", llBetPerLine.ToString()));
            Json_root.Add(new JsonNumericValue("nCurFishCount", nCurFishCount));
            // Emitted as a JSON boolean, the only such value in either message.
            Json_root.Add(new JsonBooleanValue("bIsFishingTime", bIsFishingTime));
            int eFishKind_ = (int)eFishKind;
            Json_root.Add(new JsonNumericValue("eFishKind", eFishKind_));
            // Widened to long before being wrapped as a JSON number.
            Json_root.Add(new JsonNumericValue("nFishSize", (long)nFishSize));
            Json_root.Add(new JsonStringValue("llFishingReward", llFishingReward.ToString()));

            JsonArrayCollection lstStopPositionJSON = new JsonArrayCollection("lstStopPosition");
            for(int i = 0; i < lstStopPosition.Count; ++i)
            {
                // Stop positions are emitted as strings, one element per byte.
                lstStopPositionJSON.Add(new JsonStringValue(lstStopPosition[i].ToString()));
            }

            Json_root.Add(lstStopPositionJSON);

            JsonObjectCollection clSpinResultJSON = new JsonObjectCollection("clSpinResult");
            if(clSpinResult.SaveJSON(clSpinResultJSON) == false)
            {
                return false;
            }

            Json_root.Add(clSpinResultJSON);

            // One unnamed JSON object per item, in list order.
            JsonArrayCollection lstUsingItemJSON = new JsonArrayCollection("lstUsingItem");
            for(int i = 0; i < lstUsingItem.Count; ++i)
            {
                JsonObjectCollection JSON_tmp = new JsonObjectCollection();
                if(lstUsingItem[i].SaveJSON(JSON_tmp) == false)
                {
                    return false;
                }
                lstUsingItemJSON.Add(JSON_tmp);
            }

            Json_root.Add(lstUsingItemJSON);
            return true;
        }
    }; // StartSpin_Ans_FishingMania

}
