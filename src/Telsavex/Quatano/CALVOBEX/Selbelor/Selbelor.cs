/*
 * Two fixed-layout binary messages that implement IDarMsg, each with a numeric id and a name,
 * reset by Init or Clear, written and read through StreamHelper, and rendered as JSON by ToString.
 * Save writes the required fields and then a one-byte count of optional extras, which is zero in
 * both classes. Load reads the same fields and the count, then skips that many tagged extras. The
 * WithoutOptional pair leaves out the count byte, so a stream must be read by the pair that
 * matches its writer.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
    public class GetGPointExchangeMaster_Req : IDarMsg
    {
        public static UInt32 msgid_ = 1414302721;
        public static string msgname_ = "CALVOBEX::Selbelor::GetGPointExchangeMaster_Req";

        /// <summary>
        /// The only required field; the layout gives it 4 bytes.
        /// </summary>
        public UInt32 seqKey;

        public
        GetGPointExchangeMaster_Req()
        { Init(); }

        public UInt32 GetMessageId()
        { return msgid_; }

        public string GetMessageName()
        { return msgname_; }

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
            return new GetGPointExchangeMaster_Req();
        }

        public int GetLength()
        {
            // Gives the Save layout: 4 bytes for seqKey plus 1 count byte, so 5.
            // SaveWithoutOptional writes only the first 4.
            int nLen = 0;
            nLen += 4;
            nLen += 1;
            return nLen;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            // A zero count tells Load that no extras follow the fields.
            byte cb1 = 0;
            StreamHelper.Save(stream, cb1);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            return true;
        }

        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            byte cb1 = 0;
            if (false == StreamHelper.Load(stream, out cb1, bRequareByteOrder)) return false;
            // Each extra starts with a UInt16 tag whose low three bits set the payload size. 0, 1,
            // 2 and 3 skip 1, 2, 4 and 8 bytes. 4 reads an Int32 length and skips that many bytes.
            // Other values consume only the tag. For example, tag 10 gives 10 & 7 = 2, so 4 bytes
            // are skipped.
            for (UInt32 i = 0; i < cb1; i++)
            {
                UInt16 value;
                if (false == StreamHelper.Load(stream, out value, bRequareByteOrder)) return false;
                UInt16 ui16FieldNumber = (UInt16)(value & 7);
                if (ui16FieldNumber == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (ui16FieldNumber == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (ui16FieldNumber == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (ui16FieldNumber == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (ui16FieldNumber == 4)
                {
                    int length;
                    // If this read fails the method returns false, but seqKey has already been
                    // overwritten by then.
                    if (false == StreamHelper.Load(stream, out length, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, length);
                }
            }
            return true;
        }
        /// <summary>
        /// Reads seqKey only and expects no count byte, so it fits streams written by
        /// SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            // The result holds a single numeric member named seqKey.
            if (false == SaveJSON(Json_root)) return "{}";
            return Json_root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            return true;
        }
    }
}



namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
    /// <summary>
    /// Has the same wire scheme as the request, with two signed int fields written in declaration
    /// order.
    /// </summary>
    public class GostopRecordEx : IDarMsg
    {
        public static UInt32 msgid_ = 4162627979;
        public static string msgname_ = "CALVOBEX::Selbelor::GostopRecordEx";

        public int goRoundCount;
        public int gobakCount;

        public
        GostopRecordEx()
        { Init(); }

        public UInt32 GetMessageId()
        { return msgid_; }

        public string GetMessageName()
        { return msgname_; }

        public void Init()
        {
            goRoundCount = 0;
            gobakCount = 0;
        }

        public void Clear()
        {
            goRoundCount = 0;
            gobakCount = 0;
        }

        public IDarMsg NewInstance()
        {
            return new GostopRecordEx();
        }

        public int GetLength()
        {
            // The layout is 4 + 4 + 1 = 9 bytes: both ints and the count byte.
            int nLen = 0;
            nLen += 4;
            nLen += 4;
            nLen += 1;
            return nLen;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, goRoundCount);
            StreamHelper.Save(stream, gobakCount);
            // Writes no extras, so the byte count stays equal to GetLength.
            byte cb1 = 0;
            StreamHelper.Save(stream, cb1);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, goRoundCount);
            StreamHelper.Save(stream, gobakCount);
            return true;
        }

        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            // The read order must match the order in Save. Swapping the two lines would exchange
            // the values without any error.
            if (false == StreamHelper.Load(stream, out goRoundCount, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out gobakCount, bRequareByteOrder)) return false;
            byte cb1 = 0;
            if (false == StreamHelper.Load(stream, out cb1, bRequareByteOrder)) return false;
            // Skips extras as in the request. For example, a tag with low bits 4 and a length of 3
            // uses 2 + 4 + 3 = 9 bytes.
            for (UInt32 i = 0; i < cb1; i++)
            {
                UInt16 value;
                if (false == StreamHelper.Load(stream, out value, bRequareByteOrder)) return false;
                UInt16 ui16FieldNumber = (UInt16)(value & 7);
                if (ui16FieldNumber == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (ui16FieldNumber == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (ui16FieldNumber == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (ui16FieldNumber == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (ui16FieldNumber == 4)
                {
                    int length;
                    if (false == StreamHelper.Load(stream, out length, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, length);
                }
            }
            return true;
        }
        /// <summary>
        /// Reads the two ints, 8 bytes, with no count byte, to match SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (false == StreamHelper.Load(stream, out goRoundCount, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out gobakCount, bRequareByteOrder)) return false;
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (false == SaveJSON(Json_root)) return "{}";
            return Json_root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // The JSON keys are the field names, in the same order as the binary layout.
            Json_root.Add(new JsonNumericValue("goRoundCount", goRoundCount));
            Json_root.Add(new JsonNumericValue("gobakCount", gobakCount));
            return true;
        }
    }
}
