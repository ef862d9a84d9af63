/*
 * Carries only a sequence key and moves it between a binary stream and a JSON view. Save writes
 * the key and then a zero optional-entry count. Load reads the key and skips any optional entries
 * that follow. The WithoutOptional variants drop the count byte and must be paired with each
 * other.
 */
#pragma warning disable 1591

namespace Telsavex.Quatano.ESS.HostManager
{
using System;
using System.IO;
using System.Net.Json;

public class GetChannelInfoListAll_Req : IDarMsg
{

  public GetChannelInfoListAll_Req()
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

  public void Init()
  {
    seqKey = 0;
  }

  public void Clear()
  {
    seqKey = 0;
  }

  public IDarMsg NewInstance()
  {
    return new GetChannelInfoListAll_Req();
  }

  public int GetLength()
  {
    int iLen = 0;
    iLen += sizeof(uint); // seqKey
    // This adds the optional-count byte, giving 4+1 = 5 bytes for Save, while SaveWithoutOptional
    // writes 4.
    iLen += sizeof(byte);
    return iLen;
  }

  public bool Save(BinaryWriter stream)
  {
    StreamHelper.Save(stream, seqKey);
    // Zero is always written, so no optional entries follow the key.
    byte __optional = 0;
    StreamHelper.Save(stream, __optional);
    return true;
  }

  public bool SaveWithoutOptional(BinaryWriter stream)
  {
    StreamHelper.Save(stream, seqKey);
    return true;
  }

  /// <summary>
  /// The count byte must follow the key; a stream written by SaveWithoutOptional has no such byte,
  /// so this read can fail or take the next message's first byte.
  /// </summary>
  public bool Load(BinaryReader stream, bool bRequareByteOrder)
  {
    if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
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
      // The low three bits of each entry id set how many bytes are passed over, and a value of 4
      // reads an int length first and then skips that length.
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
  /// Reads the key alone, matching the four bytes written by SaveWithoutOptional.
  /// </summary>
  public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
  {
    if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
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
    // The uint is widened to long so that values above the int range stay exact in the JSON
    // number.
    Json_root.Add( new JsonNumericValue( "seqKey", (long)seqKey ));
    return true;
  }

  /// <summary>SeqKey</summary>
  public uint seqKey;

  public static uint msgid_ = 1053255581;

  public static string msgname_ = "ESS::HostManager::GetChannelInfoListAll_Req";

} // class

} // namespace
#pragma warning restore 1591
