/*
 * Converts a request carrying a uint seqKey, a UserKey and an AvatarInfo to and from a binary
 * stream, and to JSON for ToString. Every write and read visits seqKey, userKey and avatarInfo in
 * that order, and the full Save/Load pair then adds a one-byte optional-entry count. A stream
 * written by SaveWithoutOptional has no count byte, so it must be read with LoadWithoutOptional. A
 * nested Save, Load or SaveJSON returning false stops the method at once and passes false up.
 */
using System.Net.Json;
using static DarMessageSerializer;

namespace Telsavex.Quatano.CALVOBEX.Selbelor {
  public class RemoveUserAvatar_Req :  IDarMsg {
    public static uint msgid_ = 3642309287;
    public static string msgname_ = "CALVOBEX::Selbelor::RemoveUserAvatar_Req";
    public uint seqKey;
    public UserKey userKey = new UserKey();
    /// <summary>
    /// Both nested objects are created with the instance and are never replaced. Clear empties them
    /// in place, and Init does not touch them.
    /// </summary>
    public AvatarInfo avatarInfo = new AvatarInfo();

    public RemoveUserAvatar_Req() {
      Init();
    }

    public uint GetMessageId() {
      return RemoveUserAvatar_Req.msgid_;
    }

    public string GetMessageName() {
      return RemoveUserAvatar_Req.msgname_;
    }

    public void Init() {
      seqKey = 0;
    }

    public void Clear() {
      seqKey = 0;
      userKey.Clear();
      avatarInfo.Clear();
    }

    public IDarMsg NewInstance() {
      return new RemoveUserAvatar_Req();
    }

    public int GetLength() {
      int length = 0;

      // 4 bytes for seqKey and 1 for the count byte. With a 12-byte userKey and a 20-byte
      // avatarInfo, the result is 4 + 12 + 20 + 1 = 37.
      length += 4;
      length += userKey.GetLength();
      length += avatarInfo.GetLength();

      length += 1;
      return length;
    }

    public bool Save(System.IO.BinaryWriter stream) {
      StreamHelper.Save(stream, seqKey);
      // seqKey is already in the stream when a nested write fails, so a false result can leave
      // partial output behind.
      if( !userKey.Save(stream) ) {
        return false;
      }

      if( !avatarInfo.Save(stream) ) {
        return false;
      }

      // The count written is always zero, so Load on the other side runs its skip loop no times.
      byte OptionalFieldsSize = 0;

      StreamHelper.Save(stream, OptionalFieldsSize);

      return true;
    }

    public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
      StreamHelper.Save(stream, seqKey);
      if( !userKey.Save(stream) ) {
        return false;
      }

      if( !avatarInfo.Save(stream) ) {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Reads in exactly the order Save writes. Swapping any two reads would misplace every later
    /// byte.
    /// </summary>
    public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
      if( !StreamHelper.Load(stream, out seqKey, bRequareByteOrder) ) {
        return false;
      }

      if( !userKey.Load(stream, bRequareByteOrder) ) {
        return false;
      }

      if( !avatarInfo.Load(stream, bRequareByteOrder) ) {
        return false;
      }


      byte OptionalFieldsSize = 0;

      if( !StreamHelper.Load(stream, out OptionalFieldsSize, bRequareByteOrder) ) {
        return false;
      }

      // Optional entries are consumed only to move the stream past them. A failed header read
      // returns false.
      for( uint i = 0; i < OptionalFieldsSize; ++i ) {
        ushort OptionalField = 0;
        if( !StreamHelper.Load(stream, out OptionalField, bRequareByteOrder) ) {
          return false;
        }

        // Only the low three bits, 0 to 7, select the wire type from the ushort header.
        ushort OptionalFieldWireType = (ushort)(OptionalField & 0x0007);

        if( OptionalFieldWireType == (ushort)WireType.VARIATION ) {
          StreamHelper.Skip(stream, 1);
        } else if( OptionalFieldWireType == (ushort)WireType.FIXED16 ) {
          StreamHelper.Skip(stream, 2);
        } else if( OptionalFieldWireType == (ushort)WireType.FIXED32 ) {
          StreamHelper.Skip(stream, 4);
        } else if( OptionalFieldWireType == (ushort)WireType.FIXED64 ) {
          StreamHelper.Skip(stream, 8);
        } else if( OptionalFieldWireType == (ushort)WireType.LENGTH_DELIMITED ) {
          int Length = 0;

          // The int read here is the number of bytes skipped next.
          if( !StreamHelper.Load(stream, out Length, bRequareByteOrder) ) {
            return false;
          }

          StreamHelper.Skip(stream, Length);
        }
      }

      return true;
    }

    public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
      if( !StreamHelper.Load(stream, out seqKey, bRequareByteOrder) ) {
        return false;
      }

      if( !userKey.Load(stream, bRequareByteOrder) ) {
        return false;
      }

      if( !avatarInfo.Load(stream, bRequareByteOrder) ) {
        return false;
      }

      return true;
    }

    public override string ToString(){
      System.Net.Json.JsonObjectCollection JsonRoot = new System.Net.Json.JsonObjectCollection();

      // SaveJSON may already have added seqKey or userKey before failing. That partial collection
      // is dropped and "{}" is returned.
      if( !this.SaveJSON(JsonRoot) ){
        return "{}";
      }

      return JsonRoot.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root) {
      // seqKey is written as a JSON number, while the nested objects become named child
      // collections.
      Json_root.Add(new JsonNumericValue("seqKey", seqKey));
      JsonObjectCollection TempRoot1 = new JsonObjectCollection("userKey");
      if( !userKey.SaveJSON(TempRoot1) ){
        return false;
      }

      Json_root.Add(TempRoot1);
      JsonObjectCollection TempRoot2 = new JsonObjectCollection("avatarInfo");
      if( !avatarInfo.SaveJSON(TempRoot2) ){
        return false;
      }

      Json_root.Add(TempRoot2);
      return true;
    }
  }
}
