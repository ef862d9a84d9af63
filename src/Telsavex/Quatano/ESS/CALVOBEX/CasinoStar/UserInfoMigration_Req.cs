/*
 * Represents one message carrying a sequence key, two user keys (a source and a target), a name
 * string and a long code, with conversion to and from a binary stream and to JSON. Save and Load
 * handle the fields in one fixed order that differs from the declaration order, and both must keep
 * it. An optional-children count follows, which Save always writes as zero and Load reads and
 * skips past. The WithoutOptional pair leaves that count out. GetLength measures the same layout,
 * taking the two key sizes from the keys themselves and the name in encoded bytes.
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
    /// Callers fill the public fields directly before saving and read them after loading.
    /// </summary>
    public class UserInfoMigration_Req : IDarMsg
    {
        public uint seqKey;
        public string name;
        public long code;
        public Telsavex.Quatano.Odin.UserManager.UserKey sourceUserKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        /// <summary>
        /// Both keys are created with the object and are never reassigned. Clear resets each in
        /// place, while Init leaves them as they are.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserKey targetUserKey = new Telsavex.Quatano.Odin.UserManager.UserKey();


        public static uint msgid_ = 546273050;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::UserInfoMigration_Req";

        public UserInfoMigration_Req()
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
        /// Resets seqKey and code and sets name to String.Empty; the two user keys are left alone.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            name = String.Empty;
            code = 0;
        }
        /// <summary>
        /// Resets every field, including both user keys, so a reused instance carries nothing over.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;
            sourceUserKey.Clear();
            targetUserKey.Clear();
            name = String.Empty;
            code = 0;
        }

		public IDarMsg NewInstance() 
		{
			return new UserInfoMigration_Req();
		}

        /// <summary>
        /// The fixed parts come to 4+4+8+1 = 17 bytes, plus both key lengths and the encoded bytes
        /// of name. With two 12-byte keys and a name that encodes to 6 bytes, the total is 47. The
        /// name is measured in bytes by defaultEncoder_, not in characters.
        /// </summary>
        public int GetLength()
        {
            int nSize = 0;
            nSize += sizeof(uint);//seqKey
            nSize += sourceUserKey.GetLength();
            nSize += targetUserKey.GetLength();
            nSize += sizeof(uint);//name.Length
            nSize += StreamHelper.defaultEncoder_.GetByteCount(name);
            nSize += sizeof(long);//code
            nSize += sizeof(byte);//optional children count
            return nSize;
        }
        /// <summary>
        /// The order is seqKey, sourceUserKey, targetUserKey, name, code, then a zero count, so
        /// name is written after the keys even though it is declared before them. Reversing the two
        /// keys here without doing the same in Load would swap them on read. A false from either
        /// key stops the write with partial output already in the stream.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.seqKey);
            if (false == this.sourceUserKey.Save(stream)) return false;
            if (false == this.targetUserKey.Save(stream)) return false;
            StreamHelper.Save(stream, this.name);
            StreamHelper.Save(stream, this.code);
            byte nChildrenCount = 0;
            StreamHelper.Save(stream, nChildrenCount);
            return true;
        }
        /// <summary>
        /// Writes one byte less than GetLength reports, because the count is left out; pair it with
        /// LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.seqKey);
            if (false == this.sourceUserKey.Save(stream)) return false;
            if (false == this.targetUserKey.Save(stream)) return false;
            StreamHelper.Save(stream, this.name);
            StreamHelper.Save(stream, this.code);
            return true;
        }

        /// <summary>
        /// Mirrors Save's order step by step and returns false at the first failure. Fields filled
        /// before that failure keep their new values.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) return false;
            if (false == this.sourceUserKey.Load(stream, bRequareByteOrder)) return false;
            if (false == this.targetUserKey.Load(stream, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.name, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.code, bRequareByteOrder)) return false;
            byte nChildrenCount = 0;
            if (false == StreamHelper.Load(stream, out nChildrenCount, bRequareByteOrder)) return false;
            // Each optional child is skipped. Example: a count of 1 with entry low bits 1 skips 2
            // bytes, and the method returns true.
            for (uint nChildrenIndex = 0; nChildrenIndex < nChildrenCount; ++nChildrenIndex)
            {
                ushort wEntry = 0;
                if (false == StreamHelper.Load(stream, out wEntry, bRequareByteOrder)) return false;
                // Only the low three bits pick the child's size; the remaining bits are not used
                // here.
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
                    // A string child is skipped by reading its int length first and then moving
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
            if (false == this.sourceUserKey.Load(stream, bRequareByteOrder)) return false;
            if (false == this.targetUserKey.Load(stream, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.name, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.code, bRequareByteOrder)) return false;
            return true;
        }

        /// <summary>
        /// Returns "{}" when either key fails to produce its JSON.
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
            // Each key becomes its own nested object. The source key is serialized first, and a
            // failure in either key aborts the rest.
            JsonObjectCollection Json_sourceUserKey = new JsonObjectCollection("sourceUserKey");
            if (!sourceUserKey.SaveJSON(Json_sourceUserKey)) return false;
            Json_root.Add(Json_sourceUserKey);
            JsonObjectCollection Json_targetUserKey = new JsonObjectCollection("targetUserKey");
            if (!targetUserKey.SaveJSON(Json_targetUserKey)) return false;
            Json_root.Add(Json_targetUserKey);
            Json_root.Add(new JsonStringValue("name", this.name));
            // code is written as a decimal string, so its full 64-bit value survives readers that
            // parse JSON numbers as doubles.
            Json_root.Add(new JsonStringValue("code", this.code.ToString()));

            return true;
        }
    };

}
