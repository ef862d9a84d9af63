/*
 * Three message classes implementing IDarMsg carry pot-money updates, each as a fixed-order binary
 * record and as JSON text. Save writes the fields in declared order and then a one-byte optional
 * count, and Load reads the same layout back. SaveWithoutOptional and LoadWithoutOptional drop
 * that count byte, so a writer and its reader must use the matching pair or every later read is
 * misaligned. When Load meets optional entries, it reads each two-byte head and skips that entry's
 * payload, so the data is consumed without being stored. GetLength predicts the byte size of Save,
 * and ToString builds its JSON through SaveJSON.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.UserManager {

/**************************************************************************
 * UpdateMainPotNotiInfo
 **************************************************************************/
public class UpdateMainPotNotiInfo : IDarMsg {
	/// <summary>
	/// Static values returned by GetMessageId and GetMessageName, so every instance of this class
	/// reports the same identifier and name.
	/// </summary>
	public static uint msgid_ = 613142891u;
	public static string msgname_ = "Odin::UserManager::UpdateMainPotNotiInfo";

	/// <summary>
	/// Save, Load, their WithoutOptional forms, GetLength and SaveJSON all follow this declared
	/// order, so reordering or retyping a field changes the wire layout on both sides.
	/// </summary>
	public long uid;
	public long addMainPotMoney;
	public long mainPotMoney;
	public long totPotMoney;

    /// <summary>
    /// Init zeroes every field, so a new instance matches one that has just been passed through
    /// Clear.
    /// </summary>
    public UpdateMainPotNotiInfo() {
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

    /* 初始化实例 */
    public void Init() {
	    uid = (long)0;
	    addMainPotMoney = (long)0;
	    mainPotMoney = (long)0;
	    totPotMoney = (long)0;
    }

    /* 清零实例 */
    public void Clear() {
	    uid = (long)0;
	    addMainPotMoney = (long)0;
	    mainPotMoney = (long)0;
	    totPotMoney = (long)0;
    }

    /// <summary>
    /// Lets code that holds only an IDarMsg make a fresh, zeroed message of the same concrete type,
    /// for example to load an incoming record into.
    /// </summary>
    public IDarMsg NewInstance() {
        return new UpdateMainPotNotiInfo();
    }

    /// <summary>
    /// Counts the bytes that Save writes: four 8-byte longs plus the count byte gives 33.
    /// SaveWithoutOptional writes one byte fewer, 32.
    /// </summary>
    public int GetLength() {
        int _len_ = 0;
	    _len_ += sizeof(long); // uid long
	    _len_ += sizeof(long); // addMainPotMoney long
	    _len_ += sizeof(long); // mainPotMoney long
	    _len_ += sizeof(long); // totPotMoney long
        _len_ += 1; // optionalCount
        return _len_;
    }

    /* 存储到byte数组 */
    public bool Save(BinaryWriter stream) {
	    StreamHelper.Save (stream, uid);
	    StreamHelper.Save (stream, addMainPotMoney);
	    StreamHelper.Save (stream, mainPotMoney);
	    StreamHelper.Save (stream, totPotMoney);
        // The count is always zero here, so Save never emits optional entries even though Load can
        // step over them.
        byte optionalCount = 0;

        StreamHelper.Save (stream, optionalCount);
        return true;
    }

    public bool SaveWithoutOptional(BinaryWriter stream)
    {
	    StreamHelper.Save (stream, uid);
	    StreamHelper.Save (stream, addMainPotMoney);
	    StreamHelper.Save (stream, mainPotMoney);
	    StreamHelper.Save (stream, totPotMoney);
        return true;
    }

	/* 从byte数组读取 */
    public bool Load(BinaryReader stream, bool bRequareByteOrder) {
	    if (!StreamHelper.Load (stream, out uid, bRequareByteOrder))
		    return false;
	    if (!StreamHelper.Load (stream, out addMainPotMoney, bRequareByteOrder))
		    return false;
	    if (!StreamHelper.Load (stream, out mainPotMoney, bRequareByteOrder))
		    return false;
	    if (!StreamHelper.Load (stream, out totPotMoney, bRequareByteOrder))
		    return false;
        byte optionalCount = 0;
        if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
            return false;
        // Each optional entry is a ushort head followed by a payload whose size depends on the
        // head. The loop moves the stream past the entry so the next record starts at the right
        // byte.
        for (uint i = 0; i < optionalCount; i++)
        {
            ushort sOptionalHead = 0;
            if (!StreamHelper.Load(stream, out sOptionalHead, bRequareByteOrder))
                return false;
            // Only the low three bits of the head pick the payload kind; the other bits are not
            // looked at. For example, a head of 0x13 gives 0x13 & 0x07 = 3.
            ushort optionalType = (ushort)(sOptionalHead & 0x07);
            if (optionalType == (ushort)EOptionParamType.Bte) {
                StreamHelper.Skip(stream, 1);
            }
            else if (optionalType == (ushort)EOptionParamType.Word)
            {
                StreamHelper.Skip(stream, 2);
            }
            else if (optionalType == (ushort)EOptionParamType.Int)
            {
                StreamHelper.Skip(stream, 4);
            }
            else if (optionalType == (ushort)EOptionParamType.Double)
            {
                StreamHelper.Skip(stream, 8);
            }
            else if (optionalType == (ushort)EOptionParamType.Str)
            {
                // A string payload is an int length prefix followed by that many bytes. A prefix
                // of 5 therefore consumes 4 + 5 = 9 bytes after the head.
                int Buff = 0;
                if (!StreamHelper.Load(stream, out Buff, bRequareByteOrder))
                    return false;
                StreamHelper.Skip(stream, Buff);
            }
        }
        return true;
    }

    /// <summary>
    /// Reads only the four longs and no count byte, matching what SaveWithoutOptional writes.
    /// </summary>
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
    {
	    if (!StreamHelper.Load (stream, out uid, bRequareByteOrder))
            return false;
	    if (!StreamHelper.Load (stream, out addMainPotMoney, bRequareByteOrder))
            return false;
	    if (!StreamHelper.Load (stream, out mainPotMoney, bRequareByteOrder))
            return false;
	    if (!StreamHelper.Load (stream, out totPotMoney, bRequareByteOrder))
            return false;
        return true;
    }

    /// <summary>
    /// The "{}" fallback is used only if SaveJSON returns false, which the SaveJSON shown here
    /// never does.
    /// </summary>
    public override string ToString()
    {
        JsonObjectCollection Json_root = new JsonObjectCollection();
        if (!SaveJSON(Json_root))
            return "{}";
        return Json_root.ToString();
    }

    /// <summary>
    /// Appends to the collection the caller passes in, so these pairs can be merged into a larger
    /// JSON object. Each long is written as quoted text, so a uid of 12345 appears as "12345" and a
    /// reader must parse it back into a number.
    /// </summary>
    public bool SaveJSON(JsonObjectCollection Json_root)
    {
        Json_root.Add(new JsonStringValue("uid", uid.ToString()));
        Json_root.Add(new JsonStringValue("addMainPotMoney", addMainPotMoney.ToString()));
        Json_root.Add(new JsonStringValue("mainPotMoney", mainPotMoney.ToString()));
        Json_root.Add(new JsonStringValue("totPotMoney", totPotMoney.ToString()));
        return true;
    }

};


/**************************************************************************
 * UpdateMainPotResult
 **************************************************************************/
public class UpdateMainPotResult : IDarMsg {
	/// <summary>
	/// Static identifier and name for this message, shared by all of its instances.
	/// </summary>
	public static uint msgid_ = 1468283961u;
	public static string msgname_ = "Odin::UserManager::UpdateMainPotResult";

	/// <summary>
	/// The same three-long layout is used by the binary methods and by SaveJSON, in this order. The
	/// class has no uid field, unlike UpdateMainPotNotiInfo.
	/// </summary>
	public long addMoney;
	public long mainPotMoney;
	public long totPotMoney;

    public UpdateMainPotResult() {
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

    /* 初始化实例 */
    public void Init() {
	    addMoney = (long)0;
	    mainPotMoney = (long)0;
	    totPotMoney = (long)0;
    }

    /* 清零实例 */
    public void Clear() {
	    addMoney = (long)0;
	    mainPotMoney = (long)0;
	    totPotMoney = (long)0;
    }

    public IDarMsg NewInstance() {
        return new UpdateMainPotResult();
    }

    /// <summary>
    /// Three 8-byte longs plus the count byte gives 25 bytes for Save; SaveWithoutOptional writes
    /// 24.
    /// </summary>
    public int GetLength() {
        int _len_ = 0;
	    _len_ += sizeof(long); // addMoney long
	    _len_ += sizeof(long); // mainPotMoney long
	    _len_ += sizeof(long); // totPotMoney long
        _len_ += 1; // optionalCount
        return _len_;
    }

    /* 存储到byte数组 */
    public bool Save(BinaryWriter stream) {
	    StreamHelper.Save (stream, addMoney);
	    StreamHelper.Save (stream, mainPotMoney);
	    StreamHelper.Save (stream, totPotMoney);
        // Always zero, so no optional entries follow the fields.
        byte optionalCount = 0;

        StreamHelper.Save (stream, optionalCount);
        return true;
    }

    public bool SaveWithoutOptional(BinaryWriter stream)
    {
	    StreamHelper.Save (stream, addMoney);
	    StreamHelper.Save (stream, mainPotMoney);
	    StreamHelper.Save (stream, totPotMoney);
        return true;
    }

	/* 从byte数组读取 */
    public bool Load(BinaryReader stream, bool bRequareByteOrder) {
	    // Stops at the first failed read, leaving later fields unchanged, and returns false.
	    if (!StreamHelper.Load (stream, out addMoney, bRequareByteOrder))
		    return false;
	    if (!StreamHelper.Load (stream, out mainPotMoney, bRequareByteOrder))
		    return false;
	    if (!StreamHelper.Load (stream, out totPotMoney, bRequareByteOrder))
		    return false;
        byte optionalCount = 0;
        if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
            return false;
        // Optional entries are stepped over in the same way as in UpdateMainPotNotiInfo.Load, so a
        // newer sender's extras do not shift the next record.
        for (uint i = 0; i < optionalCount; i++)
        {
            ushort sOptionalHead = 0;
            if (!StreamHelper.Load(stream, out sOptionalHead, bRequareByteOrder))
                return false;
            ushort optionalType = (ushort)(sOptionalHead & 0x07);
            if (optionalType == (ushort)EOptionParamType.Bte) {
                StreamHelper.Skip(stream, 1);
            }
            else if (optionalType == (ushort)EOptionParamType.Word)
            {
                StreamHelper.Skip(stream, 2);
            }
            else if (optionalType == (ushort)EOptionParamType.Int)
            {
                StreamHelper.Skip(stream, 4);
            }
            else if (optionalType == (ushort)EOptionParamType.Double)
            {
                StreamHelper.Skip(stream, 8);
            }
            else if (optionalType == (ushort)EOptionParamType.Str)
            {
                int Buff = 0;
                if (!StreamHelper.Load(stream, out Buff, bRequareByteOrder))
                    return false;
                StreamHelper.Skip(stream, Buff);
            }
        }
        return true;
    }

    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
    {
	    // Mirrors SaveWithoutOptional: three longs with no count byte.
	    if (!StreamHelper.Load (stream, out addMoney, bRequareByteOrder))
            return false;
	    if (!StreamHelper.Load (stream, out mainPotMoney, bRequareByteOrder))
            return false;
	    if (!StreamHelper.Load (stream, out totPotMoney, bRequareByteOrder))
            return false;
        return true;
    }

    public override string ToString()
    {
        JsonObjectCollection Json_root = new JsonObjectCollection();
        if (!SaveJSON(Json_root))
            return "{}";
        return Json_root.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root)
    {
        // All three longs are written as quoted decimal text rather than as JSON numbers.
        Json_root.Add(new JsonStringValue("addMoney", addMoney.ToString()));
        Json_root.Add(new JsonStringValue("mainPotMoney", mainPotMoney.ToString()));
        Json_root.Add(new JsonStringValue("totPotMoney", totPotMoney.ToString()));
        return true;
    }

};


/**************************************************************************
 * UpdatePotInfo
 **************************************************************************/
public class UpdatePotInfo : IDarMsg {
	/// <summary>
	/// Static identifier and name that GetMessageId and GetMessageName return for this message.
	/// </summary>
	public static uint msgid_ = 319345873u;
	public static string msgname_ = "Odin::UserManager::UpdatePotInfo";

	/// <summary>
	/// Numeric fields and length-prefixed strings are interleaved on the wire in this declared
	/// order. channelCode is an int and so takes 4 bytes, while addMoney and matchId take 8 each.
	/// </summary>
	public long addMoney;
	public string payCode;
	public string gameId;
	public int channelCode;
	public long matchId;
	public string payDesc;
	public string clientIP;

    public UpdatePotInfo() {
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

    /* 初始化实例 */
    public void Init() {
	    // Strings are reset to string.Empty rather than null, so a fresh or cleared instance has a
	    // defined value in every field that GetLength, Save and SaveJSON read.
	    addMoney = (long)0;
	    payCode = string.Empty;
	    gameId = string.Empty;
	    channelCode = (int)0;
	    matchId = (long)0;
	    payDesc = string.Empty;
	    clientIP = string.Empty;
    }

    /* 清零实例 */
    public void Clear() {
	    addMoney = (long)0;
	    payCode = string.Empty;
	    gameId = string.Empty;
	    channelCode = (int)0;
	    matchId = (long)0;
	    payDesc = string.Empty;
	    clientIP = string.Empty;
    }

    public IDarMsg NewInstance() {
        return new UpdatePotInfo();
    }

    /// <summary>
    /// Fixed parts add up to 8 + 4 + 8 + 1 = 21 bytes. Each string adds a 4-byte prefix plus its
    /// size under StreamHelper.defaultEncoder_. If the four strings encode to 6, 4, 10 and 9 bytes,
    /// the total is 21 + 16 + 29 = 66.
    /// </summary>
    public int GetLength() {
        int _len_ = 0;
	    _len_ += sizeof(long); // addMoney long
	    // Uses the same encoder that StreamHelper uses to write the string, so the predicted size
	    // matches the bytes Save actually emits.
	    _len_ += 4 + StreamHelper.defaultEncoder_.GetByteCount(payCode); // payCode string
	    _len_ += 4 + StreamHelper.defaultEncoder_.GetByteCount(gameId); // gameId string
	    _len_ += sizeof(int); // channelCode int
	    _len_ += sizeof(long); // matchId long
	    _len_ += 4 + StreamHelper.defaultEncoder_.GetByteCount(payDesc); // payDesc string
	    _len_ += 4 + StreamHelper.defaultEncoder_.GetByteCount(clientIP); // clientIP string
        _len_ += 1; // optionalCount
        return _len_;
    }

    /* 存储到byte数组 */
    public bool Save(BinaryWriter stream) {
	    StreamHelper.Save (stream, addMoney);
	    StreamHelper.Save (stream, payCode);
	    StreamHelper.Save (stream, gameId);
	    StreamHelper.Save (stream, channelCode);
	    StreamHelper.Save (stream, matchId);
	    StreamHelper.Save (stream, payDesc);
	    StreamHelper.Save (stream, clientIP);
        // Always zero, so Save writes no optional entries after clientIP.
        byte optionalCount = 0;

        StreamHelper.Save (stream, optionalCount);
        return true;
    }

    public bool SaveWithoutOptional(BinaryWriter stream)
    {
	    StreamHelper.Save (stream, addMoney);
	    StreamHelper.Save (stream, payCode);
	    StreamHelper.Save (stream, gameId);
	    StreamHelper.Save (stream, channelCode);
	    StreamHelper.Save (stream, matchId);
	    StreamHelper.Save (stream, payDesc);
	    StreamHelper.Save (stream, clientIP);
        return true;
    }

	/* 从byte数组读取 */
    public bool Load(BinaryReader stream, bool bRequareByteOrder) {
	    if (!StreamHelper.Load (stream, out addMoney, bRequareByteOrder))
		    return false;
	    if (!StreamHelper.Load (stream, out payCode, bRequareByteOrder))
		    return false;
	    if (!StreamHelper.Load (stream, out gameId, bRequareByteOrder))
		    return false;
	    if (!StreamHelper.Load (stream, out channelCode, bRequareByteOrder))
		    return false;
	    if (!StreamHelper.Load (stream, out matchId, bRequareByteOrder))
		    return false;
	    if (!StreamHelper.Load (stream, out payDesc, bRequareByteOrder))
		    return false;
	    if (!StreamHelper.Load (stream, out clientIP, bRequareByteOrder))
		    return false;
        byte optionalCount = 0;
        if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
            return false;
        // Entries are skipped by the low three bits of each head, so any optional data appended
        // after clientIP is consumed and discarded.
        for (uint i = 0; i < optionalCount; i++)
        {
            ushort sOptionalHead = 0;
            if (!StreamHelper.Load(stream, out sOptionalHead, bRequareByteOrder))
                return false;
            ushort optionalType = (ushort)(sOptionalHead & 0x07);
            if (optionalType == (ushort)EOptionParamType.Bte) {
                StreamHelper.Skip(stream, 1);
            }
            else if (optionalType == (ushort)EOptionParamType.Word)
            {
                StreamHelper.Skip(stream, 2);
            }
            else if (optionalType == (ushort)EOptionParamType.Int)
            {
                StreamHelper.Skip(stream, 4);
            }
            else if (optionalType == (ushort)EOptionParamType.Double)
            {
                StreamHelper.Skip(stream, 8);
            }
            else if (optionalType == (ushort)EOptionParamType.Str)
            {
                int Buff = 0;
                if (!StreamHelper.Load(stream, out Buff, bRequareByteOrder))
                    return false;
                StreamHelper.Skip(stream, Buff);
            }
        }
        return true;
    }

    /// <summary>
    /// Reads the seven fields only, with no count byte, and must be paired with
    /// SaveWithoutOptional.
    /// </summary>
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
    {
	    if (!StreamHelper.Load (stream, out addMoney, bRequareByteOrder))
            return false;
	    if (!StreamHelper.Load (stream, out payCode, bRequareByteOrder))
            return false;
	    if (!StreamHelper.Load (stream, out gameId, bRequareByteOrder))
            return false;
	    if (!StreamHelper.Load (stream, out channelCode, bRequareByteOrder))
            return false;
	    if (!StreamHelper.Load (stream, out matchId, bRequareByteOrder))
            return false;
	    if (!StreamHelper.Load (stream, out payDesc, bRequareByteOrder))
            return false;
	    if (!StreamHelper.Load (stream, out clientIP, bRequareByteOrder))
            return false;
        return true;
    }

    public override string ToString()
    {
        JsonObjectCollection Json_root = new JsonObjectCollection();
        if (!SaveJSON(Json_root))
            return "{}";
        return Json_root.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root)
    {
        // Longs are written as quoted text, strings as they are, and channelCode as a JSON number.
        Json_root.Add(new JsonStringValue("addMoney", addMoney.ToString()));
        Json_root.Add(new JsonStringValue("payCode", payCode));
        Json_root.Add(new JsonStringValue("gameId", gameId));
        // This is the only field here added through JsonNumericValue, so its value appears
        // unquoted in the output.
        Json_root.Add(new JsonNumericValue("channelCode", channelCode));
        Json_root.Add(new JsonStringValue("matchId", matchId.ToString()));
        Json_root.Add(new JsonStringValue("payDesc", payDesc));
        Json_root.Add(new JsonStringValue("clientIP", clientIP));
        return true;
    }

};

};
