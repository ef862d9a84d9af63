/*
 * Serializes a one-field request, seqKey, for registering a new play-together member, and renders
 * it as JSON for ToString. Save writes seqKey followed by a zero byte that counts optional
 * entries. Load reads seqKey and then that count, and steps over each optional entry the count
 * names without storing it. The WithoutOptional pair writes and reads seqKey alone, so bytes
 * produced by one pair must be read back with the same pair. GetLength reports the size that Save
 * produces.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
  /// <summary>
  /// -- Player 연합기능 연동 API 
  ///  //-- 연합자 신규 등록
  /// </summary>
  public class RegisterPlayTogether_Req : IDarMsg
  {
    public uint		seqKey;

    public RegisterPlayTogether_Req()
    {
      Init();
    }

    /// <summary>
    /// Get message id.
    /// </summary>
    /// <returns>id field of message.</returns>
    public uint GetMessageId()
    {
      return msgid_;
    }

    /// <summary>
    /// Get message name.
    /// </summary>
    /// <returns>fullname field of message.</returns>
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
      return new RegisterPlayTogether_Req();
    }

    public int GetLength()
    {
      // The total is 4 bytes for seqKey plus 1 for the optional count, always 5.
      // SaveWithoutOptional writes only 4 of these bytes.
      int length = 0;

      // uint seqKey 
      length += 4;

      //Optional(fixed data count)
      ++length;

      return length;
    }

    public bool Save(System.IO.BinaryWriter stream)
    {
      StreamHelper.Save(stream, seqKey);
      // The count written is always zero, so this message emits no optional entries of its own.
      byte fixedCount = 0;
      StreamHelper.Save(stream, fixedCount);
      return true;
    }

    public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
    {
      StreamHelper.Save(stream, seqKey);
      return true;
    }

    public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
				if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
      byte fixedCount = 0;
      if(!StreamHelper.Load(stream, out fixedCount, bRequareByteOrder)) return false;
      // Each entry starts with a ushort whose low three bits set how far to skip. Values 0 to 3
      // skip 1, 2, 4 or 8 bytes, and 4 reads an int length and then skips that many bytes. For
      // example, 0x12 & 0x7 = 2, so 4 bytes are skipped.
      for(uint i = 0; i < fixedCount; ++i)
      {
        ushort inheriterInfo = 0;
        if(!StreamHelper.Load(stream, out inheriterInfo, bRequareByteOrder)) return false;
        ushort typeInfo = (ushort)(inheriterInfo & 0x7);
        if (typeInfo == 0)
        {
          StreamHelper.Skip(stream, 1);
        }
        else if (typeInfo == 1)
        {
          StreamHelper.Skip(stream, 2);
        }
        else if (typeInfo == 2)
        {
          StreamHelper.Skip(stream, 4);
        }
        else if (typeInfo == 3)
        {
          StreamHelper.Skip(stream, 8);
        }
        else if (typeInfo == 4)
        {
          int readingBytes = 0;
          if(!StreamHelper.Load(stream, out readingBytes, bRequareByteOrder)) return false;
          StreamHelper.Skip(stream, readingBytes);
        }     
      }
      return true;
    }

    public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
				if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
      return true;
    }

    public override string ToString()
    {
      System.Net.Json.JsonObjectCollection root = new System.Net.Json.JsonObjectCollection();
      if(!this.SaveJSON(root)) return "{}";
      return root.ToString();
    }

    public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
    {
      Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey)); 
      return true;
    }

    public static uint msgid_ = 2581206044;
    public static string msgname_ = "ESS::CALVOBEX::CasinoStar::RegisterPlayTogether_Req";
  }
}
