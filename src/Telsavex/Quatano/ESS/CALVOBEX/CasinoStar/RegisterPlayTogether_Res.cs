/*
 * Serializes the response to the play-together registration as two uints, seqKey and errorCode,
 * and renders them as JSON for ToString. Save writes both fields and then a zero optional-entry
 * count. Load reads the fields in the same order and then skips any optional entries that follow
 * the count. The WithoutOptional pair drops the count byte, so it is one byte shorter than Save
 * and only LoadWithoutOptional can read it.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
  /// <summary>
  /// -- 연합자 신규 등록 응답
  /// </summary>
  public class RegisterPlayTogether_Res : IDarMsg
  {
    public uint		seqKey;		//요청 응답 번호
    public uint		errorCode;		//오류코드 >= 0 정상, < 0 에러코

    public RegisterPlayTogether_Res()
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
      errorCode = 0;
    }

    public void Clear()
    {
      seqKey = 0;
      errorCode = 0;
    }

    public IDarMsg NewInstance()
    {
      return new RegisterPlayTogether_Res();
    }

    public int GetLength()
    {
      // Two 4-byte uints plus the 1-byte count give 4 + 4 + 1 = 9, which matches what Save writes.
      int length = 0;

      // uint seqKey 
      length += 4;

      // uint errorCode 
      length += 4;

      //Optional(fixed data count)
      ++length;

      return length;
    }

    public bool Save(System.IO.BinaryWriter stream)
    {
      StreamHelper.Save(stream, seqKey);
      StreamHelper.Save(stream, errorCode);
      // With a count of zero, a reader using Load ends right after this byte.
      byte fixedCount = 0;
      StreamHelper.Save(stream, fixedCount);
      return true;
    }

    public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
    {
      // The count byte is left out here, so feeding this output to Load would make Load take
      // whatever byte follows errorCode as the optional count.
      StreamHelper.Save(stream, seqKey);
      StreamHelper.Save(stream, errorCode);
      return true;
    }

    public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
				// The fields must be read in the order Save writes them. If a read fails, Load
				// returns false, and any field already read keeps its new value.
				if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
				if(!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
      byte fixedCount = 0;
      if(!StreamHelper.Load(stream, out fixedCount, bRequareByteOrder)) return false;
      // The entry kind is inheriterInfo & 0x7. For example, 0x0004 gives kind 4: an int is read,
      // say 6, and then 6 bytes are skipped. Kinds 0 to 3 skip a fixed 1, 2, 4 or 8 bytes.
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
				if(!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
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
      // errorCode goes out as a JSON number under the same key name as the field.
      Json_root.Add(new System.Net.Json.JsonNumericValue("errorCode", errorCode)); 
      return true;
    }

    public static uint msgid_ = 2116161348;
    public static string msgname_ = "ESS::CALVOBEX::CasinoStar::RegisterPlayTogether_Res";
  }
}
