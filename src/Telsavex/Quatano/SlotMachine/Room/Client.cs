/*
 * Defines binary and JSON encodings for four slot-room messages. They are a payline win with its
 * cells, a list of changed reels, and two free-spin result notices that each carry a result code,
 * a player id and a list of spin answers. Every message writes its fixed fields in order, then an
 * int count followed by each nested element's own Save output, then one trailing byte that counts
 * optional fields. Load reads in the same order and skips any optional fields it finds, using each
 * field's size code. The WithoutOptional pairs leave out that trailing part, GetLength predicts
 * the size of the full form, and ToString renders the SaveJSON tree.
 */
using System.IO;
using System.Collections.Generic;
using System.Net.Json;

#pragma warning disable 219

namespace Telsavex.Quatano.SlotMachine.Room {
    /// <summary>
    /// Message for one winning payline: the line number, the prize amount and the cells that formed
    /// the win.
    /// </summary>
    public class _WinningInfo : IDarMsg
    {
        /// <summary>
        /// Written first on the wire and counted as 2 bytes by GetLength.
        /// </summary>
        public ushort nPayLineNumber;
        /// <summary>
        /// Written second as 8 bytes; in JSON it is emitted as a string rather than a number.
        /// </summary>
        public long llPrize;
        /// <summary>
        /// Serialized as an int count followed by each cell's own encoding, in list order.
        /// </summary>
        public List<_CellInfo> lstWinningCell = new List<_CellInfo>();

        /// <summary>
        /// Init resets only the scalars; the list starts empty from its field initializer.
        /// </summary>
        public _WinningInfo() { Init(); }
        /// <summary>
        /// Id returned by GetMessageId for every instance of this type, so callers holding an
        /// IDarMsg can tell which message it is.
        /// </summary>
        public static uint msgid_ = (uint)3451510396;
        public static string msgname_ = "SlotMachine::Room::_WinningInfo";

        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        /// <summary>
        /// Leaves lstWinningCell alone, so calling Init on a used instance keeps its old cells;
        /// Clear empties everything.
        /// </summary>
        public void Init() {
            nPayLineNumber = 0;
            llPrize = 0;
        }

        public void Clear() {
            nPayLineNumber = 0;
            llPrize = 0;
            lstWinningCell.Clear();
        }

        /// <summary>
        /// Gives a fresh, empty instance of the same type through the interface, for a caller that
        /// holds only an IDarMsg.
        /// </summary>
        public IDarMsg NewInstance() { return new _WinningInfo(); }           

        /// <summary>
        /// Sums the byte size of the full Save form: 2 for the ushort, 8 for the long, 4 for the
        /// count, each cell's own length, and 1 for the optional-field byte. With no cells that is
        /// 2 + 8 + 4 + 0 + 1 = 15.
        /// </summary>
        public int GetLength() {
            int nResult = 0;
            nResult += sizeof( ushort );
            nResult += sizeof( long );
            nResult += sizeof( int );
            for (int i=0; i < lstWinningCell.Count; ++i ) {
                nResult += lstWinningCell[i].GetLength();
            }
            // The extra byte matches the zero optional-field count that Save appends last.
            ++nResult;
            return nResult;
        }

        /// <summary>
        /// Field order here must match Load exactly; reordering either side shifts every later
        /// read.
        /// </summary>
        public bool Save( BinaryWriter stream ) {
            StreamHelper.Save( stream, nPayLineNumber );
            StreamHelper.Save( stream, llPrize );
            int nCountOflstWinningCell = lstWinningCell.Count;
            StreamHelper.Save( stream, nCountOflstWinningCell );
            for (int i=0; i<nCountOflstWinningCell; ++i) {
                // Stops at the first cell that fails to save and reports false, leaving the bytes
                // already written in the stream and no trailing byte.
                if ( !lstWinningCell[i].Save( stream ) ) { return false; }
            }
            // A zero count tells Load there are no optional fields to skip after the fixed ones.
            byte byOptionalDataTail = 0;
            StreamHelper.Save( stream, byOptionalDataTail );
            return true;
        }

        /// <summary>
        /// Same bytes as Save without the final count byte, so its output is meant for
        /// LoadWithoutOptional; each cell still goes through its full Save.
        /// </summary>
        public bool SaveWithoutOptional( BinaryWriter stream ) {
            StreamHelper.Save( stream, nPayLineNumber );
            StreamHelper.Save( stream, llPrize );
            int nCountOflstWinningCell = lstWinningCell.Count;
            StreamHelper.Save( stream, nCountOflstWinningCell );
            for (int i=0; i<nCountOflstWinningCell; ++i) {
                if ( !lstWinningCell[i].Save( stream ) ) { return false; }
            }
            return true;
        }

        /// <summary>
        /// Reads fields in Save order and returns false at the first field that fails to load.
        /// Cells are appended to lstWinningCell without clearing it first, so a reused instance
        /// needs Clear before Load. A zero or negative count reads no cells.
        /// </summary>
        public bool Load( BinaryReader stream, bool bRequareByteOrder ) {
            if ( !StreamHelper.Load( stream, out nPayLineNumber, bRequareByteOrder ) ) { return false; }
            if ( !StreamHelper.Load( stream, out llPrize, bRequareByteOrder ) ) { return false; }
            int nCountOflstWinningCell = 0;
            if ( !StreamHelper.Load( stream, out nCountOflstWinningCell, bRequareByteOrder ) ) { return false; }
            for (int i=0; i<nCountOflstWinningCell; ++i) {
                // A new instance per cell, so each list entry is a separate object.
                _CellInfo instance = new _CellInfo();
                if ( !instance.Load( stream, bRequareByteOrder) ) { return false; }
                lstWinningCell.Add( instance );
            }
            // Count of optional fields that follow; this class keeps none of them and only reads
            // past each one.
            byte byOptionalFieldBegin = 0;
            if ( !StreamHelper.Load( stream, out byOptionalFieldBegin, bRequareByteOrder ) ) { return false; }
            // Each optional field starts with a ushort header whose low three bits give the
            // payload size code used below.
            for ( uint i = 0; i < byOptionalFieldBegin; ++i) {
                ushort nOptionalField = 0;
                if ( !StreamHelper.Load( stream, out nOptionalField, bRequareByteOrder ) ) { return false; }
                // For example, a header of 0x0012 gives 0x0012 & 0x0007 = 2, so the branch below
                // skips 4 bytes.
                ushort nOptionalType = (ushort)( nOptionalField & 0x0007); // OPTIONALTYPE_MASK
                // Code 0 skips one byte.
                if ( nOptionalType == 0 ) { //OPTIONALTYPE_VARINT
                    StreamHelper.Skip( stream, 1 );
                } else 
                if ( nOptionalType == 1 ) { //OPTIONALTYPE_16BIT
                    StreamHelper.Skip( stream, 2);
                } else 
                if ( nOptionalType == 2 ) { //OPTIONALTYPE_32BIT
                    StreamHelper.Skip( stream, 4);
                } else 
                if ( nOptionalType == 3 ) { //OPTIONALTYPE_64BIT
                    StreamHelper.Skip( stream, 8 );
                } else 
                if ( nOptionalType == 4 ) { //OPTIONALTYPE_POINTER
                    int nOptionalTypePointerSize = 0;
                    if ( !StreamHelper.Load( stream, out nOptionalTypePointerSize, bRequareByteOrder ) ) { return false; }
                    StreamHelper.Skip( stream, nOptionalTypePointerSize );
                }
            }
            return true;
        }

        /// <summary>
        /// Reader for SaveWithoutOptional output: it stops after the last cell and does not read a
        /// trailing count byte, so on full Save output that byte is left unread in the stream.
        /// </summary>
        public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder ) {
            if ( !StreamHelper.Load( stream, out nPayLineNumber, bRequareByteOrder ) ) { return false; }
            if ( !StreamHelper.Load( stream, out llPrize, bRequareByteOrder ) ) { return false; }
            int nCountOflstWinningCell = 0;
            if ( !StreamHelper.Load( stream, out nCountOflstWinningCell, bRequareByteOrder ) ) { return false; }
            for (int i=0; i<nCountOflstWinningCell; ++i) {
                _CellInfo instance = new _CellInfo();
                if ( !instance.Load( stream, bRequareByteOrder) ) { return false; }
                lstWinningCell.Add( instance );
            }
            return true;
        }

        /// <summary>
        /// Returns "{}" when any nested cell fails to build its JSON, discarding the partially
        /// filled root.
        /// </summary>
        public override string ToString() {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if ( !SaveJSON( Json_root ) ) { return "{}"; }
            return Json_root.ToString();
        }

        /// <summary>
        /// Adds keys to the caller's collection in wire order; on failure some keys may already
        /// have been added to Json_root.
        /// </summary>
        public bool SaveJSON( JsonObjectCollection Json_root ) {
            // The ushort is widened to int for the numeric JSON value.
            Json_root.Add( new JsonNumericValue("nPayLineNumber", (int)nPayLineNumber ) );
            // The long prize is written as its decimal string, so 1500 becomes "1500".
            Json_root.Add( new JsonStringValue("llPrize", llPrize.ToString() ) );
            // Each cell becomes one object in a named array, built by that cell's own SaveJSON.
            JsonArrayCollection Json_lstWinningCell = new JsonArrayCollection("lstWinningCell");
            for (int i=0; i<lstWinningCell.Count; ++i ) {
                    JsonObjectCollection Json_lstWinningCell_i = new JsonObjectCollection();
                    if ( !lstWinningCell[i].SaveJSON( Json_lstWinningCell_i ) ) { return false; }
                Json_lstWinningCell.Add( Json_lstWinningCell_i );
            }
            Json_root.Add( Json_lstWinningCell );
            return true;
        }

    }
}

// ChangeReelInfo_Noti
namespace Telsavex.Quatano.SlotMachine.Room {
    /// <summary>
    /// 수정된 릴 정보
    /// </summary>
    public class ChangeReelInfo_Noti : IDarMsg
    {
        /// <summary>
        /// Only field of the message; its wire form is an int count followed by each reel's
        /// encoding.
        /// </summary>
        public List<_ReelInfo> lstReel = new List<_ReelInfo>();	// 릴 리스트

        public ChangeReelInfo_Noti() { Init(); }
        public static uint msgid_ = (uint)2170670066;
        public static string msgname_ = "SlotMachine::Room::ChangeReelInfo_Noti";

        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        /// <summary>
        /// Nothing to reset; the reel list starts empty from its initializer and is emptied by
        /// Clear.
        /// </summary>
        public void Init() {
        }

        public void Clear() {
            lstReel.Clear();
        }

        public IDarMsg NewInstance() { return new ChangeReelInfo_Noti(); }           

        /// <summary>
        /// 4 bytes for the count, each reel's length, then 1 for the optional-field byte; an empty
        /// list gives 4 + 0 + 1 = 5.
        /// </summary>
        public int GetLength() {
            int nResult = 0;
            nResult += sizeof( int );
            for (int i=0; i < lstReel.Count; ++i ) {
                nResult += lstReel[i].GetLength();
            }
            ++nResult;
            return nResult;
        }

        /// <summary>
        /// An empty list writes just the 4-byte count and the zero trailing byte.
        /// </summary>
        public bool Save( BinaryWriter stream ) {
            int nCountOflstReel = lstReel.Count;
            StreamHelper.Save( stream, nCountOflstReel );
            for (int i=0; i<nCountOflstReel; ++i) {
                // Returns false as soon as one reel fails, without writing the trailing byte.
                if ( !lstReel[i].Save( stream ) ) { return false; }
            }
            byte byOptionalDataTail = 0;
            StreamHelper.Save( stream, byOptionalDataTail );
            return true;
        }

        /// <summary>
        /// Omits the trailing byte; its output is read back by LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional( BinaryWriter stream ) {
            int nCountOflstReel = lstReel.Count;
            StreamHelper.Save( stream, nCountOflstReel );
            for (int i=0; i<nCountOflstReel; ++i) {
                if ( !lstReel[i].Save( stream ) ) { return false; }
            }
            return true;
        }

        /// <summary>
        /// Appends loaded reels to lstReel; on a failure the reels read so far stay in the list.
        /// </summary>
        public bool Load( BinaryReader stream, bool bRequareByteOrder ) {
            int nCountOflstReel = 0;
            if ( !StreamHelper.Load( stream, out nCountOflstReel, bRequareByteOrder ) ) { return false; }
            for (int i=0; i<nCountOflstReel; ++i) {
                _ReelInfo instance = new _ReelInfo();
                if ( !instance.Load( stream, bRequareByteOrder) ) { return false; }
                lstReel.Add( instance );
            }
            byte byOptionalFieldBegin = 0;
            // The trailing count lets the stream hold optional fields this class does not read;
            // the loop below skips them by their size code.
            if ( !StreamHelper.Load( stream, out byOptionalFieldBegin, bRequareByteOrder ) ) { return false; }
            for ( uint i = 0; i < byOptionalFieldBegin; ++i) {
                ushort nOptionalField = 0;
                if ( !StreamHelper.Load( stream, out nOptionalField, bRequareByteOrder ) ) { return false; }
                ushort nOptionalType = (ushort)( nOptionalField & 0x0007); // OPTIONALTYPE_MASK
                if ( nOptionalType == 0 ) { //OPTIONALTYPE_VARINT
                    StreamHelper.Skip( stream, 1 );
                } else 
                if ( nOptionalType == 1 ) { //OPTIONALTYPE_16BIT
                    StreamHelper.Skip( stream, 2);
                } else 
                if ( nOptionalType == 2 ) { //OPTIONALTYPE_32BIT
                    StreamHelper.Skip( stream, 4);
                } else 
                if ( nOptionalType == 3 ) { //OPTIONALTYPE_64BIT
                    StreamHelper.Skip( stream, 8 );
                } else 
                if ( nOptionalType == 4 ) { //OPTIONALTYPE_POINTER
                    int nOptionalTypePointerSize = 0;
                    if ( !StreamHelper.Load( stream, out nOptionalTypePointerSize, bRequareByteOrder ) ) { return false; }
                    StreamHelper.Skip( stream, nOptionalTypePointerSize );
                }
            }
            return true;
        }

        /// <summary>
        /// Reads only the count and the reels, matching SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder ) {
            int nCountOflstReel = 0;
            if ( !StreamHelper.Load( stream, out nCountOflstReel, bRequareByteOrder ) ) { return false; }
            for (int i=0; i<nCountOflstReel; ++i) {
                _ReelInfo instance = new _ReelInfo();
                if ( !instance.Load( stream, bRequareByteOrder) ) { return false; }
                lstReel.Add( instance );
            }
            return true;
        }

        public override string ToString() {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if ( !SaveJSON( Json_root ) ) { return "{}"; }
            return Json_root.ToString();
        }

        /// <summary>
        /// Builds one array named lstReel; an empty list still adds an empty array.
        /// </summary>
        public bool SaveJSON( JsonObjectCollection Json_root ) {
            JsonArrayCollection Json_lstReel = new JsonArrayCollection("lstReel");
            for (int i=0; i<lstReel.Count; ++i ) {
                    JsonObjectCollection Json_lstReel_i = new JsonObjectCollection();
                    if ( !lstReel[i].SaveJSON( Json_lstReel_i ) ) { return false; }
                Json_lstReel.Add( Json_lstReel_i );
            }
            Json_root.Add( Json_lstReel );
            return true;
        }

    }
}

// FreeSpinResult_Noti_BellClassic
namespace Telsavex.Quatano.SlotMachine.Room {
    // 스핀 결과
    public class FreeSpinResult_Noti_BellClassic : IDarMsg
    {
        /// <summary>
        /// Stored and sent as a plain int; Init and Clear set it to 0.
        /// </summary>
        public int eResult;	// 유형(일반, 대박, 잭팟)
        /// <summary>
        /// Reset to an empty string rather than null, which gives GetLength a byte count of 0 for
        /// it.
        /// </summary>
        public string strPlayerId;	// 플레이어 아이디
        /// <summary>
        /// Each entry is a full spin answer saved and loaded with its own Save and Load, including
        /// its own trailing byte.
        /// </summary>
        public List<StartSpin_Ans_BellClassic> lstResult = new List<StartSpin_Ans_BellClassic>();	// 결과

        public FreeSpinResult_Noti_BellClassic() { Init(); }
        public static uint msgid_ = (uint)1298043600;
        public static string msgname_ = "SlotMachine::Room::FreeSpinResult_Noti_BellClassic";

        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        public void Init() {
            eResult = 0;
            strPlayerId = string.Empty;
        }

        public void Clear() {
            eResult = 0;
            strPlayerId = string.Empty;
            lstResult.Clear();
        }

        public IDarMsg NewInstance() { return new FreeSpinResult_Noti_BellClassic(); }           

        /// <summary>
        /// 4 for eResult, 4 more counted ahead of the id's encoded bytes, 4 for the list count,
        /// each answer's length, then 1. For an id that encodes to 6 bytes and no answers: 4 + 4 +
        /// 6 + 4 + 1 = 19.
        /// </summary>
        public int GetLength() {
            int nResult = 0;
            nResult += sizeof( int );
            nResult += sizeof( int );
            // Counts encoded bytes rather than characters, so the two can differ for the same id.
            nResult += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
            nResult += sizeof( int );
            for (int i=0; i < lstResult.Count; ++i ) {
                nResult += lstResult[i].GetLength();
            }
            ++nResult;
            return nResult;
        }

        /// <summary>
        /// Writes eResult, then the id, then the answers, then the zero trailing byte; Load reads
        /// back in this order.
        /// </summary>
        public bool Save( BinaryWriter stream ) {
            StreamHelper.Save( stream, eResult );
            StreamHelper.Save( stream, strPlayerId );
            int nCountOflstResult = lstResult.Count;
            StreamHelper.Save( stream, nCountOflstResult );
            for (int i=0; i<nCountOflstResult; ++i) {
                if ( !lstResult[i].Save( stream ) ) { return false; }
            }
            byte byOptionalDataTail = 0;
            StreamHelper.Save( stream, byOptionalDataTail );
            return true;
        }

        /// <summary>
        /// Same as Save minus the trailing byte.
        /// </summary>
        public bool SaveWithoutOptional( BinaryWriter stream ) {
            StreamHelper.Save( stream, eResult );
            StreamHelper.Save( stream, strPlayerId );
            int nCountOflstResult = lstResult.Count;
            StreamHelper.Save( stream, nCountOflstResult );
            for (int i=0; i<nCountOflstResult; ++i) {
                if ( !lstResult[i].Save( stream ) ) { return false; }
            }
            return true;
        }

        /// <summary>
        /// The id is read through StreamHelper with the same byte-order flag as the numbers;
        /// answers are appended to lstResult without clearing it.
        /// </summary>
        public bool Load( BinaryReader stream, bool bRequareByteOrder ) {
            if ( !StreamHelper.Load( stream, out eResult, bRequareByteOrder ) ) { return false; }
            if ( !StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder ) ) { return false; }
            int nCountOflstResult = 0;
            if ( !StreamHelper.Load( stream, out nCountOflstResult, bRequareByteOrder ) ) { return false; }
            for (int i=0; i<nCountOflstResult; ++i) {
                StartSpin_Ans_BellClassic instance = new StartSpin_Ans_BellClassic();
                if ( !instance.Load( stream, bRequareByteOrder) ) { return false; }
                lstResult.Add( instance );
            }
            byte byOptionalFieldBegin = 0;
            if ( !StreamHelper.Load( stream, out byOptionalFieldBegin, bRequareByteOrder ) ) { return false; }
            // Skips each optional field by its size code, as the other messages in this file do.
            for ( uint i = 0; i < byOptionalFieldBegin; ++i) {
                ushort nOptionalField = 0;
                if ( !StreamHelper.Load( stream, out nOptionalField, bRequareByteOrder ) ) { return false; }
                ushort nOptionalType = (ushort)( nOptionalField & 0x0007); // OPTIONALTYPE_MASK
                if ( nOptionalType == 0 ) { //OPTIONALTYPE_VARINT
                    StreamHelper.Skip( stream, 1 );
                } else 
                if ( nOptionalType == 1 ) { //OPTIONALTYPE_16BIT
                    StreamHelper.Skip( stream, 2);
                } else 
                if ( nOptionalType == 2 ) { //OPTIONALTYPE_32BIT
                    StreamHelper.Skip( stream, 4);
                } else 
                if ( nOptionalType == 3 ) { //OPTIONALTYPE_64BIT
                    StreamHelper.Skip( stream, 8 );
                } else 
                if ( nOptionalType == 4 ) { //OPTIONALTYPE_POINTER
                    int nOptionalTypePointerSize = 0;
                    if ( !StreamHelper.Load( stream, out nOptionalTypePointerSize, bRequareByteOrder ) ) { return false; }
                    StreamHelper.Skip( stream, nOptionalTypePointerSize );
                }
            }
            return true;
        }

        /// <summary>
        /// Reads nothing after the last answer, matching what SaveWithoutOptional writes.
        /// </summary>
        public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder ) {
            if ( !StreamHelper.Load( stream, out eResult, bRequareByteOrder ) ) { return false; }
            if ( !StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder ) ) { return false; }
            int nCountOflstResult = 0;
            if ( !StreamHelper.Load( stream, out nCountOflstResult, bRequareByteOrder ) ) { return false; }
            for (int i=0; i<nCountOflstResult; ++i) {
                StartSpin_Ans_BellClassic instance = new StartSpin_Ans_BellClassic();
                if ( !instance.Load( stream, bRequareByteOrder) ) { return false; }
                lstResult.Add( instance );
            }
            return true;
        }

        public override string ToString() {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if ( !SaveJSON( Json_root ) ) { return "{}"; }
            return Json_root.ToString();
        }

        /// <summary>
        /// eResult is written as a number and strPlayerId as a string; each answer becomes a nested
        /// object in the lstResult array.
        /// </summary>
        public bool SaveJSON( JsonObjectCollection Json_root ) {
            Json_root.Add( new JsonNumericValue("eResult", eResult ) );
            Json_root.Add( new JsonStringValue("strPlayerId", strPlayerId ) );
            JsonArrayCollection Json_lstResult = new JsonArrayCollection("lstResult");
            for (int i=0; i<lstResult.Count; ++i ) {
                    JsonObjectCollection Json_lstResult_i = new JsonObjectCollection();
                    if ( !lstResult[i].SaveJSON( Json_lstResult_i ) ) { return false; }
                Json_lstResult.Add( Json_lstResult_i );
            }
            Json_root.Add( Json_lstResult );
            return true;
        }

    }
}

// FreeSpinResult_Noti_BlackPearl
namespace Telsavex.Quatano.SlotMachine.Room {
    // 스핀 결과
    public class FreeSpinResult_Noti_BlackPearl : IDarMsg
    {
        /// <summary>
        /// Same layout and handling as the BellClassic notice; only the element type of lstResult
        /// and the message id differ.
        /// </summary>
        public int eResult;	// 유형(일반, 대박, 잭팟)
        public string strPlayerId;	// 플레이어 아이디
        /// <summary>
        /// Elements are StartSpin_Ans_BlackPearl, each encoded by its own Save and Load.
        /// </summary>
        public List<StartSpin_Ans_BlackPearl> lstResult = new List<StartSpin_Ans_BlackPearl>();	// 결과

        public FreeSpinResult_Noti_BlackPearl() { Init(); }
        /// <summary>
        /// Differs from the BellClassic id, so the two types with identical field layouts can still
        /// be told apart by GetMessageId.
        /// </summary>
        public static uint msgid_ = (uint)3479695387;
        public static string msgname_ = "SlotMachine::Room::FreeSpinResult_Noti_BlackPearl";

        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        public void Init() {
            eResult = 0;
            strPlayerId = string.Empty;
        }

        public void Clear() {
            eResult = 0;
            strPlayerId = string.Empty;
            lstResult.Clear();
        }

        public IDarMsg NewInstance() { return new FreeSpinResult_Noti_BlackPearl(); }           

        /// <summary>
        /// Same sum as the BellClassic notice: eResult, the id with 4 extra bytes counted before
        /// it, the list count, each answer, and the trailing byte.
        /// </summary>
        public int GetLength() {
            int nResult = 0;
            nResult += sizeof( int );
            nResult += sizeof( int );
            nResult += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
            nResult += sizeof( int );
            for (int i=0; i < lstResult.Count; ++i ) {
                nResult += lstResult[i].GetLength();
            }
            ++nResult;
            return nResult;
        }

        public bool Save( BinaryWriter stream ) {
            StreamHelper.Save( stream, eResult );
            StreamHelper.Save( stream, strPlayerId );
            int nCountOflstResult = lstResult.Count;
            StreamHelper.Save( stream, nCountOflstResult );
            for (int i=0; i<nCountOflstResult; ++i) {
                // A failing answer returns false before the trailing byte is written, so the
                // stream holds an incomplete message.
                if ( !lstResult[i].Save( stream ) ) { return false; }
            }
            byte byOptionalDataTail = 0;
            StreamHelper.Save( stream, byOptionalDataTail );
            return true;
        }

        public bool SaveWithoutOptional( BinaryWriter stream ) {
            StreamHelper.Save( stream, eResult );
            StreamHelper.Save( stream, strPlayerId );
            int nCountOflstResult = lstResult.Count;
            StreamHelper.Save( stream, nCountOflstResult );
            for (int i=0; i<nCountOflstResult; ++i) {
                if ( !lstResult[i].Save( stream ) ) { return false; }
            }
            return true;
        }

        /// <summary>
        /// Returns false at the first failed read; fields loaded before that keep their new values.
        /// </summary>
        public bool Load( BinaryReader stream, bool bRequareByteOrder ) {
            if ( !StreamHelper.Load( stream, out eResult, bRequareByteOrder ) ) { return false; }
            if ( !StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder ) ) { return false; }
            int nCountOflstResult = 0;
            if ( !StreamHelper.Load( stream, out nCountOflstResult, bRequareByteOrder ) ) { return false; }
            for (int i=0; i<nCountOflstResult; ++i) {
                StartSpin_Ans_BlackPearl instance = new StartSpin_Ans_BlackPearl();
                if ( !instance.Load( stream, bRequareByteOrder) ) { return false; }
                lstResult.Add( instance );
            }
            byte byOptionalFieldBegin = 0;
            if ( !StreamHelper.Load( stream, out byOptionalFieldBegin, bRequareByteOrder ) ) { return false; }
            for ( uint i = 0; i < byOptionalFieldBegin; ++i) {
                ushort nOptionalField = 0;
                if ( !StreamHelper.Load( stream, out nOptionalField, bRequareByteOrder ) ) { return false; }
                ushort nOptionalType = (ushort)( nOptionalField & 0x0007); // OPTIONALTYPE_MASK
                if ( nOptionalType == 0 ) { //OPTIONALTYPE_VARINT
                    StreamHelper.Skip( stream, 1 );
                } else 
                if ( nOptionalType == 1 ) { //OPTIONALTYPE_16BIT
                    StreamHelper.Skip( stream, 2);
                } else 
                if ( nOptionalType == 2 ) { //OPTIONALTYPE_32BIT
                    StreamHelper.Skip( stream, 4);
                } else 
                if ( nOptionalType == 3 ) { //OPTIONALTYPE_64BIT
                    StreamHelper.Skip( stream, 8 );
                } else 
                if ( nOptionalType == 4 ) { //OPTIONALTYPE_POINTER
                    int nOptionalTypePointerSize = 0;
                    if ( !StreamHelper.Load( stream, out nOptionalTypePointerSize, bRequareByteOrder ) ) { return false; }
                    StreamHelper.Skip( stream, nOptionalTypePointerSize );
                }
            }
            return true;
        }

        /// <summary>
        /// Reader for SaveWithoutOptional output; it does not read a trailing count byte.
        /// </summary>
        public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder ) {
            if ( !StreamHelper.Load( stream, out eResult, bRequareByteOrder ) ) { return false; }
            if ( !StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder ) ) { return false; }
            int nCountOflstResult = 0;
            if ( !StreamHelper.Load( stream, out nCountOflstResult, bRequareByteOrder ) ) { return false; }
            for (int i=0; i<nCountOflstResult; ++i) {
                StartSpin_Ans_BlackPearl instance = new StartSpin_Ans_BlackPearl();
                if ( !instance.Load( stream, bRequareByteOrder) ) { return false; }
                lstResult.Add( instance );
            }
            return true;
        }

        /// <summary>
        /// Returns "{}" if any answer fails to produce JSON.
        /// </summary>
        public override string ToString() {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if ( !SaveJSON( Json_root ) ) { return "{}"; }
            return Json_root.ToString();
        }

        public bool SaveJSON( JsonObjectCollection Json_root ) {
            Json_root.Add( new JsonNumericValue("eResult", eResult ) );
            Json_root.Add( new JsonStringValue("strPlayerId", strPlayerId ) );
            JsonArrayCollection Json_lstResult = new JsonArrayCollection("lstResult");
            for (int i=0; i<lstResult.Count; ++i ) {
                    JsonObjectCollection Json_lstResult_i = new JsonObjectCollection();
                    if ( !lstResult[i].SaveJSON( Json_lstResult_i ) ) { return false; }
                Json_lstResult.Add( Json_lstResult_i );
            }
            Json_root.Add( Json_lstResult );
            return true;
        }

    }
}
