/*
 * Carries one user's figures, namely an id, a play-info code, experience, amounts won and bet, a
 * channel code and a pay code. It moves them between the fields, a binary stream and a JSON
 * object. The binary order is fixed as uid, specialPlayInfo, getExp, wonMoney, betMoney,
 * winChannelCode, prizePayCode, and the reader and writer list the fields identically. Save ends
 * with a zero trailing-member count that Load consumes, while the WithoutOptional pair leaves that
 * byte out. GetLength predicts the size of Save's output from the current field values.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
using Str = StreamHelper;
using System.Net.Json;

public class GameEndUserReport : IDarMsg
{
    public GameEndUserReport()
    {
        // Init gives prizePayCode an empty string rather than null, so GetLength and Save work on
        // a fresh instance.
        Init();
    }

    public uint GetMessageId() { return msgid_; }
    public string GetMessageName() { return msgname_; }

    public void Init()
    {
        uid = 0;
        specialPlayInfo = 0;
        getExp = 0;
        wonMoney = 0;
        betMoney = 0;
        winChannelCode = 0;
        prizePayCode = string.Empty;
    }

    public void Clear()
    {
        uid = 0;
        specialPlayInfo = 0;
        getExp = 0;
        wonMoney = 0;
        betMoney = 0;
        winChannelCode = 0;
        prizePayCode = string.Empty;
    }

    /// <summary>
    /// These statics are shared by all instances and returned by GetMessageId and GetMessageName.
    /// </summary>
    public static uint msgid_ = 2045555218;
    public static string msgname_ = "CALVOBEX::CasinoStar::GameEndUserReport";

    // ユーザーID
	[DarSerialize(""), DarRequired]
    public long uid;

	/// <summary>
	/// specialPlayInfo has no DarRequired attribute, unlike uid, wonMoney and betMoney, but the
	/// binary methods still always write and read it in its slot.
	/// </summary>
	[DarSerialize("")]
    public int specialPlayInfo;

    // 獲得経験値
	[DarSerialize("")]
    public int getExp;

    // 勝ち額
	[DarSerialize(""), DarRequired]
    public long wonMoney;

    // 賭け金額(chip value)
	[DarSerialize(""), DarRequired]
    public long betMoney;

    // 勝ち金獲得したゲーム。
	[DarSerialize("")]
    public int winChannelCode;

    // プレゼント送金コード
	[DarSerialize("")]
    public string prizePayCode;


    public IDarMsg NewInstance()
    {
        return new GameEndUserReport();
    }

    /// <summary>
    /// The fixed part is 8+4+4+8+8+4, then 4 before the string and 1 for the trailing count, giving
    /// 41. With an empty prizePayCode the result is exactly 41.
    /// </summary>
    public int GetLength()
    {
        int length = 0;
        // [uid]
        length += 8;
        // [specialPlayInfo]
        length += 4;
        // [getExp]
        length += 4;
        // [wonMoney]
        length += 8;
        // [betMoney]
        length += 8;
        // [winChannelCode]
        length += 4;
        // [prizePayCode]
        length += 4;
        // Encoding.GetByteCount throws ArgumentNullException on null, so prizePayCode must not be
        // set to null before this is called.
        length += Str.defaultEncoder_.GetByteCount(prizePayCode); // length of string byte *prizePayCode
        // [EndOfFields]
        length += 1;
        return length;
    }

    public bool Save(System.IO.BinaryWriter stream)
    {
        // [uid]
        Str.Save(stream, uid);
        // [specialPlayInfo]
        Str.Save(stream, specialPlayInfo);
        // [getExp]
        Str.Save(stream, getExp);
        // [wonMoney]
        Str.Save(stream, wonMoney);
        // [betMoney]
        Str.Save(stream, betMoney);
        // [winChannelCode]
        Str.Save(stream, winChannelCode);
        // [prizePayCode]
        Str.Save(stream, prizePayCode);
        // A count of zero tells Load that no extra members follow the last field.
        byte EndOfMember = 0x00;
        Str.Save(stream, EndOfMember);
        return true;
    }

    /// <summary>
    /// This writes the same fields as Save but without the trailing count, so only
    /// LoadWithoutOptional reads it correctly.
    /// </summary>
    public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
    {
        // [uid]
        Str.Save(stream, uid);
        // [specialPlayInfo]
        Str.Save(stream, specialPlayInfo);
        // [getExp]
        Str.Save(stream, getExp);
        // [wonMoney]
        Str.Save(stream, wonMoney);
        // [betMoney]
        Str.Save(stream, betMoney);
        // [winChannelCode]
        Str.Save(stream, winChannelCode);
        // [prizePayCode]
        Str.Save(stream, prizePayCode);
        return true;
    }

    /// <summary>
    /// Every read passes bRequareByteOrder on unchanged. A failed read returns false at once and
    /// leaves any fields already loaded with their new values.
    /// </summary>
    public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        // [uid]
        if (!Str.Load(stream, out uid, bRequareByteOrder)) { return false; }
        // [specialPlayInfo]
        if (!Str.Load(stream, out specialPlayInfo, bRequareByteOrder)) { return false; }
        // [getExp]
        if (!Str.Load(stream, out getExp, bRequareByteOrder)) { return false; }
        // [wonMoney]
        if (!Str.Load(stream, out wonMoney, bRequareByteOrder)) { return false; }
        // [betMoney]
        if (!Str.Load(stream, out betMoney, bRequareByteOrder)) { return false; }
        // [winChannelCode]
        if (!Str.Load(stream, out winChannelCode, bRequareByteOrder)) { return false; }
        // [prizePayCode]
        if (!Str.Load(stream, out prizePayCode, bRequareByteOrder)) { return false; }
        byte EndOfMember = 0x00;
        if (!Str.Load(stream, out EndOfMember, bRequareByteOrder)) { return false; }
        // This skips members the class does not declare. With a count of 2, for example, it reads
        // two ushort ids and skips each payload by its id's low three bits.
        for (uint member_index = 0; member_index < EndOfMember; member_index++)
        {
            ushort member_id = 0x00;
            if (!Str.Load(stream, out member_id, bRequareByteOrder)) { return false; }
            ushort length_of_bytes = (ushort)(member_id & 0x07);
            // The low bits map 0, 1, 2 and 3 to 1, 2, 4 and 8 bytes. A value of 4 reads an int
            // length and skips that many bytes, and 5 to 7 skip nothing.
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

    /// <summary>
    /// This must mirror SaveWithoutOptional's order. It stops after prizePayCode and never reads a
    /// trailing count.
    /// </summary>
    public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        // [uid]
        if (!Str.Load(stream, out uid, bRequareByteOrder)) { return false; }
        // [specialPlayInfo]
        if (!Str.Load(stream, out specialPlayInfo, bRequareByteOrder)) { return false; }
        // [getExp]
        if (!Str.Load(stream, out getExp, bRequareByteOrder)) { return false; }
        // [wonMoney]
        if (!Str.Load(stream, out wonMoney, bRequareByteOrder)) { return false; }
        // [betMoney]
        if (!Str.Load(stream, out betMoney, bRequareByteOrder)) { return false; }
        // [winChannelCode]
        if (!Str.Load(stream, out winChannelCode, bRequareByteOrder)) { return false; }
        // [prizePayCode]
        if (!Str.Load(stream, out prizePayCode, bRequareByteOrder)) { return false; }
        return true;
    }

    public override string ToString()
    {
        JsonObjectCollection root = new JsonObjectCollection();
        if (!SaveJSON(root)) { return "{}"; }
        return root.ToString();
    }

    /// <summary>
    /// The long fields uid, wonMoney and betMoney are added as JSON strings, while the int fields
    /// are added as numbers, so readers must parse those three.
    /// </summary>
    public bool SaveJSON(JsonObjectCollection Json_root)
    {
        Json_root.Add(new JsonStringValue("uid", uid.ToString()));
        Json_root.Add(new JsonNumericValue("specialPlayInfo", specialPlayInfo));
        Json_root.Add(new JsonNumericValue("getExp", getExp));
        Json_root.Add(new JsonStringValue("wonMoney", wonMoney.ToString()));
        Json_root.Add(new JsonStringValue("betMoney", betMoney.ToString()));
        Json_root.Add(new JsonNumericValue("winChannelCode", winChannelCode));
        Json_root.Add(new JsonStringValue("prizePayCode", prizePayCode));
        return true;
    }
}
}
