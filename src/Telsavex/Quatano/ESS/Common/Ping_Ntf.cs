/*
 * Carries a single 32-bit ping value, written to a binary stream and read back, or rendered as
 * JSON under the key ping. Save writes the value, then a zero count of optional elements. Load
 * reads both and skips any optional elements the count announces. The WithoutOptional pair handles
 * only the value.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.ESS.Common;
namespace Telsavex.Quatano.ESS.Common
{
    public class Ping_Ntf : IDarMsg
    {
        public static uint msgid_ = 879400637;
        public static string msgname_ = "ESS::Common::Ping_Ntf";
        
        public UInt32 ping;
        
        public Ping_Ntf() // constructor
        {
            Init();
        }

        public UInt32 GetMessageId() { return msgid_; }
        public    String GetMessageName() { return msgname_; }

        public void Init()
        {
            ping = 0;
        }

        public void Clear()
        {
            ping = 0;
        }

        public IDarMsg NewInstance()
        {
            return new Ping_Ntf();
        }

        /// <summary>
        /// 4 + 1 = 5 bytes, which matches Save rather than SaveWithoutOptional, which writes 4.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += 4; // ping
            length += 1; // for count
            return length;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, ping);
            byte opt_count = 0;
            StreamHelper.Save(stream, opt_count);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, ping);
            return true;
        }

        /// <summary>
        /// Stops with false at the first failed read. On success, ping holds the read value and any
        /// optional elements have been passed over by type.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out ping, bRequareByteOrder)) { return false; }
            /* optional */
            byte optCount = 0;
            if (!StreamHelper.Load(stream, out optCount, bRequareByteOrder)) { return false; }
            for (uint i = 0; i < optCount; ++i)
            {
                UInt16 element_info = 0;
                if (!StreamHelper.Load(stream, out element_info, bRequareByteOrder)) { return false; }
                // Only the low three bits of the info word choose how far to skip; this method
                // ignores the higher bits.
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
        /// Reads the value alone; on a stream written by Save, the count byte is still unread after
        /// this returns.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out ping, bRequareByteOrder)) { return false; }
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
        /// ping is the only entry added, so the JSON has exactly one key.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("ping", ping));
            return true;
        }
    }
}
