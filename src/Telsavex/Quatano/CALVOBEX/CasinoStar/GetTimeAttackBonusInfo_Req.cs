/*
 * Request message that holds a sequence key, a promotion key string and a user key, written to and
 * read from a binary stream and rendered as JSON. The string is the only variable-size scalar, so
 * GetLength measures it with StreamHelper's default encoder instead of a fixed width. Save and
 * Load keep the order seqKey, promotionKey, userKey, followed by an optional-entry count. Save
 * sets that count to zero, and Load uses it to skip entries.
 */
using System.IO;
using System;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
public class GetTimeAttackBonusInfo_Req : IDarMsg
{
    public static uint msgid_ = 256007816;
    public static string msgname_ = "CALVOBEX::CasinoStar::GetTimeAttackBonusInfo_Req";
    public uint seqKey;
    public string promotionKey;
    public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

    public GetTimeAttackBonusInfo_Req()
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
    /// Uses string.Empty rather than null, so GetLength can measure the key before any value is
    /// set.
    /// </summary>
    public void Init()
    {
        seqKey = 0;
        promotionKey = string.Empty;
    }

    public void Clear()
    {
        seqKey = 0;
        promotionKey = string.Empty;
        userKey.Clear();
    }

    public IDarMsg NewInstance()
    {
        return new GetTimeAttackBonusInfo_Req();
    }

    /// <summary>
    /// Counts 4 for seqKey, 4 ahead of the encoded promotion key, the key's encoded byte count, the
    /// user key's length and 1 for the optional count. A promotion key that encodes to 3 bytes
    /// gives 12 plus the user key's length.
    /// </summary>
    public int GetLength()
    {
        int len = 0;
        len += 4;
        len += 4;
        len += StreamHelper.defaultEncoder_.GetByteCount(promotionKey); // variable
        len += userKey.GetLength();
        len += 1; // null optional value
        return len;
    }

    public bool Save(BinaryWriter stream)
    {
        StreamHelper.Save(stream, seqKey);
        // The promotion key is written between the fixed-size seqKey and the user key, so any
        // change in how it is encoded must also be reflected in GetLength.
        StreamHelper.Save(stream, promotionKey);
        if (false == userKey.Save(stream)) return false;
        System.Byte Darnet_OptionalSize = 0;
        StreamHelper.Save(stream, Darnet_OptionalSize);
        return true;
    }

    public bool SaveWithoutOptional(BinaryWriter stream)
    {
        StreamHelper.Save(stream, seqKey);
        StreamHelper.Save(stream, promotionKey);
        if (false == userKey.Save(stream)) return false;
        return true;
    }

    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
        if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
        // A failed string read returns false before userKey is touched.
        if (false == StreamHelper.Load(stream, out promotionKey, bRequareByteOrder)) return false;
        if (false == userKey.Load(stream, bRequareByteOrder)) return false;
        // OptionalMessages
        System.Byte Darnet_OptionalSize;
        if (false == StreamHelper.Load(stream, out Darnet_OptionalSize, bRequareByteOrder)) return false;
        // Optional entries are discarded: mask & 7 selects a 1, 2, 4 or 8 byte skip, or for type 4
        // a skip whose length comes from an Int32 prefix.
        for (uint i = 0; i < Darnet_OptionalSize; ++ i) {
            System.UInt16 Darnet_mask;
            if (false == StreamHelper.Load(stream, out Darnet_mask, bRequareByteOrder)) return false;
            System.UInt16 Darnet_valueType = (System.UInt16)(Darnet_mask & 0x0007);
            if (Darnet_valueType == 0) { StreamHelper.Skip(stream,1); }
            else if (Darnet_valueType == 1) { StreamHelper.Skip(stream,2); }
            else if (Darnet_valueType == 2) { StreamHelper.Skip(stream,4); }
            else if (Darnet_valueType == 3) { StreamHelper.Skip(stream,8); }
            else if (Darnet_valueType == 4) {
            System.Int32 Darnet_size;
            if (false == StreamHelper.Load(stream, out Darnet_size, bRequareByteOrder)) return false;
            StreamHelper.Skip(stream,Darnet_size);}
        }
        return true;
    }

    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
    {
        if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
        if (false == StreamHelper.Load(stream, out promotionKey, bRequareByteOrder)) return false;
        if (false == userKey.Load(stream, bRequareByteOrder)) return false;
        return true;
    }

    public override String ToString() 
    {
        JsonObjectCollection Darnet_root = new JsonObjectCollection();
        if (false == SaveJSON(Darnet_root)) return "{}";
        return Darnet_root.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root)
    {
        Json_root.Add(new JsonNumericValue("seqKey", seqKey));
        // The promotion key is the only field emitted as a JSON string value.
        Json_root.Add(new JsonStringValue("promotionKey", promotionKey));
        { JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
        if (false == userKey.SaveJSON(Json_userKey)) return false;
        Json_root.Add(Json_userKey); }
        return true;
    }
}
}
