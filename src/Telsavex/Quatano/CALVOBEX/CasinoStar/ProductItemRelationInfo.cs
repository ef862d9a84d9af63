/*
 * Holds one product-to-item relation record and converts it between public fields, a binary stream
 * and JSON text. A writer calls GetLength to size the output, then Save, which writes the seven
 * fields in a fixed order followed by a zero optional-field count. Load reads the same order back
 * and skips over any optional fields that follow. SaveWithoutOptional and LoadWithoutOptional
 * handle the same fields with no count byte, so data written by one must be read by the other.
 * ToString builds its text through SaveJSON.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar {
    public class ProductItemRelationInfo : IDarMsg {
        /// <summary>
        /// GetMessageId and GetMessageName return these static values, so every instance reports
        /// the same id and name.
        /// </summary>
        public static uint msgid_ = 3918559307;
        public static string msgname_ = "CALVOBEX::CasinoStar::ProductItemRelationInfo";
        public string productId;
        public string itemId;
        public string type;
        /// <summary>
        /// Both counters are 8-byte longs in the binary form, but SaveJSON writes them as text.
        /// </summary>
        public long addCnt;
        public long addTime;
        public string payCode;
        public string itemExtraInfo;

        public ProductItemRelationInfo() {
            // Init gives every string field String.Empty instead of null; GetLength passes these
            // fields to GetByteCount, which throws on null.
            Init();
        }

        public UInt32 GetMessageId() {
            return msgid_;
        }

        public string GetMessageName() {
            return msgname_;
        }

        public void Init() {
            productId = String.Empty;
            itemId = String.Empty;
            type = String.Empty;
            addCnt = 0;
            addTime = 0;
            payCode = String.Empty;
            itemExtraInfo = String.Empty;
        }

        /// <summary>
        /// Resets the fields to the same values Init sets, so a cleared object serializes exactly
        /// like a newly built one.
        /// </summary>
        public void Clear() {
            productId = String.Empty;
            itemId = String.Empty;
            type = String.Empty;
            addCnt = 0;
            addTime = 0;
            payCode = String.Empty;
            itemExtraInfo = String.Empty;
        }

        public IDarMsg NewInstance() {
            // Returns a fresh object with default fields as an IDarMsg, not a copy of this one.
            return new ProductItemRelationInfo();
        }

        /// <summary>
        /// Follows Save field by field: each string adds a 4-byte prefix plus its encoded bytes,
        /// each long adds 8, and the trailing count byte adds 1. Fixed overhead is 5×4 + 2×8 + 1 =
        /// 37 bytes, plus the encoded string bytes. SaveWithoutOptional writes one byte less than
        /// this.
        /// </summary>
        public int GetLength() {
            int length = 0;
            length += sizeof(uint);
            length += StreamHelper.defaultEncoder_.GetByteCount(productId);
            length += sizeof(uint);
            length += StreamHelper.defaultEncoder_.GetByteCount(itemId);
            length += sizeof(uint);
            length += StreamHelper.defaultEncoder_.GetByteCount(type);
            length += sizeof(long);
            length += sizeof(long);
            length += sizeof(uint);
            length += StreamHelper.defaultEncoder_.GetByteCount(payCode);
            length += sizeof(uint);
            length += StreamHelper.defaultEncoder_.GetByteCount(itemExtraInfo);
            length += sizeof(byte);
            return length;
        }

        public bool Save(BinaryWriter stream) {
            StreamHelper.Save(stream, productId);
            StreamHelper.Save(stream, itemId);
            StreamHelper.Save(stream, type);
            StreamHelper.Save(stream, addCnt);
            StreamHelper.Save(stream, addTime);
            StreamHelper.Save(stream, payCode);
            StreamHelper.Save(stream, itemExtraInfo);
            // This record writes no optional fields, so the count is always zero; Load reads this
            // byte before looking for optional fields.
            byte OptParamNum = 0;
            StreamHelper.Save(stream, OptParamNum);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream) {
            StreamHelper.Save(stream, productId);
            StreamHelper.Save(stream, itemId);
            StreamHelper.Save(stream, type);
            StreamHelper.Save(stream, addCnt);
            StreamHelper.Save(stream, addTime);
            StreamHelper.Save(stream, payCode);
            StreamHelper.Save(stream, itemExtraInfo);
            return true;
        }

        /// <summary>
        /// Reads the fields in the order Save writes them and stops at the first failed read.
        /// Fields read before a failure keep their new values, with no rollback.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder) {
            if ( !StreamHelper.Load( stream, out productId, bRequareByteOrder ) ) {
                return false;
            }
            if ( !StreamHelper.Load( stream, out itemId, bRequareByteOrder ) ) {
                return false;
            }
            if ( !StreamHelper.Load( stream, out type, bRequareByteOrder ) ) {
                return false;
            }
            if ( !StreamHelper.Load( stream, out addCnt, bRequareByteOrder ) ) {
                return false;
            }
            if ( !StreamHelper.Load( stream, out addTime, bRequareByteOrder ) ) {
                return false;
            }
            if ( !StreamHelper.Load( stream, out payCode, bRequareByteOrder ) ) {
                return false;
            }
            if ( !StreamHelper.Load( stream, out itemExtraInfo, bRequareByteOrder ) ) {
                return false;
            }
            byte nOptParamNum = 0;
            if ( !StreamHelper.Load( stream, out nOptParamNum, bRequareByteOrder ) ) {
                return false;
            }
            // Optional fields are stepped over, not stored, so this class can read records that
            // carry optional fields it has no member for.
            for ( UInt32 i = 0; i < nOptParamNum; ++i ) {
                UInt16 wFildMark;
                if ( !StreamHelper.Load( stream, out wFildMark, bRequareByteOrder ) ) {
                    return false;
                }
                // The low three bits of the mark pick the payload size. For example, a mark of
                // 0x0012 gives 2, so 4 bytes are skipped.
                UInt16 wDataType = (UInt16)(wFildMark & 0x0007);
                if ( wDataType == 0) {
                    StreamHelper.Skip( stream, sizeof(byte) ); // pay1
                } else if ( wDataType == 1) {
                    StreamHelper.Skip( stream, sizeof(short) ); // pay2
                } else if ( wDataType == 2) {
                    StreamHelper.Skip( stream, sizeof(int) ); // pay4
                } else if ( wDataType == 3) {
                    StreamHelper.Skip( stream, sizeof(long) ); // pay8
                } else if ( wDataType == 4) {
                    // For a string payload, an int length is read first, then that many bytes are
                    // skipped.
                    int val = 0;
                    if ( !StreamHelper.Load( stream, out val, bRequareByteOrder ) ) {
                        return false;
                    }
                    StreamHelper.Skip( stream, val ); // paystring
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the same fields as Load but expects no count byte after them.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
            if ( !StreamHelper.Load( stream, out productId, bRequareByteOrder ) ) {
                return false;
            }
            if ( !StreamHelper.Load( stream, out itemId, bRequareByteOrder ) ) {
                return false;
            }
            if ( !StreamHelper.Load( stream, out type, bRequareByteOrder ) ) {
                return false;
            }
            if ( !StreamHelper.Load( stream, out addCnt, bRequareByteOrder ) ) {
                return false;
            }
            if ( !StreamHelper.Load( stream, out addTime, bRequareByteOrder ) ) {
                return false;
            }
            if ( !StreamHelper.Load( stream, out payCode, bRequareByteOrder ) ) {
                return false;
            }
            if ( !StreamHelper.Load( stream, out itemExtraInfo, bRequareByteOrder ) ) {
                return false;
            }
            return true;
        }

        public override string ToString() {
            var json_root = new JsonObjectCollection();
            // On failure, an empty JSON object is returned instead of partial content.
            if ( !SaveJSON( json_root ) )
                return "{}";
            return json_root.ToString();
        }

        public bool SaveJSON( JsonObjectCollection Json_root ) {
            Json_root.Add( new JsonStringValue( "productId", productId ) );
            Json_root.Add( new JsonStringValue( "itemId", itemId ) );
            Json_root.Add( new JsonStringValue( "type", type ) );
            Json_root.Add( new JsonStringValue( "addCnt", addCnt.ToString() ) );
            Json_root.Add( new JsonStringValue( "addTime", addTime.ToString() ) );
            Json_root.Add( new JsonStringValue( "payCode", payCode ) );
            Json_root.Add( new JsonStringValue( "itemExtraInfo", itemExtraInfo ) );
            return true;
        }

    }
}
