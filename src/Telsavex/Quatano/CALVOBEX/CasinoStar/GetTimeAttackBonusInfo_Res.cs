/*
 * Reply message that holds a sequence key, an error code, a user key and a time attack bonus info
 * collection, converted to a binary stream and to a JSON tree. Scalars are written directly
 * through StreamHelper, while the two nested objects serialise themselves, and any nested failure
 * makes the whole call return false. Save appends a zero optional count, and Load consumes and
 * skips whatever optional entries are present. The WithoutOptional pair leaves that byte out on
 * both sides.
 */
using System.IO;
using System;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
public class GetTimeAttackBonusInfo_Res : IDarMsg
{
    public static uint msgid_ = 2864617084;
    public static string msgname_ = "CALVOBEX::CasinoStar::GetTimeAttackBonusInfo_Res";
    public uint seqKey;
    public uint errorcode;
    public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
    /// <summary>
    /// This object is created with the message and emptied by Clear rather than replaced, so
    /// outside references to it keep pointing at the object the message uses.
    /// </summary>
    public TimeAttackBonusInfos timeAttackBonusInfos = new TimeAttackBonusInfos();

    public GetTimeAttackBonusInfo_Res()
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
        userKey.Clear();
        timeAttackBonusInfos.Clear();
    }

    public IDarMsg NewInstance()
    {
        return new GetTimeAttackBonusInfo_Res();
    }

    /// <summary>
    /// The fixed part is 9 bytes: 4 for seqKey, 4 for errorcode and 1 for the optional count. The
    /// rest comes from the nested GetLength calls.
    /// </summary>
    public int GetLength()
    {
        int len = 0;
        len += 4;
        len += 4;
        len += userKey.GetLength();
        len += timeAttackBonusInfos.GetLength();
        len += 1; // null optional value
        return len;
    }

    public bool Save(BinaryWriter stream)
    {
        StreamHelper.Save(stream, seqKey);
        StreamHelper.Save(stream, errorcode);
        if (false == userKey.Save(stream)) return false;
        if (false == timeAttackBonusInfos.Save(stream)) return false;
        System.Byte Darnet_OptionalSize = 0;
        StreamHelper.Save(stream, Darnet_OptionalSize);
        return true;
    }

    /// <summary>
    /// Produces one byte fewer than GetLength returns.
    /// </summary>
    public bool SaveWithoutOptional(BinaryWriter stream)
    {
        StreamHelper.Save(stream, seqKey);
        StreamHelper.Save(stream, errorcode);
        if (false == userKey.Save(stream)) return false;
        if (false == timeAttackBonusInfos.Save(stream)) return false;
        return true;
    }

    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
        if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
        if (false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
        if (false == userKey.Load(stream, bRequareByteOrder)) return false;
        // The bonus infos load after the user key, matching the order in which Save wrote them.
        if (false == timeAttackBonusInfos.Load(stream, bRequareByteOrder)) return false;
        // OptionalMessages
        System.Byte Darnet_OptionalSize;
        if (false == StreamHelper.Load(stream, out Darnet_OptionalSize, bRequareByteOrder)) return false;
        // An entry with mask 0x0004 reads a 4-byte size, for example 10, and then skips 10 bytes.
        // Masks of types 0 to 3 skip 1, 2, 4 or 8 bytes.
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
        if (false == timeAttackBonusInfos.Load(stream, bRequareByteOrder)) return false;
        return true;
    }

    /// <summary>
    /// The JSON text lists seqKey, errorcode, userKey and timeAttackBonusInfos; "{}" signals that a
    /// nested SaveJSON failed.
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
        { JsonObjectCollection Json_timeAttackBonusInfos = new JsonObjectCollection("timeAttackBonusInfos");
        if (false == timeAttackBonusInfos.SaveJSON(Json_timeAttackBonusInfos)) return false;
        Json_root.Add(Json_timeAttackBonusInfos); }
        return true;
    }
}
}
