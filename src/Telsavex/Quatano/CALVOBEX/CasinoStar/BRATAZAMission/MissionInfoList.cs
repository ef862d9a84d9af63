using System.Collections.Generic;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar.BRATAZAMission
{
/// <summary>
/// Wire layout: an int element count, each MissionInfo in its full Save form, then the
/// optional-count byte.
/// </summary>
public class MissionInfoList: IDarMsg
{
  public MissionInfoList()
  {
    Init();
  }
  public uint GetMessageId() { return msgid_; }
  public string GetMessageName() { return msgname_; }
  public void Init()
  {
  }
  public void Clear()
  {
    infoList.Clear();
  }
  public IDarMsg NewInstance () { return new MissionInfoList(); }
  /// <summary>
  /// Example: two elements of 10 and 12 bytes give 4 + 22 + 1 = 27.
  /// </summary>
  public int GetLength()
  {
    int len = 0;
    len += 4;  // list size
    for(int i = 0; i < infoList.Count; i++ )
    {
      len += infoList[i].GetLength(); 
    }
    len += 1;  // term
    return len;
  }
  public bool Save(BinaryWriter stream)
  {
    int size = infoList.Count;
    StreamHelper.Save(stream, size);
    for(int i = 0; i < size; ++i)
    {
      // Elements are written with Save, not SaveWithoutOptional, so each keeps its own trailing
      // count byte. Load expects that byte.
      if (!infoList[i].Save(stream)) { return false; }
    }
    // term
    byte num_optional = 0;
    StreamHelper.Save(stream, num_optional);
    return true;
  }
  public bool SaveWithoutOptional(BinaryWriter stream)
  {
    int size = infoList.Count;
    StreamHelper.Save(stream, size);
    for(int i = 0; i < size; ++i)
    {
      if (!infoList[i].Save(stream)) { return false; }
    }
    return true;
  }
  /// <summary>
  /// Appends to infoList without clearing it, so call Clear first when reusing an instance. On
  /// failure, elements read before the error stay in the list.
  /// </summary>
  public bool Load(BinaryReader stream, bool bRequareByteOrder)
  {
    // Required { 
    int size = 0;
    if (!StreamHelper.Load(stream, out size, bRequareByteOrder)) { return false; }
    // A zero or negative count reads no elements.
    for(int i = 0; i < size; ++i)
    {
      MissionInfo temp = new MissionInfo();
      if (!temp.Load(stream, bRequareByteOrder)) { return false; }
      infoList.Add(temp);
    }

    // Uses the same optional-field skip as MissionInfo.Load: the low 3 bits pick 1, 2, 4 or 8
    // bytes, or an int-prefixed block.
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
  /// Drops only the list's own trailing byte. Each element is still read with its full Load.
  /// </summary>
  public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
  {
    // Required { 
    int size = 0;
    if (!StreamHelper.Load(stream, out size, bRequareByteOrder)) { return false; }
    for(int i = 0; i < size; ++i)
    {
      MissionInfo temp = new MissionInfo();
      if (!temp.Load(stream, bRequareByteOrder)) { return false; }
      infoList.Add(temp);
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
    int infoListSize = infoList.Count;
    JsonArrayCollection Objarr_infoList = new JsonArrayCollection ("infoList");
    for(int index = 0; index < infoListSize; index++)
    {
      JsonObjectCollection ObjinfoList = new JsonObjectCollection();
      // If one element fails, the whole SaveJSON fails, and ToString then returns "{}".
      if (!infoList[index].SaveJSON(ObjinfoList)) { return false; }
      Objarr_infoList.Add (ObjinfoList);
    }
    Json_root.Add (Objarr_infoList);
    return true;
  }
  // member variable
  public static uint msgid_ = 311709453;
  public static string msgname_ = "CALVOBEX::CasinoStar::BRATAZAMission::MissionInfoList";
  public List<MissionInfo> infoList = new List<MissionInfo> ();
};
}//namespace
