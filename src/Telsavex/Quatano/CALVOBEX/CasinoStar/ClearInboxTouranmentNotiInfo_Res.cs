/*
 * Defines the reply to the inbox-clearing request: the same fields plus an error code that sits
 * right after the sequence key. Save writes sequence key, error code, user key and game id, then a
 * zero optional-field count. Load reads them in that order and then consumes and skips any
 * optional fields counted in the stream. The WithoutOptional methods read and write only the four
 * fixed fields, so data must be read by the method matching how it was written. SaveJSON feeds
 * ToString.
 */
using System;
using System.IO;
using System.Net.Json;

using Telsavex.Quatano.Odin.HostManager;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
public class ClearInboxTouranmentNotiInfo_Res : IDarMsg
{
    public static uint msgid_ = 636685050;
    public static string msgname_ = "CALVOBEX::CasinoStar::ClearInboxTouranmentNotiInfo_Res";

    public uint seqKey;
    public uint errorcode;
    public UserKey userKey = new UserKey();
    public long gameUid;

    public ClearInboxTouranmentNotiInfo_Res()
    {
        Init();
    }

    public uint GetMessageId()
    {
        return ClearInboxTouranmentNotiInfo_Res.msgid_;
    }

    public string GetMessageName()
    {
        return ClearInboxTouranmentNotiInfo_Res.msgname_;
    }

    /// <summary>
    /// The nested userKey is not touched here, since it is created fresh with the object.
    /// </summary>
    public void Init()
    {
        this.seqKey = 0;
        this.errorcode = 0;
        this.gameUid = 0;
    }

    /// <summary>
    /// Also clears userKey, which Init leaves alone.
    /// </summary>
    public void Clear()
    {
        this.seqKey = 0;
        this.errorcode = 0;
        this.userKey.Clear();
        this.gameUid = 0;
    }

    public IDarMsg NewInstance()
    {
        return new ClearInboxTouranmentNotiInfo_Res();
    }

    /// <summary>
    /// With a userKey length of L, the Save form takes 4 + 4 + L + 8 + 1 = 17 + L bytes. The final
    /// byte is the optional-field count, which SaveWithoutOptional does not write.
    /// </summary>
    public int GetLength()
    {
        int seek = 0;
        seek += sizeof(uint);
        seek += sizeof(uint);
        seek += this.userKey.GetLength();
        seek += sizeof(long);
        seek += sizeof(Byte);

        return seek;
    }

    /// <summary>
    /// Field order here must match Load and LoadWithoutOptional exactly, because the stream carries
    /// no field names.
    /// </summary>
    public bool Save(BinaryWriter stream)
    {
        StreamHelper.Save(stream, this.seqKey);
        StreamHelper.Save(stream, this.errorcode);
        if (this.userKey.Save(stream) == false)
            return false;
        StreamHelper.Save(stream, this.gameUid);

        // No optional fields exist for this message, so zero is written and Load runs its skip
        // loop no times.
        Byte optionalFieldCount = 0;
        StreamHelper.Save(stream, optionalFieldCount);

        return true;
    }

    public bool SaveWithoutOptional(BinaryWriter stream)
    {
        StreamHelper.Save(stream, this.seqKey);
        StreamHelper.Save(stream, this.errorcode);
        if (this.userKey.Save(stream) == false)
            return false;
        StreamHelper.Save(stream, this.gameUid);

        return true;
    }

    /// <summary>
    /// A false return leaves any fields already read updated, so the object may hold a mix of old
    /// and new values.
    /// </summary>
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
        if (StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) == false)
            return false;
        if (StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder) == false)
            return false;
        if (this.userKey.Load(stream, bRequareByteOrder) == false)
            return false;
        if (StreamHelper.Load(stream, out this.gameUid, bRequareByteOrder) == false)
            return false;

        Byte fieldCount;
        if (StreamHelper.Load(stream, out fieldCount, bRequareByteOrder) == false)
            return false;

        // fieldCount is a single byte, so at most 255 optional fields are skipped.
        for (UInt32 i = 0; i < fieldCount; ++i)
        {
            UInt16 fieldHeader;
            if (StreamHelper.Load(stream, out fieldHeader, bRequareByteOrder) == false)
                return false;

            // The header's low three bits pick the skip width: 0, 1, 2 and 3 skip 1, 2, 4 and 8
            // bytes. For example, header 0x000A gives 2, so four bytes are skipped.
            UInt16 packId = (UInt16)(fieldHeader & 0x0007);
            if (packId == 0) StreamHelper.Skip(stream, 1);
            else if (packId == 1) StreamHelper.Skip(stream, 2);
            else if (packId == 2) StreamHelper.Skip(stream, 4);
            else if (packId == 3) StreamHelper.Skip(stream, 8);
            else if (packId == 4)
            {
                // For code 4 the field's byte length is stored as an int in front of the data, and
                // exactly that many bytes are then skipped.
                int nDataSize;
                if (StreamHelper.Load(stream, out nDataSize, bRequareByteOrder) == false)
                    return false;
                StreamHelper.Skip(stream, nDataSize);
            }
        }

        return true;
    }

    /// <summary>
    /// Stops after gameUid. Data written by Save leaves its count byte unread here.
    /// </summary>
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
    {
        if (StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) == false)
            return false;
        if (StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder) == false)
            return false;
        if (this.userKey.Load(stream, bRequareByteOrder) == false)
            return false;
        if (StreamHelper.Load(stream, out this.gameUid, bRequareByteOrder) == false)
            return false;

        return true;
    }

    public override string ToString()
    {
        JsonObjectCollection root = new JsonObjectCollection();
        if (this.SaveJSON(root) == false)
            return "{}";

        return root.ToString();
    }

    /// <summary>
    /// errorcode is cast to long for the numeric JSON value, and userKey becomes a nested object
    /// named "userKey".
    /// </summary>
    public bool SaveJSON(JsonObjectCollection Json_root)
    {
        Json_root.Add(new JsonNumericValue("seqKey", (long)this.seqKey));
        Json_root.Add(new JsonNumericValue("errorcode", (long)this.errorcode));
        {
            JsonObjectCollection tempRoot = new JsonObjectCollection("userKey");
            if (this.userKey.SaveJSON(tempRoot) == false)
                return false;
            Json_root.Add(tempRoot);
        }
        Json_root.Add(new JsonStringValue("gameUid", this.gameUid.ToString()));

        return true;
    }
}
} // end of namespace Telsavex.Quatano.CALVOBEX.CasinoStar
