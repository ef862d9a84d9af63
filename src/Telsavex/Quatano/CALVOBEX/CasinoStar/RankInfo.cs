/*
 * Holds a score, a rank and a context string, and moves them between memory, a binary stream and a
 * JSON object. The binary order is score, rank, context. Save and Load follow it with a one-byte
 * optional-entry count, and SaveWithoutOptional and LoadWithoutOptional leave that byte out.
 * GetLength sizes the Save form, and ToString builds its text through SaveJSON.
 */
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
using S_Byte = System.SByte;
using S_Short = System.Int16;
using S_Int = System.Int32;
using S_Long = System.Int64;
using S_Char = System.Char;
using F_Float = System.Single;
using F_Double = System.Double;
using B_Bool = System.Boolean;

public class RankInfo : IDarMsg
{
    public static uint msgid_ = 382028559u;
    public static string msgname_ = "CALVOBEX::CasinoStar::RankInfo";
    public S_Long score;
    public S_Int rank;
    public string context;

    public RankInfo()
    {
        Init();
    }

    public uint GetMessageId()
    {
        return RankInfo.msgid_;
    }

    public string GetMessageName()
    {
        return RankInfo.msgname_;
    }

    /// <summary>
    /// Used by the constructor. context starts as an empty string, never null, so the savers and
    /// GetLength always have text to handle.
    /// </summary>
    public void Init()
    {
        score = 0L;
        rank = 0;
        context = string.Empty;
    }

    public void Clear()
    {
        score = (S_Long) 0;
        rank = (S_Int) 0;
        context = string.Empty;
    }

    public IDarMsg NewInstance()
    {
        return ((IDarMsg) new RankInfo());
    }

    /// <summary>
    /// Adds 8 for the long score, 4 for rank, then 4 plus the encoded bytes of context, and 1 for
    /// the count byte. An empty context gives 8 + 4 + 4 + 0 + 1 = 17.
    /// </summary>
    public int GetLength()
    {
        int num1 = 0;
        int opt_length = num1 + 8;
        int num2 = opt_length + 4;
        int num3 = num2 + 4;
        int num4 = num3 + StreamHelper.defaultEncoder_.GetByteCount(context);
        int num5 = num4 + 1;
        return num5;
    }

    public bool Save(BinaryWriter stream)
    {
        StreamHelper.Save(stream, score);
        StreamHelper.Save(stream, rank);
        StreamHelper.Save(stream, context);
        // Always zero, so the optional-entry loop in Load runs no times for data this class
        // writes.
        byte opt_count = (byte) 0;
        StreamHelper.Save(stream, opt_count);
        return true;
    }

    public bool SaveWithoutOptional(BinaryWriter stream)
    {
        StreamHelper.Save(stream, score);
        StreamHelper.Save(stream, rank);
        StreamHelper.Save(stream, context);
        return true;
    }

    /// <summary>
    /// Stops with false at the first failed read, leaving later fields as they were. It then skips
    /// optional entries by tag, so extra data after the fields is consumed rather than read as
    /// values.
    /// </summary>
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
        if (!StreamHelper.Load(stream, out score, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out rank, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out context, bRequareByteOrder))
            return false;
        byte opt_count;
        if (!StreamHelper.Load(stream, out opt_count, bRequareByteOrder))
            return false;
        for (uint index = 0; (int) index < (int) opt_count; ++index)
        {
            ushort tagvalue;
            if (!StreamHelper.Load(stream, out tagvalue, bRequareByteOrder))
                return false;
            // Only the low three bits of the tag matter: 0, 1, 2 and 3 skip 1, 2, 4 and 8 bytes.
            ushort num = (ushort) ((uint) tagvalue & 7U);
            if ((int) num == 0)
                StreamHelper.Skip(stream, 1);
            else if ((int) num == 1)
                StreamHelper.Skip(stream, 2);
            else if ((int) num == 2)
                StreamHelper.Skip(stream, 4);
            else if ((int) num == 3)
            {
                StreamHelper.Skip(stream, 8);
            }
            else
            {
                // Kind 4 is followed by an int size and that many bytes; other kinds skip nothing.
                if ((int) num != 4)
                    continue;
                int size;
                if (!StreamHelper.Load(stream, out size, bRequareByteOrder))
                    return false;
                StreamHelper.Skip(stream, size);
            }
        }
        return true;
    }

    /// <summary>
    /// Reads the three fields with no count byte, pairing with SaveWithoutOptional.
    /// </summary>
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
    {
        if (!StreamHelper.Load(stream, out score, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out rank, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out context, bRequareByteOrder))
            return false;
        return true;
    }

    public override string ToString()
    {
        System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
        if (!SaveJSON(Json_root))
            return "{}";
        return Json_root.ToString();
    }

    public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
    {
        // score is written as a string from ToString, not as a numeric value, while rank stays
        // numeric.
        Json_root.Add((System.Net.Json.JsonObject)new System.Net.Json.JsonStringValue("score", score.ToString()));
        Json_root.Add((System.Net.Json.JsonObject)new System.Net.Json.JsonNumericValue("rank", rank));
        Json_root.Add((System.Net.Json.JsonObject)new System.Net.Json.JsonStringValue("context", context));
        return true;
    }
}

}
