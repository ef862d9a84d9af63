/*
 * Carries a spin answer made of a result code, player id, bet line count and bet per line,
 * followed by four lists of nested objects, and converts it to and from a binary stream and JSON.
 * Save and Load handle the four scalars first, then each list as an int count followed by elements
 * that serialize themselves, in one fixed order. Save closes with a zero byte that Load treats as
 * the count of optional entries to skip, while the WithoutOptional pair leaves it out, so data
 * must be read by the matching pair. GetLength sizes Save's output, and SaveJSON feeds ToString.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room
{

  // 응답
  public class StartSpin_Ans_HelloCats : IDarMsg
  {
    //-------------------------------
    // 함수
    //-------------------------------
    //}{FUNC

    public StartSpin_Ans_HelloCats()
    {
      // The four lists already exist from their field initializers and Init does not touch them,
      // so a new instance starts with them empty.
      Init();
    }

    /// <summary>
    /// Reports the static msgid_, which is the same for every instance.
    /// </summary>
    public uint GetMessageId()
    {
      return msgid_;
    }

    public string GetMessageName()
    {
      return msgname_;
    }

    /// <summary>
    /// Resets only the four scalars; the lists keep any entries, so emptying a used instance takes
    /// Clear.
    /// </summary>
    public void Init()
    {
      eResult = (int)0;
      strPlayerId = string.Empty;
      nBetLineCount = (ushort)0;
      llBetPerLine = (long)0;
    }

    /// <summary>
    /// Resets everything Init does and also empties all four lists. Load appends to the lists it
    /// fills, so an instance reused for another Load needs this first, or the old entries stay
    /// ahead of the new ones.
    /// </summary>
    public void Clear()
    {
      eResult = (int)0;
      strPlayerId = string.Empty;
      nBetLineCount = (ushort)0;
      llBetPerLine = (long)0;
      lstStopPositionList.Clear();
      lstSpinResult.Clear();
      lstBonusGameInfo.Clear();
      lstUsingItem.Clear();
    }

    /// <summary>
    /// Gives code holding only an IDarMsg a new, empty message of this type.
    /// </summary>
    public IDarMsg NewInstance()
    {
      return new StartSpin_Ans_HelloCats();
    }

    /// <summary>
    /// Adds up the bytes of each field in Save's order, the size of each nested element from its
    /// own GetLength, and the one-byte optional terminator. With an empty player id and four empty
    /// lists the total is 35: 4+4+0+2+8+4×4+1.
    /// </summary>
    public int GetLength()
    {
      int len = 0;

      // header
      len += sizeof(uint); // uint  EXID;
      len += sizeof(int); // int  eResult;
      // The player id counts its encoded bytes under StreamHelper's default encoder, which for
      // non-ASCII text can exceed its character count.
      len += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId); // string  strPlayerId;
      len += sizeof(ushort); // ushort  nBetLineCount;
      len += sizeof(long); // long  llBetPerLine;

      // Four bytes for the stop-position count, then each element's own size; elements need not be
      // equal in size, so each one is asked in turn.
      len += sizeof(int);
      for (int i = 0; i < lstStopPositionList.Count; ++i)
      {
        len += lstStopPositionList[i].GetLength(); // List<_StopPositionEx>  lstStopPositionList;
      }
      len += sizeof(int);
      for (int i = 0; i < lstSpinResult.Count; ++i)
      {
        len += lstSpinResult[i].GetLength(); // List<_SpinResult>  lstSpinResult;
      }
      len += sizeof(int);
      for (int i = 0; i < lstBonusGameInfo.Count; ++i)
      {
        len += lstBonusGameInfo[i].GetLength(); // List<_BonusGameInfo>  lstBonusGameInfo;
      }
      len += sizeof(int);
      for (int i = 0; i < lstUsingItem.Count; ++i)
      {
        len += lstUsingItem[i].GetLength(); // List<_ItemInfo>  lstUsingItem;
      }

      // Counts the terminator that Save writes, so SaveWithoutOptional's output is one byte
      // shorter than this.
      len += sizeof(byte); // optional end

      return len;
    }

    /// <summary>
    /// Writes the scalars, then the stop positions, spin results, bonus game info and used items,
    /// each as an int count followed by its elements. Load, LoadWithoutOptional,
    /// SaveWithoutOptional and GetLength follow this same order, so a change here needs the same
    /// change in all of them. A nested element that fails to save ends the call with false after
    /// the earlier bytes are already written.
    /// </summary>
    public bool Save(BinaryWriter stream)
    {
      StreamHelper.Save(stream, eResult); // int  eResult;
      StreamHelper.Save(stream, strPlayerId); // string  strPlayerId;
      StreamHelper.Save(stream, nBetLineCount); // ushort  nBetLineCount;
      StreamHelper.Save(stream, llBetPerLine); // long  llBetPerLine;
      // Reading the count once keeps the prefix equal to the number of elements the loop writes.
      int lstStopPositionList_Count = lstStopPositionList.Count;
      StreamHelper.Save(stream, lstStopPositionList_Count);
      for (int i = 0; i < lstStopPositionList_Count; ++i)
      {
        if (false == lstStopPositionList[i].Save(stream)) // List<_StopPositionEx>  lstStopPositionList;
        {
          return false;
        }
      }
      // Spin results follow the stop positions; each element writes itself, so its byte size comes
      // only from its own Save.
      int lstSpinResult_Count = lstSpinResult.Count;
      StreamHelper.Save(stream, lstSpinResult_Count);
      for (int i = 0; i < lstSpinResult_Count; ++i)
      {
        if (false == lstSpinResult[i].Save(stream)) // List<_SpinResult>  lstSpinResult;
        {
          return false;
        }
      }
      int lstBonusGameInfo_Count = lstBonusGameInfo.Count;
      StreamHelper.Save(stream, lstBonusGameInfo_Count);
      for (int i = 0; i < lstBonusGameInfo_Count; ++i)
      {
        if (false == lstBonusGameInfo[i].Save(stream)) // List<_BonusGameInfo>  lstBonusGameInfo;
        {
          return false;
        }
      }
      int lstUsingItem_Count = lstUsingItem.Count;
      StreamHelper.Save(stream, lstUsingItem_Count);
      for (int i = 0; i < lstUsingItem_Count; ++i)
      {
        if (false == lstUsingItem[i].Save(stream)) // List<_ItemInfo>  lstUsingItem;
        {
          return false;
        }
      }

      // Zero optional entries follow; Load reads this byte and skips none.
      byte optional_temp = 0; // 옵셔널이 끝났다는 표시
      StreamHelper.Save(stream, optional_temp);

      return true;
    }

    /// <summary>
    /// Output matches Save's without the final optional-count byte, so it must be read back with
    /// LoadWithoutOptional.
    /// </summary>
    public bool SaveWithoutOptional(BinaryWriter stream)
    {
      StreamHelper.Save(stream, eResult); // int  eResult;
      StreamHelper.Save(stream, strPlayerId); // string  strPlayerId;
      StreamHelper.Save(stream, nBetLineCount); // ushort  nBetLineCount;
      StreamHelper.Save(stream, llBetPerLine); // long  llBetPerLine;
      int lstStopPositionList_Count = lstStopPositionList.Count;
      StreamHelper.Save(stream, lstStopPositionList_Count);
      for (int i = 0; i < lstStopPositionList_Count; ++i)
      {
        if (false == lstStopPositionList[i].Save(stream)) // List<_StopPositionEx>  lstStopPositionList;
        {
          return false;
        }
      }
      int lstSpinResult_Count = lstSpinResult.Count;
      StreamHelper.Save(stream, lstSpinResult_Count);
      for (int i = 0; i < lstSpinResult_Count; ++i)
      {
        if (false == lstSpinResult[i].Save(stream)) // List<_SpinResult>  lstSpinResult;
        {
          return false;
        }
      }
      int lstBonusGameInfo_Count = lstBonusGameInfo.Count;
      StreamHelper.Save(stream, lstBonusGameInfo_Count);
      for (int i = 0; i < lstBonusGameInfo_Count; ++i)
      {
        if (false == lstBonusGameInfo[i].Save(stream)) // List<_BonusGameInfo>  lstBonusGameInfo;
        {
          return false;
        }
      }
      int lstUsingItem_Count = lstUsingItem.Count;
      StreamHelper.Save(stream, lstUsingItem_Count);
      for (int i = 0; i < lstUsingItem_Count; ++i)
      {
        if (false == lstUsingItem[i].Save(stream)) // List<_ItemInfo>  lstUsingItem;
        {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Reads the stream in Save's order and hands bRequareByteOrder unchanged to every StreamHelper
    /// call and nested Load. The first failed read returns false and leaves whatever was already
    /// read in the fields and lists.
    /// </summary>
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
      if (false == StreamHelper.Load(stream, out eResult, bRequareByteOrder)) // int  eResult;
      {
        return false;
      }
      if (false == StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) // string  strPlayerId;
      {
        return false;
      }
      if (false == StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder)) // ushort  nBetLineCount;
      {
        return false;
      }
      if (false == StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder)) // long  llBetPerLine;
      {
        return false;
      }
      // A count of zero or less runs the loop no times; otherwise that many elements are read,
      // each into a new object that is appended only after its own Load succeeds.
      int lstStopPositionList_Count = 0;
      if (false == StreamHelper.Load(stream, out lstStopPositionList_Count, bRequareByteOrder)) // List<_StopPositionEx>  lstStopPositionList;
      {
        return false;
      }
      for (int i = 0; i < lstStopPositionList_Count; ++i)
      {
        _StopPositionEx lstStopPositionList_temp = new _StopPositionEx();
        if (false == lstStopPositionList_temp.Load(stream, bRequareByteOrder)) // List<_StopPositionEx>  lstStopPositionList;
        {
          return false;
        }
        lstStopPositionList.Add(lstStopPositionList_temp);
      }
      int lstSpinResult_Count = 0;
      if (false == StreamHelper.Load(stream, out lstSpinResult_Count, bRequareByteOrder)) // List<_SpinResult>  lstSpinResult;
      {
        return false;
      }
      for (int i = 0; i < lstSpinResult_Count; ++i)
      {
        _SpinResult lstSpinResult_temp = new _SpinResult();
        if (false == lstSpinResult_temp.Load(stream, bRequareByteOrder)) // List<_SpinResult>  lstSpinResult;
        {
          return false;
        }
        lstSpinResult.Add(lstSpinResult_temp);
      }
      // Bonus game entries come third and are read exactly like the two lists before them.
      int lstBonusGameInfo_Count = 0;
      if (false == StreamHelper.Load(stream, out lstBonusGameInfo_Count, bRequareByteOrder)) // List<_BonusGameInfo>  lstBonusGameInfo;
      {
        return false;
      }
      for (int i = 0; i < lstBonusGameInfo_Count; ++i)
      {
        _BonusGameInfo lstBonusGameInfo_temp = new _BonusGameInfo();
        if (false == lstBonusGameInfo_temp.Load(stream, bRequareByteOrder)) // List<_BonusGameInfo>  lstBonusGameInfo;
        {
          return false;
        }
        lstBonusGameInfo.Add(lstBonusGameInfo_temp);
      }
      int lstUsingItem_Count = 0;
      if (false == StreamHelper.Load(stream, out lstUsingItem_Count, bRequareByteOrder)) // List<_ItemInfo>  lstUsingItem;
      {
        return false;
      }
      for (int i = 0; i < lstUsingItem_Count; ++i)
      {
        Telsavex.Quatano.FBCommon.Room._ItemInfo lstUsingItem_temp = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
        if (false == lstUsingItem_temp.Load(stream, bRequareByteOrder)) // List<_ItemInfo>  lstUsingItem;
        {
          return false;
        }
        lstUsingItem.Add(lstUsingItem_temp);
      }

      // Number of optional entries after the fixed fields; a zero, which is what Save writes, ends
      // the read here.
      byte optional_temp = 0; // 옵셔널이 종료할때까지
      if (false == StreamHelper.Load(stream, out optional_temp, bRequareByteOrder))
      {
        return false;
      }
      // Entries are stepped over one by one and not kept.
      for (uint i = 0; i < optional_temp; ++i)
      {
        ushort optional_head = 0;
        if (false == StreamHelper.Load(stream, out optional_head, bRequareByteOrder))
        {
          return false;
        }

        // The low three bits choose how far to skip: 0 means 1 byte, 1 means 2, 2 means 4, 3 means
        // 8, and 4 means an int length followed by that many bytes. A head of 0x000C gives 12 & 7
        // = 4, so with a following length of 5 the reader moves 4+5 bytes past the head. Types 5
        // to 7 skip nothing, and the upper bits are not read here.
        ushort head_datatype = (ushort)(optional_head & 0x7);
        if (head_datatype == 0)
        {
          StreamHelper.Skip(stream, 1);
        }
        else if (head_datatype == 1)
        {
          StreamHelper.Skip(stream, 2);
        }
        else if (head_datatype == 2)
        {
          StreamHelper.Skip(stream, 4);
        }
        else if (head_datatype == 3)
        {
          StreamHelper.Skip(stream, 8);
        }
        else if (head_datatype == 4)
        {
          int tmp_size = 0;
          if (false == StreamHelper.Load(stream, out tmp_size, bRequareByteOrder))
          {
            return false;
          }
          StreamHelper.Skip(stream, tmp_size);
        }
      }

      return true;
    }

    /// <summary>
    /// Same as Load through the item list, but reads no optional count. It pairs with
    /// SaveWithoutOptional, and on Save's output it leaves the final byte unread in the stream.
    /// </summary>
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
    {
      if (false == StreamHelper.Load(stream, out eResult, bRequareByteOrder)) // int  eResult;
      {
        return false;
      }
      if (false == StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) // string  strPlayerId;
      {
        return false;
      }
      if (false == StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder)) // ushort  nBetLineCount;
      {
        return false;
      }
      if (false == StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder)) // long  llBetPerLine;
      {
        return false;
      }
      int lstStopPositionList_Count = 0;
      if (false == StreamHelper.Load(stream, out lstStopPositionList_Count, bRequareByteOrder)) // List<_StopPositionEx>  lstStopPositionList;
      {
        return false;
      }
      for (int i = 0; i < lstStopPositionList_Count; ++i)
      {
        _StopPositionEx lstStopPositionList_temp = new _StopPositionEx();
        if (false == lstStopPositionList_temp.Load(stream, bRequareByteOrder)) // List<_StopPositionEx>  lstStopPositionList;
        {
          return false;
        }
        lstStopPositionList.Add(lstStopPositionList_temp);
      }
      int lstSpinResult_Count = 0;
      if (false == StreamHelper.Load(stream, out lstSpinResult_Count, bRequareByteOrder)) // List<_SpinResult>  lstSpinResult;
      {
        return false;
      }
      for (int i = 0; i < lstSpinResult_Count; ++i)
      {
        _SpinResult lstSpinResult_temp = new _SpinResult();
        if (false == lstSpinResult_temp.Load(stream, bRequareByteOrder)) // List<_SpinResult>  lstSpinResult;
        {
          return false;
        }
        lstSpinResult.Add(lstSpinResult_temp);
      }
      int lstBonusGameInfo_Count = 0;
      if (false == StreamHelper.Load(stream, out lstBonusGameInfo_Count, bRequareByteOrder)) // List<_BonusGameInfo>  lstBonusGameInfo;
      {
        return false;
      }
      for (int i = 0; i < lstBonusGameInfo_Count; ++i)
      {
        _BonusGameInfo lstBonusGameInfo_temp = new _BonusGameInfo();
        if (false == lstBonusGameInfo_temp.Load(stream, bRequareByteOrder)) // List<_BonusGameInfo>  lstBonusGameInfo;
        {
          return false;
        }
        lstBonusGameInfo.Add(lstBonusGameInfo_temp);
      }
      int lstUsingItem_Count = 0;
      if (false == StreamHelper.Load(stream, out lstUsingItem_Count, bRequareByteOrder)) // List<_ItemInfo>  lstUsingItem;
      {
        return false;
      }
      for (int i = 0; i < lstUsingItem_Count; ++i)
      {
        Telsavex.Quatano.FBCommon.Room._ItemInfo lstUsingItem_temp = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
        if (false == lstUsingItem_temp.Load(stream, bRequareByteOrder)) // List<_ItemInfo>  lstUsingItem;
        {
          return false;
        }
        lstUsingItem.Add(lstUsingItem_temp);
      }


      return true;
    }

    /// <summary>
    /// Builds JSON through SaveJSON and returns "{}" instead of partial text when any nested
    /// element fails.
    /// </summary>
    public override string ToString()
    {
      JsonObjectCollection Json_root = new JsonObjectCollection();
      if (false == SaveJSON(Json_root))
      {
        return "{}";
      }
      return Json_root.ToString();
    }

    /// <summary>
    /// Adds each field under its name: eResult and nBetLineCount as numbers, llBetPerLine as a
    /// string such as "100", and each list as a named array of objects filled by each element's own
    /// SaveJSON. An element failure returns false with the earlier members already in Json_root.
    /// </summary>
    public bool SaveJSON(JsonObjectCollection Json_root)
    {
      // json::Stringable serializeables

      Json_root.Add(new JsonNumericValue("eResult", (int)eResult));    // {/json::Numeric=int32} int  eResult;
                                                                       //~ json::SET_MEMBER_Numeric
      Json_root.Add(new JsonStringValue("strPlayerId", (string)strPlayerId));    // {/json::Stringable=json::String} string  strPlayerId;
                                                                                 //~ json::SET_MEMBER_Stringable
      Json_root.Add(new JsonNumericValue("nBetLineCount", (int)nBetLineCount));    // {/json::Numeric=uint16} ushort  nBetLineCount;
                                                                                   //~ json::SET_MEMBER_Numeric
      Json_root.Add(new JsonStringValue("llBetPerLine", (string)llBetPerLine.ToString()));    // {/json::Stringable=json::String} long  llBetPerLine;
                                                                                             //~ json::SET_MEMBER_Stringable
      JsonArrayCollection lstStopPositionList_json_array = new JsonArrayCollection("lstStopPositionList");
      for (int i = 0, i_max = lstStopPositionList.Count; i < i_max; ++i)
      {
        // Each element gets a fresh unnamed object, so the array holds one object per stop
        // position, in list order.
        JsonObjectCollection lstStopPositionList_json_elem = new JsonObjectCollection();
        if (false == lstStopPositionList[i].SaveJSON(lstStopPositionList_json_elem))
        {
          return false;
        }
        lstStopPositionList_json_array.Add(lstStopPositionList_json_elem);    // {/Class=List<_StopPositionEx> COLLECTION(/json::STL_Vector)} List<_StopPositionEx>  lstStopPositionList;
                                                                              //~ json::SET_MEMBER_CLASS
      }
      Json_root.Add(lstStopPositionList_json_array);

      JsonArrayCollection lstSpinResult_json_array = new JsonArrayCollection("lstSpinResult");
      // Spin results, bonus game info and items follow the same pattern, so the JSON arrays appear
      // in the wire order.
      for (int i = 0, i_max = lstSpinResult.Count; i < i_max; ++i)
      {
        JsonObjectCollection lstSpinResult_json_elem = new JsonObjectCollection();
        if (false == lstSpinResult[i].SaveJSON(lstSpinResult_json_elem))
        {
          return false;
        }
        lstSpinResult_json_array.Add(lstSpinResult_json_elem);    // {/Class=List<_SpinResult> COLLECTION(/json::STL_Vector)} List<_SpinResult>  lstSpinResult;
                                                                  //~ json::SET_MEMBER_CLASS
      }
      Json_root.Add(lstSpinResult_json_array);

      JsonArrayCollection lstBonusGameInfo_json_array = new JsonArrayCollection("lstBonusGameInfo");
      for (int i = 0, i_max = lstBonusGameInfo.Count; i < i_max; ++i)
      {
        JsonObjectCollection lstBonusGameInfo_json_elem = new JsonObjectCollection();
        if (false == lstBonusGameInfo[i].SaveJSON(lstBonusGameInfo_json_elem))
        {
          return false;
        }
        lstBonusGameInfo_json_array.Add(lstBonusGameInfo_json_elem);    // {/Class=List<_BonusGameInfo> COLLECTION(/json::STL_Vector)} List<_BonusGameInfo>  lstBonusGameInfo;
                                                                        //~ json::SET_MEMBER_CLASS
      }
      Json_root.Add(lstBonusGameInfo_json_array);

      JsonArrayCollection lstUsingItem_json_array = new JsonArrayCollection("lstUsingItem");
      for (int i = 0, i_max = lstUsingItem.Count; i < i_max; ++i)
      {
        JsonObjectCollection lstUsingItem_json_elem = new JsonObjectCollection();
        if (false == lstUsingItem[i].SaveJSON(lstUsingItem_json_elem))
        {
          return false;
        }
        lstUsingItem_json_array.Add(lstUsingItem_json_elem);    // {/Class=List<_ItemInfo> COLLECTION(/json::STL_Vector)} List<_ItemInfo>  lstUsingItem;
                                                                //~ json::SET_MEMBER_CLASS
      }
      Json_root.Add(lstUsingItem_json_array);

      return true;
    }

    //}FUNC
    //}SLOTS
    //API_FUNCTION
    public static uint msgid_ = 1637741492;
    /// <summary>
    /// Static and writable like msgid_, so every instance reports this name and a change to it
    /// affects all of them.
    /// </summary>
    public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_HelloCats";
    //}}
    //-------------------------------
    // 변수
    //-------------------------------
    //{{
    public int eResult;
    /// <summary>
    /// Declared in the wire order that Save and Load use.
    /// </summary>
    public string strPlayerId;
    public ushort nBetLineCount;
    public long llBetPerLine;
    /// <summary>
    /// The lists are created here, so the methods use them with no null check; replacing one with
    /// null makes those calls throw.
    /// </summary>
    public List<_StopPositionEx> lstStopPositionList = new List<_StopPositionEx>();
    public List<_SpinResult> lstSpinResult = new List<_SpinResult>();
    public List<_BonusGameInfo> lstBonusGameInfo = new List<_BonusGameInfo>();
    public List<Telsavex.Quatano.FBCommon.Room._ItemInfo> lstUsingItem = new List<Telsavex.Quatano.FBCommon.Room._ItemInfo>();
    //}}
    //-------------------------------
  };

}
