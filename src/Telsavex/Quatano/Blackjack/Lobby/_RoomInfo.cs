/*
 * Holds one lobby room record (id, title, seat counts, buy-in and bet limits, a dealer win rate,
 * recent dealer card ids and a deposit amount) and converts it to and from a binary stream and to
 * JSON. Fields are written and read in one fixed order, with the card ids stored as a count
 * followed by the ids. Save ends with a zero byte that Load treats as the number of optional
 * fields to skip, and GetLength mirrors that layout for sizing. GetRoomInfoList_Ans embeds these
 * records by calling Save, Load and SaveJSON on each one. Load appends card ids, so call Clear
 * before reusing an instance.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
using System;

namespace Telsavex.Quatano.Blackjack.Lobby
{
    public class _RoomInfo : IDarMsg
    {
        public static uint msgid_ = 1781916161;
        public static string msgname_ = "Blackjack::Lobby::_RoomInfo";
        public uint nRoomId;
        public string strRoomTitle;
        public uint nMaxPlayerCount;
        public uint nCurPlayerCount;
        public long llMaxBuyinMoney;
        public long llMinBuyinMoney;
        public long llMinBetMoney;
        public long llMaxBetMoney;
        public double dDealerWinRate;
        public List<uint> lstRecentDealerCardIds = new List<uint>();
        public long llDepositMoney;
        public _RoomInfo() { Init(); }
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }
        /// <summary>
        /// Init and Clear reset the same fields to the same values and both empty the card-id list,
        /// so either one restores a freshly constructed state.
        /// </summary>
        public void Init()
        {
            nRoomId = 0;
            strRoomTitle = String.Empty;
            nMaxPlayerCount = 0;
            nCurPlayerCount = 0;
            llMaxBuyinMoney = 0;
            llMinBuyinMoney = 0;
            llMinBetMoney = 0;
            llMaxBetMoney = 0;
            dDealerWinRate = 0;
            lstRecentDealerCardIds.Clear();
            llDepositMoney = 0;
        }

        public void Clear()
        {
            nRoomId = 0;
            strRoomTitle = String.Empty;
            nMaxPlayerCount = 0;
            nCurPlayerCount = 0;
            llMaxBuyinMoney = 0;
            llMinBuyinMoney = 0;
            llMinBetMoney = 0;
            llMaxBetMoney = 0;
            dDealerWinRate = 0;
            lstRecentDealerCardIds.Clear();
            llDepositMoney = 0;
        }
        public IDarMsg NewInstance() { return new _RoomInfo(); }
        /// <summary>
        /// Sums the byte layout that Save writes: 4 for nRoomId, 4 plus the encoder's byte count
        /// for strRoomTitle, 4 each for the two player counts, then the fixed-width fields, the
        /// card ids and the trailer. For example, a title the encoder turns into 5 bytes plus 3
        /// card ids gives 4+4+5+4+4+32+8+4+12+8+1 = 86.
        /// </summary>
        public int GetLength()
        {
            int l = 0;
            l += 4;
            l += 4;
            l += StreamHelper.defaultEncoder_.GetByteCount(strRoomTitle);
            l += 4;
            l += 4;
            // These are four 8-byte slots for the long money fields, and the double win rate
            // follows as a fifth 8-byte slot.
            l += 8;
            l += 8;
            l += 8;
            l += 8;
            l += 8;
            l += 4;
            // Each card id takes a fixed 4 bytes with no per-item prefix, so three ids add 12.
            l += lstRecentDealerCardIds.Count * 4;
            l += 8;
            // This final byte is the optional-field count that Save writes as zero, so
            // SaveWithoutOptional output is one byte shorter than this total.
            l += 1;
            return l;
        }
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, nRoomId);
            StreamHelper.Save(stream, strRoomTitle);
            StreamHelper.Save(stream, nMaxPlayerCount);
            StreamHelper.Save(stream, nCurPlayerCount);
            StreamHelper.Save(stream, llMaxBuyinMoney);
            StreamHelper.Save(stream, llMinBuyinMoney);
            StreamHelper.Save(stream, llMinBetMoney);
            StreamHelper.Save(stream, llMaxBetMoney);
            StreamHelper.Save(stream, dDealerWinRate);
            // The count is taken once before the loop, so the number written matches the ids that
            // follow it.
            int nRecentDealerCardIdsCount = lstRecentDealerCardIds.Count;
            StreamHelper.Save(stream, nRecentDealerCardIdsCount);
            for (int i = 0; i < nRecentDealerCardIdsCount; i++) {
                StreamHelper.Save(stream, lstRecentDealerCardIds[i]);
            }
            // llDepositMoney comes after the card-id list, so a reader has to consume the whole
            // list before it reaches the deposit.
            StreamHelper.Save(stream, llDepositMoney);
            StreamHelper.Save(stream, (byte)0);
            return true;
        }
        /// <summary>
        /// This method is the same as Save except that it omits the trailing zero byte. Its output
        /// pairs with LoadWithoutOptional, because Load would take the next byte in the stream as
        /// the optional-field count.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, nRoomId);
            StreamHelper.Save(stream, strRoomTitle);
            StreamHelper.Save(stream, nMaxPlayerCount);
            StreamHelper.Save(stream, nCurPlayerCount);
            StreamHelper.Save(stream, llMaxBuyinMoney);
            StreamHelper.Save(stream, llMinBuyinMoney);
            StreamHelper.Save(stream, llMinBetMoney);
            StreamHelper.Save(stream, llMaxBetMoney);
            StreamHelper.Save(stream, dDealerWinRate);
            int nRecentDealerCardIdsCount = lstRecentDealerCardIds.Count;
            StreamHelper.Save(stream, nRecentDealerCardIdsCount);
            for (int i = 0; i < nRecentDealerCardIdsCount; i++) {
                StreamHelper.Save(stream, lstRecentDealerCardIds[i]);
            }
            StreamHelper.Save(stream, llDepositMoney);
            return true;
        }
        /// <summary>
        /// Each read returns false at the first failure. Fields read before the failure keep their
        /// new values and the rest stay unchanged, and card ids are appended to whatever the list
        /// already holds.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            var ret = false;
            ret = StreamHelper.Load(stream, out nRoomId, bRequareByteOrder);
            if (!ret) { return false; }
            ret = StreamHelper.Load(stream, out strRoomTitle, bRequareByteOrder);
            if (!ret) { return false; }
            ret = StreamHelper.Load(stream, out nMaxPlayerCount, bRequareByteOrder);
            if (!ret) { return false; }
            ret = StreamHelper.Load(stream, out nCurPlayerCount, bRequareByteOrder);
            if (!ret) { return false; }
            ret = StreamHelper.Load(stream, out llMaxBuyinMoney, bRequareByteOrder);
            if (!ret) { return false; }
            ret = StreamHelper.Load(stream, out llMinBuyinMoney, bRequareByteOrder);
            if (!ret) { return false; }
            ret = StreamHelper.Load(stream, out llMinBetMoney, bRequareByteOrder);
            if (!ret) { return false; }
            ret = StreamHelper.Load(stream, out llMaxBetMoney, bRequareByteOrder);
            if (!ret) { return false; }
            ret = StreamHelper.Load(stream, out dDealerWinRate, bRequareByteOrder);
            if (!ret) { return false; }
            var nRecentDealerCardIdsCount = 0;
            uint _elemlstRecentDealerCardIds = 0;
            ret = StreamHelper.Load(stream, out nRecentDealerCardIdsCount, bRequareByteOrder);
            if (!ret) { return false; }
            // A zero or negative count adds nothing to the list.
            for (int i = 0; i < nRecentDealerCardIdsCount; i++) {
                ret = StreamHelper.Load(stream, out _elemlstRecentDealerCardIds, bRequareByteOrder);
                if (!ret) { return false; }
                lstRecentDealerCardIds.Add(_elemlstRecentDealerCardIds);
            }
            ret = StreamHelper.Load(stream, out llDepositMoney, bRequareByteOrder);
            if (!ret) { return false; }
            byte nOptionalTypeCount = 0;
            ushort _optFieldInfo = 0;
            byte _optWireType = 0;
            int _optDataLen = 0;
            ret = StreamHelper.Load(stream, out nOptionalTypeCount, bRequareByteOrder);
            if (!ret) { return false; }
            // Optional fields this type does not define are skipped by size, with the header's low
            // three bits picking the width. For example, header 0x0B is type 3 and skips 8 bytes,
            // and type 4 reads an int length and skips that many bytes.
            for (uint i = 0; i < nOptionalTypeCount; i++) {
                ret = StreamHelper.Load(stream, out _optFieldInfo, bRequareByteOrder);
                if (!ret) { return false; }
                _optWireType = (byte)(_optFieldInfo & 0x07);
                switch (_optWireType) {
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
                    ret = StreamHelper.Load(stream, out _optDataLen, bRequareByteOrder);
                    if (!ret) { return false; }
                    StreamHelper.Skip(stream, _optDataLen);
                    break;
                }
            }
            return true;
        }
        /// <summary>
        /// Reads the same fields in the same order as Load but stops after llDepositMoney without
        /// reading an optional-field count, which pairs it with SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            var ret = false;
            ret = StreamHelper.Load(stream, out nRoomId, bRequareByteOrder);
            if (!ret) { return false; }
            ret = StreamHelper.Load(stream, out strRoomTitle, bRequareByteOrder);
            if (!ret) { return false; }
            ret = StreamHelper.Load(stream, out nMaxPlayerCount, bRequareByteOrder);
            if (!ret) { return false; }
            ret = StreamHelper.Load(stream, out nCurPlayerCount, bRequareByteOrder);
            if (!ret) { return false; }
            ret = StreamHelper.Load(stream, out llMaxBuyinMoney, bRequareByteOrder);
            if (!ret) { return false; }
            ret = StreamHelper.Load(stream, out llMinBuyinMoney, bRequareByteOrder);
            if (!ret) { return false; }
            ret = StreamHelper.Load(stream, out llMinBetMoney, bRequareByteOrder);
            if (!ret) { return false; }
            ret = StreamHelper.Load(stream, out llMaxBetMoney, bRequareByteOrder);
            if (!ret) { return false; }
            ret = StreamHelper.Load(stream, out dDealerWinRate, bRequareByteOrder);
            if (!ret) { return false; }
            var nRecentDealerCardIdsCount = 0;
            uint _elemlstRecentDealerCardIds = 0;
            ret = StreamHelper.Load(stream, out nRecentDealerCardIdsCount, bRequareByteOrder);
            if (!ret) { return false; }
            for (int i = 0; i < nRecentDealerCardIdsCount; i++) {
                ret = StreamHelper.Load(stream, out _elemlstRecentDealerCardIds, bRequareByteOrder);
                if (!ret) { return false; }
                lstRecentDealerCardIds.Add(_elemlstRecentDealerCardIds);
            }
            ret = StreamHelper.Load(stream, out llDepositMoney, bRequareByteOrder);
            if (!ret) { return false; }
            return true;
        }
        public override string ToString()
        {
            JsonObjectCollection json_root = new JsonObjectCollection();
            var ret = false;
            ret = SaveJSON(json_root);
            // SaveJSON in this class returns true on every path, so this "{}" fallback is not
            // reached here.
            if (!ret) { return "{}"; }
            return json_root.ToString();
        }
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            JsonNumericValue Json_nRoomId = new JsonNumericValue("nRoomId", nRoomId);
            Json_root.Add(Json_nRoomId);
            JsonStringValue Json_strRoomTitle = new JsonStringValue("strRoomTitle", strRoomTitle);
            Json_root.Add(Json_strRoomTitle);
            JsonNumericValue Json_nMaxPlayerCount = new JsonNumericValue("nMaxPlayerCount", nMaxPlayerCount);
            Json_root.Add(Json_nMaxPlayerCount);
            JsonNumericValue Json_nCurPlayerCount = new JsonNumericValue("nCurPlayerCount", nCurPlayerCount);
            Json_root.Add(Json_nCurPlayerCount);
            // The long money fields are emitted as JSON strings through ToString rather than as
            // numbers, so an llMaxBuyinMoney of 1500 appears as "1500" in quotes. The uint fields
            // and the double stay numeric.
            JsonStringValue Json_llMaxBuyinMoney = new JsonStringValue("llMaxBuyinMoney", llMaxBuyinMoney.ToString());
            Json_root.Add(Json_llMaxBuyinMoney);
            JsonStringValue Json_llMinBuyinMoney = new JsonStringValue("llMinBuyinMoney", llMinBuyinMoney.ToString());
            Json_root.Add(Json_llMinBuyinMoney);
            JsonStringValue Json_llMinBetMoney = new JsonStringValue("llMinBetMoney", llMinBetMoney.ToString());
            Json_root.Add(Json_llMinBetMoney);
            JsonStringValue Json_llMaxBetMoney = new JsonStringValue("llMaxBetMoney", llMaxBetMoney.ToString());
            Json_root.Add(Json_llMaxBetMoney);
            JsonNumericValue Json_dDealerWinRate = new JsonNumericValue("dDealerWinRate", dDealerWinRate);
            Json_root.Add(Json_dDealerWinRate);
            // Card ids become a numeric array of unnamed elements under lstRecentDealerCardIds, in
            // list order.
            JsonArrayCollection Json_lstRecentDealerCardIds = new JsonArrayCollection("lstRecentDealerCardIds");
            for (int i = 0; i < lstRecentDealerCardIds.Count; i++) {
                JsonNumericValue Json__elemlstRecentDealerCardIds = new JsonNumericValue(lstRecentDealerCardIds[i]);
                Json_lstRecentDealerCardIds.Add(Json__elemlstRecentDealerCardIds);
            }
            Json_root.Add(Json_lstRecentDealerCardIds);
            // The deposit is written as a string too, the same as the other long fields, so JSON
            // readers must parse it back to a number.
            JsonStringValue Json_llDepositMoney = new JsonStringValue("llDepositMoney", llDepositMoney.ToString());
            Json_root.Add(Json_llDepositMoney);
            return true;
        }
    }
}
