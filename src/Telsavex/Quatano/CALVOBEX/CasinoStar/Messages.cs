/*
 * Binary and JSON codecs for five CasinoStar request/response messages and one result payload,
 * each implementing IDarMsg. Every class writes its fixed fields in declaration order through
 * StreamHelper and hands nested types to their own Save, Load and GetLength. After the fixed
 * fields comes an optional tail: a one-byte entry count, then entries that each start with a
 * ushort key whose low three bits give a wire type and whose upper bits give a field id. Load
 * reads the fixed part in the same order, then walks the tail, decoding ids it knows and skipping
 * the rest by wire type. The WithoutOptional pair leaves the tail out on both sides, and SaveJSON
 * builds a JsonObjectCollection tree that ToString renders.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
//AcceptPromotionPrizeInfo_Res
public class AcceptPromotionPrizeInfo_Res:IDarMsg
{
  //CALVOBEX::CasinoStar::AcceptPromotionPrizeInfo_Res
  public static uint msgid_ = 13342349;
  /// <summary>
  /// msgid_ and msgname_ are static and are what GetMessageId and GetMessageName return, so every
  /// instance of this class reports the same identity.
  /// </summary>
  public static string msgname_ = "CALVOBEX::CasinoStar::AcceptPromotionPrizeInfo_Res";
  //UIId key.
  public uint seqKey=0;
  public uint errorcode=0;
  public PromotionInfo promotionInfo = new PromotionInfo();
  public string extraInfo=string.Empty;
  #region getter
  public uint GetMessageId() { return msgid_; }
  public string GetMessageName() { return msgname_; }
  /// <summary>
  /// Init resets only the scalar fields and leaves promotionInfo as it is, which at construction is
  /// the freshly created instance; Clear also clears the nested object, so it is the one to use
  /// when reusing an instance.
  /// </summary>
  public void Init()
  {
    seqKey = 0;
    errorcode = 0;
    extraInfo = string.Empty;
  }
  public void Clear()
  {
    seqKey = 0;
    errorcode = 0;
    promotionInfo.Clear();
    extraInfo = string.Empty;
  }
  public AcceptPromotionPrizeInfo_Res() { Init(); }

  /// <summary>
  /// NewInstance lets code that only holds an IDarMsg create another initialized message of the
  /// same concrete type.
  /// </summary>
  public IDarMsg NewInstance() { return new AcceptPromotionPrizeInfo_Res(); }
  /// <summary>
  /// Sums the sizes of the parts Save emits, in the same order. For example, if promotionInfo
  /// reports 10 and the encoder counts 5 bytes for extraInfo, the total is 4+4+10+1+2+4+4+5 = 34.
  /// </summary>
  public int GetLength()
  {
    int length = 0;
    //seqKey=4
    length += 4;
    //errorcode=4
    length += 4;
    length += promotionInfo.GetLength();
    // These four constants mirror the optional tail built by Save: 1 for the entry count byte, 2
    // for the map key, 4 for the size field, and 4 matching the 4 that Save adds to extraInfo_size
    // beyond the string's encoded bytes.
    length += 1;
    length += 2;
    length += 4;
    length += 4;
    length += StreamHelper.defaultEncoder_.GetByteCount(extraInfo);
    return length;
  }

  /// <summary>
  /// The tail always holds exactly one entry, extraInfo, even when it is empty. If
  /// promotionInfo.Save fails, false is returned with seqKey and errorcode already written to the
  /// stream.
  /// </summary>
  public bool Save(BinaryWriter stream)
  {
    StreamHelper.Save(stream, seqKey);
    StreamHelper.Save(stream, errorcode);
    if (!promotionInfo.Save(stream))
    {
      return false;
    }
    byte extraInfo_fieldCnt = 1;
    StreamHelper.Save(stream, extraInfo_fieldCnt);
    // 56420 packs field id 7052 (56420 >> 3) with wire type 4 (56420 & 7), the length-prefixed
    // type; Load's case 7052 matches this id.
    ushort extraInfo_mapKey = 56420;
    StreamHelper.Save(stream, extraInfo_mapKey);
    // The size counts the encoded string bytes plus 4; a string that encodes to 5 bytes gives a
    // size of 9.
    uint extraInfo_size = (uint)(StreamHelper.defaultEncoder_.GetByteCount(extraInfo) + 4);
    StreamHelper.Save(stream, extraInfo_size);
    StreamHelper.Save(stream, extraInfo);
    return true;
  }
  /// <summary>
  /// Writes only the fixed fields and no count byte, so the output must be read with
  /// LoadWithoutOptional; Load would take whatever byte follows as the tail count. GetLength counts
  /// the tail and so matches Save, not this method.
  /// </summary>
  public bool SaveWithoutOptional(BinaryWriter stream)
  {
    StreamHelper.Save(stream, seqKey);
    StreamHelper.Save(stream, errorcode);
    if (!promotionInfo.Save(stream))
    {
      return false;
    }
    return true;
  }
  /// <summary>
  /// Reads the fields in Save's order and returns false on the first read that fails, with the
  /// fields read before it already overwritten. bRequareByteOrder is passed unchanged to every
  /// StreamHelper call and nested Load.
  /// </summary>
  public bool Load(BinaryReader stream, bool bRequareByteOrder)
  {
    //seqKey
    if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)){
      return false;
    }
    //errorcode
    if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)){
      return false;
    }
    if (!promotionInfo.Load(stream, bRequareByteOrder))
    {
      return false;
    }
    // Despite its name, this byte is the number of optional-tail entries, 0 to 255, and the loop
    // reads that many keyed entries.
    byte JsonMarker;
    if (!StreamHelper.Load(stream, out JsonMarker, bRequareByteOrder))
    {
      return false;
    }
    // If no 7052 entry arrives, extraInfo keeps whatever it held before Load, so a reused instance
    // should be cleared first.
    for (uint index = 0; index < JsonMarker; index++)
    {
      ushort MapKey;
      if (!StreamHelper.Load(stream, out MapKey, bRequareByteOrder))
      {
        return false;
      }
      // The key is split the way Save built it: the upper bits select the field, and the low three
      // bits give the wire type used to skip unknown entries. For example, 56420 gives id 7052 and
      // type 4.
      ushort mapKey = (ushort)(MapKey >> 3);
      ushort JsonDataType = (ushort)(MapKey & 7);
      switch (mapKey)
      {
        //extraInfo
        case 7052:
          {
            // Size is read only to move past it; the string itself is then read in StreamHelper's
            // own string format.
            uint Size;
            if (!StreamHelper.Load(stream, out Size, bRequareByteOrder))
            {
              return false;
            }
            if (!StreamHelper.Load(stream, out extraInfo, bRequareByteOrder))
            {
              return false;
            }
            break;
          }
        default:
          {
            // Ids this class does not know are skipped by wire type: types 0, 1, 2 and 3 skip 1,
            // 2, 4 and 8 bytes, and type 4 reads an int length and skips that many bytes.
            if (JsonDataType == 0)
            {
              StreamHelper.Skip(stream, 1);
            }
            else if (JsonDataType == 1)
            {
              StreamHelper.Skip(stream, 2);
            }
            else if (JsonDataType == 2)
            {
              StreamHelper.Skip(stream, 4);
            }
            else if (JsonDataType == 3)
            {
              StreamHelper.Skip(stream, 8);
            }
            else if (JsonDataType == 4)
            {
              int AddtionalDataLength;
              if (!StreamHelper.Load(stream, out AddtionalDataLength, bRequareByteOrder))
              {
                return false;
              }
              StreamHelper.Skip(stream, AddtionalDataLength);
            }
            break;
          }
      }
    }
    return true;
  }
  /// <summary>
  /// Pairs with SaveWithoutOptional. It reads the fixed fields only and leaves extraInfo untouched.
  /// </summary>
  public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
  {
    //seqKey
    if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)){
      return false;
    }
    //errorcode
    if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)){
      return false;
    }
    if (!promotionInfo.Load(stream, bRequareByteOrder))
    {
      return false;
    }
    return true;
  }
  #endregion getter
  #region LoadJSON
  /// <summary>
  /// Returns the JSON text built by SaveJSON, or "{}" when a nested SaveJSON reports failure.
  /// </summary>
  public override string ToString()
  {
    JsonObjectCollection Json_root = new JsonObjectCollection();
    //handling simpletype field.
    if (!SaveJSON(Json_root))
    {
      return "{}";
    }
    return Json_root.ToString();
  }
  //SaveJSON
  public bool SaveJSON(JsonObjectCollection Json_root)
  {
    //start serialize
    //seqKey(4M:(SHORT) > INTEGER) > unsigned
    Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
    //errorcode(4M:(SHORT) > INTEGER) > unsigned
    Json_root.Add(new JsonNumericValue("errorcode", (long)errorcode));
    // Each nested object fills its own named collection, and that collection is attached to the
    // root only after it succeeds. A failure therefore returns false with seqKey and errorcode
    // already in the root but no partial child.
    JsonObjectCollection promotionInfo_obj = new JsonObjectCollection("promotionInfo");
    //If it necessary, SaveJSON in custom function.
    if (!promotionInfo.SaveJSON(promotionInfo_obj))
    {
      return false;
    }
    Json_root.Add(promotionInfo_obj);
    // extraInfo is always emitted, as an empty string when unset.
    JsonStringValue extraInfo_str = new JsonStringValue("extraInfo", extraInfo);
    Json_root.Add(extraInfo_str);
    return true;
  }
  #endregion LoadJSON
} //end of AcceptPromotionPrizeInfo_Res

//AcceptSlotTournamentPrize_Req
public class AcceptSlotTournamentPrize_Req:IDarMsg
{
  /// <summary>
  /// Request whose fixed fields are seqKey, a nested UserKey and gameUid. It defines no optional
  /// entries, so Save writes an empty tail and Load skips every tail entry it finds.
  /// </summary>
  public static uint msgid_ = 3762359777;
  //CALVOBEX::CasinoStar::AcceptSlotTournamentPrize_Req
  public static string msgname_ = "CALVOBEX::CasinoStar::AcceptSlotTournamentPrize_Req";
  //UI id key.
  public uint seqKey=0;
  /// <summary>
  /// userKey is created with the instance and reset only by Clear; Init leaves it as constructed.
  /// </summary>
  public UserKey userKey = new UserKey();
  public long gameUid=0;
  #region getter
  public uint GetMessageId() { return msgid_; }
  public string GetMessageName() { return msgname_; }
  public void Init()
  {
    seqKey = 0;
    gameUid = 0;
  }
  public void Clear()
  {
    seqKey = 0;
    userKey.Clear();
    gameUid = 0;
  }
  public AcceptSlotTournamentPrize_Req() { Init(); }

  public IDarMsg NewInstance() { return new AcceptSlotTournamentPrize_Req(); }
  /// <summary>
  /// Adds 4 for seqKey, userKey's own length, 8 for gameUid and 1 for the tail's count byte. With a
  /// 12-byte userKey the total is 25.
  /// </summary>
  public int GetLength()
  {
    int length = 0;
    //seqKey=4
    length += 4;
    length += userKey.GetLength();
    //gameUid=8
    length += 8;
    length += 1;
    return length;
  }

  public bool Save(BinaryWriter stream)
  {
    StreamHelper.Save(stream, seqKey);
    if (!userKey.Save(stream))
    {
      return false;
    }
    StreamHelper.Save(stream, gameUid);
    // The count of 0 still has to be written because Load always reads this byte before looking
    // for entries; despite its name it belongs to no field.
    byte gameUid_fieldCnt = 0;
    StreamHelper.Save(stream, gameUid_fieldCnt);
    return true;
  }
  public bool SaveWithoutOptional(BinaryWriter stream)
  {
    StreamHelper.Save(stream, seqKey);
    if (!userKey.Save(stream))
    {
      return false;
    }
    StreamHelper.Save(stream, gameUid);
    return true;
  }
  /// <summary>
  /// With no known field ids, the tail loop below never looks at the id bits and skips each entry
  /// by its wire type alone.
  /// </summary>
  public bool Load(BinaryReader stream, bool bRequareByteOrder)
  {
    //seqKey
    if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)){
      return false;
    }
    if (!userKey.Load(stream, bRequareByteOrder))
    {
      return false;
    }
    //gameUid
    if(!StreamHelper.Load(stream, out gameUid, bRequareByteOrder)){
      return false;
    }
    byte JsonMarker;
    if (!StreamHelper.Load(stream, out JsonMarker, bRequareByteOrder))
    {
      return false;
    }
    for (uint index = 0; index < JsonMarker; index++)
    {
      ushort MapKey;
      if (!StreamHelper.Load(stream, out MapKey, bRequareByteOrder))
      {
        return false;
      }
      // Only the low three bits are used. For example, a key of 56420 has type 4, so an int length
      // is read and that many bytes are skipped.
      ushort JsonDataType = (ushort)(MapKey & 7);
      if (JsonDataType == 0)
      {
        StreamHelper.Skip(stream, 1);
      }
      else if (JsonDataType == 1)
      {
        StreamHelper.Skip(stream, 2);
      }
      else if (JsonDataType == 2)
      {
        StreamHelper.Skip(stream, 4);
      }
      else if (JsonDataType == 3)
      {
        StreamHelper.Skip(stream, 8);
      }
      else if (JsonDataType == 4)
      {
        int AddtionalDataLength;
        if (!StreamHelper.Load(stream, out AddtionalDataLength, bRequareByteOrder))
        {
          return false;
        }
        StreamHelper.Skip(stream, AddtionalDataLength);
      }
    }
    return true;
  }
  /// <summary>
  /// Pairs with SaveWithoutOptional and reads no count byte.
  /// </summary>
  public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
  {
    //seqKey
    if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)){
      return false;
    }
    if (!userKey.Load(stream, bRequareByteOrder))
    {
      return false;
    }
    //gameUid
    if(!StreamHelper.Load(stream, out gameUid, bRequareByteOrder)){
      return false;
    }
    return true;
  }
  #endregion getter
  #region LoadJSON
  public override string ToString()
  {
    JsonObjectCollection Json_root = new JsonObjectCollection();
    //handling simpletype field.
    if (!SaveJSON(Json_root))
    {
      return "{}";
    }
    return Json_root.ToString();
  }
  //SaveJSON
  public bool SaveJSON(JsonObjectCollection Json_root)
  {
    //start serialize
    //seqKey(4M:(SHORT) > INTEGER) > unsigned
    Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
    JsonObjectCollection userKey_obj = new JsonObjectCollection("userKey");
    //If it necessary, SaveJSON in custom function.
    if (!userKey.SaveJSON(userKey_obj))
    {
      return false;
    }
    // gameUid is written as a decimal string rather than a number, so 42 becomes "42", while
    // seqKey above is a number widened to long.
    Json_root.Add(userKey_obj);
    //gameUid(8M:(STRING) > LONG LONG)
    Json_root.Add(new JsonStringValue("gameUid", gameUid.ToString()));
    return true;
  }
  #endregion LoadJSON
} //end of AcceptSlotTournamentPrize_Req

//AcceptSlotTournamentPrize_Res
public class AcceptSlotTournamentPrize_Res:IDarMsg
{
  /// <summary>
  /// Response that echoes seqKey, userKey and gameUid and adds errorcode and a nested
  /// AcceptSlotTournamentPrizeResult. Like the request, its optional tail is always empty.
  /// </summary>
  public static uint msgid_ = 167856873;
  //CALVOBEX::CasinoStar::AcceptSlotTournamentPrize_Res
  public static string msgname_ = "CALVOBEX::CasinoStar::AcceptSlotTournamentPrize_Res";
  //UI Id key.
  public uint seqKey=0;
  public uint errorcode=0;
  public UserKey userKey = new UserKey();
  public long gameUid=0;
  /// <summary>
  /// result is serialized inline as a fixed field, after gameUid and before the tail count.
  /// </summary>
  public AcceptSlotTournamentPrizeResult result = new AcceptSlotTournamentPrizeResult();
  #region getter
  public uint GetMessageId() { return msgid_; }
  public string GetMessageName() { return msgname_; }
  public void Init()
  {
    seqKey = 0;
    errorcode = 0;
    gameUid = 0;
  }
  public void Clear()
  {
    seqKey = 0;
    errorcode = 0;
    userKey.Clear();
    gameUid = 0;
    result.Clear();
  }
  public AcceptSlotTournamentPrize_Res() { Init(); }

  public IDarMsg NewInstance() { return new AcceptSlotTournamentPrize_Res(); }
  /// <summary>
  /// With a 12-byte userKey and a 20-byte result, this gives 4+4+12+8+20+1 = 49.
  /// </summary>
  public int GetLength()
  {
    int length = 0;
    //seqKey=4
    length += 4;
    //errorcode=4
    length += 4;
    length += userKey.GetLength();
    //gameUid=8
    length += 8;
    length += result.GetLength();
    length += 1;
    return length;
  }

  /// <summary>
  /// result is written before the count byte, even though the count variable is named after
  /// gameUid; Load expects exactly this order. A failing nested Save returns false with earlier
  /// fields already in the stream.
  /// </summary>
  public bool Save(BinaryWriter stream)
  {
    StreamHelper.Save(stream, seqKey);
    StreamHelper.Save(stream, errorcode);
    if (!userKey.Save(stream))
    {
      return false;
    }
    StreamHelper.Save(stream, gameUid);
    if (!result.Save(stream))
    {
      return false;
    }
    byte gameUid_fieldCnt = 0;
    StreamHelper.Save(stream, gameUid_fieldCnt);
    return true;
  }
  public bool SaveWithoutOptional(BinaryWriter stream)
  {
    StreamHelper.Save(stream, seqKey);
    StreamHelper.Save(stream, errorcode);
    if (!userKey.Save(stream))
    {
      return false;
    }
    StreamHelper.Save(stream, gameUid);
    if (!result.Save(stream))
    {
      return false;
    }
    return true;
  }
  public bool Load(BinaryReader stream, bool bRequareByteOrder)
  {
    //seqKey
    if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)){
      return false;
    }
    //errorcode
    if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)){
      return false;
    }
    if (!userKey.Load(stream, bRequareByteOrder))
    {
      return false;
    }
    //gameUid
    if(!StreamHelper.Load(stream, out gameUid, bRequareByteOrder)){
      return false;
    }
    // result.Load must consume all of result's own bytes, so that the next byte read is this
    // message's tail count.
    if (!result.Load(stream, bRequareByteOrder))
    {
      return false;
    }
    byte JsonMarker;
    if (!StreamHelper.Load(stream, out JsonMarker, bRequareByteOrder))
    {
      return false;
    }
    for (uint index = 0; index < JsonMarker; index++)
    {
      ushort MapKey;
      if (!StreamHelper.Load(stream, out MapKey, bRequareByteOrder))
      {
        return false;
      }
      ushort JsonDataType = (ushort)(MapKey & 7);
      if (JsonDataType == 0)
      {
        StreamHelper.Skip(stream, 1);
      }
      else if (JsonDataType == 1)
      {
        StreamHelper.Skip(stream, 2);
      }
      else if (JsonDataType == 2)
      {
        StreamHelper.Skip(stream, 4);
      }
      else if (JsonDataType == 3)
      {
        StreamHelper.Skip(stream, 8);
      }
      else if (JsonDataType == 4)
      {
        int AddtionalDataLength;
        if (!StreamHelper.Load(stream, out AddtionalDataLength, bRequareByteOrder))
        {
          return false;
        }
        StreamHelper.Skip(stream, AddtionalDataLength);
      }
    }
    return true;
  }
  public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
  {
    //seqKey
    if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)){
      return false;
    }
    //errorcode
    if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)){
      return false;
    }
    if (!userKey.Load(stream, bRequareByteOrder))
    {
      return false;
    }
    //gameUid
    if(!StreamHelper.Load(stream, out gameUid, bRequareByteOrder)){
      return false;
    }
    if (!result.Load(stream, bRequareByteOrder))
    {
      return false;
    }
    return true;
  }
  #endregion getter
  #region LoadJSON
  /// <summary>
  /// Produces "{}" when userKey or result fails to convert, even though seqKey and errorcode were
  /// added before the failure.
  /// </summary>
  public override string ToString()
  {
    JsonObjectCollection Json_root = new JsonObjectCollection();
    //handling simpletype field.
    if (!SaveJSON(Json_root))
    {
      return "{}";
    }
    return Json_root.ToString();
  }
  //SaveJSON
  public bool SaveJSON(JsonObjectCollection Json_root)
  {
    //start serialize
    //seqKey(4M:(SHORT) > INTEGER) > unsigned
    Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
    //errorcode(4M:(SHORT) > INTEGER) > unsigned
    Json_root.Add(new JsonNumericValue("errorcode", (long)errorcode));
    JsonObjectCollection userKey_obj = new JsonObjectCollection("userKey");
    //If it necessary, SaveJSON in custom function.
    if (!userKey.SaveJSON(userKey_obj))
    {
      return false;
    }
    Json_root.Add(userKey_obj);
    //gameUid(8M:(STRING) > LONG LONG)
    Json_root.Add(new JsonStringValue("gameUid", gameUid.ToString()));
    // result is attached after the gameUid string, so the JSON key order follows the binary field
    // order.
    JsonObjectCollection result_obj = new JsonObjectCollection("result");
    //If it necessary, SaveJSON in custom function.
    if (!result.SaveJSON(result_obj))
    {
      return false;
    }
    Json_root.Add(result_obj);
    return true;
  }
  #endregion LoadJSON
} //end of AcceptSlotTournamentPrize_Res

//AcceptUserInboxMessage_Req
public class AcceptUserInboxMessage_Req:IDarMsg
{
  /// <summary>
  /// Same layout as AcceptSlotTournamentPrize_Req with messageUid in place of gameUid: seqKey,
  /// userKey and messageUid, then an empty optional tail.
  /// </summary>
  public static uint msgid_ = 2710259575;
  //CALVOBEX::CasinoStar::AcceptUserInboxMessage_Req
  public static string msgname_ = "CALVOBEX::CasinoStar::AcceptUserInboxMessage_Req";
  //UI id key.
  public uint seqKey=0;
  public UserKey userKey = new UserKey();
  public long messageUid=0;
  #region getter
  public uint GetMessageId() { return msgid_; }
  public string GetMessageName() { return msgname_; }
  public void Init()
  {
    seqKey = 0;
    messageUid = 0;
  }
  public void Clear()
  {
    seqKey = 0;
    userKey.Clear();
    messageUid = 0;
  }
  public AcceptUserInboxMessage_Req() { Init(); }

  public IDarMsg NewInstance() { return new AcceptUserInboxMessage_Req(); }
  /// <summary>
  /// Adds 4, userKey's length, 8 and the 1 count byte. An 8-byte userKey gives 21.
  /// </summary>
  public int GetLength()
  {
    int length = 0;
    //seqKey=4
    length += 4;
    length += userKey.GetLength();
    //messageUid=8
    length += 8;
    length += 1;
    return length;
  }

  public bool Save(BinaryWriter stream)
  {
    StreamHelper.Save(stream, seqKey);
    if (!userKey.Save(stream))
    {
      return false;
    }
    StreamHelper.Save(stream, messageUid);
    // An empty tail is still one byte; dropping it would shift every later read in Load.
    byte messageUid_fieldCnt = 0;
    StreamHelper.Save(stream, messageUid_fieldCnt);
    return true;
  }
  public bool SaveWithoutOptional(BinaryWriter stream)
  {
    StreamHelper.Save(stream, seqKey);
    if (!userKey.Save(stream))
    {
      return false;
    }
    StreamHelper.Save(stream, messageUid);
    return true;
  }
  /// <summary>
  /// Any entries a sender places in the tail are skipped here by wire type, because this class
  /// decodes none.
  /// </summary>
  public bool Load(BinaryReader stream, bool bRequareByteOrder)
  {
    //seqKey
    if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)){
      return false;
    }
    if (!userKey.Load(stream, bRequareByteOrder))
    {
      return false;
    }
    //messageUid
    if(!StreamHelper.Load(stream, out messageUid, bRequareByteOrder)){
      return false;
    }
    byte JsonMarker;
    if (!StreamHelper.Load(stream, out JsonMarker, bRequareByteOrder))
    {
      return false;
    }
    for (uint index = 0; index < JsonMarker; index++)
    {
      ushort MapKey;
      if (!StreamHelper.Load(stream, out MapKey, bRequareByteOrder))
      {
        return false;
      }
      ushort JsonDataType = (ushort)(MapKey & 7);
      if (JsonDataType == 0)
      {
        StreamHelper.Skip(stream, 1);
      }
      else if (JsonDataType == 1)
      {
        StreamHelper.Skip(stream, 2);
      }
      else if (JsonDataType == 2)
      {
        StreamHelper.Skip(stream, 4);
      }
      else if (JsonDataType == 3)
      {
        StreamHelper.Skip(stream, 8);
      }
      else if (JsonDataType == 4)
      {
        int AddtionalDataLength;
        if (!StreamHelper.Load(stream, out AddtionalDataLength, bRequareByteOrder))
        {
          return false;
        }
        StreamHelper.Skip(stream, AddtionalDataLength);
      }
    }
    return true;
  }
  /// <summary>
  /// Stops after messageUid, so a stream written by Save leaves its count byte unread.
  /// </summary>
  public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
  {
    //seqKey
    if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)){
      return false;
    }
    if (!userKey.Load(stream, bRequareByteOrder))
    {
      return false;
    }
    //messageUid
    if(!StreamHelper.Load(stream, out messageUid, bRequareByteOrder)){
      return false;
    }
    return true;
  }
  #endregion getter
  #region LoadJSON
  public override string ToString()
  {
    JsonObjectCollection Json_root = new JsonObjectCollection();
    //handling simpletype field.
    if (!SaveJSON(Json_root))
    {
      return "{}";
    }
    return Json_root.ToString();
  }
  //SaveJSON
  public bool SaveJSON(JsonObjectCollection Json_root)
  {
    //start serialize
    //seqKey(4M:(SHORT) > INTEGER) > unsigned
    Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
    JsonObjectCollection userKey_obj = new JsonObjectCollection("userKey");
    //If it necessary, SaveJSON in custom function.
    if (!userKey.SaveJSON(userKey_obj))
    {
      return false;
    }
    // messageUid follows as a decimal string, for example 7 becomes "7".
    Json_root.Add(userKey_obj);
    //messageUid(8M:(STRING) > LONG LONG)
    Json_root.Add(new JsonStringValue("messageUid", messageUid.ToString()));
    return true;
  }
  #endregion LoadJSON
} //end of AcceptUserInboxMessage_Req

//AcceptUserInboxMessage_Res
public class AcceptUserInboxMessage_Res:IDarMsg
{
  /// <summary>
  /// Response carrying seqKey, errorcode, userKey and messageUid, plus a nested
  /// AcceptUserInboxMessageResult, with an always-empty tail of its own.
  /// </summary>
  public static uint msgid_ = 2232359103;
  //CALVOBEX::CasinoStar::AcceptUserInboxMessage_Res
  public static string msgname_ = "CALVOBEX::CasinoStar::AcceptUserInboxMessage_Res";
  //UI Id key.
  public uint seqKey=0;
  public uint errorcode=0;
  public UserKey userKey = new UserKey();
  public long messageUid=0;
  /// <summary>
  /// The nested result writes its own optional tail holding itemResult, so that tail sits inside
  /// this message's fixed part, before this message's count byte.
  /// </summary>
  public AcceptUserInboxMessageResult result = new AcceptUserInboxMessageResult();
  #region getter
  public uint GetMessageId() { return msgid_; }
  public string GetMessageName() { return msgname_; }
  public void Init()
  {
    seqKey = 0;
    errorcode = 0;
    messageUid = 0;
  }
  public void Clear()
  {
    seqKey = 0;
    errorcode = 0;
    userKey.Clear();
    messageUid = 0;
    result.Clear();
  }
  public AcceptUserInboxMessage_Res() { Init(); }

  public IDarMsg NewInstance() { return new AcceptUserInboxMessage_Res(); }
  public int GetLength()
  {
    int length = 0;
    //seqKey=4
    length += 4;
    //errorcode=4
    length += 4;
    length += userKey.GetLength();
    //messageUid=8
    length += 8;
    // result.GetLength already includes the nested tail's count, key and size bytes; the 1 added
    // next is this message's own count byte.
    length += result.GetLength();
    length += 1;
    return length;
  }

  /// <summary>
  /// Written in this order: seqKey, errorcode, userKey, messageUid, result (with its inner tail),
  /// then a zero count.
  /// </summary>
  public bool Save(BinaryWriter stream)
  {
    StreamHelper.Save(stream, seqKey);
    StreamHelper.Save(stream, errorcode);
    if (!userKey.Save(stream))
    {
      return false;
    }
    StreamHelper.Save(stream, messageUid);
    if (!result.Save(stream))
    {
      return false;
    }
    byte messageUid_fieldCnt = 0;
    StreamHelper.Save(stream, messageUid_fieldCnt);
    return true;
  }
  public bool SaveWithoutOptional(BinaryWriter stream)
  {
    StreamHelper.Save(stream, seqKey);
    StreamHelper.Save(stream, errorcode);
    if (!userKey.Save(stream))
    {
      return false;
    }
    StreamHelper.Save(stream, messageUid);
    if (!result.Save(stream))
    {
      return false;
    }
    return true;
  }
  public bool Load(BinaryReader stream, bool bRequareByteOrder)
  {
    //seqKey
    if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)){
      return false;
    }
    //errorcode
    if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)){
      return false;
    }
    if (!userKey.Load(stream, bRequareByteOrder))
    {
      return false;
    }
    //messageUid
    if(!StreamHelper.Load(stream, out messageUid, bRequareByteOrder)){
      return false;
    }
    // result.Load walks the nested tail, so the JsonMarker read afterwards is this message's own
    // count byte.
    if (!result.Load(stream, bRequareByteOrder))
    {
      return false;
    }
    byte JsonMarker;
    if (!StreamHelper.Load(stream, out JsonMarker, bRequareByteOrder))
    {
      return false;
    }
    for (uint index = 0; index < JsonMarker; index++)
    {
      ushort MapKey;
      if (!StreamHelper.Load(stream, out MapKey, bRequareByteOrder))
      {
        return false;
      }
      ushort JsonDataType = (ushort)(MapKey & 7);
      if (JsonDataType == 0)
      {
        StreamHelper.Skip(stream, 1);
      }
      else if (JsonDataType == 1)
      {
        StreamHelper.Skip(stream, 2);
      }
      else if (JsonDataType == 2)
      {
        StreamHelper.Skip(stream, 4);
      }
      else if (JsonDataType == 3)
      {
        StreamHelper.Skip(stream, 8);
      }
      else if (JsonDataType == 4)
      {
        int AddtionalDataLength;
        if (!StreamHelper.Load(stream, out AddtionalDataLength, bRequareByteOrder))
        {
          return false;
        }
        StreamHelper.Skip(stream, AddtionalDataLength);
      }
    }
    return true;
  }
  /// <summary>
  /// Reads result through its full Load, so its inner tail is consumed here even though this
  /// message's tail is not.
  /// </summary>
  public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
  {
    //seqKey
    if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)){
      return false;
    }
    //errorcode
    if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)){
      return false;
    }
    if (!userKey.Load(stream, bRequareByteOrder))
    {
      return false;
    }
    //messageUid
    if(!StreamHelper.Load(stream, out messageUid, bRequareByteOrder)){
      return false;
    }
    if (!result.Load(stream, bRequareByteOrder))
    {
      return false;
    }
    return true;
  }
  #endregion getter
  #region LoadJSON
  public override string ToString()
  {
    JsonObjectCollection Json_root = new JsonObjectCollection();
    //handling simpletype field.
    if (!SaveJSON(Json_root))
    {
      return "{}";
    }
    return Json_root.ToString();
  }
  //SaveJSON
  public bool SaveJSON(JsonObjectCollection Json_root)
  {
    //start serialize
    //seqKey(4M:(SHORT) > INTEGER) > unsigned
    Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
    //errorcode(4M:(SHORT) > INTEGER) > unsigned
    Json_root.Add(new JsonNumericValue("errorcode", (long)errorcode));
    JsonObjectCollection userKey_obj = new JsonObjectCollection("userKey");
    //If it necessary, SaveJSON in custom function.
    if (!userKey.SaveJSON(userKey_obj))
    {
      return false;
    }
    Json_root.Add(userKey_obj);
    //messageUid(8M:(STRING) > LONG LONG)
    Json_root.Add(new JsonStringValue("messageUid", messageUid.ToString()));
    // result's JSON, including itemResult, appears under the "result" key.
    JsonObjectCollection result_obj = new JsonObjectCollection("result");
    //If it necessary, SaveJSON in custom function.
    if (!result.SaveJSON(result_obj))
    {
      return false;
    }
    Json_root.Add(result_obj);
    return true;
  }
  #endregion LoadJSON
} //end of AcceptUserInboxMessage_Res

//AcceptUserInboxMessageResult
public class AcceptUserInboxMessageResult:IDarMsg
{
  /// <summary>
  /// Payload with messageUid and a nested UserInboxMessageInfo as fixed fields, and an
  /// ItemInfoListResult as its only optional entry. It has its own msgid_ and msgname_ even though
  /// it is embedded inside AcceptUserInboxMessage_Res.
  /// </summary>
  public static uint msgid_ = 115382234;
  //CALVOBEX::CasinoStar::AcceptUserInboxMessageResult
  public static string msgname_ = "CALVOBEX::CasinoStar::AcceptUserInboxMessageResult";
  public long messageUid=0;
  public UserInboxMessageInfo info = new UserInboxMessageInfo();
  public ItemInfoListResult itemResult = new ItemInfoListResult();
  #region getter
  public uint GetMessageId() { return msgid_; }
  public string GetMessageName() { return msgname_; }
  public void Init()
  {
    messageUid = 0;
  }
  public void Clear()
  {
    messageUid = 0;
    info.Clear();
    itemResult.Clear();
  }
  public AcceptUserInboxMessageResult() { Init(); }

  public IDarMsg NewInstance() { return new AcceptUserInboxMessageResult(); }
  /// <summary>
  /// Sums 8 for messageUid, info's length, then 1, 2 and 4 for the tail count, key and size, then
  /// itemResult's length. With info at 30 bytes and itemResult at 16, the total is 8+30+1+2+4+16 =
  /// 61.
  /// </summary>
  public int GetLength()
  {
    int length = 0;
    //messageUid=8
    length += 8;
    length += info.GetLength();
    length += 1;
    length += 2;
    length += 4;
    length += itemResult.GetLength();
    return length;
  }

  public bool Save(BinaryWriter stream)
  {
    StreamHelper.Save(stream, messageUid);
    if (!info.Save(stream))
    {
      return false;
    }
    // The tail always holds one entry, so itemResult is sent even when it is empty.
    byte itemResult_fieldCnt = 1;
    StreamHelper.Save(stream, itemResult_fieldCnt);
    // 45228 packs field id 5653 (45228 >> 3) with wire type 4 (45228 & 7); Load's case 5653
    // matches this id.
    ushort itemResult_mapKey = 45228;
    StreamHelper.Save(stream, itemResult_mapKey);
    // The size is itemResult.GetLength() with nothing added, unlike the extra 4 used for
    // extraInfo. A reader that skips by type 4 therefore jumps over the nested bytes when
    // GetLength agrees with what itemResult.Save writes.
    uint itemResult_size = (uint)itemResult.GetLength();
    StreamHelper.Save(stream, itemResult_size);
    if (!itemResult.Save(stream))
    {
      return false;
    }
    return true;
  }
  /// <summary>
  /// Leaves itemResult out entirely, so the receiver must use LoadWithoutOptional and gets no item
  /// data.
  /// </summary>
  public bool SaveWithoutOptional(BinaryWriter stream)
  {
    StreamHelper.Save(stream, messageUid);
    if (!info.Save(stream))
    {
      return false;
    }
    return true;
  }
  public bool Load(BinaryReader stream, bool bRequareByteOrder)
  {
    //messageUid
    if(!StreamHelper.Load(stream, out messageUid, bRequareByteOrder)){
      return false;
    }
    if (!info.Load(stream, bRequareByteOrder))
    {
      return false;
    }
    byte JsonMarker;
    if (!StreamHelper.Load(stream, out JsonMarker, bRequareByteOrder))
    {
      return false;
    }
    // If the tail has no 5653 entry, itemResult keeps its previous contents.
    for (uint index = 0; index < JsonMarker; index++)
    {
      ushort MapKey;
      if (!StreamHelper.Load(stream, out MapKey, bRequareByteOrder))
      {
        return false;
      }
      // Splits the key into field id and wire type; 45228 gives id 5653 and type 4.
      ushort mapKey = (ushort)(MapKey >> 3);
      ushort JsonDataType = (ushort)(MapKey & 7);
      switch (mapKey)
      {
        //itemResult
        case 5653:
          {
            // Size is read but not compared with anything; the stream position afterwards is
            // wherever itemResult.Load stops.
            uint Size;
            if (!StreamHelper.Load(stream, out Size, bRequareByteOrder))
            {
              return false;
            }
            if (!itemResult.Load(stream, bRequareByteOrder))
            {
              return false;
            }
            break;
          }
        default:
          {
            // Entries other than 5653 are skipped by wire type, with type 4 reading an int length
            // first.
            if (JsonDataType == 0)
            {
              StreamHelper.Skip(stream, 1);
            }
            else if (JsonDataType == 1)
            {
              StreamHelper.Skip(stream, 2);
            }
            else if (JsonDataType == 2)
            {
              StreamHelper.Skip(stream, 4);
            }
            else if (JsonDataType == 3)
            {
              StreamHelper.Skip(stream, 8);
            }
            else if (JsonDataType == 4)
            {
              int AddtionalDataLength;
              if (!StreamHelper.Load(stream, out AddtionalDataLength, bRequareByteOrder))
              {
                return false;
              }
              StreamHelper.Skip(stream, AddtionalDataLength);
            }
            break;
          }
      }
    }
    return true;
  }
  /// <summary>
  /// Reads messageUid and info only and leaves itemResult untouched.
  /// </summary>
  public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
  {
    //messageUid
    if(!StreamHelper.Load(stream, out messageUid, bRequareByteOrder)){
      return false;
    }
    if (!info.Load(stream, bRequareByteOrder))
    {
      return false;
    }
    return true;
  }
  #endregion getter
  #region LoadJSON
  public override string ToString()
  {
    JsonObjectCollection Json_root = new JsonObjectCollection();
    //handling simpletype field.
    if (!SaveJSON(Json_root))
    {
      return "{}";
    }
    return Json_root.ToString();
  }
  //SaveJSON
  public bool SaveJSON(JsonObjectCollection Json_root)
  {
    //start serialize
    //messageUid(8M:(STRING) > LONG LONG)
    Json_root.Add(new JsonStringValue("messageUid", messageUid.ToString()));
    // info and itemResult each get their own named child collection, added in binary field order
    // after the messageUid string.
    JsonObjectCollection info_obj = new JsonObjectCollection("info");
    //If it necessary, SaveJSON in custom function.
    if (!info.SaveJSON(info_obj))
    {
      return false;
    }
    Json_root.Add(info_obj);
    // itemResult is always emitted here, even though the binary form treats it as optional.
    JsonObjectCollection itemResult_obj = new JsonObjectCollection("itemResult");
    //If it necessary, SaveJSON in custom function.
    if (!itemResult.SaveJSON(itemResult_obj))
    {
      return false;
    }
    Json_root.Add(itemResult_obj);
    return true;
  }
  #endregion LoadJSON
} //end of AcceptUserInboxMessageResult
} //end of Telsavex.Quatano.CALVOBEX.CasinoStar
