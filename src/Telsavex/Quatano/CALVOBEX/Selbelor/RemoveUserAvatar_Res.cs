/*
 * Converts a response carrying seqKey, errorcode, a UserKey and an AvatarInfo to and from a binary
 * stream, and to JSON for ToString. The two uints come first in every form, then userKey, then
 * avatarInfo. The full Save/Load pair finishes with a one-byte optional-entry count: Save writes
 * it as zero, and Load walks any entries it holds. SaveWithoutOptional and LoadWithoutOptional
 * leave that byte out, so each stream must be read by the pair that wrote it. Any nested call that
 * returns false ends the method with false.
 */
using System.Net.Json;
using static DarMessageSerializer;

namespace Telsavex.Quatano.CALVOBEX.Selbelor {
  public class RemoveUserAvatar_Res :  IDarMsg {
    public static uint msgid_ = 3102948879;
    public static string msgname_ = "CALVOBEX::Selbelor::RemoveUserAvatar_Res";
    public uint seqKey;
    /// <summary>
    /// errorcode starts at 0 from Init and Clear. It is otherwise copied as-is by every form, with
    /// no checks in this class.
    /// </summary>
    public uint errorcode;
    public UserKey userKey = new UserKey();
    public AvatarInfo avatarInfo = new AvatarInfo();

    public RemoveUserAvatar_Res() {
      Init();
    }

    public uint GetMessageId() {
      return RemoveUserAvatar_Res.msgid_;
    }

    public string GetMessageName() {
      return RemoveUserAvatar_Res.msgname_;
    }

    public void Init() {
      seqKey = 0;
      errorcode = 0;
    }

    public void Clear() {
      seqKey = 0;
      errorcode = 0;
      userKey.Clear();
      avatarInfo.Clear();
    }

    public IDarMsg NewInstance() {
      return new RemoveUserAvatar_Res();
    }

    public int GetLength() {
      int length = 0;

      // Two 4-byte uints, seqKey and errorcode. With a 12-byte userKey and a 20-byte avatarInfo,
      // the total is 4 + 4 + 12 + 20 + 1 = 41.
      length += 4;
      length += 4;
      length += userKey.GetLength();
      length += avatarInfo.GetLength();

      length += 1;
      return length;
    }

    public bool Save(System.IO.BinaryWriter stream) {
      StreamHelper.Save(stream, seqKey);
      // errorcode must stay directly after seqKey here and in both Load methods, because the
      // reader relies on this position.
      StreamHelper.Save(stream, errorcode);
      if( !userKey.Save(stream) ) {
        return false;
      }

      if( !avatarInfo.Save(stream) ) {
        return false;
      }

      // A fixed zero count, so GetLength's extra byte always matches what Save writes.
      byte OptionalFieldsSize = 0;

      StreamHelper.Save(stream, OptionalFieldsSize);

      return true;
    }

    public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
      StreamHelper.Save(stream, seqKey);
      StreamHelper.Save(stream, errorcode);
      if( !userKey.Save(stream) ) {
        return false;
      }

      if( !avatarInfo.Save(stream) ) {
        return false;
      }

      return true;
    }

    /// <summary>
    /// A failure at any step returns false, and fields read before it keep their new values.
    /// </summary>
    public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
      if( !StreamHelper.Load(stream, out seqKey, bRequareByteOrder) ) {
        return false;
      }

      if( !StreamHelper.Load(stream, out errorcode, bRequareByteOrder) ) {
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

      // The loop runs once per entry named by the count byte, so a count of zero reads nothing
      // more.
      for( uint i = 0; i < OptionalFieldsSize; ++i ) {
        ushort OptionalField = 0;
        if( !StreamHelper.Load(stream, out OptionalField, bRequareByteOrder) ) {
          return false;
        }

        // A header of 0x0021, for instance, yields 0x0021 & 0x0007 = 1 as its wire type.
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

          // If the length cannot be read, the method returns false without skipping.
          if( !StreamHelper.Load(stream, out Length, bRequareByteOrder) ) {
            return false;
          }

          StreamHelper.Skip(stream, Length);
        }
      }

      return true;
    }

    /// <summary>
    /// Expects the stream to end right after avatarInfo, with no count byte to read.
    /// </summary>
    public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
      if( !StreamHelper.Load(stream, out seqKey, bRequareByteOrder) ) {
        return false;
      }

      if( !StreamHelper.Load(stream, out errorcode, bRequareByteOrder) ) {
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

      // Failure inside SaveJSON gives "{}" even if some values were added before it.
      if( !this.SaveJSON(JsonRoot) ){
        return "{}";
      }

      return JsonRoot.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root) {
      Json_root.Add(new JsonNumericValue("seqKey", seqKey));
      // Both uints go out as JSON numbers, ahead of the two child collections.
      Json_root.Add(new JsonNumericValue("errorcode", errorcode));
      JsonObjectCollection TempRoot3 = new JsonObjectCollection("userKey");
      if( !userKey.SaveJSON(TempRoot3) ){
        return false;
      }

      Json_root.Add(TempRoot3);
      JsonObjectCollection TempRoot4 = new JsonObjectCollection("avatarInfo");
      if( !avatarInfo.SaveJSON(TempRoot4) ){
        return false;
      }

      Json_root.Add(TempRoot4);
      return true;
    }
  }
}
