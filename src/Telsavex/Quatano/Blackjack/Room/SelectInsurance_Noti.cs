/*
 * Defines a room notification message that carries a list of insurance entries and converts it to
 * and from a binary stream and JSON. Save writes a count of entries, then each entry, then a zero
 * byte for the optional-item count. Load reads the same layout, adding each entry to the list,
 * then skips any optional items by their encoded size. The WithoutOptional variants leave out the
 * trailing optional-count byte. ToString renders the message through SaveJSON.
 */
using System.IO;
using System.Collections.Generic;
using System.Net.Json;
using System.Runtime.InteropServices;
namespace Telsavex.Quatano.Blackjack.Room
{
  /// <summary> 
  ///  SelectInsurance_Noti
  /// </summary>
  public class SelectInsurance_Noti : IDarMsg
  {
    public static uint msgid_ = 3375554803U;
    public static string msgname_ = @"Blackjack::Room::SelectInsurance_Noti";
    public uint GetMessageId()
    {
      return msgid_;
    }

    public string GetMessageName()
    {
      return msgname_;
    }

    public List<_InsuranceInfo> lstInsuranceInfo = new List<_InsuranceInfo>();

    public SelectInsurance_Noti()
    {
      Init();
    }   
    
    public void Init()
    {
    }

    public void Clear()
    {
      lstInsuranceInfo.Clear();

    }

    public IDarMsg NewInstance()
    {
      return new SelectInsurance_Noti();
    }
    
    /// <summary>
    /// Computes the byte size that Save produces: 4 for the count, each entry's own length, and 1
    /// for the optional-count byte. For example, two 10-byte entries give 4 + 20 + 1 = 25.
    /// SaveWithoutOptional writes one byte fewer than this.
    /// </summary>
    public int GetLength()
    {
      int Length_ = 0;
      Length_ += 4;
      // lstInsuranceInfo
      for (int i = 0; i < lstInsuranceInfo.Count; i++) {
        Length_ += lstInsuranceInfo[i].GetLength();
      }
      Length_ += 1;
      return Length_;
    }
    /// <summary>
    /// Stops and returns false at the first entry that fails to save; bytes already written stay in
    /// the stream.
    /// </summary>
    public bool Save(BinaryWriter stream)
    {
      int lstInsuranceInfo_count = lstInsuranceInfo.Count;
      StreamHelper.Save(stream, lstInsuranceInfo_count);
      for (int i = 0; i < lstInsuranceInfo_count; i++) {
        if(!lstInsuranceInfo[i].Save(stream)) {
          return false;
        }
      }
      // Optional elements ( Sended 0 )
      byte NumOfOptionalItem_ = 0;
      StreamHelper.Save(stream, NumOfOptionalItem_);
      return true;
    }

    public bool SaveWithoutOptional(BinaryWriter stream)
    {
      int lstInsuranceInfo_count = lstInsuranceInfo.Count;
      StreamHelper.Save(stream, lstInsuranceInfo_count);
      for (int i = 0; i < lstInsuranceInfo_count; i++) {
        if(!lstInsuranceInfo[i].Save(stream)) {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Entries are appended to the existing list, which is not cleared here, so reusing an instance
    /// calls for Clear first. A count of zero or less adds no entries.
    /// </summary>
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
      int lstInsuranceInfo_count = 0;
      if(!StreamHelper.Load(stream, out lstInsuranceInfo_count, bRequareByteOrder)) {
        return false;
      }
      for (int i = 0; i < lstInsuranceInfo_count; i++) {
        _InsuranceInfo Load_lstInsuranceInfo = new _InsuranceInfo();
        if(!Load_lstInsuranceInfo.Load(stream, bRequareByteOrder)) {
          return false;
        }
        lstInsuranceInfo.Add(Load_lstInsuranceInfo);
      }
      byte NumOfOptionalItem_1 = 0;
      if(!StreamHelper.Load(stream, out NumOfOptionalItem_1, bRequareByteOrder)) {
        return false;
      }
      for (uint i = 0; i < NumOfOptionalItem_1; i++) {
        ushort OtionalItemId = 0;
        if(!StreamHelper.Load(stream, out OtionalItemId, bRequareByteOrder)) {
          return false;
        }
        // The low three bits of the item id give the payload size to skip: 0 skips 1 byte, 1 skips
        // 2, 2 skips 4, 3 skips 8, and 4 reads a length and then skips that many bytes. For
        // example, id 0x12 has low bits 2, so 4 bytes are skipped. Values 5 to 7 skip nothing.
        int LengthOfAttr = OtionalItemId & 0x07;
        if (LengthOfAttr == 0) {
          StreamHelper.Skip(stream, 1);
        }
        else if (LengthOfAttr == 1) {
          StreamHelper.Skip(stream, 2);
        }
        else if (LengthOfAttr == 2) {
          StreamHelper.Skip(stream, 4);
        }
        else if (LengthOfAttr == 3) {
          StreamHelper.Skip(stream, 8);
        }
        else if (LengthOfAttr == 4) {
          int AttributeLength = 0;
          if(!StreamHelper.Load(stream, out AttributeLength, bRequareByteOrder)) {
            return false;
          }
          StreamHelper.Skip(stream, AttributeLength);
        }
      }
      return true;
    }

    /// <summary>
    /// Reads only the count and the entries, matching the layout of SaveWithoutOptional; no
    /// optional-count byte is read. Entries are appended to the existing list.
    /// </summary>
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
    {
      int lstInsuranceInfo_count_1 = 0;
      if(!StreamHelper.Load(stream, out lstInsuranceInfo_count_1, bRequareByteOrder)) {
        return false;
      }
      for (int i = 0; i < lstInsuranceInfo_count_1; i++) {
        _InsuranceInfo Load_lstInsuranceInfo_1 = new _InsuranceInfo();
        if(!Load_lstInsuranceInfo_1.Load(stream, bRequareByteOrder)) {
          return false;
        }
        lstInsuranceInfo.Add(Load_lstInsuranceInfo_1);
      }
      return true;
    }

    /// <summary>
    /// If any entry fails to convert to JSON, "{}" is returned instead of partial output.
    /// </summary>
    public override string ToString()
    {
      JsonObjectCollection container_ = new JsonObjectCollection();
      if(!SaveJSON(container_)) {
        return "{}";
      }
      return container_.ToString();
    }

    /// <summary>
    /// Adds an array named lstInsuranceInfo to the given root. If an entry fails, false is returned
    /// and the array is not added.
    /// </summary>
    public bool SaveJSON(JsonObjectCollection Json_root)
    {
      JsonArrayCollection arraylstInsuranceInfo = new JsonArrayCollection("lstInsuranceInfo");
      for (int i = 0; i < lstInsuranceInfo.Count; i++) {
        JsonObjectCollection subinfoInsuranceInfo = new JsonObjectCollection();
        if(!lstInsuranceInfo[i].SaveJSON(subinfoInsuranceInfo))
        {
          return false;
        }
        arraylstInsuranceInfo.Add(subinfoInsuranceInfo);
      }
      Json_root.Add(arraylstInsuranceInfo);
      return true;
    }
 }
}
