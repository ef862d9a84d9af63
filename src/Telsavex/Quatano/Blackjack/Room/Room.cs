/*
 * Defines three Blackjack room notification messages that implement IDarMsg. Each has a fixed
 * binary layout, read and written through StreamHelper, and a JSON text form. Save writes the
 * fields in declaration order, then a one-byte count of optional entries, which is always zero
 * here. Load reads the same order, then skips any optional entries that follow, sizing each one
 * from the low 3 bits of its tag. The WithoutOptional pair leave out that trailing byte, so writer
 * and reader must use the same pair. GetLength adds up the bytes in Save's order.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Net.Json;

namespace Telsavex.Quatano.Blackjack.Room
{
    /// <summary>
    /// Carries a key, a player id string, seat and hands ids and an int list, which Save and Load
    /// handle in exactly that order.
    /// </summary>
    public class BettingInfo_Noti : IDarMsg
    {
        // Wire kind in the low 3 bits of an optional field's tag (1, 2, 4, 8 bytes, length-prefixed); nested so it is not System.Type.
        enum Type { kInt8, kInt16, kInt32, kInt64, kBlob }

        /// <summary>
        /// Shared by every instance and returned by GetMessageId. Save does not write it, so the
        /// serialized body alone does not say which message it is.
        /// </summary>
        public static uint msgid_ = 3822172938;
        public static string msgname_ = "Blackjack::Room::BettingInfo_Noti";
        public UInt32 nKey;
        public string strBettingPlayerId;
        public UInt32 nBettingSeatId;
        public UInt32 nHandsId;
        /// <summary>
        /// Load appends to this list rather than replacing it, so a reused instance keeps old items
        /// unless Clear or Init runs first.
        /// </summary>
        public List<int> lstEnableButtons = new List<int>();


        /// <summary>
        /// Calling Init starts every field at zero or empty. For this class Init and Clear reset
        /// the same fields.
        /// </summary>
        public BettingInfo_Noti() { Init(); }

        #region IDarMsg member

        public UInt32 GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        /// <summary>
        /// The list object is kept and emptied rather than replaced, so any other reference to it
        /// sees the cleared list.
        /// </summary>
        public void Init()
        {
            nKey = 0;
            strBettingPlayerId = string.Empty;
            nBettingSeatId = 0;
            nHandsId = 0;
            lstEnableButtons.Clear();

        }

        public void Clear()
        {
            nKey = 0;
            strBettingPlayerId = string.Empty;
            nBettingSeatId = 0;
            nHandsId = 0;
            lstEnableButtons.Clear();

        }

        public IDarMsg NewInstance()
        {
            return new BettingInfo_Noti();
        }

        /// <summary>
        /// Worked example: an id that encodes to 3 bytes and two buttons give 4 + 4 + 3 + 4 + 4 + 4
        /// + 8 + 1 = 32 bytes.
        /// </summary>
        public int GetLength()
        {
            int nResult = 0;

            nResult += 4; // nKey

            // The string counts as this length prefix plus its byte count under
            // StreamHelper.defaultEncoder_, so an empty id adds only these 4 bytes.
            nResult += 4; // strBettingPlayerId

            nResult += StreamHelper.defaultEncoder_.GetByteCount(strBettingPlayerId);

            nResult += 4; // nBettingSeatId

            nResult += 4; // nHandsId

            // The list is counted as a 4-byte item count plus 4 bytes per item, matching the
            // count-then-items shape Save writes.
            nResult += 4; // List<int>...

            nResult += lstEnableButtons.Count * 4; // int


            // This is the optional-entry count byte that Save appends. SaveWithoutOptional leaves
            // it out, so its output is one byte shorter than this total.
            nResult += 1; // delimiter

            return nResult;
        }

        /// <summary>
        /// The list goes out as its count followed by each item, the shape Load expects when it
        /// reads the count first.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, nKey);
            StreamHelper.Save(stream, strBettingPlayerId);
            StreamHelper.Save(stream, nBettingSeatId);
            StreamHelper.Save(stream, nHandsId);
            StreamHelper.Save(stream, lstEnableButtons.Count);
            for (int i = 0; i < lstEnableButtons.Count; i++)
            {
                StreamHelper.Save(stream, lstEnableButtons[i]);
            }

            // Zero optional entries follow. Load still reads this byte as field_flag, so a stream
            // read with Load needs it even though no optionals exist.
            Byte field_flag = 0;
            StreamHelper.Save(stream, field_flag);

            return true;
        }

        // message without delimiter and optionals.
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            // Writes the same bytes as Save minus the trailing flag byte. A stream written this
            // way must be read with LoadWithoutOptional, because Load would take the next byte as
            // the optional count.
            StreamHelper.Save(stream, nKey);
            StreamHelper.Save(stream, strBettingPlayerId);
            StreamHelper.Save(stream, nBettingSeatId);
            StreamHelper.Save(stream, nHandsId);
            StreamHelper.Save(stream, lstEnableButtons.Count);
            for (int i = 0; i < lstEnableButtons.Count; i++)
            {
                StreamHelper.Save(stream, lstEnableButtons[i]);
            }

            return true;
        }


        /// <summary>
        /// Returns false at the first failed read and leaves the fields read so far set. The list
        /// is appended to, so clear a reused instance before loading.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out nKey, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out strBettingPlayerId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nBettingSeatId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nHandsId, bRequareByteOrder))
            {
                return false;
            }
            // The count comes straight from the stream. A zero or negative value makes the loop
            // below run no times and leaves the list unchanged.
            int lstEnableButtons_count=0;
            if (!StreamHelper.Load(stream, out lstEnableButtons_count, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < lstEnableButtons_count; ++i )
            {
                int lstEnableButtons_item;
                if (!StreamHelper.Load(stream, out lstEnableButtons_item, bRequareByteOrder))
                {
                    return false;
                }
                lstEnableButtons.Add(lstEnableButtons_item);
            }


            // Number of optional entries that follow, 0 to 255. This class defines no optional
            // fields, so each entry is read past and dropped.
            Byte field_flag;
            if (!StreamHelper.Load(stream, out field_flag, bRequareByteOrder))
            {
                return false;
            }

            for (uint idx = 0; idx < field_flag; ++idx)
            {
                UInt16 id_type;
                if (!StreamHelper.Load(stream, out id_type, bRequareByteOrder))
                {
                    return false;
                }

                // Only the low 3 bits select the wire kind. For example, tag 0x0013 has low bits
                // 3, which is kInt64, so 8 bytes are skipped. The upper bits are not examined.
                UInt16 type = (UInt16)(id_type & 0x7);

                if (type == (UInt16)Type.kInt8)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (type == (UInt16)Type.kInt16)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (type == (UInt16)Type.kInt32)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (type == (UInt16)Type.kInt64)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (type == (UInt16)Type.kBlob)
                {
                    // A blob entry carries an int length before its data. For example, a length of
                    // 10 skips the next 10 bytes after that prefix.
                    int length;
                    if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, length);
                }
            }


            return true;
        }

        // message without delimiter and optionals.
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            // Mirrors SaveWithoutOptional by stopping after the list without reading a flag byte,
            // so whatever follows in the stream is left for the caller.
            if (!StreamHelper.Load(stream, out nKey, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out strBettingPlayerId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nBettingSeatId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nHandsId, bRequareByteOrder))
            {
                return false;
            }
            int lstEnableButtons_count=0;
            if (!StreamHelper.Load(stream, out lstEnableButtons_count, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < lstEnableButtons_count; ++i )
            {
                int lstEnableButtons_item;
                if (!StreamHelper.Load(stream, out lstEnableButtons_item, bRequareByteOrder))
                {
                    return false;
                }
                lstEnableButtons.Add(lstEnableButtons_item);
            }


            return true;
        }

        /// <summary>
        /// Builds a JSON object through SaveJSON. Here SaveJSON always returns true, so the "{}"
        /// fallback is not reached for this class.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection _Json_Root = new JsonObjectCollection();
            if (!this.SaveJSON(_Json_Root))
            {
                return "{}";
            }
            return _Json_Root.ToString();
        }

        /// <summary>
        /// Adds one member per field, keyed by the field name. The list becomes a JSON array of
        /// numbers in list order.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("nKey", this.nKey));
            Json_root.Add(new JsonStringValue("strBettingPlayerId", this.strBettingPlayerId));
            Json_root.Add(new JsonNumericValue("nBettingSeatId", this.nBettingSeatId));
            Json_root.Add(new JsonNumericValue("nHandsId", this.nHandsId));
            JsonArrayCollection lstEnableButtons_jsonArray = new JsonArrayCollection("lstEnableButtons");
            for (int i = 0; i < lstEnableButtons.Count; ++i)
            {
                lstEnableButtons_jsonArray.Add(new JsonNumericValue(this.lstEnableButtons[i]));
            }
            Json_root.Add(lstEnableButtons_jsonArray);
            return true;
        }
        #endregion
    }

    /// <summary>
    /// Carries a list of nested _CardsInfo records and two number lists. Each nested record
    /// serializes and sizes itself, so its layout comes from _CardsInfo.
    /// </summary>
    public class DealCard_Noti : IDarMsg
    {
        // Wire kind in the low 3 bits of an optional field's tag (1, 2, 4, 8 bytes, length-prefixed); nested so it is not System.Type.
        enum Type { kInt8, kInt16, kInt32, kInt64, kBlob }

        public static uint msgid_ = 1299932722;
        public static string msgname_ = "Blackjack::Room::DealCard_Noti";
        /// <summary>
        /// Clear empties this list along with the other two, and Load appends to it, one new record
        /// per entry read.
        /// </summary>
        public List<_CardsInfo> lstCardsInfo = new List<_CardsInfo>();
        public List<int> lstDealerHandRanking = new List<int>();
        public List<uint> lstDealerCardId = new List<uint>();


        public DealCard_Noti() { Init(); }

        #region IDarMsg member

        public UInt32 GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        public void Init()
        {
            lstDealerHandRanking.Clear();
            lstDealerCardId.Clear();

        }

        public void Clear()
        {
            lstCardsInfo.Clear();
            lstDealerHandRanking.Clear();
            lstDealerCardId.Clear();

        }

        public IDarMsg NewInstance()
        {
            return new DealCard_Noti();
        }

        /// <summary>
        /// The nested list's size is the sum of each item's own GetLength. For example, two 20-byte
        /// records, one ranking and two card ids give 4 + 40 + 4 + 4 + 4 + 8 + 1 = 65.
        /// </summary>
        public int GetLength()
        {
            int nResult = 0;

            

            nResult += 4; // List<_CardsInfo>...
            for (int i = 0; i < this.lstCardsInfo.Count; ++i)
            {
                nResult += this.lstCardsInfo[i].GetLength();
            }

            nResult += 4; // List<int>...

            nResult += lstDealerHandRanking.Count * 4; // int

            nResult += 4; // List<uint>...

            nResult += lstDealerCardId.Count * 4; // uint


            nResult += 1; // delimiter

            return nResult;
        }

        /// <summary>
        /// Returns false as soon as one nested record fails to save. Bytes already written stay in
        /// the stream, so the output should be discarded when this returns false.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            int lstCardsInfo_count = this.lstCardsInfo.Count;
            StreamHelper.Save(stream, lstCardsInfo_count);
            for (int i = 0; i < lstCardsInfo_count; ++i)
            {
                if (!this.lstCardsInfo[i].Save(stream))
                    return false;
            }

            StreamHelper.Save(stream, lstDealerHandRanking.Count);
            for (int i = 0; i < lstDealerHandRanking.Count; i++)
            {
                StreamHelper.Save(stream, lstDealerHandRanking[i]);
            }
            StreamHelper.Save(stream, lstDealerCardId.Count);
            for (int i = 0; i < lstDealerCardId.Count; i++)
            {
                StreamHelper.Save(stream, lstDealerCardId[i]);
            }

            Byte field_flag = 0;
            StreamHelper.Save(stream, field_flag);

            return true;
        }

        // message without delimiter and optionals.
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            // Nested records are written with their full Save, not a WithoutOptional form, so they
            // keep whatever trailer that method writes. LoadWithoutOptional reads them back with
            // the full Load to match.
            int lstCardsInfo_count = this.lstCardsInfo.Count;
            StreamHelper.Save(stream, lstCardsInfo_count);
            for (int i = 0; i < lstCardsInfo_count; ++i)
            {
                if (!this.lstCardsInfo[i].Save(stream))
                    return false;
            }
            StreamHelper.Save(stream, lstDealerHandRanking.Count);
            for (int i = 0; i < lstDealerHandRanking.Count; i++)
            {
                StreamHelper.Save(stream, lstDealerHandRanking[i]);
            }
            StreamHelper.Save(stream, lstDealerCardId.Count);
            for (int i = 0; i < lstDealerCardId.Count; i++)
            {
                StreamHelper.Save(stream, lstDealerCardId[i]);
            }

            return true;
        }


        /// <summary>
        /// Reads the nested records first, then the two number lists, then the optional count, the
        /// same order Save writes them.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            int lstCardsInfo_count = 0;
            if (!StreamHelper.Load(stream, out lstCardsInfo_count, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < lstCardsInfo_count; ++i)
            {
                // A fresh record is made for each entry, so each loaded item is a separate object
                // with no state shared with the others.
                _CardsInfo lstCardsInfo_item = new _CardsInfo(); 
                if (!lstCardsInfo_item.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
                this.lstCardsInfo.Add(lstCardsInfo_item);
            }
            int lstDealerHandRanking_count=0;
            if (!StreamHelper.Load(stream, out lstDealerHandRanking_count, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < lstDealerHandRanking_count; ++i )
            {
                int lstDealerHandRanking_item;
                if (!StreamHelper.Load(stream, out lstDealerHandRanking_item, bRequareByteOrder))
                {
                    return false;
                }
                lstDealerHandRanking.Add(lstDealerHandRanking_item);
            }
            int lstDealerCardId_count=0;
            if (!StreamHelper.Load(stream, out lstDealerCardId_count, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < lstDealerCardId_count; ++i )
            {
                uint lstDealerCardId_item;
                if (!StreamHelper.Load(stream, out lstDealerCardId_item, bRequareByteOrder))
                {
                    return false;
                }
                lstDealerCardId.Add(lstDealerCardId_item);
            }


            // As in the other messages, this count says how many tagged optional entries follow.
            // Each entry is skipped, since this class stores none.
            Byte field_flag;
            if (!StreamHelper.Load(stream, out field_flag, bRequareByteOrder))
            {
                return false;
            }

            for (uint idx = 0; idx < field_flag; ++idx)
            {
                UInt16 id_type;
                if (!StreamHelper.Load(stream, out id_type, bRequareByteOrder))
                {
                    return false;
                }

                UInt16 type = (UInt16)(id_type & 0x7);

                if (type == (UInt16)Type.kInt8)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (type == (UInt16)Type.kInt16)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (type == (UInt16)Type.kInt32)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (type == (UInt16)Type.kInt64)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (type == (UInt16)Type.kBlob)
                {
                    // The blob length is read with the same byte-order flag as every other field,
                    // so both must agree with the writer.
                    int length;
                    if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, length);
                }
            }


            return true;
        }

        // message without delimiter and optionals.
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            int lstCardsInfo_count = 0;
            if (!StreamHelper.Load(stream, out lstCardsInfo_count, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < lstCardsInfo_count; ++i)
            {
                // The full Load here matches SaveWithoutOptional's use of the full Save for nested
                // records, keeping the two paths byte-compatible.
                _CardsInfo lstCardsInfo_item = new _CardsInfo(); 
                if (!lstCardsInfo_item.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
                this.lstCardsInfo.Add(lstCardsInfo_item);
            }
            int lstDealerHandRanking_count=0;
            if (!StreamHelper.Load(stream, out lstDealerHandRanking_count, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < lstDealerHandRanking_count; ++i )
            {
                int lstDealerHandRanking_item;
                if (!StreamHelper.Load(stream, out lstDealerHandRanking_item, bRequareByteOrder))
                {
                    return false;
                }
                lstDealerHandRanking.Add(lstDealerHandRanking_item);
            }
            int lstDealerCardId_count=0;
            if (!StreamHelper.Load(stream, out lstDealerCardId_count, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < lstDealerCardId_count; ++i )
            {
                uint lstDealerCardId_item;
                if (!StreamHelper.Load(stream, out lstDealerCardId_item, bRequareByteOrder))
                {
                    return false;
                }
                lstDealerCardId.Add(lstDealerCardId_item);
            }


            return true;
        }

        /// <summary>
        /// In this class SaveJSON can fail when a nested record's SaveJSON returns false. The whole
        /// result is then "{}" rather than a partial object.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection _Json_Root = new JsonObjectCollection();
            if (!this.SaveJSON(_Json_Root))
            {
                return "{}";
            }
            return _Json_Root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // Each record becomes its own JSON object inside this array. If any record fails to
            // convert, the method returns before the array is added to the root.
            JsonArrayCollection lstCardsInfo_jsonArray = new JsonArrayCollection("lstCardsInfo");
            for (int i = 0; i < lstCardsInfo.Count; ++i)
            {
                JsonObjectCollection lstCardsInfo_jsonObj = new JsonObjectCollection();
                if (!this.lstCardsInfo[i].SaveJSON(lstCardsInfo_jsonObj))
                {
                    return false;
                }
                lstCardsInfo_jsonArray.Add(lstCardsInfo_jsonObj);
            }
            Json_root.Add(lstCardsInfo_jsonArray);
            JsonArrayCollection lstDealerHandRanking_jsonArray = new JsonArrayCollection("lstDealerHandRanking");
            for (int i = 0; i < lstDealerHandRanking.Count; ++i)
            {
                lstDealerHandRanking_jsonArray.Add(new JsonNumericValue(this.lstDealerHandRanking[i]));
            }
            Json_root.Add(lstDealerHandRanking_jsonArray);
            JsonArrayCollection lstDealerCardId_jsonArray = new JsonArrayCollection("lstDealerCardId");
            for (int i = 0; i < lstDealerCardId.Count; ++i)
            {
                // Widened to long so that a card id above int.MaxValue, such as 3000000000, is
                // passed as a positive 64-bit number.
                lstDealerCardId_jsonArray.Add(new JsonNumericValue((long)this.lstDealerCardId[i]));
            }
            Json_root.Add(lstDealerCardId_jsonArray);
            return true;
        }
        #endregion
    }

    /// <summary>
    /// Carries an int list followed by a single uint, written and read in that order.
    /// </summary>
    public class DealCardToDealer_Noti : IDarMsg
    {
        // Wire kind in the low 3 bits of an optional field's tag (1, 2, 4, 8 bytes, length-prefixed); nested so it is not System.Type.
        enum Type { kInt8, kInt16, kInt32, kInt64, kBlob }

        public static uint msgid_ = 3516592683;
        public static string msgname_ = "Blackjack::Room::DealCardToDealer_Noti";
        public List<int> lstHandRanking = new List<int>();
        public uint nCardId;


        public DealCardToDealer_Noti() { Init(); }

        #region IDarMsg member

        public UInt32 GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        public void Init()
        {
            lstHandRanking.Clear();
            nCardId = 0;

        }

        public void Clear()
        {
            lstHandRanking.Clear();
            nCardId = 0;

        }

        public IDarMsg NewInstance()
        {
            return new DealCardToDealer_Noti();
        }

        /// <summary>
        /// For example, three rankings give 4 + 12 + 4 + 1 = 21 bytes. Only the list length changes
        /// the total.
        /// </summary>
        public int GetLength()
        {
            int nResult = 0;

            nResult += 4; // List<int>...

            nResult += lstHandRanking.Count * 4; // int

            nResult += 4; // nCardId


            nResult += 1; // delimiter

            return nResult;
        }

        /// <summary>
        /// Always returns true. The list count is written before its items, then the card id, then
        /// the zero optional count.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, lstHandRanking.Count);
            for (int i = 0; i < lstHandRanking.Count; i++)
            {
                StreamHelper.Save(stream, lstHandRanking[i]);
            }
            StreamHelper.Save(stream, nCardId);

            Byte field_flag = 0;
            StreamHelper.Save(stream, field_flag);

            return true;
        }

        // message without delimiter and optionals.
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, lstHandRanking.Count);
            for (int i = 0; i < lstHandRanking.Count; i++)
            {
                StreamHelper.Save(stream, lstHandRanking[i]);
            }
            StreamHelper.Save(stream, nCardId);

            return true;
        }


        /// <summary>
        /// The list count and items are read before nCardId, so the count must match the items
        /// actually written for nCardId to be read from the right position.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            int lstHandRanking_count=0;
            if (!StreamHelper.Load(stream, out lstHandRanking_count, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < lstHandRanking_count; ++i )
            {
                int lstHandRanking_item;
                if (!StreamHelper.Load(stream, out lstHandRanking_item, bRequareByteOrder))
                {
                    return false;
                }
                lstHandRanking.Add(lstHandRanking_item);
            }
            if (!StreamHelper.Load(stream, out nCardId, bRequareByteOrder))
            {
                return false;
            }


            // Optional entries are read past and dropped, since this class defines none.
            Byte field_flag;
            if (!StreamHelper.Load(stream, out field_flag, bRequareByteOrder))
            {
                return false;
            }

            for (uint idx = 0; idx < field_flag; ++idx)
            {
                UInt16 id_type;
                if (!StreamHelper.Load(stream, out id_type, bRequareByteOrder))
                {
                    return false;
                }

                UInt16 type = (UInt16)(id_type & 0x7);

                if (type == (UInt16)Type.kInt8)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (type == (UInt16)Type.kInt16)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (type == (UInt16)Type.kInt32)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (type == (UInt16)Type.kInt64)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (type == (UInt16)Type.kBlob)
                {
                    int length;
                    if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, length);
                }
            }


            return true;
        }

        // message without delimiter and optionals.
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            // Leaves the stream positioned just after nCardId, with no flag byte consumed, to
            // match SaveWithoutOptional.
            int lstHandRanking_count=0;
            if (!StreamHelper.Load(stream, out lstHandRanking_count, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < lstHandRanking_count; ++i )
            {
                int lstHandRanking_item;
                if (!StreamHelper.Load(stream, out lstHandRanking_item, bRequareByteOrder))
                {
                    return false;
                }
                lstHandRanking.Add(lstHandRanking_item);
            }
            if (!StreamHelper.Load(stream, out nCardId, bRequareByteOrder))
            {
                return false;
            }


            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection _Json_Root = new JsonObjectCollection();
            if (!this.SaveJSON(_Json_Root))
            {
                return "{}";
            }
            return _Json_Root.ToString();
        }

        /// <summary>
        /// Always returns true, so ToString for this class never falls back to "{}".
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            JsonArrayCollection lstHandRanking_jsonArray = new JsonArrayCollection("lstHandRanking");
            for (int i = 0; i < lstHandRanking.Count; ++i)
            {
                lstHandRanking_jsonArray.Add(new JsonNumericValue(this.lstHandRanking[i]));
            }
            Json_root.Add(lstHandRanking_jsonArray);
            Json_root.Add(new JsonNumericValue("nCardId", this.nCardId));
            return true;
        }
        #endregion
    }
}
