/*
 * Reply message that pairs a sequence key and an error code with a user key and a theme user
 * inventory, serialised to a binary stream and to a JSON tree. The two nested objects write, read,
 * size and describe themselves, and this class calls them in a fixed order after its own 4-byte
 * scalars. Save ends with a zero-count byte for optional entries. Load reads that count back and
 * skips any entries present, so messages carrying extra optional data still load. GetLength has to
 * mirror Save whenever a field is added or reordered.
 */
using System.IO;
using System;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
public class GetThemeUserInventory_Res : IDarMsg
{
    public static uint msgid_ = 1469396086;
    public static string msgname_ = "CALVOBEX::CasinoStar::GetThemeUserInventory_Res";
    public uint seqKey;
    public uint errorcode;
    public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
    public ThemeUserInventory themeUserInventory = new ThemeUserInventory();

    public GetThemeUserInventory_Res()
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
    /// The constructor calls this. Nested objects are not reset here; Clear resets them.
    /// </summary>
    public void Init()
    {
        seqKey = 0;
        errorcode = 0;
    }

    public void Clear()
    {
        seqKey = 0;
        errorcode = 0;
        userKey.Clear();
        themeUserInventory.Clear();
    }

    public IDarMsg NewInstance()
    {
        return new GetThemeUserInventory_Res();
    }

    /// <summary>
    /// Adds 4 + 4 for seqKey and errorcode, then the nested lengths, then 1 for the optional count.
    /// If userKey and themeUserInventory measured 6 and 2 bytes, the total would be 17.
    /// </summary>
    public int GetLength()
    {
        int len = 0;
        len += 4;
        len += 4;
        len += userKey.GetLength();
        len += themeUserInventory.GetLength();
        len += 1; // null optional value
        return len;
    }

    public bool Save(BinaryWriter stream)
    {
        StreamHelper.Save(stream, seqKey);
        StreamHelper.Save(stream, errorcode);
        if (false == userKey.Save(stream)) return false;
        // If the inventory fails to save, the method returns before the optional count is written,
        // and the stream holds a partial message.
        if (false == themeUserInventory.Save(stream)) return false;
        System.Byte Darnet_OptionalSize = 0;
        StreamHelper.Save(stream, Darnet_OptionalSize);
        return true;
    }

    public bool SaveWithoutOptional(BinaryWriter stream)
    {
        StreamHelper.Save(stream, seqKey);
        StreamHelper.Save(stream, errorcode);
        if (false == userKey.Save(stream)) return false;
        if (false == themeUserInventory.Save(stream)) return false;
        return true;
    }

    /// <summary>
    /// bRequareByteOrder is passed unchanged to every scalar and nested load.
    /// </summary>
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
        if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
        if (false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
        if (false == userKey.Load(stream, bRequareByteOrder)) return false;
        if (false == themeUserInventory.Load(stream, bRequareByteOrder)) return false;
        // OptionalMessages
        System.Byte Darnet_OptionalSize;
        if (false == StreamHelper.Load(stream, out Darnet_OptionalSize, bRequareByteOrder)) return false;
        // Loops once per optional entry. Type 4 entries carry an Int32 length, read with the same
        // byte-order flag, before their bytes are skipped.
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
    /// Expects data from SaveWithoutOptional. On bytes written by Save, it leaves the optional
    /// count unread in the stream.
    /// </summary>
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
    {
        if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
        if (false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
        if (false == userKey.Load(stream, bRequareByteOrder)) return false;
        if (false == themeUserInventory.Load(stream, bRequareByteOrder)) return false;
        return true;
    }

    public override String ToString() 
    {
        JsonObjectCollection Darnet_root = new JsonObjectCollection();
        if (false == SaveJSON(Darnet_root)) return "{}";
        return Darnet_root.ToString();
    }

    /// <summary>
    /// Adds entries in wire order. A nested failure returns false with the root partly filled.
    /// </summary>
    public bool SaveJSON(JsonObjectCollection Json_root)
    {
        Json_root.Add(new JsonNumericValue("seqKey", seqKey));
        Json_root.Add(new JsonNumericValue("errorcode", errorcode));
        { JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
        if (false == userKey.SaveJSON(Json_userKey)) return false;
        Json_root.Add(Json_userKey); }
        { JsonObjectCollection Json_themeUserInventory = new JsonObjectCollection("themeUserInventory");
        if (false == themeUserInventory.SaveJSON(Json_themeUserInventory)) return false;
        Json_root.Add(Json_themeUserInventory); }
        return true;
    }
}
}
