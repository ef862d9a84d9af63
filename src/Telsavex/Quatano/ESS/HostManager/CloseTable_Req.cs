/*
 * Carries a sequence key and a 64-bit table id, and writes them to and reads them from a binary
 * stream or a JSON view. Save writes both fields and then a zero count of optional entries. Load
 * reads the same layout and skips any optional entries it finds. The WithoutOptional pair omits
 * the count byte, so writer and reader must use matching methods.
 */
#pragma warning disable 1591

namespace Telsavex.Quatano.ESS.HostManager
{
using System;
using System.IO;
using System.Net.Json;

public class CloseTable_Req : IDarMsg
{

  public CloseTable_Req()
  {
    // Init zeroes both fields, so a new request starts empty.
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

  public void Init()
  {
    seqKey = 0;
    tableUid = 0;
  }

  public void Clear()
  {
    seqKey = 0;
    tableUid = 0;
  }

  public IDarMsg NewInstance()
  {
    return new CloseTable_Req();
  }

  public int GetLength()
  {
    int iLen = 0;
    iLen += sizeof(uint); // seqKey
    iLen += sizeof(long); // tableUid
    // This counts the optional-entry byte, giving 4+8+1 = 13 bytes, which matches Save;
    // SaveWithoutOptional writes 12.
    iLen += sizeof(byte);
    return iLen;
  }

  public bool Save(BinaryWriter stream)
  {
    StreamHelper.Save(stream, seqKey);
    StreamHelper.Save(stream, tableUid);
    // Since zero is always written, a reader finds no optional entries to skip.
    byte __optional = 0;
    StreamHelper.Save(stream, __optional);
    return true;
  }

  public bool SaveWithoutOptional(BinaryWriter stream)
  {
    StreamHelper.Save(stream, seqKey);
    StreamHelper.Save(stream, tableUid);
    return true;
  }

  /// <summary>
  /// Returns false at the first failed read, and fields not yet read keep their prior values.
  /// </summary>
  public bool Load(BinaryReader stream, bool bRequareByteOrder)
  {
    if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
    {
      return false;
    }
    if (StreamHelper.Load(stream, out tableUid, bRequareByteOrder) == false)
    {
      return false;
    }
    byte __optional = 0;
    if (StreamHelper.Load(stream, out __optional, bRequareByteOrder) == false)
    {
      return false;
    }
    for (uint i_ = 0; i_ < __optional; ++i_)
    {
      UInt16 id = 0;
      if (StreamHelper.Load(stream, out id, bRequareByteOrder) == false)
      {
        return false;
      }
      // id & 7 chooses the skip size: 0 to 3 give 1, 2, 4 or 8 bytes, and 4 means an int length
      // followed by that many bytes; for id 11, 11 & 7 = 3, so 8 bytes are skipped.
      uint iVarType = (uint)(id & 7);
      if (iVarType == 0)
      {// byte
        StreamHelper.Skip(stream, 1);
      }
      else if (iVarType == 1)
      { // short
        StreamHelper.Skip(stream, 2);
      }
      else if (iVarType == 2)
      { // int
        StreamHelper.Skip(stream, 4);
      }
      else if (iVarType == 3)
      { // long
        StreamHelper.Skip(stream, 8);
      }
      else if (iVarType == 4)
      { // string
        int lenstr = 0;
        if (StreamHelper.Load(stream, out lenstr, bRequareByteOrder) == false)
        {
          return false;
        }
        StreamHelper.Skip(stream, lenstr);
      }
    }
    return true;
  }

  /// <summary>
  /// Reads only the two fields and stops before the count byte, so it pairs with
  /// SaveWithoutOptional.
  /// </summary>
  public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
  {
    if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
    {
      return false;
    }
    if (StreamHelper.Load(stream, out tableUid, bRequareByteOrder) == false)
    {
      return false;
    }
    return true;
  }

  public override string ToString()
  {
    JsonObjectCollection __root = new JsonObjectCollection();
    if( false == SaveJSON(__root) ) { return "{}"; }
    return __root.ToString();
  }
  public bool SaveJSON( JsonObjectCollection Json_root )
  {
    Json_root.Add( new JsonNumericValue( "seqKey", (long)seqKey ));
    // The 64-bit id goes into JSON as a decimal string, while seqKey is a number.
    Json_root.Add( new JsonStringValue( "tableUid", tableUid.ToString() ));
    return true;
  }

  /// <summary>SeqKey</summary>
  public uint seqKey;
  /// <summary>テーブルID</summary>
  public long tableUid;

  public static uint msgid_ = 3887795740;

  public static string msgname_ = "ESS::HostManager::CloseTable_Req";

} // class

} // namespace
#pragma warning restore 1591
