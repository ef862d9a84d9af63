using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.ESS.HostManager
{
  /// <summary>
  /// Same layout as _Header with errorCode after seqKey: 4 + 4 bytes, then a one-byte optional
  /// field count.
  /// </summary>
  public class _ResponseHeader : IDarMsg 
  {
    public uint seqKey;
    public uint errorCode;
    public static uint msgid_ = 236891001;
    public static string msgname_ = "ESS::HostManager::_ResponseHeader";
    public _ResponseHeader()
    {
      Init();
    }
    public uint GetMessageId () { return msgid_; }
    public string GetMessageName () { return msgname_; }
    public void Init()
    {
      seqKey = 0;    
      errorCode = 0;    
    }
    public void Clear()
    {
      seqKey = 0;    
      errorCode = 0;    
    }
    public IDarMsg NewInstance () { return new _ResponseHeader (); }
    public int GetLength()
    {
      int size = 0;
      // セルのサイズ
      size += 4;    
      // セルのサイズ
      size += 4;    
      // This is the option count byte from Save, for 4 + 4 + 1 = 9 bytes in all;
      // SaveWithoutOptional writes 8.
      size += 1;    
      return( size );
    }
    public bool Save( BinaryWriter stream )
    {
      StreamHelper.Save( stream , seqKey );
      StreamHelper.Save( stream , errorCode );
      // No optional fields are ever written, so the count is always zero.
      byte optionSize = 0;
      StreamHelper.Save( stream , optionSize );
      return true;
    }
    public bool SaveWithoutOptional( BinaryWriter stream )
    {
      StreamHelper.Save( stream , seqKey );
      StreamHelper.Save( stream , errorCode );
      return true;
    }
    /// <summary>
    /// Reads seqKey, then errorCode. Both are 4 bytes, so swapping the order would mix up the
    /// values without any error.
    /// </summary>
    public bool Load( BinaryReader stream , bool bRequareByteOrder )
    {
      if(!StreamHelper.Load( stream , out seqKey ,  bRequareByteOrder ) )
      {
        return false;
      }
      if(!StreamHelper.Load( stream , out errorCode ,  bRequareByteOrder ) )
      {
        return false;
      }
      byte optionSize = 0;
      if( !StreamHelper.Load( stream , out optionSize ,  bRequareByteOrder ) )
      {
        return false;
      }
      for(uint optionIndex = 0; optionIndex < optionSize; optionIndex++)
      {
        ushort optionHeader = 0;
        if( !StreamHelper.Load( stream , out optionHeader ,  bRequareByteOrder ) )
        {
          return false;
        }
        // The low three bits give the value width: 1, 2, 4 or 8 bytes. Type 4 is an int length
        // followed by that many bytes.
        ushort type = (ushort)(optionHeader & 0x0007);
        if(type == 0)
        {
          // 1バイト
          StreamHelper.Skip( stream , 1);
        } else if(type == 1)
        {
          // 2バイト
          StreamHelper.Skip( stream , 2);
        } else if(type == 2)
        {
          // 4バイト
          StreamHelper.Skip( stream , 4);
        } else if(type == 3)
        {
          // 8バイト
          StreamHelper.Skip( stream , 8);
        } else if(type == 4)
        {
          // 可変バイト
          // サイズ分スキップ
          int size = 0;
          if( !StreamHelper.Load( stream , out size , bRequareByteOrder) )
          {
            return false;
          }
          StreamHelper.Skip( stream , size);
        }
      }
      return true;
    }
    /// <summary>
    /// Only for streams from SaveWithoutOptional; reading a full Save stream this way leaves the
    /// option count byte unread.
    /// </summary>
    public bool LoadWithoutOptional( BinaryReader stream , bool bRequareByteOrder )
    {
      if(!StreamHelper.Load( stream , out seqKey ,  bRequareByteOrder ) )
      {
        return false;
      }
      if(!StreamHelper.Load( stream , out errorCode ,  bRequareByteOrder ) )
      {
        return false;
      }
      return true;
    }
    public override string ToString () 
    {
      JsonObjectCollection Json_root = new JsonObjectCollection();
      if( !SaveJSON( Json_root ) )
      {
        return "{}";
      }
      return Json_root.ToString();
    }
    public bool SaveJSON( JsonObjectCollection Json_root)
    {
      Json_root.Add( new JsonNumericValue("seqKey", seqKey) );
      Json_root.Add( new JsonNumericValue("errorCode", errorCode) );
      return true;
    }
  }
}
