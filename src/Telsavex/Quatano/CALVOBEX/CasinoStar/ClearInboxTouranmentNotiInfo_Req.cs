/*
 * Defines a request message holding a sequence key, a user key and a game id, with binary and JSON
 * forms. Save writes the three fields in order and then an optional-field count. Load reads the
 * fields back in the same order, then reads that count and skips each optional field it finds, so
 * fields this class does not know are passed over without being stored. The WithoutOptional pair
 * handles only the fixed fields and matches only itself. GetLength sizes the Save form, and
 * ToString renders what SaveJSON builds.
 */
using System;
using System.IO;
using System.Net.Json;

using Telsavex.Quatano.Odin.HostManager;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
public class ClearInboxTouranmentNotiInfo_Req : IDarMsg
{
    public static uint msgid_ = 943329362;
    public static string msgname_ = "CALVOBEX::CasinoStar::ClearInboxTouranmentNotiInfo_Req";

    public uint seqKey;
    public UserKey userKey = new UserKey();
    public long gameUid;

    /// <summary>
    /// Init resets only the scalar fields; userKey is already a fresh instance from its field
    /// initializer.
    /// </summary>
    public ClearInboxTouranmentNotiInfo_Req()
    {
        Init();
    }

    public uint GetMessageId()
    {
        return ClearInboxTouranmentNotiInfo_Req.msgid_;
    }

    public string GetMessageName()
    {
        return ClearInboxTouranmentNotiInfo_Req.msgname_;
    }

    public void Init()
    {
        this.seqKey = 0;
        this.gameUid = 0;
    }

    /// <summary>
    /// Unlike Init, this also clears the nested userKey, so a reused instance starts from empty.
    /// </summary>
    public void Clear()
    {
        this.seqKey = 0;
        this.userKey.Clear();
        this.gameUid = 0;
    }

    public IDarMsg NewInstance()
    {
        return new ClearInboxTouranmentNotiInfo_Req();
    }

    /// <summary>
    /// Sizes the Save form: with a userKey length of L this is 4 + L + 8 + 1 = 13 + L bytes. The
    /// last byte is the optional-field count, so SaveWithoutOptional writes one byte fewer.
    /// </summary>
    public int GetLength()
    {
        int seek = 0;
        seek += sizeof(uint);
        seek += this.userKey.GetLength();
        seek += sizeof(long);
        seek += sizeof(Byte);

        return seek;
    }

    public bool Save(BinaryWriter stream)
    {
        // Results of StreamHelper.Save are not checked; only a userKey failure stops the write,
        // and bytes already written stay in the stream.
        StreamHelper.Save(stream, this.seqKey);
        if (this.userKey.Save(stream) == false)
            return false;
        StreamHelper.Save(stream, this.gameUid);

        // This class has no optional fields, so the count written is always zero.
        Byte optionalFieldCount = 0;
        StreamHelper.Save(stream, optionalFieldCount);

        return true;
    }

    public bool SaveWithoutOptional(BinaryWriter stream)
    {
        StreamHelper.Save(stream, this.seqKey);
        if (this.userKey.Save(stream) == false)
            return false;
        StreamHelper.Save(stream, this.gameUid);

        return true;
    }

    /// <summary>
    /// On a false return, fields read before the failure keep their new values.
    /// </summary>
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
        if (StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) == false)
            return false;
        if (this.userKey.Load(stream, bRequareByteOrder) == false)
            return false;
        if (StreamHelper.Load(stream, out this.gameUid, bRequareByteOrder) == false)
            return false;

        Byte fieldCount;
        if (StreamHelper.Load(stream, out fieldCount, bRequareByteOrder) == false)
            return false;

        for (UInt32 i = 0; i < fieldCount; ++i)
        {
            UInt16 fieldHeader;
            if (StreamHelper.Load(stream, out fieldHeader, bRequareByteOrder) == false)
                return false;

            // Only the low three bits of the header choose how the field is skipped; a header of
            // 0x0013 gives 3, so eight bytes are passed over. Codes 0 to 3 mean widths of 1, 2, 4
            // and 8 bytes.
            UInt16 packId = (UInt16)(fieldHeader & 0x0007);
            if (packId == 0) StreamHelper.Skip(stream, 1);
            else if (packId == 1) StreamHelper.Skip(stream, 2);
            else if (packId == 2) StreamHelper.Skip(stream, 4);
            else if (packId == 3) StreamHelper.Skip(stream, 8);
            else if (packId == 4)
            {
                // Code 4 marks a field with a length prefix: an int size is read first and that
                // many bytes are skipped.
                int nDataSize;
                if (StreamHelper.Load(stream, out nDataSize, bRequareByteOrder) == false)
                    return false;
                StreamHelper.Skip(stream, nDataSize);
            }
        }

        return true;
    }

    /// <summary>
    /// Reads no count byte, so it matches only data written by SaveWithoutOptional.
    /// </summary>
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
    {
        if (StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) == false)
            return false;
        if (this.userKey.Load(stream, bRequareByteOrder) == false)
            return false;
        if (StreamHelper.Load(stream, out this.gameUid, bRequareByteOrder) == false)
            return false;

        return true;
    }

    public override string ToString()
    {
        // If SaveJSON fails, "{}" is returned instead of a partly filled object.
        JsonObjectCollection root = new JsonObjectCollection();
        if (this.SaveJSON(root) == false)
            return "{}";

        return root.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root)
    {
        // seqKey goes out as a JSON number, while gameUid below is written as the string of its
        // decimal digits.
        Json_root.Add(new JsonNumericValue("seqKey", (long)this.seqKey));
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
