/*
 * Moves one spin answer between memory, a binary stream and JSON. The answer holds a result code,
 * player id, bet settings, jackpot type and prize, two byte lists, a nested spin result and a list
 * of used items. Save and Load walk the fields in one fixed order, writing each list as an int
 * count followed by its elements, while nested objects write and read themselves. Save ends with a
 * zero byte that Load reads as a count of optional entries to skip, and the WithoutOptional pair
 * drops that byte, so a stream must be read by the pair that wrote it. GetLength sizes Save's
 * output.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room
{

  // 응답
  public class StartSpin_Ans_HappyFarm : IDarMsg
  {
    //-------------------------------
    // 함수
    //-------------------------------
    //}{FUNC

    public StartSpin_Ans_HappyFarm()
    {
      // Field initializers have already created all four collections when this runs, so Init only
      // has to empty the two byte lists, and the nested result and item list start as freshly
      // created.
      Init();
    }

    /// <summary>
    /// Returns the shared static msgid_, so every instance reports the same id, and assigning that
    /// field changes it for all of them.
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
    /// Resets the scalars and the two byte lists but leaves clSpinResult and lstUsingItem
    /// untouched, so on an instance that already holds loaded data those two keep their contents.
    /// </summary>
    public void Init()
    {
      eResult = (int)0;
      strPlayerId = string.Empty;
      nBetLineCount = (ushort)0;
      llBetPerLine = (long)0;
      eJackpotType = Jackpot.Type.NONE;
      llJackpotPrize = (long)0;
      lstWildReel.Clear();
      lstStopPosition.Clear();
    }

    /// <summary>
    /// Resets every field, including the nested spin result and the item list. Load appends to the
    /// lists instead of replacing them, so an instance reused for another Load needs this call
    /// first, or the old entries stay in front of the new ones.
    /// </summary>
    public void Clear()
    {
      eResult = (int)0;
      strPlayerId = string.Empty;
      nBetLineCount = (ushort)0;
      llBetPerLine = (long)0;
      eJackpotType = Jackpot.Type.NONE;
      llJackpotPrize = (long)0;
      lstWildReel.Clear();
      lstStopPosition.Clear();
      clSpinResult.Clear();
      lstUsingItem.Clear();
    }

    /// <summary>
    /// Gives code that holds only an IDarMsg a new, empty message of this same kind.
    /// </summary>
    public IDarMsg NewInstance()
    {
      return new StartSpin_Ans_HappyFarm();
    }

    /// <summary>
    /// The bytes Save writes (the frame's body length): every field in wire order plus the one-byte
    /// optional terminator. With an empty player id and empty lists it is 43 bytes plus
    /// clSpinResult.GetLength(): 4+4+0+2+8+4+8+(4+0)+(4+0)+4+1.
    /// </summary>
    public int GetLength()
    {
      int len = 0;

      // header
      len += sizeof(uint); // uint  EXID;
      len += sizeof(int); // int  eResult;
      // The first uint counted (EXID) stands for this string's int32 length prefix, as Save writes
      // no header; this adds the bytes under StreamHelper's default encoder, so a non-ASCII id can
      // take more bytes than it has characters.
      len += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId); // string  strPlayerId;
      len += sizeof(ushort); // ushort  nBetLineCount;
      len += sizeof(long); // long  llBetPerLine;
      len += sizeof(int); // Jackpot.Type  eJackpotType;
      len += sizeof(long); // long  llJackpotPrize;

      // Each list costs a four-byte count plus its elements, and byte elements take one byte each,
      // so three wild reels add 4+3 = 7.
      len += sizeof(int);
      len += lstWildReel.Count; // List<byte>  lstWildReel;
      len += sizeof(int);
      len += lstStopPosition.Count; // List<byte>  lstStopPosition;
      // The nested spin result reports its own size; it gets no count prefix because Save writes
      // it directly rather than as a list.
      len += clSpinResult.GetLength(); // _SpinResult  clSpinResult;
      // Count prefix for the item list; each item then adds whatever its own GetLength reports, so
      // items of different sizes are summed one by one.
      len += sizeof(int);
      for (int i = 0; i < lstUsingItem.Count; ++i)
      {
        len += lstUsingItem[i].GetLength(); // List<_ItemInfo>  lstUsingItem;
      }

      // Counts the terminator byte that Save writes and SaveWithoutOptional leaves out, so this
      // length matches Save's output only.
      len += sizeof(byte); // optional end

      return len;
    }

    /// <summary>
    /// Writes the fields in the order Load reads them, so changing a field's order or type here
    /// needs the same change in Load, LoadWithoutOptional, SaveWithoutOptional and GetLength. It
    /// returns false only when the nested spin result or an item fails to save, and by then the
    /// earlier fields are already in the stream.
    /// </summary>
    public bool Save(BinaryWriter stream)
    {
      StreamHelper.Save(stream, eResult); // int  eResult;
      StreamHelper.Save(stream, strPlayerId); // string  strPlayerId;
      StreamHelper.Save(stream, nBetLineCount); // ushort  nBetLineCount;
      StreamHelper.Save(stream, llBetPerLine); // long  llBetPerLine;
      // The enum goes out as a four-byte int, matching the sizeof(int) that GetLength counts and
      // the int that Load casts back.
      int temp_eJackpotType = (int)eJackpotType;
      StreamHelper.Save(stream, temp_eJackpotType); // Jackpot.Type  eJackpotType;
      StreamHelper.Save(stream, llJackpotPrize); // long  llJackpotPrize;
      // The count goes first so Load knows how many single bytes to read; an empty list writes
      // just a four-byte zero.
      StreamHelper.Save(stream, (int)(lstWildReel.Count));
      for (int i = 0; i < lstWildReel.Count; ++i)
      {
        StreamHelper.Save(stream, lstWildReel[i]); // List<byte>  lstWildReel;
      }
      StreamHelper.Save(stream, (int)(lstStopPosition.Count));
      for (int i = 0; i < lstStopPosition.Count; ++i)
      {
        StreamHelper.Save(stream, lstStopPosition[i]); // List<byte>  lstStopPosition;
      }
      // A nested failure stops the write here and leaves a partly written stream for the caller to
      // discard.
      if (false == clSpinResult.Save(stream))
      {
        return false;
      }
      // Reading the count once keeps the written prefix equal to the number of items the loop
      // writes.
      int lstUsingItem_Count = lstUsingItem.Count;
      StreamHelper.Save(stream, lstUsingItem_Count);
      for (int i = 0; i < lstUsingItem_Count; ++i)
      {
        if (false == lstUsingItem[i].Save(stream)) // List<_ItemInfo>  lstUsingItem;
        {
          return false;
        }
      }

      // Zero is the number of optional entries that follow; Load reads this byte and, finding
      // zero, skips nothing.
      byte optional_temp = 0; // 옵셔널이 끝났다는 표시
      StreamHelper.Save(stream, optional_temp);

      return true;
    }

    /// <summary>
    /// Writes the same bytes as Save minus the final optional-count byte, so only
    /// LoadWithoutOptional reads its output, because Load would expect one more byte after the
    /// items.
    /// </summary>
    public bool SaveWithoutOptional(BinaryWriter stream)
    {
      StreamHelper.Save(stream, eResult); // int  eResult;
      StreamHelper.Save(stream, strPlayerId); // string  strPlayerId;
      StreamHelper.Save(stream, nBetLineCount); // ushort  nBetLineCount;
      StreamHelper.Save(stream, llBetPerLine); // long  llBetPerLine;
      int temp_eJackpotType = (int)eJackpotType;
      StreamHelper.Save(stream, temp_eJackpotType); // Jackpot.Type  eJackpotType;
      StreamHelper.Save(stream, llJackpotPrize); // long  llJackpotPrize;
      StreamHelper.Save(stream, (int)(lstWildReel.Count));
      for (int i = 0; i < lstWildReel.Count; ++i)
      {
        StreamHelper.Save(stream, lstWildReel[i]); // List<byte>  lstWildReel;
      }
      StreamHelper.Save(stream, (int)(lstStopPosition.Count));
      for (int i = 0; i < lstStopPosition.Count; ++i)
      {
        StreamHelper.Save(stream, lstStopPosition[i]); // List<byte>  lstStopPosition;
      }
      if (false == clSpinResult.Save(stream))
      {
        return false;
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
    /// Reads the fields in Save's order and passes bRequareByteOrder unchanged to every
    /// StreamHelper call and nested Load. It returns false at the first failed read, leaving the
    /// fields read so far set and the lists partly filled. New entries are appended after whatever
    /// the lists already hold.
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
      int temp_eJackpotType = 0;
      if (false == StreamHelper.Load(stream, out temp_eJackpotType, bRequareByteOrder)) // Jackpot.Type  eJackpotType;
      {
        return false;
      }

      // The int is cast straight to the enum, so a number with no named member still loads as that
      // number.
      eJackpotType = (Jackpot.Type)temp_eJackpotType;
      if (false == StreamHelper.Load(stream, out llJackpotPrize, bRequareByteOrder)) // long  llJackpotPrize;
      {
        return false;
      }
      // A count of zero or below makes the loop below run no times, so the list gains no entries.
      int lstWildReel_Count = 0;
      if (false == StreamHelper.Load(stream, out lstWildReel_Count, bRequareByteOrder)) // List<byte>  lstWildReel;
      {
        return false;
      }
      for (int i = 0; i < lstWildReel_Count; ++i)
      {
        byte lstWildReel_temp = 0;
        if (false == StreamHelper.Load(stream, out lstWildReel_temp, bRequareByteOrder)) // List<byte>  lstWildReel;
        {
          return false;
        }
        lstWildReel.Add(lstWildReel_temp);
      }
      int lstStopPosition_Count = 0;
      if (false == StreamHelper.Load(stream, out lstStopPosition_Count, bRequareByteOrder)) // List<byte>  lstStopPosition;
      {
        return false;
      }
      for (int i = 0; i < lstStopPosition_Count; ++i)
      {
        byte lstStopPosition_temp = 0;
        if (false == StreamHelper.Load(stream, out lstStopPosition_temp, bRequareByteOrder)) // List<byte>  lstStopPosition;
        {
          return false;
        }
        lstStopPosition.Add(lstStopPosition_temp);
      }
      if (false == clSpinResult.Load(stream, bRequareByteOrder)) // _SpinResult  clSpinResult;
      {
        return false;
      }
      int lstUsingItem_Count = 0;
      if (false == StreamHelper.Load(stream, out lstUsingItem_Count, bRequareByteOrder)) // List<_ItemInfo>  lstUsingItem;
      {
        return false;
      }
      for (int i = 0; i < lstUsingItem_Count; ++i)
      {
        // Each item is a new object filled by its own Load and added to the list only after that
        // read succeeds.
        Telsavex.Quatano.FBCommon.Room._ItemInfo lstUsingItem_temp = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
        if (false == lstUsingItem_temp.Load(stream, bRequareByteOrder)) // List<_ItemInfo>  lstUsingItem;
        {
          return false;
        }
        lstUsingItem.Add(lstUsingItem_temp);
      }

      // This byte is the number of optional entries after the fixed fields; Save writes zero, so
      // data from Save ends here.
      byte optional_temp = 0; // 옵셔널이 종료할때까지
      if (false == StreamHelper.Load(stream, out optional_temp, bRequareByteOrder))
      {
        return false;
      }
      // Each optional entry is read only to step past it, and its value is not kept.
      for (uint i = 0; i < optional_temp; ++i)
      {
        ushort optional_head = 0;
        if (false == StreamHelper.Load(stream, out optional_head, bRequareByteOrder))
        {
          return false;
        }

        // The low three bits of the two-byte head give the value's size: 0 to 3 mean 1, 2, 4 or 8
        // bytes, and 4 means an int length followed by that many bytes. For a head of 0x0012, 0x12
        // & 0x7 is 2, so four bytes are skipped. The other head bits are not read here, and types
        // 5 to 7 match no branch and skip nothing.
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
          // The length prefix is read rather than skipped, so with a prefix of 6 the stream moves
          // 4+6 bytes past the head in all.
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
    /// Does the same reads as Load up to the item list, then stops without reading an optional
    /// count. It pairs with SaveWithoutOptional, and on data written by Save it leaves the
    /// terminator byte unread.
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
      int temp_eJackpotType = 0;
      if (false == StreamHelper.Load(stream, out temp_eJackpotType, bRequareByteOrder)) // Jackpot.Type  eJackpotType;
      {
        return false;
      }

      eJackpotType = (Jackpot.Type)temp_eJackpotType;
      if (false == StreamHelper.Load(stream, out llJackpotPrize, bRequareByteOrder)) // long  llJackpotPrize;
      {
        return false;
      }
      int lstWildReel_Count = 0;
      if (false == StreamHelper.Load(stream, out lstWildReel_Count, bRequareByteOrder)) // List<byte>  lstWildReel;
      {
        return false;
      }
      for (int i = 0; i < lstWildReel_Count; ++i)
      {
        byte lstWildReel_temp = 0;
        if (false == StreamHelper.Load(stream, out lstWildReel_temp, bRequareByteOrder)) // List<byte>  lstWildReel;
        {
          return false;
        }
        lstWildReel.Add(lstWildReel_temp);
      }
      int lstStopPosition_Count = 0;
      if (false == StreamHelper.Load(stream, out lstStopPosition_Count, bRequareByteOrder)) // List<byte>  lstStopPosition;
      {
        return false;
      }
      for (int i = 0; i < lstStopPosition_Count; ++i)
      {
        byte lstStopPosition_temp = 0;
        if (false == StreamHelper.Load(stream, out lstStopPosition_temp, bRequareByteOrder)) // List<byte>  lstStopPosition;
        {
          return false;
        }
        lstStopPosition.Add(lstStopPosition_temp);
      }
      if (false == clSpinResult.Load(stream, bRequareByteOrder)) // _SpinResult  clSpinResult;
      {
        return false;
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
    /// Renders the message as JSON text through SaveJSON; if a nested object fails to render, the
    /// result is the literal "{}" rather than partial output.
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
    /// Adds every field to Json_root under its field name. The two long values go in as strings and
    /// the byte list elements as decimal strings, so a wild reel of 3 appears as "3", while the int
    /// fields and the enum go in as numbers. On a nested failure it returns false, and the members
    /// added so far stay in Json_root.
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
      Json_root.Add(new JsonNumericValue("eJackpotType", (int)eJackpotType));    // {/json::Numeric=int32} Jackpot.Type  eJackpotType;
                                                                                 //~ json::SET_MEMBER_Numeric
      Json_root.Add(new JsonStringValue("llJackpotPrize", (string)llJackpotPrize.ToString()));    // {/json::Stringable=json::String} long  llJackpotPrize;
                                                                                                 //~ json::SET_MEMBER_Stringable
      JsonArrayCollection lstWildReel_json_array = new JsonArrayCollection("lstWildReel");
      for (int i = 0, i_max = lstWildReel.Count; i < i_max; ++i)
      {
        lstWildReel_json_array.Add(new JsonStringValue((string)lstWildReel[i].ToString()));    // {/json::Stringable=int8} List<byte>  lstWildReel;
                                                                                               //~ json::SET_MEMBER_Stringable
      }
      Json_root.Add(lstWildReel_json_array);

      JsonArrayCollection lstStopPosition_json_array = new JsonArrayCollection("lstStopPosition");
      for (int i = 0, i_max = lstStopPosition.Count; i < i_max; ++i)
      {
        lstStopPosition_json_array.Add(new JsonStringValue((string)lstStopPosition[i].ToString()));    // {/json::Stringable=int8} List<byte>  lstStopPosition;
                                                                                                       //~ json::SET_MEMBER_Stringable
      }
      Json_root.Add(lstStopPosition_json_array);
      // The nested result is written into its own named object, which is added to the root only
      // when that succeeds.
      JsonObjectCollection clSpinResult_json = new JsonObjectCollection("clSpinResult");
      if (false == clSpinResult.SaveJSON(clSpinResult_json))
      {
        return false;
      }
      Json_root.Add(clSpinResult_json);    // {/Class=_SpinResult} _SpinResult  clSpinResult;
                                           //~ json::SET_MEMBER_CLASS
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
    public static uint msgid_ = 3330676006;
    /// <summary>
    /// Name returned by GetMessageName; like msgid_ it is static and writable, so all instances
    /// share it.
    /// </summary>
    public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_HappyFarm";
    //}}
    //-------------------------------
    // 변수
    //-------------------------------
    //{{
    public int eResult;
    /// <summary>
    /// Declared in the same order Save and Load use on the wire.
    /// </summary>
    public string strPlayerId;
    public ushort nBetLineCount;
    public long llBetPerLine;
    public Jackpot.Type eJackpotType;
    public long llJackpotPrize;
    /// <summary>
    /// The collections are created here, so Init, Clear and Load use them with no null check;
    /// assigning null to any of them makes those calls throw.
    /// </summary>
    public List<byte> lstWildReel = new List<byte>();
    public List<byte> lstStopPosition = new List<byte>();
    public _SpinResult clSpinResult = new _SpinResult();
    public List<Telsavex.Quatano.FBCommon.Room._ItemInfo> lstUsingItem = new List<Telsavex.Quatano.FBCommon.Room._ItemInfo>();
    //}}
    //-------------------------------
  };

}
