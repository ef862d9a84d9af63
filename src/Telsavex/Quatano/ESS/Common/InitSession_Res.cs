/*
 * Carries an InitSession response: a sequence key, an error code and a 64-bit uid. They are
 * written to and read from a binary stream in that fixed order, or rendered as JSON. Load reads
 * the three fields, then a one-byte count of optional elements, and steps over each one by the
 * size its type implies; Save always writes that count as zero. SaveWithoutOptional and
 * LoadWithoutOptional leave out the count byte, so the two pairs are not interchangeable.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.ESS.Common;
namespace Telsavex.Quatano.ESS.Common
{
    public class InitSession_Res : IDarMsg
    {
        public static uint msgid_ = 889058374;
        public static string msgname_ = "ESS::Common::InitSession_Res";
        
        public UInt32 seqKey;
        public UInt32 errorCode;
        public Int64 uid;
        
        public InitSession_Res() // constructor
        {
            Init();
        }

        public UInt32 GetMessageId() { return msgid_; }
        public    String GetMessageName() { return msgname_; }

        public void Init()
        {
            seqKey = 0;
            errorCode = 0;
            uid = 0;
        }

        public void Clear()
        {
            seqKey = 0;
            errorCode = 0;
            uid = 0;
        }

        public IDarMsg NewInstance()
        {
            return new InitSession_Res();
        }

        /// <summary>
        /// 4 + 4 + 8 + 1 = 17 bytes for Save; SaveWithoutOptional writes 16.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += 4; // seqKey
            length += 4; // errorCode
            length += 8; // uid
            length += 1; // for count
            return length;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            StreamHelper.Save(stream, uid);
            byte opt_count = 0;
            StreamHelper.Save(stream, opt_count);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            StreamHelper.Save(stream, uid);
            return true;
        }

        /// <summary>
        /// A failed read returns false with the earlier fields already set. For example, if the
        /// stream ends inside uid, seqKey and errorCode still hold the values read.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder)) { return false; }
            /* optional */
            byte optCount = 0;
            if (!StreamHelper.Load(stream, out optCount, bRequareByteOrder)) { return false; }
            // Optional elements are read only to get past them: their values are discarded and
            // only the stream position moves.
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
                    // A STRING element carries its own 32-bit length ahead of its bytes, and that
                    // length decides the skip.
                    Int32 length = 0;
                    if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) { return false; }
                    StreamHelper.Skip(stream, length);
                }
            }
            return true;
        }

        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) { return false; }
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
        /// errorCode stays numeric while uid is emitted as text, so the JSON mixes number and
        /// string values, added in field order.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorCode", errorCode));
            Json_root.Add(new JsonStringValue("uid",uid.ToString()));
            return true;
        }
    }
}
