/*
 * Represents one message carrying a sequence key, a user key, an item number, a use count, two
 * general long values and a string, with conversion to and from a binary stream and to JSON. The
 * string makes the binary size variable, so GetLength measures it in encoded bytes plus a length
 * prefix. Save and Load go through the fields in one fixed order and end with an optional-children
 * count, which Load reads and skips past. The WithoutOptional pair has the same order without that
 * count. ToString renders the same fields through SaveJSON.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    /// <summary>
    /// Callers fill the public fields directly before Save and read them after Load.
    /// </summary>
    public class UseItem_Req : IDarMsg
    {
        public uint seqKey;
        public long itemUniqueNo;
        public long useCnt;
        public long val1;
        public long val2;
        /// <summary>
        /// Init and Clear both set this to String.Empty, so a fresh or cleared instance holds an
        /// empty string rather than null.
        /// </summary>
        public string stringVal;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();


        public static uint msgid_ = 4105206273;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::UseItem_Req";

        public UseItem_Req()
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
        /// Leaves userKey untouched; that object comes from its field initializer, and only Clear
        /// resets it.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            itemUniqueNo = 0;
            useCnt = 0;
            val1 = 0;
            val2 = 0;
            stringVal = String.Empty;
        }
        public void Clear()
        {
            seqKey = 0;
            userKey.Clear();
            itemUniqueNo = 0;
            useCnt = 0;
            val1 = 0;
            val2 = 0;
            stringVal = String.Empty;
        }

		public IDarMsg NewInstance() 
		{
			return new UseItem_Req();
		}

        /// <summary>
        /// The fixed parts come to 4+32+4+1 = 41 bytes, to which userKey's length and the encoded
        /// byte count of stringVal are added. With a 12-byte userKey and a string that encodes to 5
        /// bytes, the total is 58. The string is measured with defaultEncoder_ in bytes, not
        /// characters, so the figure matches Save only while strings are written with that encoder.
        /// </summary>
        public int GetLength()
        {
            int nSize = 0;
            nSize += sizeof(uint);//seqKey
            nSize += userKey.GetLength();
            nSize += sizeof(long);//itemUniqueNo
            nSize += sizeof(long);//useCnt
            nSize += sizeof(long);//val1
            nSize += sizeof(long);//val2
            nSize += sizeof(uint);//stringVal.Length
            nSize += StreamHelper.defaultEncoder_.GetByteCount(stringVal);
            nSize += sizeof(byte);//optional children count
            return nSize;
        }
        /// <summary>
        /// userKey goes right after seqKey, and stringVal comes last before the count, whatever the
        /// declaration order. Load must mirror this order. The count is always zero, and a false
        /// from userKey stops the write with earlier bytes already out.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.seqKey);
            if (false == this.userKey.Save(stream)) return false;
            StreamHelper.Save(stream, this.itemUniqueNo);
            StreamHelper.Save(stream, this.useCnt);
            StreamHelper.Save(stream, this.val1);
            StreamHelper.Save(stream, this.val2);
            // A variable-length field, counted in GetLength as a uint prefix plus its encoded
            // bytes.
            StreamHelper.Save(stream, this.stringVal);
            byte nChildrenCount = 0;
            StreamHelper.Save(stream, nChildrenCount);
            return true;
        }
        /// <summary>
        /// Writes one byte less than GetLength reports, because the count is left out; read it back
        /// with LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.seqKey);
            if (false == this.userKey.Save(stream)) return false;
            StreamHelper.Save(stream, this.itemUniqueNo);
            StreamHelper.Save(stream, this.useCnt);
            StreamHelper.Save(stream, this.val1);
            StreamHelper.Save(stream, this.val2);
            StreamHelper.Save(stream, this.stringVal);
            return true;
        }

        /// <summary>
        /// Each step must succeed before the next. On failure the method returns false, and fields
        /// already read keep their new values while the rest keep their old ones.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) return false;
            if (false == this.userKey.Load(stream, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.itemUniqueNo, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.useCnt, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.val1, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.val2, bRequareByteOrder)) return false;
            // Replaces stringVal with the string read from the stream.
            if (false == StreamHelper.Load(stream, out this.stringVal, bRequareByteOrder)) return false;
            byte nChildrenCount = 0;
            if (false == StreamHelper.Load(stream, out nChildrenCount, bRequareByteOrder)) return false;
            // Skips each optional child by its size. Example: a count of 3 with entry low bits 0,
            // 1 and 2 skips 1, then 2, then 4 bytes.
            for (uint nChildrenIndex = 0; nChildrenIndex < nChildrenCount; ++nChildrenIndex)
            {
                ushort wEntry = 0;
                if (false == StreamHelper.Load(stream, out wEntry, bRequareByteOrder)) return false;
                // Only bits 0 to 2 matter here; the rest of the entry is ignored.
                ushort wType = (ushort)(wEntry & 7);
                if (0 == wType)       // byte
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (1 == wType)      // word
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (2 == wType)      // dword
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (3 == wType)      // qword
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (4 == wType)      // string
                {
                    // A string child is skipped by first reading its int length and then moving
                    // past that many bytes.
                    int nStrLen = 0;
                    if (false == StreamHelper.Load(stream, out nStrLen, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, nStrLen);
                }
            }
            return true;
        }

        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) return false;
            if (false == this.userKey.Load(stream, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.itemUniqueNo, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.useCnt, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.val1, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.val2, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.stringVal, bRequareByteOrder)) return false;
            return true;
        }

        /// <summary>
        /// Produces "{}" if any nested SaveJSON fails.
        /// </summary>
        public override string ToString()
        {
            var json_root = new JsonObjectCollection();
            if (!SaveJSON(json_root))
                return "{}";
            return json_root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", this.seqKey));
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            if (!userKey.SaveJSON(Json_userKey)) return false;
            Json_root.Add(Json_userKey);
            // These longs are written as decimal strings so every 64-bit value keeps all its
            // digits, while seqKey stays a JSON number.
            Json_root.Add(new JsonStringValue("itemUniqueNo", this.itemUniqueNo.ToString()));
            Json_root.Add(new JsonStringValue("useCnt", this.useCnt.ToString()));
            Json_root.Add(new JsonStringValue("val1", this.val1.ToString()));
            Json_root.Add(new JsonStringValue("val2", this.val2.ToString()));
            // Added as is, with no conversion.
            Json_root.Add(new JsonStringValue("stringVal", this.stringVal));

            return true;
        }
    };

}
