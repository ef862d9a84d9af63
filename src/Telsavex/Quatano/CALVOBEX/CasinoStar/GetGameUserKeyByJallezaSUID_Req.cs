/*
 * Defines a request message that carries an unsigned sequence key and a string identifier and
 * converts it to and from a binary stream or a JSON object. Save writes both fields and then a
 * one-byte count of trailing optional fields, which is always zero here. Load reads the same
 * layout and skips however many optional fields the count reports. GetLength gives the byte size
 * of that layout. The WithoutOptional pair reads and writes only the two fields, so each writer
 * must be paired with its matching reader.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    public class GetGameUserKeyByJallezaSUID_Req : IDarMsg
    {
        public uint seqKey;
        public string jallezaSUID;
        /// <summary>
        /// Returned by GetMessageId for every instance of this type.
        /// </summary>
        public static uint msgid_ = 3326262106;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetGameUserKeyByJallezaSUID_Req";
        public GetGameUserKeyByJallezaSUID_Req()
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
            seqKey = (uint)(0);
            jallezaSUID = string.Empty;
        }

        public void Clear()
        {
            seqKey = (uint)(0);
            jallezaSUID = string.Empty;
        }

        public IDarMsg NewInstance()
        {
            return new GetGameUserKeyByJallezaSUID_Req();
        }

        /// <summary>
        /// Counts 4 bytes for seqKey, another 4 next to the string's encoded bytes, and 1 for the
        /// skip count from Save; if the encoder gives 3 bytes for jallezaSUID, the total is 4+4+3+1
        /// = 12.
        /// </summary>
        public int GetLength()
        {
            int nSize = 0;
            nSize += 4;
            nSize += 4;
            nSize += StreamHelper.defaultEncoder_.GetByteCount(jallezaSUID);
            nSize++;
            return nSize;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, jallezaSUID);
            // A zero count tells Load that no optional fields follow.
            byte nSkipCount = (byte)(0);
            StreamHelper.Save(stream, nSkipCount);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, jallezaSUID);
            return true;
        }

        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out jallezaSUID, bRequareByteOrder)) return false;
            byte nSkipCount;
            if (!StreamHelper.Load(stream, out nSkipCount, bRequareByteOrder)) return false;
            // Each skipped field starts with a ushort header whose low 3 bits choose its size;
            // header 0x0012 gives 0x12 & 7 = 2, so 4 bytes are skipped.
            uint i = 0;
            for (i = (uint)(0); i < nSkipCount; ++i)
            {
                ushort nSHdr;
                if (!StreamHelper.Load(stream, out nSHdr, bRequareByteOrder)) return false;
                ushort nSType = (ushort)(nSHdr & 7);
                if (nSType == (ushort)(0))
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (nSType == (ushort)(1))
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (nSType == (ushort)(2))
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (nSType == (ushort)(3))
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (nSType == (ushort)(4))
                {
                    // Type 4 carries its own int length before its bytes; types 5 to 7 skip
                    // nothing after the header.
                    int nSSize;
                    if (!StreamHelper.Load(stream, out nSSize, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, nSSize);
                }
            }
            return true;
        }

        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out jallezaSUID, bRequareByteOrder)) return false;
            return true;
        }

        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
            // SaveJSON as written always returns true, so the "{}" branch is not reached.
            if (!SaveJSON(Json_root)) return "{}";
            else return Json_root.ToString();
        }

        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            // The uint is widened to long, which holds every uint value.
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (long)seqKey));
            Json_root.Add(new System.Net.Json.JsonStringValue("jallezaSUID", jallezaSUID));
            return true;
        }
    }
}
