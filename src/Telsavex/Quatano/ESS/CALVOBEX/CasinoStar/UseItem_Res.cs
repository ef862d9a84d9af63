/*
 * Represents one message holding a sequence key, an error code, a user key, an item number, a use
 * count, two general long values, a string and a nested useResult object, with conversion to and
 * from a binary stream and to JSON. GetLength adds fixed field sizes, the encoded string length
 * and the sizes reported by the two nested objects. Save and Load go through the fields in one
 * fixed order, with useResult last before an optional-children count that Load reads and discards.
 * The WithoutOptional pair drops that count. The nested objects are created with the instance and
 * reset in place by Clear, never replaced.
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
    public class UseItem_Res : IDarMsg
    {
        public uint seqKey;
        public uint errorCode;
        public long itemUniqueNo;
        public long useCnt;
        public long val1;
        public long val2;
        public string stringVal;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        /// <summary>
        /// Handled only through its own Clear, GetLength, Save, Load and SaveJSON, which this class
        /// calls after its scalar fields and string.
        /// </summary>
        public Telsavex.Quatano.CALVOBEX.CasinoStar.UseItemResult useResult = new Telsavex.Quatano.CALVOBEX.CasinoStar.UseItemResult();


        public static uint msgid_ = 363019812;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::UseItem_Res";

        public UseItem_Res()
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
        /// Resets the scalars and sets stringVal to String.Empty, but leaves userKey and useResult
        /// as they are; Clear is the call that also resets those two.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            errorCode = 0;
            itemUniqueNo = 0;
            useCnt = 0;
            val1 = 0;
            val2 = 0;
            stringVal = String.Empty;
        }
        /// <summary>
        /// Resets every field, including both nested objects in place, so the instance can be
        /// refilled from scratch.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;
            errorCode = 0;
            userKey.Clear();
            itemUniqueNo = 0;
            useCnt = 0;
            val1 = 0;
            val2 = 0;
            stringVal = String.Empty;
            useResult.Clear();
        }

		public IDarMsg NewInstance() 
		{
			return new UseItem_Res();
		}

        /// <summary>
        /// The fixed parts come to 4+4+32+4+1 = 45 bytes, plus userKey, the encoded bytes of
        /// stringVal and useResult. With userKey 12 bytes, a 5-byte string and useResult 20 bytes,
        /// the total is 82. SaveWithoutOptional writes one byte fewer.
        /// </summary>
        public int GetLength()
        {
            int nSize = 0;
            nSize += sizeof(uint);//seqKey
            nSize += sizeof(uint);//errorCode
            nSize += userKey.GetLength();
            nSize += sizeof(long);//itemUniqueNo
            nSize += sizeof(long);//useCnt
            nSize += sizeof(long);//val1
            nSize += sizeof(long);//val2
            nSize += sizeof(uint);//stringVal.Length
            nSize += StreamHelper.defaultEncoder_.GetByteCount(stringVal);
            nSize += useResult.GetLength();
            nSize += sizeof(byte);//optional children count
            return nSize;
        }
        /// <summary>
        /// The order is seqKey, errorCode, userKey, the four longs, stringVal, useResult, then a
        /// count that is always zero. Load must mirror it exactly. If userKey or useResult returns
        /// false, the method stops, and the bytes written so far remain in the stream.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.seqKey);
            StreamHelper.Save(stream, this.errorCode);
            if (false == this.userKey.Save(stream)) return false;
            StreamHelper.Save(stream, this.itemUniqueNo);
            StreamHelper.Save(stream, this.useCnt);
            StreamHelper.Save(stream, this.val1);
            StreamHelper.Save(stream, this.val2);
            // Written with a length prefix that GetLength counts as a uint ahead of the encoded
            // bytes.
            StreamHelper.Save(stream, this.stringVal);
            if (false == this.useResult.Save(stream)) return false;
            byte nChildrenCount = 0;
            StreamHelper.Save(stream, nChildrenCount);
            return true;
        }
        /// <summary>
        /// Identical to Save except that it omits the trailing count, so LoadWithoutOptional is the
        /// matching reader.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.seqKey);
            StreamHelper.Save(stream, this.errorCode);
            if (false == this.userKey.Save(stream)) return false;
            StreamHelper.Save(stream, this.itemUniqueNo);
            StreamHelper.Save(stream, this.useCnt);
            StreamHelper.Save(stream, this.val1);
            StreamHelper.Save(stream, this.val2);
            StreamHelper.Save(stream, this.stringVal);
            if (false == this.useResult.Save(stream)) return false;
            return true;
        }

        /// <summary>
        /// Stops with false at the first load that fails. Fields read before that point, and any
        /// part of the nested objects already filled, keep their new values.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder)) return false;
            if (false == this.userKey.Load(stream, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.itemUniqueNo, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.useCnt, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.val1, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.val2, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.stringVal, bRequareByteOrder)) return false;
            // useResult is read after stringVal; swapping this with any earlier step would
            // misalign every later read.
            if (false == this.useResult.Load(stream, bRequareByteOrder)) return false;
            byte nChildrenCount = 0;
            if (false == StreamHelper.Load(stream, out nChildrenCount, bRequareByteOrder)) return false;
            // Optional children are consumed but not kept. Example: a count of 2 with entry low
            // bits 3 and 4 skips 8 bytes, then reads an int length of 10 and skips 10 bytes.
            for (uint nChildrenIndex = 0; nChildrenIndex < nChildrenCount; ++nChildrenIndex)
            {
                ushort wEntry = 0;
                if (false == StreamHelper.Load(stream, out wEntry, bRequareByteOrder)) return false;
                // The low three bits of the entry give the child's type; the upper bits are
                // discarded here.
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
                    // A string child's int length is read before skipping, so a length of 0 moves
                    // past nothing.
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
            if (false == StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder)) return false;
            if (false == this.userKey.Load(stream, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.itemUniqueNo, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.useCnt, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.val1, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.val2, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.stringVal, bRequareByteOrder)) return false;
            if (false == this.useResult.Load(stream, bRequareByteOrder)) return false;
            return true;
        }

        /// <summary>
        /// Returns "{}" when building the JSON fails partway.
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
            Json_root.Add(new JsonNumericValue("errorCode", this.errorCode));
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            if (!userKey.SaveJSON(Json_userKey)) return false;
            Json_root.Add(Json_userKey);
            // Longs go out as decimal strings and the two uint fields as numbers, so values above
            // 2^53 are not rounded by double-based JSON readers.
            Json_root.Add(new JsonStringValue("itemUniqueNo", this.itemUniqueNo.ToString()));
            Json_root.Add(new JsonStringValue("useCnt", this.useCnt.ToString()));
            Json_root.Add(new JsonStringValue("val1", this.val1.ToString()));
            Json_root.Add(new JsonStringValue("val2", this.val2.ToString()));
            Json_root.Add(new JsonStringValue("stringVal", this.stringVal));
            // useResult becomes a nested object under its own key. If its SaveJSON fails, the
            // whole call returns false after the earlier fields were already added.
            JsonObjectCollection Json_useResult = new JsonObjectCollection("useResult");
            if (!useResult.SaveJSON(Json_useResult)) return false;
            Json_root.Add(Json_useResult);

            return true;
        }
    };

}
