/*
 * Carries an InitSession request as a sequence key and a 64-bit uid, written to a binary stream in
 * that order, read back the same way, or rendered as JSON. Save appends a zero option count, which
 * Load reads and uses to step over any optional elements. The WithoutOptional methods omit that
 * byte, so writer and reader must use matching variants.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.ESS.Common;
namespace Telsavex.Quatano.ESS.Common
{
    public class InitSession_Req : IDarMsg
    {
        public static uint msgid_ = 3774662270;
        public static string msgname_ = "ESS::Common::InitSession_Req";
        
        public UInt32 seqKey;
        public Int64 uid;
        
        public InitSession_Req() // constructor
        {
            Init();
        }

        public UInt32 GetMessageId() { return msgid_; }
        public    String GetMessageName() { return msgname_; }

        public void Init()
        {
            seqKey = 0;
            uid = 0;
        }

        public void Clear()
        {
            seqKey = 0;
            uid = 0;
        }

        public IDarMsg NewInstance()
        {
            return new InitSession_Req();
        }

        /// <summary>
        /// 4 + 8 + 1 = 13 bytes, the size of Save's output; SaveWithoutOptional writes 12.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += 4; // seqKey
            length += 8; // uid
            length += 1; // for count
            return length;
        }

        /// <summary>
        /// Writes seqKey, then uid, then a zero count; the result is always true.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, uid);
            byte opt_count = 0;
            StreamHelper.Save(stream, opt_count);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, uid);
            return true;
        }

        /// <summary>
        /// Returns false at the first failed read. Optional elements counted after uid are skipped
        /// by type; a STRING element is skipped by reading its 32-bit length and skipping that many
        /// bytes.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder)) { return false; }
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

        /// <summary>
        /// Expects the two fields with no count byte following, exactly as SaveWithoutOptional
        /// writes them.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder)) { return false; }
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
        /// uid goes into the JSON as the string of its decimal digits, e.g. "uid":"42", while
        /// seqKey stays numeric, so a JSON reader must parse uid back from text.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonStringValue("uid",uid.ToString()));
            return true;
        }
    }
}
