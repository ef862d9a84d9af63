/*
 * Holds a special-bonus status record as an IDarMsg and converts it to and from a binary stream
 * and JSON. Save writes five fixed fields, then an optional block that holds only isVIP. Load
 * reads the same fixed fields, then walks the optional block by tag: it takes isVIP and skips any
 * tag it does not know. The WithoutOptional pair covers only the fixed fields, so a stream must be
 * read with the method that matches the one that wrote it.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
public class SpecialBonusInfo : IDarMsg
{
    public static uint msgid_ = 1636795983;
    public static string msgname_ = "CALVOBEX::CasinoStar::SpecialBonusInfo";
    /// <summary>
    /// Fields 0 to 4 are fixed and written in this order; isVIP [5] travels only as optional tag
    /// 2620.
    /// </summary>
    public bool isBunningTime; // [0]
    public bool useSpeedUp; // [1]
    public int remainBunnigTime; // [2]
    public int remainTime; // [3]
    public long specialBonusMoney; // [4]
    public bool isVIP; // [5]

    public SpecialBonusInfo()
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
    /// Sets every field to its zero value; the constructor calls it, and Clear makes the same
    /// resets.
    /// </summary>
    public void Init()
    {
        isBunningTime = false;
        useSpeedUp = false;
        remainBunnigTime = 0;
        remainTime = 0;
        specialBonusMoney = 0;
        isVIP = false;
    }

    public void Clear()
    {
        isBunningTime = false;
        useSpeedUp = false;
        remainBunnigTime = 0;
        remainTime = 0;
        specialBonusMoney = 0;
        isVIP = false;
    }

    public IDarMsg NewInstance()
    {
        return new SpecialBonusInfo();
    }

    /// <summary>
    /// Counts the bytes Save writes: 1+1+4+4+8 for the fixed fields, 1 for the optional count, 2
    /// for the tag header and 1 for isVIP, 22 in all. SaveWithoutOptional writes only the first 18.
    /// </summary>
    public int GetLength()
    {
        int iLen = 0;
        iLen++; // isBunningTime
        iLen++; // useSpeedUp
        iLen += 4; // remainBunnigTime
        iLen += 4; // remainTime
        iLen += 8; // specialBonusMoney
        iLen++; // OptionalSize
        iLen += 2; // OptionalTag(2620)
        iLen++; // isVIP
        return iLen;
    }

    public bool Save(System.IO.BinaryWriter stream)
    {
        StreamHelper.Save(stream, isBunningTime);
        StreamHelper.Save(stream, useSpeedUp);
        StreamHelper.Save(stream, remainBunnigTime);
        StreamHelper.Save(stream, remainTime);
        StreamHelper.Save(stream, specialBonusMoney);
        byte byOptionalSize = (byte)1;
        StreamHelper.Save(stream, byOptionalSize);
        // The header packs the tag and type as tag << 3 | type: 2620 << 3 = 20960 with type 0.
        // Load splits 20960 back into 20960 >> 3 = 2620 and 20960 & 7 = 0.
        ushort OptionalTag = 20960;
        StreamHelper.Save(stream, OptionalTag);
        StreamHelper.Save(stream, isVIP);
        return true;
    }

    public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
    {
        StreamHelper.Save(stream, isBunningTime);
        StreamHelper.Save(stream, useSpeedUp);
        StreamHelper.Save(stream, remainBunnigTime);
        StreamHelper.Save(stream, remainTime);
        StreamHelper.Save(stream, specialBonusMoney);
        return true;
    }

    /// <summary>
    /// Returns false on the first failed read, and the fields read before it stay overwritten.
    /// bRequareByteOrder is passed unchanged to each StreamHelper.Load.
    /// </summary>
    public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        if (!StreamHelper.Load(stream, out isBunningTime, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out useSpeedUp, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out remainBunnigTime, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out remainTime, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out specialBonusMoney, bRequareByteOrder))
            return false;
        // Optionals
        {
            byte OptionalSize = 0;
            if (!StreamHelper.Load(stream, out OptionalSize, bRequareByteOrder))
                return false;
            // If tag 2620 is absent, isVIP is not touched and keeps its previous value, such as
            // false after construction or Clear.
            for (uint i = 0; i < OptionalSize; i++)
            {
                ushort Optional = 0;
                if (!StreamHelper.Load(stream, out Optional, bRequareByteOrder))
                    return false;
                ushort OptionalTag = (ushort)(Optional >> 3);
                ushort OptionalType = (ushort)(Optional & 7);
                switch (OptionalTag)
                {
                    case 2620:
                        {
                            if (!StreamHelper.Load(stream, out isVIP, bRequareByteOrder))
                                return false;
                            break;
                        }
                    // An unknown tag is skipped by a size taken from its type: types 0 to 3 skip
                    // 1, 2, 4 and 8 bytes, and type 4 reads an int length and skips that many
                    // bytes.
                    default:
                        if (OptionalType == 0)
                            StreamHelper.Skip(stream, 1);
                        else if (OptionalType == 1)
                            StreamHelper.Skip(stream, 2);
                        else if (OptionalType == 2)
                            StreamHelper.Skip(stream, 4);
                        else if (OptionalType == 3)
                            StreamHelper.Skip(stream, 8);
                        else if (OptionalType == 4)
                        {
                            int Length = 0;
                            if (!StreamHelper.Load(stream, out Length, bRequareByteOrder))
                                return false;
                            StreamHelper.Skip(stream, Length);
                        }

                        break;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Reads only the five fixed fields and no optional count, so it suits data from
    /// SaveWithoutOptional; on a stream from Save, the optional bytes stay unread and isVIP is not
    /// loaded.
    /// </summary>
    public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        if (!StreamHelper.Load(stream, out isBunningTime, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out useSpeedUp, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out remainBunnigTime, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out remainTime, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out specialBonusMoney, bRequareByteOrder))
            return false;
        return true;
    }

    /// <summary>
    /// SaveJSON always returns true here, so the "{}" fallback is not reached for this type.
    /// </summary>
    public override string ToString()
    {
        JsonObjectCollection Json_root = new JsonObjectCollection();
        if (!SaveJSON(Json_root))
            return "{}";
        return Json_root.ToString();
    }

    // JSON Saver
    public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
    {
        Json_root.Add(new JsonBooleanValue("isBunningTime", isBunningTime));
        Json_root.Add(new JsonBooleanValue("useSpeedUp", useSpeedUp));
        Json_root.Add(new JsonNumericValue("remainBunnigTime", remainBunnigTime));
        Json_root.Add(new JsonNumericValue("remainTime", remainTime));
        // The long is written as a decimal string rather than a JSON number, so readers get text
        // such as "1500".
        Json_root.Add(new JsonStringValue("specialBonusMoney", specialBonusMoney.ToString()));
        Json_root.Add(new JsonBooleanValue("isVIP", isVIP));
        return true;
    }
}
}
