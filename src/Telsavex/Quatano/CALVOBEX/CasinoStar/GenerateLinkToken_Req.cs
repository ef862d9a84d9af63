/*
 * Holds a request with a sequence key, a link type, a PUID, a bonus key and type, an entry limit
 * and an expiry value. It moves them between fields, a binary stream and a JSON object. The binary
 * layout is seqKey, type, puid, bonusMainKey, bonusType, maxEntryCount, expireDate, optionally
 * followed by a trailing-member count. Save and Load use that count, while SaveWithoutOptional and
 * LoadWithoutOptional leave it out, so each writer must be read back by its partner. GetLength,
 * Save and both loaders must change together whenever a field is added or reordered.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
using Str = StreamHelper;
using System.Net.Json;

public class GenerateLinkToken_Req : IDarMsg
{
    public GenerateLinkToken_Req()
    {
        // Init leaves both string fields empty rather than null, which GetLength's byte counts and
        // the JSON output need.
        Init();
    }

    public uint GetMessageId() { return msgid_; }
    public string GetMessageName() { return msgname_; }

    public void Init()
    {
        seqKey = 0;
        type = string.Empty;
        puid = 0;
        bonusMainKey = string.Empty;
        bonusType = 0;
        maxEntryCount = 0;
        expireDate = 0;
    }

    public void Clear()
    {
        seqKey = 0;
        type = string.Empty;
        puid = 0;
        bonusMainKey = string.Empty;
        bonusType = 0;
        maxEntryCount = 0;
        expireDate = 0;
    }

    /// <summary>
    /// GetMessageId returns this value, so one id identifies every instance of the class.
    /// </summary>
    public static uint msgid_ = 1613952551;
    public static string msgname_ = "CALVOBEX::CasinoStar::GenerateLinkToken_Req";

    /// <summary>
    /// seqKey has a caption but no DarSerialize attribute, and it is still the first field written
    /// and read below.
    /// </summary>
    [DarCaption("クライアントにより自由に設定されたキー")]
    public uint seqKey;

    [DarCaption("リンクタイプ")]
    [DarSerialize(""), DarRequired]
    public string type;

    [DarCaption("PUID")]
    [DarSerialize("")]
    public long puid;

    // ボーナスメインキー
	[DarSerialize("")]
    public string bonusMainKey;

    [DarCaption("ボーナスタイプ")]
    [DarSerialize(""), DarRequired]
    public int bonusType;

    [DarCaption("入力回数")]
    [DarSerialize(""), DarRequired]
    public int maxEntryCount;

    [DarCaption("有効期限")]
    [DarSerialize(""), DarRequired]
    public int expireDate;


    public IDarMsg NewInstance()
    {
        return new GenerateLinkToken_Req();
    }

    /// <summary>
    /// The fixed sizes add up to 33: 4+4+8+4+4+4+4 plus the 1-byte count. The encoded bytes of type
    /// and bonusMainKey are added to that. With both strings empty the result is 33.
    /// </summary>
    public int GetLength()
    {
        int length = 0;
        // [seqKey]
        length += 4;
        // [type]
        length += 4;
        // Each string costs a 4-byte prefix plus its encoded byte count under Str.defaultEncoder_,
        // and a null string makes GetByteCount throw.
        length += Str.defaultEncoder_.GetByteCount(type); // length of string byte *type
        // [puid]
        length += 8;
        // [bonusMainKey]
        length += 4;
        length += Str.defaultEncoder_.GetByteCount(bonusMainKey); // length of string byte *bonusMainKey
        // [bonusType]
        length += 4;
        // [maxEntryCount]
        length += 4;
        // [expireDate]
        length += 4;
        // [EndOfFields]
        length += 1;
        return length;
    }

    public bool Save(System.IO.BinaryWriter stream)
    {
        // [seqKey]
        Str.Save(stream, seqKey);
        // [type]
        Str.Save(stream, type);
        // [puid]
        Str.Save(stream, puid);
        // [bonusMainKey]
        Str.Save(stream, bonusMainKey);
        // [bonusType]
        Str.Save(stream, bonusType);
        // [maxEntryCount]
        Str.Save(stream, maxEntryCount);
        // [expireDate]
        Str.Save(stream, expireDate);
        // The count is written as zero, so Load on Save's own output skips nothing.
        byte EndOfMember = 0x00;
        Str.Save(stream, EndOfMember);
        return true;
    }

    /// <summary>
    /// This layout has no trailing count byte, so Load would read the next stream byte as that
    /// count.
    /// </summary>
    public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
    {
        // [seqKey]
        Str.Save(stream, seqKey);
        // [type]
        Str.Save(stream, type);
        // [puid]
        Str.Save(stream, puid);
        // [bonusMainKey]
        Str.Save(stream, bonusMainKey);
        // [bonusType]
        Str.Save(stream, bonusType);
        // [maxEntryCount]
        Str.Save(stream, maxEntryCount);
        // [expireDate]
        Str.Save(stream, expireDate);
        return true;
    }

    /// <summary>
    /// Load returns false as soon as any read fails, and earlier fields are left holding the values
    /// already read.
    /// </summary>
    public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        // [seqKey]
        if (!Str.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
        // [type]
        if (!Str.Load(stream, out type, bRequareByteOrder)) { return false; }
        // [puid]
        if (!Str.Load(stream, out puid, bRequareByteOrder)) { return false; }
        // [bonusMainKey]
        if (!Str.Load(stream, out bonusMainKey, bRequareByteOrder)) { return false; }
        // [bonusType]
        if (!Str.Load(stream, out bonusType, bRequareByteOrder)) { return false; }
        // [maxEntryCount]
        if (!Str.Load(stream, out maxEntryCount, bRequareByteOrder)) { return false; }
        // [expireDate]
        if (!Str.Load(stream, out expireDate, bRequareByteOrder)) { return false; }
        byte EndOfMember = 0x00;
        if (!Str.Load(stream, out EndOfMember, bRequareByteOrder)) { return false; }
        // The loop runs once per extra member announced by the count byte, so zero means the
        // message ends at expireDate.
        for (uint member_index = 0; member_index < EndOfMember; member_index++)
        {
            ushort member_id = 0x00;
            if (!Str.Load(stream, out member_id, bRequareByteOrder)) { return false; }
            // Only the low three bits of the id matter here. For example, 0x0013 gives 3 and skips
            // 8 bytes.
            ushort length_of_bytes = (ushort)(member_id & 0x07);
            if (length_of_bytes == 0x00) { Str.Skip(stream, 1); continue; }
            if (length_of_bytes == 0x01) { Str.Skip(stream, 2); continue; }
            if (length_of_bytes == 0x02) { Str.Skip(stream, 4); continue; }
            if (length_of_bytes == 0x03) { Str.Skip(stream, 8); continue; }
            // A value of 4 means a variable-length payload. Its int length is read with the same
            // byte-order flag and that many bytes are skipped.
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

    /// <summary>
    /// This mirrors SaveWithoutOptional field for field and consumes no trailing count.
    /// </summary>
    public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        // [seqKey]
        if (!Str.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
        // [type]
        if (!Str.Load(stream, out type, bRequareByteOrder)) { return false; }
        // [puid]
        if (!Str.Load(stream, out puid, bRequareByteOrder)) { return false; }
        // [bonusMainKey]
        if (!Str.Load(stream, out bonusMainKey, bRequareByteOrder)) { return false; }
        // [bonusType]
        if (!Str.Load(stream, out bonusType, bRequareByteOrder)) { return false; }
        // [maxEntryCount]
        if (!Str.Load(stream, out maxEntryCount, bRequareByteOrder)) { return false; }
        // [expireDate]
        if (!Str.Load(stream, out expireDate, bRequareByteOrder)) { return false; }
        return true;
    }

    public override string ToString()
    {
        JsonObjectCollection root = new JsonObjectCollection();
        if (!SaveJSON(root)) { return "{}"; }
        return root.ToString();
    }

    /// <summary>
    /// puid is a long and is added as a JSON string, while seqKey and the int fields are added as
    /// numbers.
    /// </summary>
    public bool SaveJSON(JsonObjectCollection Json_root)
    {
        Json_root.Add(new JsonNumericValue("seqKey", seqKey));
        Json_root.Add(new JsonStringValue("type", type));
        Json_root.Add(new JsonStringValue("puid", puid.ToString()));
        Json_root.Add(new JsonStringValue("bonusMainKey", bonusMainKey));
        Json_root.Add(new JsonNumericValue("bonusType", bonusType));
        Json_root.Add(new JsonNumericValue("maxEntryCount", maxEntryCount));
        Json_root.Add(new JsonNumericValue("expireDate", expireDate));
        return true;
    }
}
}
