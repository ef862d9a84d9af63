/*
 * Carries a reply holding a sequence key, an error code, a user key, a tagged type number and a
 * game user list, and converts it to and from a binary stream and a JSON tree. Save and Load
 * handle the fields in one fixed order. Nested objects write and read their own bytes, and the
 * message ends with a one-byte count of optional entries. GetLength must agree with what Save
 * writes, and each Load variant must be paired with the matching Save variant. ToString goes
 * through SaveJSON, so both views list the same fields.
 */
using System.IO;
using System;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
public class GetTaggedList_Res : IDarMsg
{
    /// <summary>
    /// GetMessageId returns this for every instance, and because the field is a non-readonly
    /// static, an assignment here changes it for all of them.
    /// </summary>
    public static uint msgid_ = 1588863904;
    public static string msgname_ = "CALVOBEX::CasinoStar::GetTaggedList_Res";
    public uint seqKey;
    public uint errorcode;
    public int taggedType;
    public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
    public Telsavex.Quatano.Odin.UserManager.GameUserList gameUserList = new Telsavex.Quatano.Odin.UserManager.GameUserList();

    public GetTaggedList_Res()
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
    /// Resets only the scalar fields and leaves the nested objects as constructed. Clear is the
    /// method that also clears them.
    /// </summary>
    public void Init()
    {
        seqKey = 0;
        errorcode = 0;
        taggedType = 0;
    }

    public void Clear()
    {
        seqKey = 0;
        errorcode = 0;
        userKey.Clear();
        taggedType = 0;
        gameUserList.Clear();
    }

    public IDarMsg NewInstance()
    {
        return new GetTaggedList_Res();
    }

    /// <summary>
    /// Counts 4 bytes each for seqKey, errorcode and taggedType, the two nested lengths, and one
    /// byte for the empty optional count, so the total is 13 plus the userKey and gameUserList
    /// lengths. This matches Save, not SaveWithoutOptional, which writes one byte fewer.
    /// </summary>
    public int GetLength()
    {
        int len = 0;
        len += 4;
        len += 4;
        len += userKey.GetLength();
        len += 4;
        len += gameUserList.GetLength();
        len += 1; // null optional value
        return len;
    }

    public bool Save(BinaryWriter stream)
    {
        StreamHelper.Save(stream, seqKey);
        StreamHelper.Save(stream, errorcode);
        // A nested write failure returns false here, with the earlier fields already written to
        // the stream.
        if (false == userKey.Save(stream)) return false;
        StreamHelper.Save(stream, taggedType);
        if (false == gameUserList.Save(stream)) return false;
        // Writes zero optional entries, so a reader using Load finds an empty list and skips
        // nothing.
        System.Byte Darnet_OptionalSize = 0;
        StreamHelper.Save(stream, Darnet_OptionalSize);
        return true;
    }

    /// <summary>
    /// Leaves out the optional count byte, so only LoadWithoutOptional reads this output in step.
    /// </summary>
    public bool SaveWithoutOptional(BinaryWriter stream)
    {
        StreamHelper.Save(stream, seqKey);
        StreamHelper.Save(stream, errorcode);
        if (false == userKey.Save(stream)) return false;
        StreamHelper.Save(stream, taggedType);
        if (false == gameUserList.Save(stream)) return false;
        return true;
    }

    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
        if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
        if (false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
        if (false == userKey.Load(stream, bRequareByteOrder)) return false;
        if (false == StreamHelper.Load(stream, out taggedType, bRequareByteOrder)) return false;
        if (false == gameUserList.Load(stream, bRequareByteOrder)) return false;
        // OptionalMessages
        System.Byte Darnet_OptionalSize;
        if (false == StreamHelper.Load(stream, out Darnet_OptionalSize, bRequareByteOrder)) return false;
        // Each optional entry starts with a 16-bit mask whose low three bits set how many bytes to
        // skip: 0, 1, 2 and 3 give 1, 2, 4 and 8 bytes, and 4 reads an Int32 size and skips that
        // many. For example, a mask of 0x000A gives type 2 and skips 4 bytes. Types 5 to 7 skip
        // nothing past the mask, and no skipped value is stored.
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
        if (false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
        if (false == userKey.Load(stream, bRequareByteOrder)) return false;
        if (false == StreamHelper.Load(stream, out taggedType, bRequareByteOrder)) return false;
        if (false == gameUserList.Load(stream, bRequareByteOrder)) return false;
        return true;
    }

    /// <summary>
    /// Returns "{}" when SaveJSON reports a nested failure, which discards any entries added before
    /// it.
    /// </summary>
    public override String ToString() 
    {
        JsonObjectCollection Darnet_root = new JsonObjectCollection();
        if (false == SaveJSON(Darnet_root)) return "{}";
        return Darnet_root.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root)
    {
        Json_root.Add(new JsonNumericValue("seqKey", seqKey));
        Json_root.Add(new JsonNumericValue("errorcode", errorcode));
        { JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
        if (false == userKey.SaveJSON(Json_userKey)) return false;
        Json_root.Add(Json_userKey); }
        Json_root.Add(new JsonNumericValue("taggedType", taggedType));
        { JsonObjectCollection Json_gameUserList = new JsonObjectCollection("gameUserList");
        if (false == gameUserList.SaveJSON(Json_gameUserList)) return false;
        Json_root.Add(Json_gameUserList); }
        return true;
    }
}
}
