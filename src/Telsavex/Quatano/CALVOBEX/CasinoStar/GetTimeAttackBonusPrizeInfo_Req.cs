/*
 * Request message that carries a sequence key, a promotion key string and a user key, with
 * conversion to a binary stream and to JSON. Save writes seqKey, the promotion key, the user key's
 * bytes and a zero optional count. Load reads them back in that order and skips any optional
 * entries. Because the promotion key varies in size, GetLength uses the shared default encoder to
 * measure it.
 */
using System.IO;
using System;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
public class GetTimeAttackBonusPrizeInfo_Req : IDarMsg
{
    public static uint msgid_ = 1290852146;
    public static string msgname_ = "CALVOBEX::CasinoStar::GetTimeAttackBonusPrizeInfo_Req";
    public uint seqKey;
    public string promotionKey;
    public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

    public GetTimeAttackBonusPrizeInfo_Req()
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
    /// Using an empty string instead of null gives GetByteCount and the JSON string value a real
    /// string to work with.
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
        return new GetTimeAttackBonusPrizeInfo_Req();
    }

    /// <summary>
    /// For an empty promotion key the encoded count is 0, so the total is 4 + 4 + 0 + 1, which is 9
    /// plus the user key's length.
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
        // This write sits between the two fixed fields, and Load must read the string at the same
        // position.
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
        // A false return here leaves userKey unread and the stream positioned partway through the
        // message.
        if (false == StreamHelper.Load(stream, out promotionKey, bRequareByteOrder)) return false;
        if (false == userKey.Load(stream, bRequareByteOrder)) return false;
        // OptionalMessages
        System.Byte Darnet_OptionalSize;
        if (false == StreamHelper.Load(stream, out Darnet_OptionalSize, bRequareByteOrder)) return false;
        // Each optional value is skipped by the size its mask's low three bits select; type 4
        // means an Int32 length follows the mask.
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

    /// <summary>
    /// Reads data written by SaveWithoutOptional, which has no trailing count byte.
    /// </summary>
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
        // Stored as a JSON string value, unlike the numeric seqKey.
        Json_root.Add(new JsonStringValue("promotionKey", promotionKey));
        { JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
        if (false == userKey.SaveJSON(Json_userKey)) return false;
        Json_root.Add(Json_userKey); }
        return true;
    }
}
}
