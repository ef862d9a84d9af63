using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar.BRATAZAMission
{
/// <summary>
/// Wire layout: missionUserInfo, then missionMasterInfo, then one byte holding the count of
/// optional fields.
/// </summary>
public class MissionInfo: IDarMsg
{
  public MissionInfo()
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
    missionUserInfo.Clear();
    missionMasterInfo.Clear();
  }
  public IDarMsg NewInstance () { return new MissionInfo(); }
  public int GetLength()
  {
    int len = 0;
    len += missionUserInfo.GetLength();
    len += missionMasterInfo.GetLength();
    // This byte is the optional-field count that Save writes after the two members.
    len += 1;  // term
    return len;
  }
  public bool Save(BinaryWriter stream)
  {
    if (!missionUserInfo.Save(stream)) { return false; }
    if (!missionMasterInfo.Save(stream)) { return false; }
    // term
    byte num_optional = 0;
    // Always zero here, so Save never writes optional fields after the members.
    StreamHelper.Save(stream, num_optional);
    return true;
  }
  /// <summary>
  /// Same bytes as Save without the trailing count byte. LoadWithoutOptional reads this form.
  /// </summary>
  public bool SaveWithoutOptional(BinaryWriter stream)
  {
    if (!missionUserInfo.Save(stream)) { return false; }
    if (!missionMasterInfo.Save(stream)) { return false; }
    return true;
  }
  /// <summary>
  /// Members are read in the same order Save writes them. If one fails, the members read before it
  /// keep their loaded values.
  /// </summary>
  public bool Load(BinaryReader stream, bool bRequareByteOrder)
  {
    // Required { 
    if (!missionUserInfo.Load(stream, bRequareByteOrder)) { return false; }
    if (!missionMasterInfo.Load(stream, bRequareByteOrder)) { return false; }

    // Allows up to 255 optional fields. Each starts with a ushort header whose low 3 bits give the
    // size of its payload.
    byte optional_count = 0;
    if(!StreamHelper.Load(stream, out optional_count, bRequareByteOrder)) { return false; }
    for( uint optional_index = 0; optional_index < optional_count; ++optional_index)
    {
      ushort optional_header = 0;
      if(!StreamHelper.Load(stream, out optional_header, bRequareByteOrder)) { return false; }
      // Types 0-3 carry 1, 2, 4 or 8 bytes. Type 4 carries an int length, then that many bytes.
      // Types 5-7 carry nothing after the header. Fields this class does not know are passed over,
      // not stored.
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
  public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
  {
    // Required { 
    if (!missionUserInfo.Load(stream, bRequareByteOrder)) { return false; }
    if (!missionMasterInfo.Load(stream, bRequareByteOrder)) { return false; }
    return true;
  }
  public override string ToString()
  {
    JsonObjectCollection Json_root = new JsonObjectCollection();
    // If any member fails its JSON step, the result is "{}" instead of partial output.
    if (!SaveJSON(Json_root)) { return "{}"; }
    return Json_root.ToString();
  }
  public bool SaveJSON(JsonObjectCollection Json_root)
  {
    JsonObjectCollection ObjmissionUserInfo = new JsonObjectCollection ("missionUserInfo");
    if (!missionUserInfo.SaveJSON(ObjmissionUserInfo)) { return false; }
    Json_root.Add (ObjmissionUserInfo);
    JsonObjectCollection ObjmissionMasterInfo = new JsonObjectCollection ("missionMasterInfo");
    if (!missionMasterInfo.SaveJSON(ObjmissionMasterInfo)) { return false; }
    Json_root.Add (ObjmissionMasterInfo);
    return true;
  }
  // member variable
  public static uint msgid_ = 245098198;
  public static string msgname_ = "CALVOBEX::CasinoStar::BRATAZAMission::MissionInfo";
  public UserInfo missionUserInfo = new UserInfo ();
  public MasterInfo missionMasterInfo = new MasterInfo ();
};
}//namespace
