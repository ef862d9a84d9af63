/*
 * Two message types read and write a fixed sequence of fields to binary streams through
 * StreamHelper, and render those fields as JSON. Save writes the fields in declaration order, then
 * one byte counting optional entries, which is always zero here. Load reads the same order, then
 * reads and skips each optional entry it finds. GetLength gives the byte size Save produces. The
 * WithoutOptional pair drops that trailing count byte, so a stream written by one of them must be
 * read back by its matching partner.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
//---------------------------------------------------------

public class GPointExchangeInfo : IDarMsg
{
    /// <summary>
    /// Calls Init, so a new instance starts with every field zeroed.
    /// </summary>
    public GPointExchangeInfo() { Init(); }
    public uint GetMessageId() { return msgid_; }
    public string GetMessageName() { return msgname_; }
    public void Init() {
        this.gPointExchangeCnt = 0;
        this.maxGPointExchangeCnt = 0;
        this.beforeMoney = 0;
        this.chargeMoney = 0;
        this.afterMoney = 0;
    }
    /// <summary>
    /// Resets exactly the fields Init resets; a new field has to be added to both, or Clear and
    /// Init will leave different states.
    /// </summary>
    public void Clear() {
        this.gPointExchangeCnt = 0;
        this.maxGPointExchangeCnt = 0;
        this.beforeMoney = 0;
        this.chargeMoney = 0;
        this.afterMoney = 0;
    }

    public IDarMsg NewInstance() { return new GPointExchangeInfo(); }

       /// <summary>
       /// Sums the sizeof of each field plus the count byte: 4+4+8+8+8+1 = 33. This matches Save;
       /// SaveWithoutOptional writes one byte fewer.
       /// </summary>
       public int GetLength()
       {
           int ret = 0;

           ret += sizeof(int) ;//gPointExchangeCnt
           ret += sizeof(int) ;//maxGPointExchangeCnt
           ret += sizeof(long) ;//beforeMoney
           ret += sizeof(long) ;//chargeMoney
           ret += sizeof(long) ;//afterMoney
           // Accounts for the option count byte that Save appends after the fields.
           ++ret;
           return ret;
        }

    public bool Save(BinaryWriter stream)
    { 
        StreamHelper.Save(stream, this.gPointExchangeCnt);//gPointExchangeCnt
        StreamHelper.Save(stream, this.maxGPointExchangeCnt);//maxGPointExchangeCnt
        StreamHelper.Save(stream, this.beforeMoney);//beforeMoney
        StreamHelper.Save(stream, this.chargeMoney);//chargeMoney
        StreamHelper.Save(stream, this.afterMoney);//afterMoney
        // Save never writes optional entries, so this count byte is always zero.
        byte __dar_num_option = 0;
        StreamHelper.Save(stream, __dar_num_option);

        return true;
    }

    /// <summary>
    /// Writes only the five fields, with no count byte. Load would read the next byte in the stream
    /// as the count, so only LoadWithoutOptional can read this output.
    /// </summary>
    public bool SaveWithoutOptional(BinaryWriter stream)
    {
        StreamHelper.Save(stream, this.gPointExchangeCnt);//gPointExchangeCnt
        StreamHelper.Save(stream, this.maxGPointExchangeCnt);//maxGPointExchangeCnt
        StreamHelper.Save(stream, this.beforeMoney);//beforeMoney
        StreamHelper.Save(stream, this.chargeMoney);//chargeMoney
        StreamHelper.Save(stream, this.afterMoney);//afterMoney
        return true;

    }

    /// <summary>
    /// Fields are read in the order Save writes them. The method returns false at the first failed
    /// read, and any fields already read by then keep their new values.
    /// </summary>
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {

        if (!StreamHelper.Load(stream, out this.gPointExchangeCnt, bRequareByteOrder)) { return false; }//gPointExchangeCnt
        if (!StreamHelper.Load(stream, out this.maxGPointExchangeCnt, bRequareByteOrder)) { return false; }//maxGPointExchangeCnt
        if (!StreamHelper.Load(stream, out this.beforeMoney, bRequareByteOrder)) { return false; }//beforeMoney
        if (!StreamHelper.Load(stream, out this.chargeMoney, bRequareByteOrder)) { return false; }//chargeMoney
        if (!StreamHelper.Load(stream, out this.afterMoney, bRequareByteOrder)) { return false; }//afterMoney
        byte __dar_num_option = 0;
        if (!StreamHelper.Load(stream, out __dar_num_option, bRequareByteOrder)) { return false; }

        // Each optional entry is consumed without being stored. This way a stream that carries
        // entries this class doesn't read still parses, and the stream ends up positioned after
        // the message.
        for (uint i = 0; i < __dar_num_option; i++) {
            ushort numBits = 0;
            if (!StreamHelper.Load(stream, out numBits, bRequareByteOrder)) { return false; }

            // The low three bits pick the payload size. 0, 1, 2 and 3 skip 1, 2, 4 and 8 bytes. 4
            // reads an int length and skips that many bytes. For example, header 0x0013 gives 0x13
            // & 7 = 3, so 8 bytes are skipped. Values 5 to 7 skip nothing past the header.
            ushort val = (ushort)(numBits & 0x0007);
            if (val == 0) { StreamHelper.Skip(stream, (int)1); } else
            if (val == 1) { StreamHelper.Skip(stream, (int)2); } else
            if (val == 2) { StreamHelper.Skip(stream, (int)4); } else
            if (val == 3) { StreamHelper.Skip(stream, (int)8); } else
            if (val == 4) { int val2 = 0; if (!StreamHelper.Load(stream, out val2, bRequareByteOrder)) { return false; } StreamHelper.Skip(stream, (Int32)val2); } 
        }

        return true;
    }

    /// <summary>
    /// The counterpart of SaveWithoutOptional. It reads the five fields and no count byte.
    /// </summary>
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
    {
        if (!StreamHelper.Load(stream, out this.gPointExchangeCnt, bRequareByteOrder)) { return false; }//gPointExchangeCnt
        if (!StreamHelper.Load(stream, out this.maxGPointExchangeCnt, bRequareByteOrder)) { return false; }//maxGPointExchangeCnt
        if (!StreamHelper.Load(stream, out this.beforeMoney, bRequareByteOrder)) { return false; }//beforeMoney
        if (!StreamHelper.Load(stream, out this.chargeMoney, bRequareByteOrder)) { return false; }//chargeMoney
        if (!StreamHelper.Load(stream, out this.afterMoney, bRequareByteOrder)) { return false; }//afterMoney




        return true;

    }

    /// <summary>
    /// Builds the JSON through SaveJSON and falls back to "{}" only if SaveJSON returns false,
    /// which the shown SaveJSON never does.
    /// </summary>
    public override string ToString() {
        JsonObjectCollection Json_root = new JsonObjectCollection();
        if (!SaveJSON(Json_root)) return "{}";
        return Json_root.ToString();
    } 
    /// <summary>
    /// The int fields go out as JSON numbers. The long fields go out as strings holding their
    /// decimal text, so readers see all 64-bit digits as written.
    /// </summary>
    public bool SaveJSON(JsonObjectCollection Json_root)
    {
        Json_root.Add(new JsonNumericValue("gPointExchangeCnt", this.gPointExchangeCnt)); //gPointExchangeCnt
        Json_root.Add(new JsonNumericValue("maxGPointExchangeCnt", this.maxGPointExchangeCnt)); //maxGPointExchangeCnt
        Json_root.Add(new JsonStringValue("beforeMoney", this.beforeMoney.ToString())); //beforeMoney
        Json_root.Add(new JsonStringValue("chargeMoney", this.chargeMoney.ToString())); //chargeMoney
        Json_root.Add(new JsonStringValue("afterMoney", this.afterMoney.ToString())); //afterMoney
        return true;
    }

    public int gPointExchangeCnt;
    public int maxGPointExchangeCnt;
    public long beforeMoney;
    public long chargeMoney;
    public long afterMoney;
    /// <summary>
    /// GetMessageId and GetMessageName return these static values. They are public and not
    /// readonly, so any assignment changes them for every instance.
    /// </summary>
    public static uint msgid_ = 1564608209;
    public static string msgname_ = "CALVOBEX::Selbelor::GPointExchangeInfo";
}

//---------------------------------------------------------

public class GPointExchangeMaster : IDarMsg
{
    /// <summary>
    /// Calls Init, so gameId starts as an empty string rather than null.
    /// </summary>
    public GPointExchangeMaster() { Init(); }
    public uint GetMessageId() { return msgid_; }
    public string GetMessageName() { return msgname_; }
    public void Init() {
        this.gameId = String.Empty;
        this.gPoint = 0;
        this.money = 0;
    }
    public void Clear() {
        this.gameId = String.Empty;
        this.gPoint = 0;
        this.money = 0;
    }

    public IDarMsg NewInstance() { return new GPointExchangeMaster(); }

       /// <summary>
       /// Counts a 4-byte prefix, the encoded bytes of gameId, 4 for gPoint, 8 for money and 1 for
       /// the count byte. If the encoding yields 3 bytes for "abc", the result is 4+3+4+8+1 = 20.
       /// </summary>
       public int GetLength()
       {
           int ret = 0;

           // The four bytes counted ahead of the string's bytes match Save only if StreamHelper
           // writes a string as an int prefix followed by defaultEncoder_ bytes.
           ret += sizeof(int) ;//gameId
           ret += StreamHelper.defaultEncoder_.GetByteCount(this.gameId) ;
           ret += sizeof(int) ;//gPoint
           ret += sizeof(long) ;//money
           ++ret;
           return ret;
        }

    public bool Save(BinaryWriter stream)
    { 
        // gameId is written first, so its variable length decides where gPoint and money start in
        // the stream.
        StreamHelper.Save(stream, this.gameId);//gameId
        StreamHelper.Save(stream, this.gPoint);//gPoint
        StreamHelper.Save(stream, this.money);//money
        byte __dar_num_option = 0;
        StreamHelper.Save(stream, __dar_num_option);

        return true;
    }

    public bool SaveWithoutOptional(BinaryWriter stream)
    {
        StreamHelper.Save(stream, this.gameId);//gameId
        StreamHelper.Save(stream, this.gPoint);//gPoint
        StreamHelper.Save(stream, this.money);//money
        return true;

    }

    /// <summary>
    /// Mirrors Save: string, int, long, then the option count and its entries. Returns false at the
    /// first read that fails.
    /// </summary>
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {

        if (!StreamHelper.Load(stream, out this.gameId, bRequareByteOrder)) { return false; }//gameId
        if (!StreamHelper.Load(stream, out this.gPoint, bRequareByteOrder)) { return false; }//gPoint
        if (!StreamHelper.Load(stream, out this.money, bRequareByteOrder)) { return false; }//money
        byte __dar_num_option = 0;
        if (!StreamHelper.Load(stream, out __dar_num_option, bRequareByteOrder)) { return false; }

        for (uint i = 0; i < __dar_num_option; i++) {
            ushort numBits = 0;
            if (!StreamHelper.Load(stream, out numBits, bRequareByteOrder)) { return false; }

            // Uses the same size rule as GPointExchangeInfo.Load: the low three bits pick a fixed
            // width, and 4 means an int length follows.
            ushort val = (ushort)(numBits & 0x0007);
            if (val == 0) { StreamHelper.Skip(stream, (int)1); } else
            if (val == 1) { StreamHelper.Skip(stream, (int)2); } else
            if (val == 2) { StreamHelper.Skip(stream, (int)4); } else
            if (val == 3) { StreamHelper.Skip(stream, (int)8); } else
            if (val == 4) { int val2 = 0; if (!StreamHelper.Load(stream, out val2, bRequareByteOrder)) { return false; } StreamHelper.Skip(stream, (Int32)val2); } 
        }

        return true;
    }

    /// <summary>
    /// Reads only the three fields, to match streams written by SaveWithoutOptional.
    /// </summary>
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
    {
        if (!StreamHelper.Load(stream, out this.gameId, bRequareByteOrder)) { return false; }//gameId
        if (!StreamHelper.Load(stream, out this.gPoint, bRequareByteOrder)) { return false; }//gPoint
        if (!StreamHelper.Load(stream, out this.money, bRequareByteOrder)) { return false; }//money




        return true;

    }

    public override string ToString() {
        JsonObjectCollection Json_root = new JsonObjectCollection();
        if (!SaveJSON(Json_root)) return "{}";
        return Json_root.ToString();
    } 
    /// <summary>
    /// gameId is added as a JSON string. money is written as decimal text, like the long fields of
    /// GPointExchangeInfo, while gPoint stays numeric.
    /// </summary>
    public bool SaveJSON(JsonObjectCollection Json_root)
    {
        Json_root.Add(new JsonStringValue("gameId", this.gameId)); //gameId
        Json_root.Add(new JsonNumericValue("gPoint", this.gPoint)); //gPoint
        Json_root.Add(new JsonStringValue("money", this.money.ToString())); //money
        return true;
    }

    public string gameId;
    public int gPoint;
    public long money;
    /// <summary>
    /// Returned by GetMessageId. It is a separate value from GPointExchangeInfo's, so each type has
    /// its own id.
    /// </summary>
    public static uint msgid_ = 2882802391;
    public static string msgname_ = "CALVOBEX::Selbelor::GPointExchangeMaster";
}

}// namespace Telsavex.Quatano.CALVOBEX.Selbelor
