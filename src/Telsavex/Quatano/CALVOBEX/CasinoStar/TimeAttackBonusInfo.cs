/*
 * Carries three int fields, index, status and remainTime, as a message with a fixed id and name,
 * and converts them to and from binary streams and JSON. Save writes the three fields in that
 * order plus a trailing zero count of optional entries. Load reads them back in the same order,
 * then skips any optional entries it finds. SaveWithoutOptional and LoadWithoutOptional drop the
 * count byte and must be used together.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
  using System.IO;
  using System.Net.Json;
  using Telsavex.Quatano;

  // carĚçÚcŔAC
  public class TimeAttackBonusInfo : IDarMsg
  {
    /// <summary> 
    /// ĚăżôIDÄďành
    /// </summary>
    static public uint msgid_ = 3051732383U;
    /// <summary> 
    /// ĚăżôDXatìŠľčí
    /// </summary>
    static public string msgname_ = "CALVOBEX::CasinoStar::TimeAttackBonusInfo";

    /// <summary>
    /// Ôˇîň
    /// </summary>
    public int index;
    /// <summary>
    /// óÔ
    /// </summary>
    public int status;
    /// <summary>
    /// căc
    /// </summary>
    public int remainTime;


    /// <summary>
    ///  RXg
    /// </summary>
    public TimeAttackBonusInfo()
    {
      // Starts with all three fields at zero; Clear resets to the same state, so a reused instance
      // looks new.
      Init();
    }

    /// <summary>
    /// Ěw[fBe|ÖĘťťs
    /// </summary>
    public uint GetMessageId()
    {
      return msgid_;
    }

    /// <summary>
    /// Ěw[fBe|O
    /// </summary>
    public string GetMessageName()
    {
      return msgname_;
    }

    /// <summary>
    /// ČUÉőJŠH
    /// </summary> 
    public void Init()
    {
      index = 0;
      status = 0;
      remainTime = 0;
    }

    /// <summary>
    /// ČJÖĘťťs
    /// </summary> 
    public void Clear()
    {
      index = 0;
      status = 0;
      remainTime = 0;
    }

    /// <summary>
    /// Interface.cs:GetMessageÖĘťťs
    /// </summary> 
    public IDarMsg NewInstance()
    {
      // Gives a zeroed instance of the same message type for Load to fill.
      return new TimeAttackBonusInfo();
    }

    /// <summary>
    /// ƧȨÌíÚ˘ěľžŮÖĘťťs
    /// </summary> 
    public int GetLength()
    {
      int nLength = 0;

      // index
      nLength += 4;


      // status
      nLength += 4;


      // remainTime
      nLength += 4;


      // I vV
      nLength++; // iND count


      // Three 4-byte ints plus the 1-byte optional count give 13.
      return nLength;
    }

    /// <summary>
    /// X^~ÖĘťťs
    /// </summary> 
    public bool Save(BinaryWriter stream)
    {
      // Ôˇîň
      StreamHelper.Save(stream, index);

      // óÔ
      StreamHelper.Save(stream, status);

      // căc
      StreamHelper.Save(stream, remainTime);

      // A zero count tells Load that no optional entries follow. A nonzero count with no entries
      // written would make a reader take the next message's bytes as tags.
      byte count = 0;
      StreamHelper.Save(stream, count);
      return true;
    }

    /// <summary>
    /// I vȎVAŰX^~ÖĘťťs
    /// </summary> 
    public bool SaveWithoutOptional(BinaryWriter stream)
    {
      // Ôˇîň
      StreamHelper.Save(stream, index);

      // óÔ
      StreamHelper.Save(stream, status);

      // căc
      StreamHelper.Save(stream, remainTime);


      return true;
    }

    /// <summary>
    /// [hÖĘťťs
    /// </summary> 
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
      // Ôˇîň
      if (StreamHelper.Load(stream, out this.index, bRequareByteOrder) == false)
      {
        return false;
      }

      // óÔ
      if (StreamHelper.Load(stream, out this.status, bRequareByteOrder) == false)
      {
        return false;
      }

      // căc
      if (StreamHelper.Load(stream, out this.remainTime, bRequareByteOrder) == false)
      {
        // Field order must match Save: index, status, remainTime, or each value lands in the wrong
        // field. Fields read before a failed read stay overwritten.
        return false;
      }


      // I vVÇÝÝ
      byte count = (byte) 0;
      if (StreamHelper.Load(stream, out count, bRequareByteOrder) == false)
      {
        return false;
      }
      
      // I víÔǍÝÝ
      for(uint i = 0; i < count; i++)
      {
        // ż[håŞTCY
        ushort type = 0;
        // The low three bits of the tag select the skip: 0, 1, 2 and 3 skip 1, 2, 4 and 8 bytes,
        // and 4 reads an int length and skips that many.
        if (StreamHelper.Load(stream, out type, bRequareByteOrder) == false)
        {
          return false;
        }
        // bit0-2Ćżrbg
        ushort realType = (ushort)(type & 7);

        // 1ombgĚŞ
        if (realType == 0)
        {
          StreamHelper.Skip(stream, 1);
        }
        // 2ombgĚŞ
        else if (realType == 1)
        {
          StreamHelper.Skip(stream, 2);
        }
        // 4ombgĚŞ
        else if (realType == 2)
        {
          StreamHelper.Skip(stream, 4);
        }
        // 8ombgĚŞ
        else if (realType == 3)
        {
          StreamHelper.Skip(stream, 8);
        }
        // [hŞfBA
        else if (realType == 4)
        {
          // [hŞTCYÇÝńđB
          int length = 0;
          if (StreamHelper.Load(stream, out length, bRequareByteOrder) == false)
          {
            return false;
          }
          // For example, a type-4 entry with length 6 consumes the tag, the int length and then 6
          // payload bytes before the next entry.
          StreamHelper.Skip(stream, length);
        }
      }


      // Returns true once all count entries are skipped; when count is 0 the loop body never runs.
      return true;
    }

    /// <summary>
    /// I vȎVŰAě[hÖĘťťs
    /// </summary> 
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
    {
      // Ôˇîň
      if (StreamHelper.Load(stream, out this.index, bRequareByteOrder) == false)
      {
        return false;
      }

      // óÔ
      if (StreamHelper.Load(stream, out this.status, bRequareByteOrder) == false)
      {
        return false;
      }

      // căc
      if (StreamHelper.Load(stream, out this.remainTime, bRequareByteOrder) == false)
      {
        return false;
      }

      // Valid only against SaveWithoutOptional output, since no count byte is read after
      // remainTime.
      return true;
    }

    /// <summary>
    /// \¦śÖĘťťs
    /// </summary>
    public override string ToString()
    {
      JsonObjectCollection Json_root = new JsonObjectCollection();

      // SaveJSON always returns true, so ToString returns the collection's text.
      if (SaveJSON(Json_root) == false)
      {
        return "{}";
      }

      return Json_root.ToString();
    }

    /// <summary>
    /// All three fields are added as JSON numbers under their field names; for example, index 2,
    /// status 1 and remainTime 30 appear with those numeric values.
    /// </summary>
    public 	bool SaveJSON(JsonObjectCollection Json_root)
    {

      // Ôˇîň
      Json_root.Add(new JsonNumericValue("index", this.index));

      // óÔ
      Json_root.Add(new JsonNumericValue("status", this.status));

      // căc
      Json_root.Add(new JsonNumericValue("remainTime", this.remainTime));

      return true;
    }
  }
}
