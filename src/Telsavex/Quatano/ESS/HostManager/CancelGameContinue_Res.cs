/*
 * Carries a sequence key, an error code, two 64-bit ids and a cache key string, and moves them
 * between a binary stream and a JSON view. Save and Load handle the fields in one fixed order,
 * followed by a one-byte count of optional entries. Load skips any such entries, while Save always
 * writes a count of zero. The WithoutOptional pair leaves out that count byte, so a stream must be
 * read with the method that matches how it was written.
 */
#pragma warning disable 1591

namespace Telsavex.Quatano.ESS.HostManager
{
using System;
using System.IO;
using System.Net.Json;

public class CancelGameContinue_Res : IDarMsg
{

  public CancelGameContinue_Res()
  {
    // Running Init here gives a new message zero numbers and an empty cacheKey rather than a null
    // string.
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
    errorCode = 0;
    userUid = 0;
    tableUid = 0;
    cacheKey = string.Empty;
  }

  /// <summary>
  /// Sets the same values as Init, so a reused instance looks the same as a new one.
  /// </summary>
  public void Clear()
  {
    seqKey = 0;
    errorCode = 0;
    userUid = 0;
    tableUid = 0;
    cacheKey = string.Empty;
  }

  public IDarMsg NewInstance()
  {
    return new CancelGameContinue_Res();
  }

  public int GetLength()
  {
    int iLen = 0;
    iLen += sizeof(uint); // seqKey
    iLen += sizeof(uint); // errorCode
    iLen += sizeof(long); // userUid
    iLen += sizeof(long); // tableUid
    // A string costs a four-byte int length plus its encoded bytes, so with an empty cacheKey the
    // total is 4+4+8+8+(4+0)+1 = 29.
    iLen += sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(cacheKey); // cacheKey
    // This trailing byte is the optional-entry count written by Save, so SaveWithoutOptional
    // writes one byte less than this total.
    iLen += sizeof(byte);
    return iLen;
  }

  public bool Save(BinaryWriter stream)
  {
    StreamHelper.Save(stream, seqKey);
    StreamHelper.Save(stream, errorCode);
    StreamHelper.Save(stream, userUid);
    StreamHelper.Save(stream, tableUid);
    StreamHelper.Save(stream, cacheKey);
    // The count is always zero, so no optional entries follow and a reader's skip loop runs no
    // times.
    byte __optional = 0;
    StreamHelper.Save(stream, __optional);
    return true;
  }

  public bool SaveWithoutOptional(BinaryWriter stream)
  {
    StreamHelper.Save(stream, seqKey);
    StreamHelper.Save(stream, errorCode);
    StreamHelper.Save(stream, userUid);
    StreamHelper.Save(stream, tableUid);
    StreamHelper.Save(stream, cacheKey);
    return true;
  }

  /// <summary>
  /// Reads follow the order Save writes. It returns false at the first failed read, and the fields
  /// after that point keep their earlier values.
  /// </summary>
  public bool Load(BinaryReader stream, bool bRequareByteOrder)
  {
    if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
    {
      return false;
    }
    if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false)
    {
      return false;
    }
    if (StreamHelper.Load(stream, out userUid, bRequareByteOrder) == false)
    {
      return false;
    }
    if (StreamHelper.Load(stream, out tableUid, bRequareByteOrder) == false)
    {
      return false;
    }
    if (StreamHelper.Load(stream, out cacheKey, bRequareByteOrder) == false)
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
      // The low three bits of the id pick the width to skip; for id 20, 20 & 7 = 4, so a
      // length-prefixed string is skipped.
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
        // The string's int length is read first, then that many bytes are skipped.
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

  public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
  {
    if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
    {
      return false;
    }
    if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false)
    {
      return false;
    }
    if (StreamHelper.Load(stream, out userUid, bRequareByteOrder) == false)
    {
      return false;
    }
    if (StreamHelper.Load(stream, out tableUid, bRequareByteOrder) == false)
    {
      return false;
    }
    if (StreamHelper.Load(stream, out cacheKey, bRequareByteOrder) == false)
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
    // Casting to long keeps the full uint range as a JSON number, while the 64-bit ids below are
    // written as decimal strings.
    Json_root.Add( new JsonNumericValue( "seqKey", (long)seqKey ));
    Json_root.Add( new JsonNumericValue( "errorCode", (long)errorCode ));
    Json_root.Add( new JsonStringValue( "userUid", userUid.ToString() ));
    Json_root.Add( new JsonStringValue( "tableUid", tableUid.ToString() ));
    Json_root.Add( new JsonStringValue( "cacheKey", cacheKey ));
    return true;
  }

  /// <summary>SeqKey</summary>
  public uint seqKey;
  /// <summary>失敗理由コード</summary>
  public uint errorCode;
  /// <summary>ユーザID</summary>
  public long userUid;
  /// <summary>テーブルID</summary>
  public long tableUid;
  public string cacheKey;

  public static uint msgid_ = 770794221;

  public static string msgname_ = "ESS::HostManager::CancelGameContinue_Res";

} // class

} // namespace
#pragma warning restore 1591
