/*
 * Six message types, paired as a request and a response for each of three operations, that carry a
 * few numeric fields plus nested user-key and result objects. Each type reports a fixed numeric id
 * and name, computes its encoded size, writes its fields to a BinaryWriter in a fixed order, reads
 * them back in the same order, and renders itself as JSON for ToString. GetLength, Save and Load
 * must list the fields in the same order and with the same widths, or sizes and decoding fall out
 * of step. Save ends with a one-byte count of optional entries that is always zero. Load reads
 * that count and skips any entries a sender appended, choosing each entry's width from a type code
 * in the low three bits of its slot.
 */
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    #pragma warning disable 1591
    /// <summary>
    /// Request message for adding safe stones; on the wire its fields run seqKey, userKey,
    /// stoneType, addCnt, then the optional-count byte written by Save.
    /// </summary>
    public class AddSBSafeStone_Req : IDarMsg
    {
        /// <summary>
        /// Returned by GetMessageId; the six classes here each use a different value, so a receiver
        /// can tell the message types apart by this number.
        /// </summary>
        public static uint msgid_ = 1006422018u;
        public static string msgname_ = "CALVOBEX::CasinoStar::AddSBSafeStone_Req";
        /// <summary>
        /// Always the first field written and read, in requests and responses alike.
        /// </summary>
        public uint seqKey;
        public int stoneType;
        public int addCnt;
        /// <summary>
        /// Created once with the object; Init does not touch it, Clear resets it in place, and Load
        /// fills the same instance rather than replacing it.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        /// <summary>
        /// Running Init here starts every numeric field at zero before any Load.
        /// </summary>
        public AddSBSafeStone_Req()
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
        /// Resets only the numeric fields; userKey keeps whatever it held, so Clear is the call
        /// that resets the whole message.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            stoneType = 0;
            addCnt = 0;
        }
        /// <summary>
        /// Same zeroing as Init plus userKey.Clear(), which makes one instance reusable across
        /// several Load calls.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;
            userKey.Clear();
            stoneType = 0;
            addCnt = 0;
        }
        /// <summary>
        /// Returns a fresh, zeroed message of the same type; none of this instance's field values
        /// are carried over.
        /// </summary>
        public Telsavex.Quatano.IDarMsg NewInstance()
        {
            return new AddSBSafeStone_Req();
        }
        /// <summary>
        /// Adds 4 bytes for each uint or int field, the nested key's own length, and 1 byte for the
        /// optional count; for a key of U bytes that is 4 + U + 4 + 4 + 1 = U + 13.
        /// </summary>
        public int GetLength()
        {
            int __dar_length__ = 0;
            __dar_length__ += 4;
            __dar_length__ += userKey.GetLength();
            __dar_length__ += 4;
            __dar_length__ += 4;
            // Only the count byte is counted, because Save writes a zero count and no optional
            // entries follow it.
            ++__dar_length__;
            // optional holder
            return __dar_length__;
        }
        /// <summary>
        /// Writes the fields in the order GetLength counts them; if userKey.Save fails it returns
        /// false with seqKey already in the stream, so the caller should discard that partial
        /// output.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (!userKey.Save(stream))
                return false;
            StreamHelper.Save(stream, stoneType);
            StreamHelper.Save(stream, addCnt);
            // A zero count tells Load on the other side that no optional entries follow.
            byte optionalHolder = 0;
            StreamHelper.Save(stream, optionalHolder);
            return true;
        }
        /// <summary>
        /// Produces the same bytes as Save minus the trailing count, so its output is GetLength() -
        /// 1 bytes long; only LoadWithoutOptional reads it back correctly.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (!userKey.Save(stream))
                return false;
            StreamHelper.Save(stream, stoneType);
            StreamHelper.Save(stream, addCnt);
            return true;
        }
        /// <summary>
        /// Reads the fields in the order Save wrote them and stops at the first failed read; fields
        /// read before the failure keep their new values. bRequareByteOrder is passed unchanged to
        /// every StreamHelper.Load and to the nested Load.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!userKey.Load(stream, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out stoneType, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out addCnt, bRequareByteOrder))
                return false;
            // The count is one byte, so at most 255 optional entries can follow.
            byte optionalHolder = 0;
            if (!StreamHelper.Load(stream, out optionalHolder, bRequareByteOrder))
                return false;
            // This type defines no optional fields, so each entry is read only to move past it and
            // keep the stream aligned for whatever follows the message.
            for (uint optionalId=0; optionalId<optionalHolder; ++optionalId)
            {
                ushort optionalslot_ = 0;
                if (!StreamHelper.Load(stream, out optionalslot_, bRequareByteOrder))
                    return false;
                // Only the low three bits of the slot pick the entry's width; the upper thirteen
                // bits are read but not used here. For example, a slot of 0x000A gives 0x000A &
                // 0x7 = 2, so 4 bytes are skipped.
                ushort dar_type = unchecked ((ushort)(optionalslot_ & 0x7) );
                if (dar_type == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (dar_type == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (dar_type == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (dar_type == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (dar_type == 4)
                {
                    // Type 4 is variable length: a 4-byte size comes first, then that many bytes
                    // are skipped.
                    int size_ = 0;
                    if (!StreamHelper.Load(stream, out size_, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, size_);
                }
            }
            // Slot codes 5 to 7 match no branch, so for them only the 2-byte slot itself is
            // consumed.
            return true;
        }
        /// <summary>
        /// Counterpart to SaveWithoutOptional: it reads no count byte, so on a stream written by
        /// Save it leaves that byte unread.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!userKey.Load(stream, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out stoneType, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out addCnt, bRequareByteOrder))
                return false;
            return true;
        }
        /// <summary>
        /// Builds the JSON through SaveJSON and falls back to "{}" when a nested object fails,
        /// discarding anything already collected.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection json_root = new JsonObjectCollection();
            if(!SaveJSON(json_root))
                return "{}";
            return json_root.ToString();
        }
        /// <summary>
        /// Adds entries to the caller's collection in field order; if userKey fails, seqKey has
        /// already been added, so the collection is left partly filled when false is returned.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            {
                // The key is written as a nested object named "userKey" rather than flattened into
                // the root.
                JsonObjectCollection __Json_userKey__ = new JsonObjectCollection("userKey");
                if (!userKey.SaveJSON(__Json_userKey__))
                    return false;
                Json_root.Add(__Json_userKey__);
            }
            Json_root.Add(new JsonNumericValue("stoneType", stoneType));
            Json_root.Add(new JsonNumericValue("addCnt", addCnt));
            return true;
        }
    }
    /// <summary>
    /// Response to AddSBSafeStone_Req: the same fields plus errorcode right after seqKey and a
    /// result object after addCnt, with the optional-count byte last.
    /// </summary>
    public class AddSBSafeStone_Res : IDarMsg
    {
        public static uint msgid_ = 502934363u;
        public static string msgname_ = "CALVOBEX::CasinoStar::AddSBSafeStone_Res";
        public uint seqKey;
        /// <summary>
        /// Read and written second, between seqKey and userKey, in every response type here.
        /// </summary>
        public uint errorcode;
        public int stoneType;
        public int addCnt;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        /// <summary>
        /// Nested result object, the last field before the optional count; like userKey it is
        /// created once and only cleared, never replaced.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.AddSBSafeStoneResult result = new Telsavex.Quatano.Odin.UserManager.AddSBSafeStoneResult();
        public AddSBSafeStone_Res()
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
        /// Zeroes the four numeric fields only; userKey and result keep their contents until Clear
        /// runs.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            errorcode = 0;
            stoneType = 0;
            addCnt = 0;
        }
        /// <summary>
        /// Resets both nested objects as well, which Init does not.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;
            errorcode = 0;
            userKey.Clear();
            stoneType = 0;
            addCnt = 0;
            result.Clear();
        }
        public Telsavex.Quatano.IDarMsg NewInstance()
        {
            return new AddSBSafeStone_Res();
        }
        /// <summary>
        /// Two 4-byte headers, the key, two 4-byte ints, the result and the count byte: with a key
        /// of U bytes and a result of R bytes the total is U + R + 17.
        /// </summary>
        public int GetLength()
        {
            int __dar_length__ = 0;
            __dar_length__ += 4;
            __dar_length__ += 4;
            __dar_length__ += userKey.GetLength();
            __dar_length__ += 4;
            __dar_length__ += 4;
            __dar_length__ += result.GetLength();
            ++__dar_length__;
            // optional holder
            return __dar_length__;
        }
        /// <summary>
        /// Field order: seqKey, errorcode, userKey, stoneType, addCnt, result, count byte. Either
        /// nested Save can fail and end the call with earlier fields already written.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (!userKey.Save(stream))
                return false;
            StreamHelper.Save(stream, stoneType);
            StreamHelper.Save(stream, addCnt);
            // A failed result.Save returns before the count byte is written, so the stream then
            // ends early.
            if (!result.Save(stream))
                return false;
            byte optionalHolder = 0;
            StreamHelper.Save(stream, optionalHolder);
            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (!userKey.Save(stream))
                return false;
            StreamHelper.Save(stream, stoneType);
            StreamHelper.Save(stream, addCnt);
            if (!result.Save(stream))
                return false;
            return true;
        }
        /// <summary>
        /// Must read in exactly the order Save writes, including errorcode as the second 4-byte
        /// value; a missing or extra read shifts every later field.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
                return false;
            if (!userKey.Load(stream, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out stoneType, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out addCnt, bRequareByteOrder))
                return false;
            if (!result.Load(stream, bRequareByteOrder))
                return false;
            byte optionalHolder = 0;
            if (!StreamHelper.Load(stream, out optionalHolder, bRequareByteOrder))
                return false;
            // Same skipping loop as the request: each entry's width comes from its slot's low
            // three bits, so unknown trailing data does not block reading.
            for (uint optionalId=0; optionalId<optionalHolder; ++optionalId)
            {
                ushort optionalslot_ = 0;
                if (!StreamHelper.Load(stream, out optionalslot_, bRequareByteOrder))
                    return false;
                // For example, a slot of 0x0013 gives 0x13 & 0x7 = 3, so 8 bytes are skipped.
                ushort dar_type = unchecked ((ushort)(optionalslot_ & 0x7) );
                if (dar_type == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (dar_type == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (dar_type == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (dar_type == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (dar_type == 4)
                {
                    int size_ = 0;
                    if (!StreamHelper.Load(stream, out size_, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, size_);
                }
            }
            return true;
        }
        /// <summary>
        /// Reads through result and stops there, matching the bytes from SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
                return false;
            if (!userKey.Load(stream, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out stoneType, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out addCnt, bRequareByteOrder))
                return false;
            if (!result.Load(stream, bRequareByteOrder))
                return false;
            return true;
        }
        public override string ToString()
        {
            JsonObjectCollection json_root = new JsonObjectCollection();
            if(!SaveJSON(json_root))
                return "{}";
            return json_root.ToString();
        }
        /// <summary>
        /// JSON keys follow wire order; the two nested objects become sub-objects named "userKey"
        /// and "result".
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorcode", errorcode));
            {
                JsonObjectCollection __Json_userKey__ = new JsonObjectCollection("userKey");
                if (!userKey.SaveJSON(__Json_userKey__))
                    return false;
                Json_root.Add(__Json_userKey__);
            }
            Json_root.Add(new JsonNumericValue("stoneType", stoneType));
            Json_root.Add(new JsonNumericValue("addCnt", addCnt));
            {
                // Reached only if userKey succeeded; a failure here leaves the four earlier
                // entries in Json_root.
                JsonObjectCollection __Json_result__ = new JsonObjectCollection("result");
                if (!result.SaveJSON(__Json_result__))
                    return false;
                Json_root.Add(__Json_result__);
            }
            return true;
        }
    }
    /// <summary>
    /// Request message for adding secret boxes; it carries seqKey, userKey and addCnt with no type
    /// field, so its layout is seqKey, userKey, addCnt, count byte.
    /// </summary>
    public class AddSBSecretBox_Req : IDarMsg
    {
        /// <summary>
        /// The message id; GetMessageId returns it unchanged.
        /// </summary>
        public static uint msgid_ = 4162695122u;
        public static string msgname_ = "CALVOBEX::CasinoStar::AddSBSecretBox_Req";
        public uint seqKey;
        public int addCnt;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        public AddSBSecretBox_Req()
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
        /// Zeroes seqKey and addCnt; userKey is left to Clear.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            addCnt = 0;
        }
        /// <summary>
        /// Resets userKey along with both numeric fields.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;
            userKey.Clear();
            addCnt = 0;
        }
        public Telsavex.Quatano.IDarMsg NewInstance()
        {
            return new AddSBSecretBox_Req();
        }
        /// <summary>
        /// One fewer int than the safe-stone request: 4 + U + 4 + 1 = U + 9 bytes for a key of U
        /// bytes.
        /// </summary>
        public int GetLength()
        {
            int __dar_length__ = 0;
            __dar_length__ += 4;
            __dar_length__ += userKey.GetLength();
            __dar_length__ += 4;
            ++__dar_length__;
            // optional holder
            return __dar_length__;
        }
        /// <summary>
        /// Writes seqKey, userKey, addCnt and a zero count; a failed userKey.Save stops before
        /// addCnt.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (!userKey.Save(stream))
                return false;
            StreamHelper.Save(stream, addCnt);
            byte optionalHolder = 0;
            StreamHelper.Save(stream, optionalHolder);
            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (!userKey.Save(stream))
                return false;
            StreamHelper.Save(stream, addCnt);
            return true;
        }
        /// <summary>
        /// Reads seqKey, userKey, addCnt and the count, then skips any optional entries; returns
        /// false at the first failed read.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!userKey.Load(stream, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out addCnt, bRequareByteOrder))
                return false;
            byte optionalHolder = 0;
            if (!StreamHelper.Load(stream, out optionalHolder, bRequareByteOrder))
                return false;
            // Runs once per counted entry; with a count of 0, as Save writes, the loop body never
            // runs.
            for (uint optionalId=0; optionalId<optionalHolder; ++optionalId)
            {
                ushort optionalslot_ = 0;
                if (!StreamHelper.Load(stream, out optionalslot_, bRequareByteOrder))
                    return false;
                ushort dar_type = unchecked ((ushort)(optionalslot_ & 0x7) );
                if (dar_type == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (dar_type == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (dar_type == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (dar_type == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (dar_type == 4)
                {
                    // The size is read with the same bRequareByteOrder setting as every other
                    // field before being used as the skip length.
                    int size_ = 0;
                    if (!StreamHelper.Load(stream, out size_, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, size_);
                }
            }
            return true;
        }
        /// <summary>
        /// Reads the three fields and nothing more.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!userKey.Load(stream, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out addCnt, bRequareByteOrder))
                return false;
            return true;
        }
        public override string ToString()
        {
            JsonObjectCollection json_root = new JsonObjectCollection();
            if(!SaveJSON(json_root))
                return "{}";
            return json_root.ToString();
        }
        /// <summary>
        /// Adds seqKey, a nested "userKey" object, then addCnt.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            {
                JsonObjectCollection __Json_userKey__ = new JsonObjectCollection("userKey");
                if (!userKey.SaveJSON(__Json_userKey__))
                    return false;
                Json_root.Add(__Json_userKey__);
            }
            Json_root.Add(new JsonNumericValue("addCnt", addCnt));
            return true;
        }
    }
    /// <summary>
    /// Response to AddSBSecretBox_Req: seqKey, errorcode, userKey, addCnt and a nested result, then
    /// the count byte.
    /// </summary>
    public class AddSBSecretBox_Res : IDarMsg
    {
        public static uint msgid_ = 3207421183u;
        public static string msgname_ = "CALVOBEX::CasinoStar::AddSBSecretBox_Res";
        public uint seqKey;
        public uint errorcode;
        public int addCnt;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        /// <summary>
        /// Box result object, sized by its own GetLength and encoded by its own Save and Load.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.AddSBBoxResult result = new Telsavex.Quatano.Odin.UserManager.AddSBBoxResult();
        public AddSBSecretBox_Res()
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
        /// Resets errorcode too, but not userKey or result.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            errorcode = 0;
            addCnt = 0;
        }
        /// <summary>
        /// Full reset, nested objects included.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;
            errorcode = 0;
            userKey.Clear();
            addCnt = 0;
            result.Clear();
        }
        public Telsavex.Quatano.IDarMsg NewInstance()
        {
            return new AddSBSecretBox_Res();
        }
        /// <summary>
        /// 4 + 4 + U + 4 + R + 1, that is U + R + 13 bytes for a key of U bytes and a result of R
        /// bytes.
        /// </summary>
        public int GetLength()
        {
            int __dar_length__ = 0;
            __dar_length__ += 4;
            __dar_length__ += 4;
            __dar_length__ += userKey.GetLength();
            __dar_length__ += 4;
            __dar_length__ += result.GetLength();
            ++__dar_length__;
            // optional holder
            return __dar_length__;
        }
        /// <summary>
        /// Same order as GetLength counts; the nested key and result can each end the write early
        /// with false.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (!userKey.Save(stream))
                return false;
            StreamHelper.Save(stream, addCnt);
            if (!result.Save(stream))
                return false;
            byte optionalHolder = 0;
            StreamHelper.Save(stream, optionalHolder);
            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (!userKey.Save(stream))
                return false;
            StreamHelper.Save(stream, addCnt);
            if (!result.Save(stream))
                return false;
            return true;
        }
        /// <summary>
        /// Any failed read, nested ones included, returns false at once; later fields keep their
        /// earlier values.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
                return false;
            if (!userKey.Load(stream, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out addCnt, bRequareByteOrder))
                return false;
            if (!result.Load(stream, bRequareByteOrder))
                return false;
            byte optionalHolder = 0;
            if (!StreamHelper.Load(stream, out optionalHolder, bRequareByteOrder))
                return false;
            for (uint optionalId=0; optionalId<optionalHolder; ++optionalId)
            {
                ushort optionalslot_ = 0;
                if (!StreamHelper.Load(stream, out optionalslot_, bRequareByteOrder))
                    return false;
                // The mask keeps values 0 to 7; codes 0 to 3 skip 1, 2, 4 or 8 bytes.
                ushort dar_type = unchecked ((ushort)(optionalslot_ & 0x7) );
                if (dar_type == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (dar_type == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (dar_type == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (dar_type == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (dar_type == 4)
                {
                    // A length-prefixed entry: for example a size of 6 makes the skip cover the
                    // next 6 bytes after the 4-byte size.
                    int size_ = 0;
                    if (!StreamHelper.Load(stream, out size_, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, size_);
                }
            }
            return true;
        }
        /// <summary>
        /// Stops after result, with no count byte and no optional entries.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
                return false;
            if (!userKey.Load(stream, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out addCnt, bRequareByteOrder))
                return false;
            if (!result.Load(stream, bRequareByteOrder))
                return false;
            return true;
        }
        public override string ToString()
        {
            JsonObjectCollection json_root = new JsonObjectCollection();
            if(!SaveJSON(json_root))
                return "{}";
            return json_root.ToString();
        }
        /// <summary>
        /// Two numeric entries, nested "userKey", addCnt, then nested "result"; it returns false on
        /// the first nested failure.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorcode", errorcode));
            {
                JsonObjectCollection __Json_userKey__ = new JsonObjectCollection("userKey");
                if (!userKey.SaveJSON(__Json_userKey__))
                    return false;
                Json_root.Add(__Json_userKey__);
            }
            Json_root.Add(new JsonNumericValue("addCnt", addCnt));
            {
                JsonObjectCollection __Json_result__ = new JsonObjectCollection("result");
                if (!result.SaveJSON(__Json_result__))
                    return false;
                Json_root.Add(__Json_result__);
            }
            return true;
        }
    }
    /// <summary>
    /// Request message for adding secret keys; its layout is the same as the secret-box request
    /// (seqKey, userKey, addCnt, count byte), only the id and name differ.
    /// </summary>
    public class AddSBSecretKey_Req : IDarMsg
    {
        /// <summary>
        /// Its own id, separate from the secret-box request that shares this layout.
        /// </summary>
        public static uint msgid_ = 2133996754u;
        public static string msgname_ = "CALVOBEX::CasinoStar::AddSBSecretKey_Req";
        public uint seqKey;
        public int addCnt;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        public AddSBSecretKey_Req()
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
        /// Zeroes only the two numeric fields.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            addCnt = 0;
        }
        /// <summary>
        /// Clears the nested key as well.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;
            userKey.Clear();
            addCnt = 0;
        }
        public Telsavex.Quatano.IDarMsg NewInstance()
        {
            return new AddSBSecretKey_Req();
        }
        /// <summary>
        /// Same arithmetic as the secret-box request: U + 9 bytes for a key of U bytes.
        /// </summary>
        public int GetLength()
        {
            int __dar_length__ = 0;
            __dar_length__ += 4;
            __dar_length__ += userKey.GetLength();
            __dar_length__ += 4;
            ++__dar_length__;
            // optional holder
            return __dar_length__;
        }
        /// <summary>
        /// Writes seqKey, userKey, addCnt and a zero count byte.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (!userKey.Save(stream))
                return false;
            StreamHelper.Save(stream, addCnt);
            byte optionalHolder = 0;
            StreamHelper.Save(stream, optionalHolder);
            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (!userKey.Save(stream))
                return false;
            StreamHelper.Save(stream, addCnt);
            return true;
        }
        /// <summary>
        /// Decodes in the order Save wrote, then reads the optional count and skips the entries.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!userKey.Load(stream, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out addCnt, bRequareByteOrder))
                return false;
            byte optionalHolder = 0;
            if (!StreamHelper.Load(stream, out optionalHolder, bRequareByteOrder))
                return false;
            // Each entry costs a 2-byte slot plus a width taken from the slot's type code.
            for (uint optionalId=0; optionalId<optionalHolder; ++optionalId)
            {
                ushort optionalslot_ = 0;
                if (!StreamHelper.Load(stream, out optionalslot_, bRequareByteOrder))
                    return false;
                ushort dar_type = unchecked ((ushort)(optionalslot_ & 0x7) );
                if (dar_type == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (dar_type == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (dar_type == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (dar_type == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (dar_type == 4)
                {
                    int size_ = 0;
                    if (!StreamHelper.Load(stream, out size_, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, size_);
                }
            }
            return true;
        }
        /// <summary>
        /// Pairs only with SaveWithoutOptional, which writes no count byte.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!userKey.Load(stream, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out addCnt, bRequareByteOrder))
                return false;
            return true;
        }
        /// <summary>
        /// Returns "{}" if SaveJSON reports a nested failure.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection json_root = new JsonObjectCollection();
            if(!SaveJSON(json_root))
                return "{}";
            return json_root.ToString();
        }
        /// <summary>
        /// Entries seqKey, "userKey" and addCnt, in that order.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            {
                JsonObjectCollection __Json_userKey__ = new JsonObjectCollection("userKey");
                if (!userKey.SaveJSON(__Json_userKey__))
                    return false;
                Json_root.Add(__Json_userKey__);
            }
            Json_root.Add(new JsonNumericValue("addCnt", addCnt));
            return true;
        }
    }
    /// <summary>
    /// Response to AddSBSecretKey_Req: seqKey, errorcode, userKey, addCnt and a nested result
    /// object, then the count byte.
    /// </summary>
    public class AddSBSecretKey_Res : IDarMsg
    {
        public static uint msgid_ = 450730947u;
        public static string msgname_ = "CALVOBEX::CasinoStar::AddSBSecretKey_Res";
        public uint seqKey;
        public uint errorcode;
        public int addCnt;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        /// <summary>
        /// Key-list result, sized, written and read by its own methods; Clear resets it in place.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.AddSBKeyInfoListResult result = new Telsavex.Quatano.Odin.UserManager.AddSBKeyInfoListResult();
        public AddSBSecretKey_Res()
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
        /// Leaves both nested objects untouched.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            errorcode = 0;
            addCnt = 0;
        }
        /// <summary>
        /// Also clears userKey and result, so a reused instance starts fully reset.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;
            errorcode = 0;
            userKey.Clear();
            addCnt = 0;
            result.Clear();
        }
        public Telsavex.Quatano.IDarMsg NewInstance()
        {
            return new AddSBSecretKey_Res();
        }
        /// <summary>
        /// U + R + 13 bytes: two 4-byte headers, the key, the 4-byte addCnt, the result and the
        /// count byte.
        /// </summary>
        public int GetLength()
        {
            int __dar_length__ = 0;
            __dar_length__ += 4;
            __dar_length__ += 4;
            __dar_length__ += userKey.GetLength();
            __dar_length__ += 4;
            __dar_length__ += result.GetLength();
            ++__dar_length__;
            // optional holder
            return __dar_length__;
        }
        /// <summary>
        /// Field order seqKey, errorcode, userKey, addCnt, result, count; a nested failure returns
        /// false with the earlier bytes already written.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (!userKey.Save(stream))
                return false;
            StreamHelper.Save(stream, addCnt);
            if (!result.Save(stream))
                return false;
            byte optionalHolder = 0;
            StreamHelper.Save(stream, optionalHolder);
            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (!userKey.Save(stream))
                return false;
            StreamHelper.Save(stream, addCnt);
            if (!result.Save(stream))
                return false;
            return true;
        }
        /// <summary>
        /// Same sequence as Save, ending with the optional count and the skipping loop.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
                return false;
            if (!userKey.Load(stream, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out addCnt, bRequareByteOrder))
                return false;
            if (!result.Load(stream, bRequareByteOrder))
                return false;
            byte optionalHolder = 0;
            if (!StreamHelper.Load(stream, out optionalHolder, bRequareByteOrder))
                return false;
            // Skips each trailing entry by its low-three-bit type code so the stream position
            // stays correct after the message.
            for (uint optionalId=0; optionalId<optionalHolder; ++optionalId)
            {
                ushort optionalslot_ = 0;
                if (!StreamHelper.Load(stream, out optionalslot_, bRequareByteOrder))
                    return false;
                ushort dar_type = unchecked ((ushort)(optionalslot_ & 0x7) );
                if (dar_type == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (dar_type == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (dar_type == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (dar_type == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (dar_type == 4)
                {
                    // The 4-byte size read here sets how many bytes the next Skip passes over.
                    int size_ = 0;
                    if (!StreamHelper.Load(stream, out size_, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, size_);
                }
            }
            return true;
        }
        /// <summary>
        /// Reads through result and leaves the stream there, with no count byte read.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
                return false;
            if (!userKey.Load(stream, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out addCnt, bRequareByteOrder))
                return false;
            if (!result.Load(stream, bRequareByteOrder))
                return false;
            return true;
        }
        /// <summary>
        /// Serialises through SaveJSON, giving "{}" on failure.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection json_root = new JsonObjectCollection();
            if(!SaveJSON(json_root))
                return "{}";
            return json_root.ToString();
        }
        /// <summary>
        /// JSON entries in wire order, with userKey and result as nested objects.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorcode", errorcode));
            {
                JsonObjectCollection __Json_userKey__ = new JsonObjectCollection("userKey");
                if (!userKey.SaveJSON(__Json_userKey__))
                    return false;
                Json_root.Add(__Json_userKey__);
            }
            Json_root.Add(new JsonNumericValue("addCnt", addCnt));
            {
                JsonObjectCollection __Json_result__ = new JsonObjectCollection("result");
                if (!result.SaveJSON(__Json_result__))
                    return false;
                Json_root.Add(__Json_result__);
            }
            return true;
        }
    }
    #pragma warning restore 1591
}
