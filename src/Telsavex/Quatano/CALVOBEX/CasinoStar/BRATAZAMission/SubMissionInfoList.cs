using System.Collections.Generic;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar.BRATAZAMission
{
/// <summary>
/// Wire layout: an int element count, each SubMissionInfo in its full Save form, then the
/// optional-count byte.
/// </summary>
public class SubMissionInfoList: IDarMsg
{
  public SubMissionInfoList()
  {
    Init();
  }
  public uint GetMessageId() { return msgid_; }
  public string GetMessageName() { return msgname_; }
  public void Init()
  {
  }
  /// <summary>
  /// Empties the list. It does not clear the elements themselves.
  /// </summary>
  public void Clear()
  {
    missionInfo.Clear();
  }
  public IDarMsg NewInstance () { return new SubMissionInfoList(); }
  /// <summary>
  /// Example: three elements of 8 bytes each give 4 + 24 + 1 = 29.
  /// </summary>
  public int GetLength()
  {
    int len = 0;
    len += 4;  // list size
    for(int i = 0; i < missionInfo.Count; i++ )
    {
      len += missionInfo[i].GetLength(); 
    }
    len += 1;  // term
    return len;
  }
  public bool Save(BinaryWriter stream)
  {
    int size = missionInfo.Count;
    StreamHelper.Save(stream, size);
    for(int i = 0; i < size; ++i)
    {
      // Each element keeps its own trailing count byte because it is written with Save. Load reads
      // elements back in that form.
      if (!missionInfo[i].Save(stream)) { return false; }
    }
    // term
    byte num_optional = 0;
    StreamHelper.Save(stream, num_optional);
    return true;
  }
  public bool SaveWithoutOptional(BinaryWriter stream)
  {
    int size = missionInfo.Count;
    StreamHelper.Save(stream, size);
    for(int i = 0; i < size; ++i)
    {
      if (!missionInfo[i].Save(stream)) { return false; }
    }
    return true;
  }
  /// <summary>
  /// Appends to missionInfo without clearing it. On failure, the elements read before the error
  /// remain.
  /// </summary>
  public bool Load(BinaryReader stream, bool bRequareByteOrder)
  {
    // Required { 
    int size = 0;
    if (!StreamHelper.Load(stream, out size, bRequareByteOrder)) { return false; }
    for(int i = 0; i < size; ++i)
    {
      // Each element runs its full Load, so its own optional fields are skipped inside this loop.
      SubMissionInfo temp = new SubMissionInfo();
      if (!temp.Load(stream, bRequareByteOrder)) { return false; }
      missionInfo.Add(temp);
    }

    // Uses the same optional-field skip as MissionInfo.Load: 1, 2, 4 or 8 bytes, or an
    // int-prefixed block, by the header's low 3 bits.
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
        int optional_size = 0;
        if(!StreamHelper.Load(stream, out optional_size, bRequareByteOrder)) { return false; }
        StreamHelper.Skip(stream, optional_size);
      }
    }
    return true;
  }
  /// <summary>
  /// Drops only the list's trailing byte. Elements still use their full Load.
  /// </summary>
  public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
  {
    // Required { 
    int size = 0;
    if (!StreamHelper.Load(stream, out size, bRequareByteOrder)) { return false; }
    for(int i = 0; i < size; ++i)
    {
      SubMissionInfo temp = new SubMissionInfo();
      if (!temp.Load(stream, bRequareByteOrder)) { return false; }
      missionInfo.Add(temp);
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
    int missionInfoSize = missionInfo.Count;
    JsonArrayCollection ObjmissionInfo = new JsonArrayCollection ("missionInfo");
    for(int index = 0; index < missionInfoSize; index++)
    {
      JsonObjectCollection ObjmissionInfoElement = new JsonObjectCollection();
      // If one element fails, the whole SaveJSON fails, and ToString returns "{}".
      if (!missionInfo[index].SaveJSON(ObjmissionInfoElement)) { return false; }
      ObjmissionInfo.Add (ObjmissionInfoElement);
    }
    Json_root.Add (ObjmissionInfo);
    return true;
  }
  // member variable
  public static uint msgid_ = 2532596217;
  public static string msgname_ = "CALVOBEX::CasinoStar::BRATAZAMission::SubMissionInfoList";
  public List<SubMissionInfo> missionInfo = new List<SubMissionInfo> ();
};
}//namespace
