/*
 * Carries a stand-up-table response of two uint fields as an IDarMsg that can be written to and
 * read from a binary stream or rendered as JSON. Save writes both fields and an empty optional
 * block. Load reads them, then skips every optional entry it finds, since this type defines no
 * optional tags. The WithoutOptional methods leave out the optional count byte.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
public class StandupTable_Res : IDarMsg
{
    public static uint msgid_ = 3268709507;
    public static string msgname_ = "CALVOBEX::CasinoStar::StandupTable_Res";
    public uint seqKey; // [0]
    public uint errorcode; // [1]

    public StandupTable_Res()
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
        seqKey = 0;
        errorcode = 0;
    }

    public void Clear()
    {
        seqKey = 0;
        errorcode = 0;
    }

    public IDarMsg NewInstance()
    {
        return new StandupTable_Res();
    }

    /// <summary>
    /// 4 + 4 for the fields plus 1 for the optional count gives 9 bytes, the size Save writes;
    /// SaveWithoutOptional writes 8.
    /// </summary>
    public int GetLength()
    {
        int iLen = 0;
        iLen += 4; // seqKey
        iLen += 4; // errorcode
        iLen++; // OptionalSize
        return iLen;
    }

    public bool Save(System.IO.BinaryWriter stream)
    {
        StreamHelper.Save(stream, seqKey);
        StreamHelper.Save(stream, errorcode);
        // A count of 0 tells Load that no optional headers follow errorcode.
        byte byOptionalSize = (byte)0;
        StreamHelper.Save(stream, byOptionalSize);
        return true;
    }

    public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
    {
        StreamHelper.Save(stream, seqKey);
        StreamHelper.Save(stream, errorcode);
        return true;
    }

    /// <summary>
    /// Returns false on the first failed read; bRequareByteOrder is forwarded to every
    /// StreamHelper.Load.
    /// </summary>
    public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
            return false;
        // Optionals
        {
            byte OptionalSize = 0;
            if (!StreamHelper.Load(stream, out OptionalSize, bRequareByteOrder))
                return false;
            // Each entry is a ushort header whose low three bits choose how much to skip; the tag
            // bits are ignored. For example, header 0x000C has type 4, so an int length is read
            // and that many bytes are skipped.
            for (uint i = 0; i < OptionalSize; i++)
            {
                ushort Optional = 0;
                if (!StreamHelper.Load(stream, out Optional, bRequareByteOrder))
                    return false;
                ushort OptionalType = (ushort)(Optional & 7);
                if (OptionalType == 0)
                    StreamHelper.Skip(stream, 1);
                else if (OptionalType == 1)
                    StreamHelper.Skip(stream, 2);
                else if (OptionalType == 2)
                    StreamHelper.Skip(stream, 4);
                else if (OptionalType == 3)
                    StreamHelper.Skip(stream, 8);
                else if (OptionalType == 4)
                {
                    int Length = 0;
                    if (!StreamHelper.Load(stream, out Length, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, Length);
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Counterpart of SaveWithoutOptional: reads only the two fields, so on a stream from Save the
    /// optional count byte stays unread.
    /// </summary>
    public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
            return false;
        return true;
    }

    public override string ToString()
    {
        JsonObjectCollection Json_root = new JsonObjectCollection();
        if (!SaveJSON(Json_root))
            return "{}";
        return Json_root.ToString();
    }

    // JSON Saver
    public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
    {
        // Widening to long keeps every uint value exactly, including those above int.MaxValue such
        // as 4294967295.
        Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
        Json_root.Add(new JsonNumericValue("errorcode", (long)errorcode));
        return true;
    }
}
}
