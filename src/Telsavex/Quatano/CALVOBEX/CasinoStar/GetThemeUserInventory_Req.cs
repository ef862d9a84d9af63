/*
 * Request message that carries a sequence key and a user key, converting them to and from a binary
 * stream and a JSON tree. Save writes seqKey, then the user key's own bytes, then a single zero
 * byte as the optional-entry count. Load reads in the same order and skips any optional entries it
 * finds. GetLength must stay in step with Save, while the WithoutOptional pair handles the same
 * fields without that trailing count byte.
 */
using System.IO;
using System;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
public class GetThemeUserInventory_Req : IDarMsg
{
    public static uint msgid_ = 2341611499;
    public static string msgname_ = "CALVOBEX::CasinoStar::GetThemeUserInventory_Req";
    public uint seqKey;
    public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

    public GetThemeUserInventory_Req()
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
    /// Leaves userKey untouched; only Clear also clears it.
    /// </summary>
    public void Init()
    {
        seqKey = 0;
    }

    public void Clear()
    {
        seqKey = 0;
        userKey.Clear();
    }

    public IDarMsg NewInstance()
    {
        return new GetThemeUserInventory_Req();
    }

    /// <summary>
    /// Adds 4 for seqKey, the user key's length and 1 for the optional count, giving 5 plus
    /// userKey's length.
    /// </summary>
    public int GetLength()
    {
        int len = 0;
        len += 4;
        len += userKey.GetLength();
        len += 1; // null optional value
        return len;
    }

    public bool Save(BinaryWriter stream)
    {
        StreamHelper.Save(stream, seqKey);
        if (false == userKey.Save(stream)) return false;
        System.Byte Darnet_OptionalSize = 0;
        StreamHelper.Save(stream, Darnet_OptionalSize);
        return true;
    }

    /// <summary>
    /// Writes one byte less than GetLength reports, because the optional count is left out.
    /// </summary>
    public bool SaveWithoutOptional(BinaryWriter stream)
    {
        StreamHelper.Save(stream, seqKey);
        if (false == userKey.Save(stream)) return false;
        return true;
    }

    /// <summary>
    /// Fields must be read in the order Save wrote them. A failed read returns false at once and
    /// leaves the later fields with their previous values.
    /// </summary>
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
        if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
        if (false == userKey.Load(stream, bRequareByteOrder)) return false;
        // OptionalMessages
        System.Byte Darnet_OptionalSize;
        if (false == StreamHelper.Load(stream, out Darnet_OptionalSize, bRequareByteOrder)) return false;
        // A zero count skips the loop. Otherwise each entry is read as a mask, and its low three
        // bits decide the skip: a mask of 0x0003 skips 8 bytes, while type 4 reads an Int32 length
        // first.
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
        if (false == userKey.Load(stream, bRequareByteOrder)) return false;
        return true;
    }

    public override String ToString() 
    {
        JsonObjectCollection Darnet_root = new JsonObjectCollection();
        // A failed nested SaveJSON turns the whole text into "{}".
        if (false == SaveJSON(Darnet_root)) return "{}";
        return Darnet_root.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root)
    {
        Json_root.Add(new JsonNumericValue("seqKey", seqKey));
        { JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
        if (false == userKey.SaveJSON(Json_userKey)) return false;
        Json_root.Add(Json_userKey); }
        return true;
    }
}
}
