/*
 * Defines a request message carrying a sequence key and a user's string and numeric ids, and moves
 * it to and from a binary stream or JSON. Save and Load handle the fields in one fixed order
 * (seqKey, suid, suno), followed by a one-byte optional-field count. Save always writes that count
 * as zero. Load reads and skips any optional fields another sender appended, so newer message
 * layouts still parse.
 */
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
// A request message to get user key with an id and a number of a user


    public class GetGameUserKey_Req : IDarMsg
    {
  // request key
public uint seqKey;

// user unique id (in string form)
public string suid;

// user unique numeric id (long integer)
public long suno;

public GetGameUserKey_Req() { Init(); }
public uint GetMessageId() { return msgid_; }
public string GetMessageName() { return msgname_; }
public void Init() { seqKey = 0; suid = string.Empty; suno = 0; }
public void Clear() { seqKey = 0;suid = string.Empty;suno = 0; }
public IDarMsg NewInstance() { return new GetGameUserKey_Req(); }
/// <summary>
/// Sizes the Save layout: 4 bytes for seqKey, another 4, the encoded bytes of suid, 8 for suno and
/// 1 for the optional count byte; a 3-byte suid gives 4+4+3+8+1=20.
/// </summary>
public int GetLength()
{ int _result = 0;
      _result += 4;
      _result += 4;
      _result += StreamHelper.defaultEncoder_.GetByteCount(suid);
      _result += 8;
 _result++; return _result; }
public bool Save(System.IO.BinaryWriter stream)
{
          StreamHelper.Save(stream,seqKey);
          StreamHelper.Save(stream,suid);
          StreamHelper.Save(stream,suno);
    // No optional fields are defined, so the count byte is always zero.
    byte _optionalMask = 0;
    StreamHelper.Save(stream, _optionalMask);
    return true;
}
/// <summary>
/// Leaves out the count byte, so only LoadWithoutOptional can read this output back.
/// </summary>
public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
{
          StreamHelper.Save(stream,seqKey);
          StreamHelper.Save(stream,suid);
          StreamHelper.Save(stream,suno);
    return true;
}
public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
{
          if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            return false;
          if(!StreamHelper.Load(stream, out suid, bRequareByteOrder))
            return false;
          if(!StreamHelper.Load(stream, out suno, bRequareByteOrder))
            return false;
    // The byte holds how many optional fields follow, not a bit mask.
    byte _optionalMask = 0;
    if (!StreamHelper.Load(stream, out _optionalMask, bRequareByteOrder))
      return false;
    for (uint _optNo = 0; _optNo < _optionalMask; _optNo++) {
      ushort _field_id = 0;
      if (!StreamHelper.Load (stream, out _field_id, bRequareByteOrder))
        return false;
      // The low 3 bits of the field id select the value width to skip; a type matching no branch
      // skips nothing and the loop moves on.
      ushort _field_type = (ushort)(_field_id & 7);
      if (_field_type == (int)DAR_MSG_OPTIONAL_TYPE.QUATANO_MSG_OPTIONAL_8BIT_TYPE)
          StreamHelper.Skip (stream, 1);
      else if (_field_type == (int)DAR_MSG_OPTIONAL_TYPE.QUATANO_MSG_OPTIONAL_16BIT_TYPE)
          StreamHelper.Skip (stream, 2);
      else if (_field_type == (int)DAR_MSG_OPTIONAL_TYPE.QUATANO_MSG_OPTIONAL_32BIT_TYPE)
          StreamHelper.Skip (stream, 4);
      else if (_field_type == (int)DAR_MSG_OPTIONAL_TYPE.QUATANO_MSG_OPTIONAL_64BIT_TYPE)
          StreamHelper.Skip (stream, 8);
      else if (_field_type == (int)DAR_MSG_OPTIONAL_TYPE.QUATANO_MSG_OPTIONAL_VARIABLE_TYPE) {
        // A variable-length field carries its byte size as an int ahead of its data.
        int _structSize = 0;
        if (!StreamHelper.Load (stream, out _structSize, bRequareByteOrder))
        return false;
        StreamHelper.Skip (stream, _structSize);
      }
    }
    return true;
}
public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
{
          if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            return false;
          if(!StreamHelper.Load(stream, out suid, bRequareByteOrder))
            return false;
          if(!StreamHelper.Load(stream, out suno, bRequareByteOrder))
            return false;
    return true;
}
    public override string ToString ()
    {
      JsonObjectCollection json_root = new JsonObjectCollection ();
      if (SaveJSON (json_root) == false)
        return "{}";
      return json_root.ToString ();
    }
    public bool SaveJSON(JsonObjectCollection Json_root)
      {
        Json_root.Add (new JsonNumericValue("seqKey", seqKey));
        Json_root.Add (new JsonStringValue("suid", suid));
        // suno is written as a string rather than a number.
        Json_root.Add (new JsonStringValue("suno", suno.ToString()));
        return true;
      }
            public static uint msgid_ = 3789381441;
            public static string  msgname_ = "CALVOBEX::Selbelor::GetGameUserKey_Req";
    }
}
