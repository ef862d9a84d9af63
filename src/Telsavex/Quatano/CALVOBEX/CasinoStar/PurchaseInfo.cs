/*
 * Holds a product identifier and two purchase counters, and moves them between memory, a binary
 * stream and a JSON object. Save and Load use the same field order: productId, curPurchaseCnt,
 * freePurchaseCnt, then a one-byte count of optional entries. The WithoutOptional pair leaves out
 * that count byte, so both ends must use it together.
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

public class PurchaseInfo : IDarMsg
{
    public static uint msgid_ = 935788454u;
    public static string msgname_ = "CALVOBEX::CasinoStar::PurchaseInfo";
    public string productId;
    public S_Int curPurchaseCnt;
    public S_Int freePurchaseCnt;

    public PurchaseInfo()
    {
        Init();
    }

    public uint GetMessageId()
    {
        return PurchaseInfo.msgid_;
    }

    public string GetMessageName()
    {
        return PurchaseInfo.msgname_;
    }

    /// <summary>
    /// The constructor calls this. Setting productId to an empty string rather than null gives
    /// GetLength and the savers a string to measure and write.
    /// </summary>
    public void Init()
    {
        productId = string.Empty;
        curPurchaseCnt = 0;
        freePurchaseCnt = 0;
    }

    public void Clear()
    {
        productId = string.Empty;
        curPurchaseCnt = (S_Int) 0;
        freePurchaseCnt = (S_Int) 0;
    }

    public IDarMsg NewInstance()
    {
        return ((IDarMsg) new PurchaseInfo());
    }

    /// <summary>
    /// Sizes the Save form as 4 plus the encoded bytes of productId, then 4 for each counter and 1
    /// for the optional-entry count. With productId "abc" and one byte per character, that is 4 + 3
    /// + 4 + 4 + 1 = 16.
    /// </summary>
    public int GetLength()
    {
        int num1 = 0;
        int opt_length = num1 + 4;
        int num2 = opt_length + StreamHelper.defaultEncoder_.GetByteCount(productId);
        int num3 = num2 + 4;
        int num4 = num3 + 4 + 1;
        return num4;
    }

    public bool Save(BinaryWriter stream)
    {
        StreamHelper.Save(stream, productId);
        StreamHelper.Save(stream, curPurchaseCnt);
        StreamHelper.Save(stream, freePurchaseCnt);
        // No optional entries are ever written, so Load finds a zero count and skips nothing.
        byte opt_count = (byte) 0;
        StreamHelper.Save(stream, opt_count);
        return true;
    }

    public bool SaveWithoutOptional(BinaryWriter stream)
    {
        StreamHelper.Save(stream, productId);
        StreamHelper.Save(stream, curPurchaseCnt);
        StreamHelper.Save(stream, freePurchaseCnt);
        return true;
    }

    /// <summary>
    /// Stops with false at the first failed read, so later fields keep their earlier values. After
    /// the fields it passes over any optional entries instead of reading them.
    /// </summary>
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
        if (!StreamHelper.Load(stream, out productId, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out curPurchaseCnt, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out freePurchaseCnt, bRequareByteOrder))
            return false;
        byte opt_count;
        if (!StreamHelper.Load(stream, out opt_count, bRequareByteOrder))
            return false;
        for (uint index = 0; (int) index < (int) opt_count; ++index)
        {
            ushort tagvalue;
            if (!StreamHelper.Load(stream, out tagvalue, bRequareByteOrder))
                return false;
            // The low three bits of the tag choose how many bytes to skip: 0 skips 1, 1 skips 2, 2
            // skips 4 and 3 skips 8. A tag of 0x0012 has low bits 2, so 4 bytes are skipped.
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
                // Kind 4 carries an int length followed by that many bytes; kinds 5 to 7 skip
                // nothing and go on to the next tag.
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
    /// Reads the fields without the count byte, matching SaveWithoutOptional output.
    /// </summary>
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
    {
        if (!StreamHelper.Load(stream, out productId, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out curPurchaseCnt, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out freePurchaseCnt, bRequareByteOrder))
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
        // productId is written as a JSON string and both counters as numbers, under their field
        // names.
        Json_root.Add((System.Net.Json.JsonObject)new System.Net.Json.JsonStringValue("productId", productId));
        Json_root.Add((System.Net.Json.JsonObject)new System.Net.Json.JsonNumericValue("curPurchaseCnt", curPurchaseCnt));
        Json_root.Add((System.Net.Json.JsonObject)new System.Net.Json.JsonNumericValue("freePurchaseCnt", freePurchaseCnt));
        return true;
    }
}

}
