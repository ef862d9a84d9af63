/*
 * Holds a theme number and a price as a message with a fixed id and name, and moves them between
 * binary streams and JSON. Save and Load write and read the two fields followed by a one-byte
 * count of optional entries. The WithoutOptional pair drops that byte, so each writer must be
 * matched with its own reader. GetLength reports the size that Save's layout implies, and ToString
 * goes through SaveJSON.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
  using System.IO;
  using System.Net.Json;
  using Telsavex.Quatano;

  // ĺ»ŁĚç
  public class ThemeInfo : IDarMsg
  {
    /// <summary> 
    /// ĚăżôIDÄďành
    /// </summary>
    static public uint msgid_ = 3295763129U;
    /// <summary> 
    /// ĚăżôDXatìŠľčí
    /// </summary>
    static public string msgname_ = "CALVOBEX::CasinoStar::ThemeInfo";

    /// <summary>
    /// ÚN
    /// </summary>
    public int themeNo;
    /// <summary>
    /// ûČ
    /// </summary>
    public long price;


    /// <summary>
    ///  RXg
    /// </summary>
    public ThemeInfo()
    {
      // Init and Clear both zero the fields, so a new instance starts as themeNo 0, price 0.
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
      themeNo = 0;
      price = 0;
    }

    /// <summary>
    /// ČJÖĘťťs
    /// </summary> 
    public void Clear()
    {
      themeNo = 0;
      price = 0;
    }

    /// <summary>
    /// Interface.cs:GetMessageÖĘťťs
    /// </summary> 
    public IDarMsg NewInstance()
    {
      // Returns a fresh, zeroed instance rather than a copy, so a caller holding only an IDarMsg
      // can make an empty one to Load into.
      return new ThemeInfo();
    }

    /// <summary>
    /// ƧȨÌíÚ˘ěľžŮÖĘťťs
    /// </summary> 
    public int GetLength()
    {
      int nLength = 0;

      // themeNo
      nLength += 4;


      // price
      nLength += 8;


      // I vV
      nLength++; // iND count


      // The sum is 4 for themeNo, 8 for price and 1 for the optional count byte, giving 13; it
      // includes the count byte that SaveWithoutOptional leaves out.
      return nLength;
    }

    /// <summary>
    /// X^~ÖĘťťs
    /// </summary> 
    public bool Save(BinaryWriter stream)
    {
      // íĘÖ~
      StreamHelper.Save(stream, themeNo);

      // ûČ
      StreamHelper.Save(stream, price);

      // The count is always zero, so Save never emits optional entries, though Load still accepts
      // them from other writers.
      byte count = 0;
      StreamHelper.Save(stream, count);
      return true;
    }

    /// <summary>
    /// I vȎVAŰX^~ÖĘťťs
    /// </summary> 
    public bool SaveWithoutOptional(BinaryWriter stream)
    {
      // íĘÖ~
      StreamHelper.Save(stream, themeNo);

      // ûČ
      StreamHelper.Save(stream, price);


      return true;
    }

    /// <summary>
    /// [hÖĘťťs
    /// </summary> 
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
      // íĘÖ~
      if (StreamHelper.Load(stream, out this.themeNo, bRequareByteOrder) == false)
      {
        return false;
      }

      // ûČ
      if (StreamHelper.Load(stream, out this.price, bRequareByteOrder) == false)
      {
        // If price fails, themeNo has already been overwritten, so a false result can leave the
        // object half loaded.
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
        // Each optional entry starts with a 16-bit tag whose low three bits give the payload size,
        // and the other bits are ignored; for example, tag 0x000A masks to 2 and 4 bytes are
        // skipped.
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
          // Type 4 is length-prefixed: an int length is read and that many bytes are skipped, so
          // the payload never reaches the fields.
          StreamHelper.Skip(stream, length);
        }
      }


      return true;
    }

    /// <summary>
    /// I vȎVŰAě[hÖĘťťs
    /// </summary> 
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
    {
      // íĘÖ~
      if (StreamHelper.Load(stream, out this.themeNo, bRequareByteOrder) == false)
      {
        return false;
      }

      // ûČ
      if (StreamHelper.Load(stream, out this.price, bRequareByteOrder) == false)
      {
        return false;
      }

      // No count byte is read, so this only matches data written by SaveWithoutOptional.
      return true;
    }

    /// <summary>
    /// \¦śÖĘťťs
    /// </summary>
    public override string ToString()
    {
      JsonObjectCollection Json_root = new JsonObjectCollection();

      if (SaveJSON(Json_root) == false)
      {
        return "{}";
      }

      return Json_root.ToString();
    }

    /// <summary>
    /// themeNo goes in as a JSON number but price as a string of its digits; for example, price
    /// 1500 becomes "1500".
    /// </summary>
    public 	bool SaveJSON(JsonObjectCollection Json_root)
    {

      // íĘÖ~
      Json_root.Add(new JsonNumericValue("themeNo", this.themeNo));

      // ûČ
      Json_root.Add(new JsonStringValue("price", this.price.ToString()));

      return true;
    }
  }
}
