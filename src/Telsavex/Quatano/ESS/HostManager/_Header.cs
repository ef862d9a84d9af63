using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.ESS.HostManager
{
  /// <summary>
  /// Layout written by Save: seqKey as 4 bytes, then a one-byte count of optional fields.
  /// </summary>
  public class _Header : IDarMsg 
  {
    public uint seqKey;
    public static uint msgid_ = 469034180;
    public static string msgname_ = "ESS::HostManager::_Header";
    public _Header()
    {
      Init();
    }
    public uint GetMessageId () { return msgid_; }
    public string GetMessageName () { return msgname_; }
    public void Init()
    {
      seqKey = 0;    
    }
    public void Clear()
    {
      seqKey = 0;    
    }
    public IDarMsg NewInstance () { return new _Header (); }
    public int GetLength()
    {
      int size = 0;
      // セルのサイズ
      size += 4;    
      // This is the option count byte that Save writes, giving 4 + 1 = 5 bytes;
      // SaveWithoutOptional omits it and writes only 4.
      size += 1;    
      return( size );
    }
    public bool Save( BinaryWriter stream )
    {
      StreamHelper.Save( stream , seqKey );
      // No optional fields are ever written, so the count is always zero.
      byte optionSize = 0;
      StreamHelper.Save( stream , optionSize );
      return true;
    }
    public bool SaveWithoutOptional( BinaryWriter stream )
    {
      StreamHelper.Save( stream , seqKey );
      return true;
    }
    /// <summary>
    /// Fields are read in the order Save writes them; optional fields are skipped and never stored.
    /// </summary>
    public bool Load( BinaryReader stream , bool bRequareByteOrder )
    {
      if(!StreamHelper.Load( stream , out seqKey ,  bRequareByteOrder ) )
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
        // The low three bits of the option header give the value width; type 4 has an int length
        // prefix before its bytes.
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
    /// Matches only streams from SaveWithoutOptional, which carry no option count byte.
    /// </summary>
    public bool LoadWithoutOptional( BinaryReader stream , bool bRequareByteOrder )
    {
      if(!StreamHelper.Load( stream , out seqKey ,  bRequareByteOrder ) )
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
      return true;
    }
  }
}
