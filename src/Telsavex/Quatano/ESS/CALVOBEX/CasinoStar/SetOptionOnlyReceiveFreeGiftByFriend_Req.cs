/*
 * Serializes a request that carries seqKey and a string value for the option to receive friends'
 * gifts for free, and renders it as JSON for ToString. Save writes seqKey, value and a zero
 * optional-entry count. Load reads them in that order and skips any optional entries named by the
 * count. GetLength sizes the string through StreamHelper.defaultEncoder_, so it depends on the
 * encoded bytes rather than the character count. The WithoutOptional pair omits the count byte and
 * must be used on both ends.
 */
using System;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
  /// <summary>
  /// <!--  친구의 선물 받기 무료 사용 설정 --> 
  ///
  ///<!--  요청 탭  ---------------------------------------------------------->
  /// </summary>
  public class SetOptionOnlyReceiveFreeGiftByFriend_Req : IDarMsg
  {
    public uint		seqKey;		// 요청 응답 번호. 중복되지 않는 숫자.
    public String		value;

    public SetOptionOnlyReceiveFreeGiftByFriend_Req()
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
      // value starts as an empty string rather than null, so GetLength, Save and SaveJSON have a
      // string to measure and write straight after construction.
      value = string.Empty;
    }

    public void Clear()
    {
      seqKey = 0;
      value = string.Empty;
    }

    public IDarMsg NewInstance()
    {
      return new SetOptionOnlyReceiveFreeGiftByFriend_Req();
    }

    public int GetLength()
    {
      int length = 0;

      // uint seqKey 
      length += 4;

      // String value 
      length += 4 + StreamHelper.defaultEncoder_.GetByteCount(value);

      //Optional(fixed data count)
      ++length;

      return length;
    }

    public bool Save(System.IO.BinaryWriter stream)
    {
      StreamHelper.Save(stream, seqKey);
      StreamHelper.Save(stream, value);
      byte fixedCount = 0;
      // A zero count means Save never writes optional entries after value.
      StreamHelper.Save(stream, fixedCount);
      return true;
    }

    public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
    {
      StreamHelper.Save(stream, seqKey);
      StreamHelper.Save(stream, value);
      return true;
    }

    public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
				if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
				// value is read after seqKey, matching Save. A failed string read ends Load with
				// false while seqKey keeps the number it just read.
				if(!StreamHelper.Load(stream, out value, bRequareByteOrder)) return false;
      byte fixedCount = 0;
      if(!StreamHelper.Load(stream, out fixedCount, bRequareByteOrder)) return false;
      // Each optional entry is skipped by the kind in the low three bits of its ushort header. For
      // example, 0x0019 & 0x7 = 1, so 2 bytes are skipped. Kind 4 reads an int byte count and then
      // skips that many bytes.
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
				// This reads only the two fields and no count byte, matching SaveWithoutOptional.
				if(!StreamHelper.Load(stream, out value, bRequareByteOrder)) return false;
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
      // value is emitted as a JSON string, while seqKey is emitted as a number.
      Json_root.Add(new System.Net.Json.JsonStringValue("value", value)); 
      return true;
    }

    public static uint msgid_ = 3970438616;
    public static string msgname_ = "ESS::CALVOBEX::CasinoStar::SetOptionOnlyReceiveFreeGiftByFriend_Req";
  }
}
