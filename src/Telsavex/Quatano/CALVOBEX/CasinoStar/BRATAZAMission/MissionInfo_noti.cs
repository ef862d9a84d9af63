using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar.BRATAZAMission
{
/// <summary>
/// Wire layout: missionInfo, an int count for exclusiveUidList, one 8-byte long per uid, then the
/// optional-count byte.
/// </summary>
public class MissionInfo_noti: IDarMsg
{
  public MissionInfo_noti()
  {
    Init();
  }
  public uint GetMessageId() { return msgid_; }
  public string GetMessageName() { return msgname_; }
  public void Init()
  {
    exclusiveUidList.Clear();
  }
  /// <summary>
  /// Clears the nested missionInfo's members and empties the uid list.
  /// </summary>
  public void Clear()
  {
    missionInfo.Clear();
    exclusiveUidList.Clear();
  }
  public IDarMsg NewInstance () { return new MissionInfo_noti(); }
  public int GetLength()
  {
    int len = 0;
    len += missionInfo.GetLength();
    // A 4-byte count plus 8 bytes per long. For example, three uids take 4 + 24 = 28 bytes.
    len += 4 + (exclusiveUidList.Count * 8);
    len += 1;  // term
    return len;
  }
  public bool Save(BinaryWriter stream)
  {
    // missionInfo is written in its full Save form, trailing byte included, even by
    // SaveWithoutOptional.
    if (!missionInfo.Save(stream)) { return false; }
    // write size
    StreamHelper.Save(stream, exclusiveUidList.Count);
    for(int index = 0; index < exclusiveUidList.Count; ++index )
    {
      StreamHelper.Save(stream, exclusiveUidList[index]);
    }
    // term
    byte num_optional = 0;
    StreamHelper.Save(stream, num_optional);
    return true;
  }
  public bool SaveWithoutOptional(BinaryWriter stream)
  {
    if (!missionInfo.Save(stream)) { return false; }
    // write size
    StreamHelper.Save(stream, exclusiveUidList.Count);
    for(int index = 0; index < exclusiveUidList.Count; ++index )
    {
      StreamHelper.Save(stream, exclusiveUidList[index]);
    }
    return true;
  }
  /// <summary>
  /// Appends to exclusiveUidList without clearing it. On failure, the uids read so far stay in the
  /// list.
  /// </summary>
  public bool Load(BinaryReader stream, bool bRequareByteOrder)
  {
    // Required { 
    if (!missionInfo.Load(stream, bRequareByteOrder)) { return false; }
    int exclusiveUidListSize = 0;
    if(!StreamHelper.Load(stream, out exclusiveUidListSize, bRequareByteOrder)) { return false; }
    // A zero or negative count reads no uids.
    for(int index = 0; index < exclusiveUidListSize; ++index )
    {
      long exclusiveUidList_tmp = 0;
      if (!StreamHelper.Load(stream, out exclusiveUidList_tmp, bRequareByteOrder)) { return false; }
      exclusiveUidList.Add(exclusiveUidList_tmp);
    }

    // Uses the same optional-field skip as MissionInfo.Load: the low 3 bits of each header pick 1,
    // 2, 4 or 8 bytes, or an int-prefixed block.
    byte optional_count = 0;
    if(!StreamHelper.Load(stream, out optional_count, bRequareByteOrder)) { return false; }
    for( uint optional_index = 0; optional_index < optional_count; ++optional_index)
    {
      ushort optional_header = 0;
      if(!StreamHelper.Load(stream, out optional_header, bRequareByteOrder)) { return false; }
      ushort skip_type = (ushort)(optional_header&0x0007);
      if( skip_type == 0 ) { StreamHelper.Skip(stream, 1); }
      else if( skip_type == 1 ) { StreamHelper.Skip(stream, 2); }
      else if( skip_type == 2 ) { StreamHelper.Skip(stream, 4); }
      else if( skip_type == 3 ) { StreamHelper.Skip(stream, 8); }
      else if( skip_type == 4 ) 
      { 
        int size = 0;
        if(!StreamHelper.Load(stream, out size, bRequareByteOrder)) { return false; }
        StreamHelper.Skip(stream, size);
      }
    }
    return true;
  }
  /// <summary>
  /// Only this message's trailing byte is left out. missionInfo is still read with its full Load.
  /// </summary>
  public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
  {
    // Required { 
    if (!missionInfo.Load(stream, bRequareByteOrder)) { return false; }
    int exclusiveUidListSize = 0;
    if(!StreamHelper.Load(stream, out exclusiveUidListSize, bRequareByteOrder)) { return false; }
    for(int index = 0; index < exclusiveUidListSize; ++index )
    {
      long exclusiveUidList_tmp = 0;
      if (!StreamHelper.Load(stream, out exclusiveUidList_tmp, bRequareByteOrder)) { return false; }
      exclusiveUidList.Add(exclusiveUidList_tmp);
    }
    return true;
  }
  public override string ToString()
  {
    JsonObjectCollection Json_root = new JsonObjectCollection();
    if (!SaveJSON(Json_root)) { return "{}"; }
    return Json_root.ToString();
  }
  public bool SaveJSON(JsonObjectCollection Json_root)
  {
    JsonObjectCollection ObjmissionInfo = new JsonObjectCollection ("missionInfo");
    if (!missionInfo.SaveJSON(ObjmissionInfo)) { return false; }
    Json_root.Add (ObjmissionInfo);
    int exclusiveUidListSize = exclusiveUidList.Count;
    JsonArrayCollection ObjexclusiveUidList = new JsonArrayCollection ("exclusiveUidList");
    for(int index = 0; index < exclusiveUidListSize; ++index )
    {
      // Each uid goes into the JSON array as a string of its decimal digits, not as a number.
      ObjexclusiveUidList.Add (new JsonStringValue ((exclusiveUidList[index]).ToString()));
    }
    Json_root.Add (ObjexclusiveUidList);
    return true;
  }
  // member variable
  public static uint msgid_ = 3862507607;
  public static string msgname_ = "CALVOBEX::CasinoStar::BRATAZAMission::MissionInfo_noti";
  public MissionInfo missionInfo = new MissionInfo ();
  public List<long> exclusiveUidList = new List<long> ();
};
}//namespace
