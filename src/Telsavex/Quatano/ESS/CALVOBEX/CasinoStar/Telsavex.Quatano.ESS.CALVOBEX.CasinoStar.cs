/*
 * Defines two IDarMsg messages for a binary protocol: a response holding a sequence key, an error
 * code and a string value, and a request holding a sequence key and an int index. Each writes its
 * fixed fields in declared order through StreamHelper, then a one-byte optional-field count. Load
 * reads the same fields in the same order, then steps over any optional fields the sender
 * appended, using each tag's low three bits to find their size. The WithoutOptional pair leaves
 * out the count byte, so a stream must be read with the variant that matches how it was written.
 * ToString renders the fields through SaveJSON.
 */
using System;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar {
  using ui = System.UInt32;
  using byteu = System.Byte;
  using u8 = System.Byte;
  using shortu = System.UInt16;
  using u16 = System.UInt16;
  using intu = System.UInt32;
  using u32 = System.UInt32;
  using longu = System.UInt64;
  using u64 = System.UInt64;

public class GetOptionOnlyReceiveFreeGiftByFriend_Res : IDarMsg
{
    public static uint msgid_ = 441035508;
    public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetOptionOnlyReceiveFreeGiftByFriend_Res";

    public uint seqKey;
    public uint errorCode;
    public string value;

    public GetOptionOnlyReceiveFreeGiftByFriend_Res()
    {
        Init();
    }

    public uint GetMessageId() { return msgid_; }
    public string GetMessageName() { return msgname_; }

    public void Init()
    {
        seqKey = 0u;
        errorCode = 0u;
        // value starts as an empty string rather than null, so GetLength and Save have a string to
        // measure and write right after construction or Clear.
        value = string.Empty;
    }

    public void Clear()
    {
        seqKey = 0u;
        errorCode = 0u;
        value = string.Empty;
    }

    public IDarMsg NewInstance() { return new GetOptionOnlyReceiveFreeGiftByFriend_Res(); }

    public int GetLength()
    {
        int nTotalLength = 0;

        nTotalLength += 4;
        nTotalLength += 4;
        nTotalLength += 4;
        // Sizes the Save layout: two 4-byte numbers, a further 4 bytes, the encoder's byte count
        // for value, and the count byte. With an empty value the total is 4+4+4+0+1 = 13.
        nTotalLength += StreamHelper.defaultEncoder_.GetByteCount(value);
        // This byte is the optional-field count, so the result matches Save; SaveWithoutOptional
        // writes one byte fewer.
        nTotalLength += 1;

        return nTotalLength;
    }

    public bool Save(System.IO.BinaryWriter stream)
    {
        StreamHelper.Save(stream, seqKey);
        StreamHelper.Save(stream, errorCode);
        StreamHelper.Save(stream, value);

        // This type defines no optional fields, so Save writes a count of zero.
        byteu OptionalFieldCount = 0;
        StreamHelper.Save(stream, OptionalFieldCount);

        return true;
    }

    public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
    {
        StreamHelper.Save(stream, seqKey);
        StreamHelper.Save(stream, errorCode);
        StreamHelper.Save(stream, value);

        return true;
    }

    public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        // Fields load in the order Save wrote them. On the first failed read the method returns
        // false, and any fields read before it keep their new values.
        if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
        if (false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) { return false; }
        if (false == StreamHelper.Load(stream, out value, bRequareByteOrder)) { return false; }

        byteu curOptionalFieldCount = 0;
        // The count is a single byte, so at most 255 optional fields follow.
        if (false == StreamHelper.Load(stream, out curOptionalFieldCount, bRequareByteOrder)) { return false; }
        for (uint i = 0; i < curOptionalFieldCount; i++)
        {
            shortu tag = 0;
            if (false == StreamHelper.Load(stream, out tag, bRequareByteOrder)) { return false; }

            // The low three bits of the 2-byte tag give the wire type, which sets how many bytes
            // to skip. For example, tag 0x0012 gives 0x12 & 7 = 2, so 4 bytes are skipped.
            shortu wiretip = (shortu)(tag & 7);
            if (wiretip == 0) { StreamHelper.Skip(stream, 1); }
            else if (wiretip == 1) { StreamHelper.Skip(stream, 2); }
            else if (wiretip == 2) { StreamHelper.Skip(stream, 4); }
            else if (wiretip == 3) { StreamHelper.Skip(stream, 8); }
            else if (wiretip == 4)
            {
                int length = 0;
                // Wire type 4 carries its own int length ahead of the payload; that many bytes are
                // skipped after the length is read.
                if (false == StreamHelper.Load(stream, out length, bRequareByteOrder)) { return false; }
                StreamHelper.Skip(stream, length);
            }
        }

        return true;
    }

    /// <summary>
    /// Reads only the fixed fields, with no count byte, so it pairs with SaveWithoutOptional.
    /// </summary>
    public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
        if (false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) { return false; }
        if (false == StreamHelper.Load(stream, out value, bRequareByteOrder)) { return false; }

        return true;
    }

    public override string ToString()
    {
        System.Net.Json.JsonObjectCollection json = new System.Net.Json.JsonObjectCollection();
        if (false == SaveJSON(json))
            return "{}";

        return json.ToString();
    }

    /// <summary>
    /// Adds the fields under their own names to the caller's collection, which ToString creates
    /// fresh on each call.
    /// </summary>
    public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
    {
        Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));
        Json_root.Add(new System.Net.Json.JsonNumericValue("errorCode", errorCode));
        Json_root.Add(new System.Net.Json.JsonStringValue("value", value));

        return true;
    }
}

/// <summary>
/// Carries a sequence key and a signed index. Its layout matches the response's, minus the error
/// code and the string.
/// </summary>
public class GetPlayTogetherList_Req : IDarMsg
{
    public static uint msgid_ = 2011085847;
    public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetPlayTogetherList_Req";

    public uint seqKey;
    public int index;

    public GetPlayTogetherList_Req()
    {
        Init();
    }

    public uint GetMessageId() { return msgid_; }
    public string GetMessageName() { return msgname_; }

    public void Init()
    {
        seqKey = 0u;
        index = 0;
    }

    public void Clear()
    {
        seqKey = 0u;
        index = 0;
    }

    public IDarMsg NewInstance() { return new GetPlayTogetherList_Req(); }

    public int GetLength()
    {
        int nTotalLength = 0;

        nTotalLength += 4;
        nTotalLength += 4;
        // Two 4-byte fields plus the count byte that Save writes make a fixed 9 bytes.
        nTotalLength += 1;

        return nTotalLength;
    }

    public bool Save(System.IO.BinaryWriter stream)
    {
        StreamHelper.Save(stream, seqKey);
        StreamHelper.Save(stream, index);

        byteu OptionalFieldCount = 0;
        StreamHelper.Save(stream, OptionalFieldCount);

        return true;
    }

    public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
    {
        StreamHelper.Save(stream, seqKey);
        StreamHelper.Save(stream, index);

        return true;
    }

    public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
        if (false == StreamHelper.Load(stream, out index, bRequareByteOrder)) { return false; }

        byteu curOptionalFieldCount = 0;
        // Any optional fields a sender appended are skipped by wire type, the same way as in the
        // response's Load, so a sender that adds fields does not break this reader.
        if (false == StreamHelper.Load(stream, out curOptionalFieldCount, bRequareByteOrder)) { return false; }
        for (uint i = 0; i < curOptionalFieldCount; i++)
        {
            shortu tag = 0;
            if (false == StreamHelper.Load(stream, out tag, bRequareByteOrder)) { return false; }

            shortu wiretip = (shortu)(tag & 7);
            if (wiretip == 0) { StreamHelper.Skip(stream, 1); }
            else if (wiretip == 1) { StreamHelper.Skip(stream, 2); }
            else if (wiretip == 2) { StreamHelper.Skip(stream, 4); }
            else if (wiretip == 3) { StreamHelper.Skip(stream, 8); }
            else if (wiretip == 4)
            {
                int length = 0;
                if (false == StreamHelper.Load(stream, out length, bRequareByteOrder)) { return false; }
                StreamHelper.Skip(stream, length);
            }
        }

        return true;
    }

    /// <summary>
    /// Reads seqKey then index, with no count byte; this matches SaveWithoutOptional.
    /// </summary>
    public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
        if (false == StreamHelper.Load(stream, out index, bRequareByteOrder)) { return false; }

        return true;
    }

    public override string ToString()
    {
        System.Net.Json.JsonObjectCollection json = new System.Net.Json.JsonObjectCollection();
        if (false == SaveJSON(json))
            return "{}";

        return json.ToString();
    }

    public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
    {
        Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));
        Json_root.Add(new System.Net.Json.JsonNumericValue("index", index));

        return true;
    }
}
}
