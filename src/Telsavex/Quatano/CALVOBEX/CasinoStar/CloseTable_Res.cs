/*
 * Defines the reply to a close-table request. It holds a sequence key, an error code, a user key
 * and a nested table-info record, and carries no table id. Save writes the two integers, then the
 * user key and table info through their own Save methods, then a zero optional-field count. Load
 * mirrors that order and skips any counted optional fields. The WithoutOptional pair drops the
 * count byte. SaveJSON nests the two sub-objects by name for ToString.
 */
using System;
using System.IO;
using System.Net.Json;

using Telsavex.Quatano.Odin.HostManager;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
public class CloseTable_Res : IDarMsg
{
    public static uint msgid_ = 1978265355;
    public static string msgname_ = "CALVOBEX::CasinoStar::CloseTable_Res";

    public uint seqKey;
    public uint errorcode;
    public UserKey userKey = new UserKey();
    public TableInfo tableInfo = new TableInfo();

    public CloseTable_Res()
    {
        Init();
    }

    public uint GetMessageId()
    {
        return CloseTable_Res.msgid_;
    }

    public string GetMessageName()
    {
        return CloseTable_Res.msgname_;
    }

    /// <summary>
    /// Neither userKey nor tableInfo is reset here, because both are created by their field
    /// initializers.
    /// </summary>
    public void Init()
    {
        this.seqKey = 0;
        this.errorcode = 0;
    }

    /// <summary>
    /// Clears both nested objects as well as the scalar fields, so a reused instance is emptied
    /// fully.
    /// </summary>
    public void Clear()
    {
        this.seqKey = 0;
        this.errorcode = 0;
        this.userKey.Clear();
        this.tableInfo.Clear();
    }

    public IDarMsg NewInstance()
    {
        return new CloseTable_Res();
    }

    /// <summary>
    /// The two nested sizes come from their own GetLength. With a userKey length of L and a
    /// tableInfo length of T, the total is 4 + 4 + L + T + 1 = 9 + L + T bytes, the last byte being
    /// the optional-field count.
    /// </summary>
    public int GetLength()
    {
        int seek = 0;
        seek += sizeof(uint);
        seek += sizeof(uint);
        seek += this.userKey.GetLength();
        seek += this.tableInfo.GetLength();
        seek += sizeof(Byte);

        return seek;
    }

    /// <summary>
    /// Stops and returns false at the first nested Save that fails. Anything written before that
    /// point stays in the stream.
    /// </summary>
    public bool Save(BinaryWriter stream)
    {
        StreamHelper.Save(stream, this.seqKey);
        StreamHelper.Save(stream, this.errorcode);
        if (this.userKey.Save(stream) == false)
            return false;
        if (this.tableInfo.Save(stream) == false)
            return false;

        // No optional fields are defined for this message, so the count is zero.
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
        if (this.tableInfo.Save(stream) == false)
            return false;

        return true;
    }

    /// <summary>
    /// On a false return, fields and nested objects read before the failure keep what was loaded.
    /// </summary>
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
        if (StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) == false)
            return false;
        if (StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder) == false)
            return false;
        if (this.userKey.Load(stream, bRequareByteOrder) == false)
            return false;
        if (this.tableInfo.Load(stream, bRequareByteOrder) == false)
            return false;

        Byte fieldCount;
        if (StreamHelper.Load(stream, out fieldCount, bRequareByteOrder) == false)
            return false;

        for (UInt32 i = 0; i < fieldCount; ++i)
        {
            UInt16 fieldHeader;
            if (StreamHelper.Load(stream, out fieldHeader, bRequareByteOrder) == false)
                return false;

            // Only the low three bits of the header decide the skip. For example, 0x000B gives 3
            // and skips eight bytes, while 0, 1 and 2 skip 1, 2 and 4 bytes.
            UInt16 packId = (UInt16)(fieldHeader & 0x0007);
            if (packId == 0) StreamHelper.Skip(stream, 1);
            else if (packId == 1) StreamHelper.Skip(stream, 2);
            else if (packId == 2) StreamHelper.Skip(stream, 4);
            else if (packId == 3) StreamHelper.Skip(stream, 8);
            else if (packId == 4)
            {
                // Code 4 fields are length-prefixed: an int gives the byte count to skip.
                int nDataSize;
                if (StreamHelper.Load(stream, out nDataSize, bRequareByteOrder) == false)
                    return false;
                StreamHelper.Skip(stream, nDataSize);
            }
        }

        return true;
    }

    /// <summary>
    /// Reads no count byte, so it only fits data produced by SaveWithoutOptional.
    /// </summary>
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
    {
        if (StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) == false)
            return false;
        if (StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder) == false)
            return false;
        if (this.userKey.Load(stream, bRequareByteOrder) == false)
            return false;
        if (this.tableInfo.Load(stream, bRequareByteOrder) == false)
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
    /// If tableInfo.SaveJSON fails, the userKey object has already been added to the root. ToString
    /// then discards the root and returns "{}".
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
        {
            // Each nested record becomes a JSON object named after its field, filled by that
            // record's own SaveJSON.
            JsonObjectCollection tempRoot = new JsonObjectCollection("tableInfo");
            if (this.tableInfo.SaveJSON(tempRoot) == false)
                return false;
            Json_root.Add(tempRoot);
        }

        return true;
    }
}
} // end of namespace Telsavex.Quatano.CALVOBEX.CasinoStar
