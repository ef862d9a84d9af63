/*
 * Defines a request message carrying a sequence key, a user key and a table id. Save writes these
 * three fields in order and appends a zero optional-field count. Load reads the same sequence and
 * then skips every optional field named by the count, keeping none of them. SaveWithoutOptional
 * and LoadWithoutOptional form a shorter pair with no count byte. GetLength gives the byte size of
 * the Save form, and ToString prints the SaveJSON result.
 */
using System;
using System.IO;
using System.Net.Json;

using Telsavex.Quatano.Odin.HostManager;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
public class CloseTable_Req : IDarMsg
{
    public static uint msgid_ = 964624836;
    public static string msgname_ = "CALVOBEX::CasinoStar::CloseTable_Req";

    public uint seqKey;
    public UserKey userKey = new UserKey();
    public long tableUid;

    public CloseTable_Req()
    {
        Init();
    }

    public uint GetMessageId()
    {
        return CloseTable_Req.msgid_;
    }

    public string GetMessageName()
    {
        return CloseTable_Req.msgname_;
    }

    /// <summary>
    /// Only seqKey and tableUid are reset; userKey comes from its field initializer.
    /// </summary>
    public void Init()
    {
        this.seqKey = 0;
        this.tableUid = 0;
    }

    /// <summary>
    /// Resets userKey as well, which Init does not.
    /// </summary>
    public void Clear()
    {
        this.seqKey = 0;
        this.userKey.Clear();
        this.tableUid = 0;
    }

    public IDarMsg NewInstance()
    {
        return new CloseTable_Req();
    }

    /// <summary>
    /// A userKey of length L gives 4 + L + 8 + 1 = 13 + L bytes for Save. The trailing byte is the
    /// optional-field count.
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

    /// <summary>
    /// Returns false only if userKey.Save fails, after seqKey has already been written.
    /// </summary>
    public bool Save(BinaryWriter stream)
    {
        StreamHelper.Save(stream, this.seqKey);
        if (this.userKey.Save(stream) == false)
            return false;
        StreamHelper.Save(stream, this.tableUid);

        // There are no optional fields, so this count is zero.
        Byte optionalFieldCount = 0;
        StreamHelper.Save(stream, optionalFieldCount);

        return true;
    }

    public bool SaveWithoutOptional(BinaryWriter stream)
    {
        StreamHelper.Save(stream, this.seqKey);
        if (this.userKey.Save(stream) == false)
            return false;
        StreamHelper.Save(stream, this.tableUid);

        return true;
    }

    /// <summary>
    /// The fixed fields must be read in the order Save wrote them. Then the count byte tells how
    /// many optional fields follow.
    /// </summary>
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
        if (StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) == false)
            return false;
        if (this.userKey.Load(stream, bRequareByteOrder) == false)
            return false;
        if (StreamHelper.Load(stream, out this.tableUid, bRequareByteOrder) == false)
            return false;

        Byte fieldCount;
        if (StreamHelper.Load(stream, out fieldCount, bRequareByteOrder) == false)
            return false;

        for (UInt32 i = 0; i < fieldCount; ++i)
        {
            UInt16 fieldHeader;
            if (StreamHelper.Load(stream, out fieldHeader, bRequareByteOrder) == false)
                return false;

            // Masking with 0x0007 keeps only the skip code; a header of 0x0009 gives 1, so two
            // bytes are skipped.
            UInt16 packId = (UInt16)(fieldHeader & 0x0007);
            if (packId == 0) StreamHelper.Skip(stream, 1);
            else if (packId == 1) StreamHelper.Skip(stream, 2);
            else if (packId == 2) StreamHelper.Skip(stream, 4);
            else if (packId == 3) StreamHelper.Skip(stream, 8);
            else if (packId == 4)
            {
                // An int length prefix comes first for code 4, and then that many bytes are
                // skipped.
                int nDataSize;
                if (StreamHelper.Load(stream, out nDataSize, bRequareByteOrder) == false)
                    return false;
                StreamHelper.Skip(stream, nDataSize);
            }
        }

        return true;
    }

    /// <summary>
    /// Does not read the count byte, so it pairs with SaveWithoutOptional.
    /// </summary>
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
    {
        if (StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) == false)
            return false;
        if (this.userKey.Load(stream, bRequareByteOrder) == false)
            return false;
        if (StreamHelper.Load(stream, out this.tableUid, bRequareByteOrder) == false)
            return false;

        return true;
    }

    public override string ToString()
    {
        // A failed SaveJSON gives "{}" instead of a partial result.
        JsonObjectCollection root = new JsonObjectCollection();
        if (this.SaveJSON(root) == false)
            return "{}";

        return root.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root)
    {
        Json_root.Add(new JsonNumericValue("seqKey", (long)this.seqKey));
        {
            JsonObjectCollection tempRoot = new JsonObjectCollection("userKey");
            if (this.userKey.SaveJSON(tempRoot) == false)
                return false;
            Json_root.Add(tempRoot);
        }
        // tableUid is emitted as a JSON string of its digits, unlike the numeric seqKey.
        Json_root.Add(new JsonStringValue("tableUid", this.tableUid.ToString()));

        return true;
    }
}
} // end of namespace Telsavex.Quatano.CALVOBEX.CasinoStar
