/*
 * Defines four message types that write themselves to a binary stream, read themselves back and
 * render as JSON: a profile entry, a list of promotions, a purchase-complete notice addressed to a
 * user, and a dealer purchase request. In each type, Save writes the fields in declaration order
 * and Load reads them in that same order, so the two methods and GetLength must change together.
 * Save ends with a zero optional-count byte; Load reads that count and skips any optional entries
 * that follow. The WithoutOptional variants leave out that trailing byte on both sides. Nested
 * members and list elements delegate to their own Save, Load, GetLength and SaveJSON, and ToString
 * prints the SaveJSON result.
 */
using System.IO;
using System.Collections.Generic;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
  /// <summary>
  /// Wire order is gameUserEx, then the string option, then the bool, then the optional-count byte.
  /// </summary>
  public class ProfileInfo: IDarMsg
  {
    public uint GetMessageId() { return msgid_; }
    /// <summary>
    /// A single static id shared by every instance; GetMessageId returns it and NewInstance does
    /// not change it.
    /// </summary>
    static public uint msgid_ = (525090020U);

    public string GetMessageName() { return msgname_; }
    static public string msgname_ = "CALVOBEX::CasinoStar::ProfileInfo";

    /// <summary>
    /// The gameUserEx field initializer runs before this body, so Init only has to set the scalar
    /// fields.
    /// </summary>
    public ProfileInfo()
    {
      Init();
    }

    public void Init()
    {
      onlyReceiveFreeGiftsByFriendsOption = "";
      bSendAbleFreeGift = false;
    }

    /// <summary>
    /// Unlike Init, this also resets the nested gameUserEx, so it returns a used instance to its
    /// default state.
    /// </summary>
    public void Clear()
    {
      gameUserEx.Clear();
      onlyReceiveFreeGiftsByFriendsOption = "";
      bSendAbleFreeGift = false;
    }

    /// <summary>
    /// Lets code that only holds an IDarMsg create a blank object of the same concrete type, for
    /// example before calling Load.
    /// </summary>
    public IDarMsg NewInstance() { return new ProfileInfo(); }

    public Odin.UserManager.GameUserEx gameUserEx = new Odin.UserManager.GameUserEx();
    public string onlyReceiveFreeGiftsByFriendsOption;
    public bool bSendAbleFreeGift;

    /// <summary>
    /// Adds 4 plus the encoded byte count for the string, 1 for the bool and 1 for the
    /// optional-count byte; with an empty option string the result is gameUserEx.GetLength() + 4 +
    /// 0 + 1 + 1.
    /// </summary>
    public int GetLength()
    {
      int nLength = 0;

      nLength += gameUserEx.GetLength();
      nLength += 4;
      nLength += StreamHelper.defaultEncoder_.GetByteCount(onlyReceiveFreeGiftsByFriendsOption);
      nLength += 1;
      nLength += 1; /// optional_next

      return nLength;
    }

    public bool Save(BinaryWriter stream)
    {
      // Returns false as soon as the nested save fails, and any bytes already written stay in the
      // stream.
      if (!gameUserEx.Save(stream)) return false;
      StreamHelper.Save(stream, onlyReceiveFreeGiftsByFriendsOption);
      StreamHelper.Save(stream, bSendAbleFreeGift);

      // The count is always zero, so no optional entries are written and a reader's skip loop runs
      // no times.
      byte optionalCount = 0;
      StreamHelper.Save(stream, optionalCount);

      return true;
    }

    /// <summary>
    /// The output is one byte shorter than GetLength reports, because the optional-count byte is
    /// left out.
    /// </summary>
    public bool SaveWithoutOptional(BinaryWriter stream)
    {
      if (!gameUserEx.Save(stream)) return false;
      StreamHelper.Save(stream, onlyReceiveFreeGiftsByFriendsOption);
      StreamHelper.Save(stream, bSendAbleFreeGift);

      return true;
    }

    /// <summary>
    /// Fields are overwritten as they are read, so a failure partway leaves the earlier fields
    /// holding new values and the later ones holding old values.
    /// </summary>
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
      if (!gameUserEx.Load(stream, bRequareByteOrder)) return false;
      if (!StreamHelper.Load(stream, out onlyReceiveFreeGiftsByFriendsOption, bRequareByteOrder)) return false;
      if (!StreamHelper.Load(stream, out bSendAbleFreeGift, bRequareByteOrder)) return false;

      byte optionalCount = 0;
      if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
	  // Each optional entry is read only to move the stream past it; nothing from it is stored in
	  // this object.
	  for (uint optionalIndex=0; optionalIndex<optionalCount; ++optionalIndex)
	  {
	    ushort optionalTypeLength = 0;
        if (!StreamHelper.Load(stream, out optionalTypeLength, bRequareByteOrder)) return false;

        // Only the low three bits select the type, for example 0x2B & 0x07 = 3, and the upper bits
        // are ignored. A type that matches no branch consumes only this two-byte header.
        ushort type = (ushort)(optionalTypeLength&0x07); /// base on IDarMsg::OptionalType
	  	if (type==(ushort)IDarMsg.OptionalType.Bool)
	  	{
		  StreamHelper.Skip(stream, 1);
	  	} else
	  	if (type==(ushort)IDarMsg.OptionalType.WORD)
	  	{
		  StreamHelper.Skip(stream, 2); /// skip value
	    } else
	    if (type==(ushort)IDarMsg.OptionalType.DWORD)
	    {
		  StreamHelper.Skip(stream, 4); /// skip value
	    } else
	    if (type==(ushort)IDarMsg.OptionalType.QWORD)
	    {
		  StreamHelper.Skip(stream, 8); /// skip value
	    } else
	    if (type==(ushort)IDarMsg.OptionalType.Blob)
	    {
		  // A blob carries its own int size ahead of its bytes, so the size is read first and then
		  // that many bytes are skipped.
		  int blobSize=0;
          if (!StreamHelper.Load(stream, out blobSize, bRequareByteOrder)) return false;
		  StreamHelper.Skip(stream, blobSize);
	    }
	  }

      return true;
    }

    /// <summary>
    /// Pairs only with SaveWithoutOptional; reading Save's output this way leaves the
    /// optional-count byte unread in the stream.
    /// </summary>
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
    {
      if (!gameUserEx.Load(stream, bRequareByteOrder)) return false;
      if (!StreamHelper.Load(stream, out onlyReceiveFreeGiftsByFriendsOption, bRequareByteOrder)) return false;
      if (!StreamHelper.Load(stream, out bSendAbleFreeGift, bRequareByteOrder)) return false;

      return true;
    }

    /// <summary>
    /// If SaveJSON fails, the partly filled collection is discarded and the literal "{}" is
    /// returned.
    /// </summary>
    public override string ToString()
    {
      JsonObjectCollection json_root = new JsonObjectCollection();
      if (!this.SaveJSON(json_root))
      {
        return "{}";
      }

      return json_root.ToString();
    }

    /// <summary>
    /// gameUserEx becomes a nested object named after the field, followed by the two scalar values.
    /// If the nested object fails, the method returns false before the scalars are added.
    /// </summary>
    public bool SaveJSON(JsonObjectCollection Json_root)
    {
      {
        JsonObjectCollection json_gameUserEx = new JsonObjectCollection("gameUserEx");
        if (!gameUserEx.SaveJSON(json_gameUserEx))
        {
          return false;
        }
        Json_root.Add(json_gameUserEx);
      }

      Json_root.Add(new JsonStringValue("onlyReceiveFreeGiftsByFriendsOption", onlyReceiveFreeGiftsByFriendsOption));
      Json_root.Add(new JsonBooleanValue("bSendAbleFreeGift", bSendAbleFreeGift));
      return true;
    }
   }
}

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
  /// <summary>
  /// Wire form is an int element count, then each PromotionInfo in list order, then the
  /// optional-count byte.
  /// </summary>
  public class PromotionInfoList: IDarMsg
  {
    public uint GetMessageId() { return msgid_; }
    static public uint msgid_ = (1271939801U);

    public string GetMessageName() { return msgname_; }
    static public string msgname_ = "CALVOBEX::CasinoStar::PromotionInfoList";

    public PromotionInfoList()
    {
      Init();
    }

    /// <summary>
    /// There are no scalar fields to reset, because the only member is the list created by its
    /// field initializer.
    /// </summary>
    public void Init()
    {
    }

    public void Clear()
    {
      infoList.Clear();
    }

    public IDarMsg NewInstance() { return new PromotionInfoList(); }

    public List<PromotionInfo> infoList = new List<PromotionInfo>();

    /// <summary>
    /// Adds 4 for the count plus each element's own length plus 1; two elements of 10 bytes each
    /// give 4 + 20 + 1 = 25.
    /// </summary>
    public int GetLength()
    {
      int nLength = 0;
      nLength += 4;
      for ( int i = 0 ; i < infoList.Count; i++ ){
        nLength += infoList[i].GetLength();
      }
      nLength += 1; /// optional_next

      return nLength;
    }

    public bool Save(BinaryWriter stream)
    {
      int infoListCount = infoList.Count;
      // The count is written before the elements so Load knows how many PromotionInfo objects to
      // read.
      StreamHelper.Save(stream, infoListCount);
      for (int infoListIndex=0; infoListIndex<infoListCount; ++infoListIndex)
        if (!infoList[infoListIndex].Save(stream)) return false;

      byte optionalCount = 0;
      StreamHelper.Save(stream, optionalCount);

      return true;
    }

    public bool SaveWithoutOptional(BinaryWriter stream)
    {
      int infoListCount = infoList.Count;
      StreamHelper.Save(stream, infoListCount);
      // A failing element stops the write with the earlier elements already in the stream.
      for (int infoListIndex=0; infoListIndex<infoListCount; ++infoListIndex)
        if (!infoList[infoListIndex].Save(stream)) return false;

      return true;
    }

    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
      int infoListCount=0;
      // A count of zero or less makes the loop below add nothing.
      if (!StreamHelper.Load(stream, out infoListCount, bRequareByteOrder)) return false;
      for (int infoListIndex=0; infoListIndex<infoListCount; ++infoListIndex)
      {
        PromotionInfo value = new PromotionInfo();
        if (!value.Load(stream, bRequareByteOrder)) return false;
        // Elements are appended to whatever the list already holds, so call Clear before reusing
        // an instance. If Load fails partway, the elements read so far stay in the list.
        infoList.Add(value);
      }

      byte optionalCount = 0;
      if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
	  for (uint optionalIndex=0; optionalIndex<optionalCount; ++optionalIndex)
	  {
	    ushort optionalTypeLength = 0;
        if (!StreamHelper.Load(stream, out optionalTypeLength, bRequareByteOrder)) return false;

        // Same skipping rule as the other types: the low three bits pick how many bytes to skip.
        ushort type = (ushort)(optionalTypeLength&0x07); /// base on IDarMsg::OptionalType
	  	if (type==(ushort)IDarMsg.OptionalType.Bool)
	  	{
		  StreamHelper.Skip(stream, 1);
	  	} else
	  	if (type==(ushort)IDarMsg.OptionalType.WORD)
	  	{
		  StreamHelper.Skip(stream, 2); /// skip value
	    } else
	    if (type==(ushort)IDarMsg.OptionalType.DWORD)
	    {
		  StreamHelper.Skip(stream, 4); /// skip value
	    } else
	    if (type==(ushort)IDarMsg.OptionalType.QWORD)
	    {
		  StreamHelper.Skip(stream, 8); /// skip value
	    } else
	    if (type==(ushort)IDarMsg.OptionalType.Blob)
	    {
		  int blobSize=0;
          if (!StreamHelper.Load(stream, out blobSize, bRequareByteOrder)) return false;
		  StreamHelper.Skip(stream, blobSize);
	    }
	  }

      return true;
    }

    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
    {
      int infoListCount=0;
      if (!StreamHelper.Load(stream, out infoListCount, bRequareByteOrder)) return false;
      // Same element loop as Load, without reading the trailing optional-count byte.
      for (int infoListIndex=0; infoListIndex<infoListCount; ++infoListIndex)
      {
        PromotionInfo value = new PromotionInfo();
        if (!value.Load(stream, bRequareByteOrder)) return false;
        infoList.Add(value);
      }

      return true;
    }

    public override string ToString()
    {
      JsonObjectCollection json_root = new JsonObjectCollection();
      if (!this.SaveJSON(json_root))
      {
        return "{}";
      }

      return json_root.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root)
    {
      {
        // Produces a JSON array named infoList with one unnamed object per element; an empty list
        // gives an empty array.
        JsonArrayCollection json_infoList = new JsonArrayCollection("infoList");
        for (int infoListIndex=0; infoListIndex<infoList.Count; ++infoListIndex)
        {
          JsonObjectCollection json_infoListElement = new JsonObjectCollection();
          // The first element that fails aborts the method, and the array built so far is not
          // added to Json_root.
          if (!infoList[infoListIndex].SaveJSON(json_infoListElement))
          {
            return false;
          }
          json_infoList.Add(json_infoListElement);
        }
        Json_root.Add(json_infoList);
      }

      return true;
    }
   }
}

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
  /// <summary>
  /// Wire order is targetUserKey, then notiInfo, then the optional-count byte.
  /// </summary>
  public class PurchaseCompleteNotiInfo: IDarMsg
  {
    public uint GetMessageId() { return msgid_; }
    static public uint msgid_ = (920843440U);

    public string GetMessageName() { return msgname_; }
    static public string msgname_ = "CALVOBEX::CasinoStar::PurchaseCompleteNotiInfo";

    public PurchaseCompleteNotiInfo()
    {
      Init();
    }

    public void Init()
    {
    }

    /// <summary>
    /// Both members are nested objects, so clearing delegates to them; Init has nothing to reset.
    /// </summary>
    public void Clear()
    {
      targetUserKey.Clear();
      notiInfo.Clear();
    }

    public IDarMsg NewInstance() { return new PurchaseCompleteNotiInfo(); }

    public Odin.UserManager.UserKey targetUserKey = new Odin.UserManager.UserKey();
    public PurchaseCompleteInfo notiInfo = new PurchaseCompleteInfo();

    public int GetLength()
    {
      int nLength = 0;

      // Length depends entirely on the nested objects, plus 1 for the optional-count byte.
      nLength += targetUserKey.GetLength();
      nLength += notiInfo.GetLength();
      nLength += 1; /// optional_next

      return nLength;
    }

    public bool Save(BinaryWriter stream)
    {
      // If targetUserKey fails, notiInfo is never written.
      if (!targetUserKey.Save(stream)) return false;
      if (!notiInfo.Save(stream)) return false;

      byte optionalCount = 0;
      StreamHelper.Save(stream, optionalCount);

      return true;
    }

    public bool SaveWithoutOptional(BinaryWriter stream)
    {
      if (!targetUserKey.Save(stream)) return false;
      if (!notiInfo.Save(stream)) return false;

      return true;
    }

    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
      // Reads must follow Save's order, so targetUserKey comes first; a failure here leaves
      // notiInfo untouched.
      if (!targetUserKey.Load(stream, bRequareByteOrder)) return false;
      if (!notiInfo.Load(stream, bRequareByteOrder)) return false;

      byte optionalCount = 0;
      if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
	  // The optional entries are skipped, not stored; a zero count from Save means this loop does
	  // not run.
	  for (uint optionalIndex=0; optionalIndex<optionalCount; ++optionalIndex)
	  {
	    ushort optionalTypeLength = 0;
        if (!StreamHelper.Load(stream, out optionalTypeLength, bRequareByteOrder)) return false;

        ushort type = (ushort)(optionalTypeLength&0x07); /// base on IDarMsg::OptionalType
	  	if (type==(ushort)IDarMsg.OptionalType.Bool)
	  	{
		  StreamHelper.Skip(stream, 1);
	  	} else
	  	if (type==(ushort)IDarMsg.OptionalType.WORD)
	  	{
		  StreamHelper.Skip(stream, 2); /// skip value
	    } else
	    if (type==(ushort)IDarMsg.OptionalType.DWORD)
	    {
		  StreamHelper.Skip(stream, 4); /// skip value
	    } else
	    if (type==(ushort)IDarMsg.OptionalType.QWORD)
	    {
		  StreamHelper.Skip(stream, 8); /// skip value
	    } else
	    if (type==(ushort)IDarMsg.OptionalType.Blob)
	    {
		  int blobSize=0;
          if (!StreamHelper.Load(stream, out blobSize, bRequareByteOrder)) return false;
		  StreamHelper.Skip(stream, blobSize);
	    }
	  }

      return true;
    }

    /// <summary>
    /// Leaves out the optional-count byte, matching SaveWithoutOptional.
    /// </summary>
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
    {
      if (!targetUserKey.Load(stream, bRequareByteOrder)) return false;
      if (!notiInfo.Load(stream, bRequareByteOrder)) return false;

      return true;
    }

    public override string ToString()
    {
      JsonObjectCollection json_root = new JsonObjectCollection();
      if (!this.SaveJSON(json_root))
      {
        return "{}";
      }

      return json_root.ToString();
    }

    /// <summary>
    /// Adds targetUserKey and then notiInfo as nested objects. If notiInfo fails, targetUserKey is
    /// already in Json_root when false is returned.
    /// </summary>
    public bool SaveJSON(JsonObjectCollection Json_root)
    {
      {
        JsonObjectCollection json_targetUserKey = new JsonObjectCollection("targetUserKey");
        if (!targetUserKey.SaveJSON(json_targetUserKey))
        {
          return false;
        }
        Json_root.Add(json_targetUserKey);
      }

      {
        JsonObjectCollection json_notiInfo = new JsonObjectCollection("notiInfo");
        if (!notiInfo.SaveJSON(json_notiInfo))
        {
          return false;
        }
        Json_root.Add(json_notiInfo);
      }

      return true;
    }
   }
}

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
  /// <summary>
  /// Wire order is the uint seqKey, then userKey, then dealerInfo, then the optional-count byte.
  /// </summary>
  public class PurchaseDealer_Req: IDarMsg
  {
    public uint GetMessageId() { return msgid_; }
    static public uint msgid_ = (826882679U);

    public string GetMessageName() { return msgname_; }
    static public string msgname_ = "CALVOBEX::CasinoStar::PurchaseDealer_Req";

    public PurchaseDealer_Req()
    {
      Init();
    }

    public void Init()
    {
      // seqKey is the only scalar; the two nested members are created by their field initializers.
      seqKey = 0;
    }

    public void Clear()
    {
      // Clear also resets the nested userKey and dealerInfo, which Init does not touch.
      seqKey = 0;
      userKey.Clear();
      dealerInfo.Clear();
    }

    public IDarMsg NewInstance() { return new PurchaseDealer_Req(); }

    public uint seqKey;
    public Odin.UserManager.UserKey userKey = new Odin.UserManager.UserKey();
    public Odin.HostManager.DealerInfo dealerInfo = new Odin.HostManager.DealerInfo();

    public int GetLength()
    {
      int nLength = 0;

      // 4 bytes for the uint seqKey come first, matching the first write in Save.
      nLength += 4;
      nLength += userKey.GetLength();
      nLength += dealerInfo.GetLength();
      nLength += 1; /// optional_next

      return nLength;
    }

    public bool Save(BinaryWriter stream)
    {
      // seqKey is written before any nested object, so Load must read it first.
      StreamHelper.Save(stream, seqKey);
      if (!userKey.Save(stream)) return false;
      if (!dealerInfo.Save(stream)) return false;

      byte optionalCount = 0;
      StreamHelper.Save(stream, optionalCount);

      return true;
    }

    public bool SaveWithoutOptional(BinaryWriter stream)
    {
      StreamHelper.Save(stream, seqKey);
      if (!userKey.Save(stream)) return false;
      if (!dealerInfo.Save(stream)) return false;

      return true;
    }

    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
      // If this read fails, userKey and dealerInfo are left as they were before the call.
      if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
      if (!userKey.Load(stream, bRequareByteOrder)) return false;
      if (!dealerInfo.Load(stream, bRequareByteOrder)) return false;

      byte optionalCount = 0;
      if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
	  for (uint optionalIndex=0; optionalIndex<optionalCount; ++optionalIndex)
	  {
	    ushort optionalTypeLength = 0;
        if (!StreamHelper.Load(stream, out optionalTypeLength, bRequareByteOrder)) return false;

        // As in the other types, only the masked low bits decide the skip size.
        ushort type = (ushort)(optionalTypeLength&0x07); /// base on IDarMsg::OptionalType
	  	if (type==(ushort)IDarMsg.OptionalType.Bool)
	  	{
		  StreamHelper.Skip(stream, 1);
	  	} else
	  	if (type==(ushort)IDarMsg.OptionalType.WORD)
	  	{
		  StreamHelper.Skip(stream, 2); /// skip value
	    } else
	    if (type==(ushort)IDarMsg.OptionalType.DWORD)
	    {
		  StreamHelper.Skip(stream, 4); /// skip value
	    } else
	    if (type==(ushort)IDarMsg.OptionalType.QWORD)
	    {
		  StreamHelper.Skip(stream, 8); /// skip value
	    } else
	    if (type==(ushort)IDarMsg.OptionalType.Blob)
	    {
		  int blobSize=0;
          if (!StreamHelper.Load(stream, out blobSize, bRequareByteOrder)) return false;
		  // The blob size comes from the stream itself, so a corrupt size value makes the skip
		  // land at a wrong position.
		  StreamHelper.Skip(stream, blobSize);
	    }
	  }

      return true;
    }

    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
    {
      // Same three reads as Load, without consuming the optional-count byte.
      if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
      if (!userKey.Load(stream, bRequareByteOrder)) return false;
      if (!dealerInfo.Load(stream, bRequareByteOrder)) return false;

      return true;
    }

    public override string ToString()
    {
      JsonObjectCollection json_root = new JsonObjectCollection();
      if (!this.SaveJSON(json_root))
      {
        return "{}";
      }

      return json_root.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root)
    {
      // seqKey is added as a numeric value before the nested objects, so it appears first in the
      // JSON output.
      Json_root.Add(new JsonNumericValue("seqKey", seqKey));
      {
        JsonObjectCollection json_userKey = new JsonObjectCollection("userKey");
        if (!userKey.SaveJSON(json_userKey))
        {
          return false;
        }
        Json_root.Add(json_userKey);
      }

      {
        JsonObjectCollection json_dealerInfo = new JsonObjectCollection("dealerInfo");
        if (!dealerInfo.SaveJSON(json_dealerInfo))
        {
          return false;
        }
        Json_root.Add(json_dealerInfo);
      }

      return true;
    }
   }
}
