/*
 * Defines two fixed-layout messages: _Header holds a sequence key, and _ResponseHeader holds a
 * sequence key plus an error code. Each writes itself to a BinaryWriter, reads back from a
 * BinaryReader and renders as JSON. Save writes the fields in declaration order, then a single
 * zero option-count byte. Load reads the same fields in the same order, then reads that count and
 * steps over any optional elements it announces, so input carrying extra optional elements still
 * loads. The WithoutOptional pair leaves out the count byte, so data written by one Save variant
 * must be read by the matching Load variant.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.ESS.CALVOBEX;
using Telsavex.Quatano.ESS.Common;
namespace Telsavex.Quatano.ESS.CALVOBEX {
    /// <summary>
    /// The static msgid_ and msgname_ identify the type, and GetMessageId and GetMessageName return
    /// them, so every instance reports the same pair.
    /// </summary>
    public class _Header : IDarMsg {
        public static uint msgid_ = 2055215369;
        public static string msgname_ = "ESS::CALVOBEX::_Header";
        
        /// <summary>
        /// This is the only mandatory field; it is zero after construction, Init or Clear.
        /// </summary>
        public UInt32 seqKey;
        
        public _Header() {
            Init();
        }

        public UInt32 GetMessageId() { return msgid_; }
        public    String GetMessageName() { return msgname_; }

        public void Init()
        {
            seqKey = 0;
        }

        public void Clear()
        {
            seqKey = 0;
        }

        public IDarMsg NewInstance()
        {
            return new _Header();
        }

        /// <summary>
        /// Returns 5: 4 for seqKey plus 1 for the option-count byte, which is the size of Save's
        /// output; SaveWithoutOptional writes one byte fewer.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += 4; // seqKey
            length += 1;
            return length;
        }

        /// <summary>
        /// The count is always written as zero, so no optional elements are ever emitted; the
        /// method returns true in every case.
        /// </summary>
        public bool Save(BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            const byte  opt_count = 0;
            StreamHelper.Save(stream, opt_count);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            return true;
        }

        /// <summary>
        /// Reads in the order Save wrote and returns false at the first failed read. Fields read
        /// before the failure keep their new values. bRequareByteOrder is passed unchanged to every
        /// StreamHelper.Load call.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            /* optional */
            byte optCount = 0;
            if (!StreamHelper.Load(stream, out optCount, bRequareByteOrder)) { return false; }
            // Each optional element starts with a 16-bit info word whose type decides how many
            // bytes to skip; values are discarded, never stored. Example: with a count of 2, an
            // INT32 element skips 4 bytes, then a STRING element reads a 32-bit length of 3 and
            // skips 3 more.
            for (uint i = 0; i < optCount; ++i)
            {
                UInt16 element_info = 0;
                if (!StreamHelper.Load(stream, out element_info, bRequareByteOrder)) { return false; }
                // Masking keeps bits 0 to 2 only, e.g. 0x0013 & 0x0007 = 3. A type matching none
                // of the five branches skips nothing, so the next info word is read directly after
                // this one.
                UInt16 type = (UInt16)((0x0007) & element_info);
                if (type == (UInt16)MsgType.CHAR) { StreamHelper.Skip(stream, 1); }
                else if (type == (UInt16)MsgType.INT16) { StreamHelper.Skip(stream, 2); }
                else if (type == (UInt16)MsgType.INT32) { StreamHelper.Skip(stream, 4); }
                else if (type == (UInt16)MsgType.INT64) { StreamHelper.Skip(stream, 8); }
                else if (type == (UInt16)MsgType.STRING)
                {
                    Int32 length = 0;
                    if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) { return false; }
                    StreamHelper.Skip(stream, length);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads only seqKey with no count byte, the counterpart of SaveWithoutOptional. Given
        /// Save's output, it leaves the count byte unread in the stream.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            return true;
        }

        
        /// <summary>
        /// Builds a JSON object through SaveJSON and returns its text, falling back to {} if
        /// SaveJSON reports failure.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection JsonObject = new JsonObjectCollection();
            if (!SaveJSON(JsonObject))
            {
                return "{}";
            }
            return JsonObject.ToString();
        }

        
        /// <summary>
        /// Adds into the collection the caller passes, so any entries already in it stay; each
        /// field becomes a numeric value keyed by its name.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root) {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            return true;
        }
    }

    /// <summary>
    /// Follows the same layout rules as _Header, with errorCode written after seqKey. The order of
    /// the Save and Load calls is the wire order, so swapping them on one side would swap the two
    /// values on the other.
    /// </summary>
    public class _ResponseHeader : IDarMsg {
        public static uint msgid_ = 2505898686;
        public static string msgname_ = "ESS::CALVOBEX::_ResponseHeader";
        
        public UInt32 seqKey;
        public UInt32 errorCode;
        
        public _ResponseHeader() {
            Init();
        }

        public UInt32 GetMessageId() { return msgid_; }
        public    String GetMessageName() { return msgname_; }

        public void Init()
        {
            seqKey = 0;
            errorCode = 0;
        }

        public void Clear()
        {
            seqKey = 0;
            errorCode = 0;
        }

        public IDarMsg NewInstance()
        {
            return new _ResponseHeader();
        }

        public int GetLength()
        {
            // 4 + 4 + 1 = 9 bytes for Save's output; SaveWithoutOptional writes 8.
            int length = 0;
            length += 4; // seqKey
            length += 4; // errorCode
            length += 1;
            return length;
        }

        public bool Save(BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            const byte  opt_count = 0;
            StreamHelper.Save(stream, opt_count);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            return true;
        }

        /// <summary>
        /// After both mandatory fields, runs the same optional-skipping loop as _Header.Load.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) { return false; }
            /* optional */
            byte optCount = 0;
            if (!StreamHelper.Load(stream, out optCount, bRequareByteOrder)) { return false; }
            for (uint i = 0; i < optCount; ++i)
            {
                UInt16 element_info = 0;
                if (!StreamHelper.Load(stream, out element_info, bRequareByteOrder)) { return false; }
                UInt16 type = (UInt16)((0x0007) & element_info);
                if (type == (UInt16)MsgType.CHAR) { StreamHelper.Skip(stream, 1); }
                else if (type == (UInt16)MsgType.INT16) { StreamHelper.Skip(stream, 2); }
                else if (type == (UInt16)MsgType.INT32) { StreamHelper.Skip(stream, 4); }
                else if (type == (UInt16)MsgType.INT64) { StreamHelper.Skip(stream, 8); }
                else if (type == (UInt16)MsgType.STRING)
                {
                    Int32 length = 0;
                    if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) { return false; }
                    StreamHelper.Skip(stream, length);
                }
            }
            return true;
        }

        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) { return false; }
            return true;
        }

        
        public override string ToString()
        {
            JsonObjectCollection JsonObject = new JsonObjectCollection();
            if (!SaveJSON(JsonObject))
            {
                return "{}";
            }
            return JsonObject.ToString();
        }

        
        /// <summary>
        /// seqKey is added before errorCode, so the JSON lists them in wire order.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root) {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorCode", errorCode));
            return true;
        }
    }
} // CALVOBEX
