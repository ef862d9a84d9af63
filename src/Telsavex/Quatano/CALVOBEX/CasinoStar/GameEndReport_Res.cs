/*
 * Holds a message with a sequence key and an error code, and converts it to and from a binary
 * stream and a JSON object. Both fields travel in a fixed order, seqKey then errorcode. Save also
 * writes a one-byte trailing-member count, and Load reads it back. Save pairs with Load and
 * SaveWithoutOptional with LoadWithoutOptional, because only Save and Load use that extra byte.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
using Str = StreamHelper;
using System.Net.Json;

public class GameEndReport_Res : IDarMsg
{
    /// <summary>
    /// Init sets both fields to zero here, which is the same state Clear restores later.
    /// </summary>
    public GameEndReport_Res()
    {
        Init();
    }

    public uint GetMessageId() { return msgid_; }
    public string GetMessageName() { return msgname_; }

    public void Init()
    {
        seqKey = 0;
        errorcode = 0;
    }

    public void Clear()
    {
        seqKey = 0;
        errorcode = 0;
    }

    /// <summary>
    /// GetMessageId and GetMessageName return these statics, so every instance reports the same id
    /// and name.
    /// </summary>
    public static uint msgid_ = 4143998537;
    public static string msgname_ = "CALVOBEX::CasinoStar::GameEndReport_Res";

    /// <summary>
    /// seqKey carries no DarSerialize attribute, yet every binary and JSON method below still
    /// writes or reads it.
    /// </summary>
    [DarCaption("クライアントにより自由に設定されたキー")]
    public uint seqKey;

    [DarCaption("エラーコード")]
    [DarSerialize(""), DarRequired]
    public uint errorcode;

    public IDarMsg NewInstance()
    {
        return new GameEndReport_Res();
    }

    /// <summary>
    /// The length must match what Save writes: 4 for seqKey, 4 for errorcode and 1 for the trailing
    /// count, so the result is always 9.
    /// </summary>
    public int GetLength()
    {
        int length = 0;
        // [seqKey]
        length += 4;
        // [errorcode]
        length += 4;
        // [EndOfFields]
        length += 1;
        return length;
    }

    public bool Save(System.IO.BinaryWriter stream)
    {
        // [seqKey]
        Str.Save(stream, seqKey);
        // [errorcode]
        Str.Save(stream, errorcode);
        // Save writes a member count of zero, so when Load reads this output its skip loop runs no
        // times.
        byte EndOfMember = 0x00;
        Str.Save(stream, EndOfMember);
        return true;
    }

    public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
    {
        // [seqKey]
        Str.Save(stream, seqKey);
        // [errorcode]
        Str.Save(stream, errorcode);
        return true;
    }

    /// <summary>
    /// Load returns false at the first read that fails, and any field read before that keeps its
    /// new value.
    /// </summary>
    public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        // [seqKey]
        if (!Str.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
        // [errorcode]
        if (!Str.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
        byte EndOfMember = 0x00;
        if (!Str.Load(stream, out EndOfMember, bRequareByteOrder)) { return false; }
        // Each extra member starts with a ushort id whose low three bits select how many payload
        // bytes are skipped, so unknown members can be passed over.
        for (uint member_index = 0; member_index < EndOfMember; member_index++)
        {
            ushort member_id = 0x00;
            if (!Str.Load(stream, out member_id, bRequareByteOrder)) { return false; }
            ushort length_of_bytes = (ushort)(member_id & 0x07);
            if (length_of_bytes == 0x00) { Str.Skip(stream, 1); continue; }
            if (length_of_bytes == 0x01) { Str.Skip(stream, 2); continue; }
            if (length_of_bytes == 0x02) { Str.Skip(stream, 4); continue; }
            if (length_of_bytes == 0x03) { Str.Skip(stream, 8); continue; }
            if (length_of_bytes == 0x04)
            {
                int bytes = 0;
                if (!Str.Load(stream, out bytes, bRequareByteOrder)) { return false; }
                Str.Skip(stream, bytes);
                continue;
            }
        }
        return true;
    }

    public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        // [seqKey]
        if (!Str.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
        // [errorcode]
        if (!Str.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
        return true;
    }

    public override string ToString()
    {
        JsonObjectCollection root = new JsonObjectCollection();
        if (!SaveJSON(root)) { return "{}"; }
        return root.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root)
    {
        Json_root.Add(new JsonNumericValue("seqKey", seqKey));
        Json_root.Add(new JsonNumericValue("errorcode", errorcode));
        return true;
    }
}
}
