/*
 * Converts a request carrying seqKey, a UserKey and a string nickname to and from a binary stream,
 * and to JSON for ToString. All forms handle seqKey, then userKey, then nickname, and the full
 * Save/Load pair adds a one-byte optional-entry count at the end. Save writes that count as zero,
 * and Load skips any entries it reports. The WithoutOptional pair has no count byte, so output
 * from one pair must be read back by the same pair.
 */
using System.Net.Json;
using static DarMessageSerializer;

namespace Telsavex.Quatano.CALVOBEX.Selbelor {
  public class SetGameUserNickname_Req :  IDarMsg {
    public static uint msgid_ = 3132077336;
    public static string msgname_ = "CALVOBEX::Selbelor::SetGameUserNickname_Req";
    public uint seqKey;
    /// <summary>
    /// Set to string.Empty by Init and Clear rather than left null, so GetLength and the JSON
    /// output get a real string on a new or cleared object.
    /// </summary>
    public string nickname;
    public UserKey userKey = new UserKey();

    public SetGameUserNickname_Req() {
      Init();
    }

    public uint GetMessageId() {
      return SetGameUserNickname_Req.msgid_;
    }

    public string GetMessageName() {
      return SetGameUserNickname_Req.msgname_;
    }

    public void Init() {
      seqKey = 0;
      // The nickname is reset here because, unlike userKey, it has no field initializer.
      nickname = string.Empty;
    }

    public void Clear() {
      seqKey = 0;
      userKey.Clear();
      nickname = string.Empty;
    }

    public IDarMsg NewInstance() {
      return new SetGameUserNickname_Req();
    }

    public int GetLength() {
      int length = 0;

      length += 4;
      length += userKey.GetLength();
      // 4 bytes beside the nickname's encoded size. If defaultEncoder_ gives 6 bytes for the name,
      // this part adds 10, and with seqKey, a 12-byte userKey and the count byte the total is 27.
      length += 4;
      length += StreamHelper.defaultEncoder_.GetByteCount(nickname);

      length += 1;
      return length;
    }

    public bool Save(System.IO.BinaryWriter stream) {
      StreamHelper.Save(stream, seqKey);
      if( !userKey.Save(stream) ) {
        return false;
      }

      // The nickname goes after userKey, matching the order used by both Load methods.
      StreamHelper.Save(stream, nickname);

      byte OptionalFieldsSize = 0;

      // Always zero, so no optional entries follow the nickname.
      StreamHelper.Save(stream, OptionalFieldsSize);

      return true;
    }

    public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
      StreamHelper.Save(stream, seqKey);
      if( !userKey.Save(stream) ) {
        return false;
      }

      StreamHelper.Save(stream, nickname);

      return true;
    }

    public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
      if( !StreamHelper.Load(stream, out seqKey, bRequareByteOrder) ) {
        return false;
      }

      if( !userKey.Load(stream, bRequareByteOrder) ) {
        return false;
      }

      // If this read fails, seqKey and userKey have already taken their new values.
      if( !StreamHelper.Load(stream, out nickname, bRequareByteOrder) ) {
        return false;
      }


      byte OptionalFieldsSize = 0;

      if( !StreamHelper.Load(stream, out OptionalFieldsSize, bRequareByteOrder) ) {
        return false;
      }

      // Entries are read only to move past them, and none of their data is stored.
      for( uint i = 0; i < OptionalFieldsSize; ++i ) {
        ushort OptionalField = 0;
        if( !StreamHelper.Load(stream, out OptionalField, bRequareByteOrder) ) {
          return false;
        }

        // Masking with 0x0007 keeps the wire type in the range 0 to 7. For example, 0x0019 gives
        // 1.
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

          // The int read here sets how many bytes are skipped next.
          if( !StreamHelper.Load(stream, out Length, bRequareByteOrder) ) {
            return false;
          }

          StreamHelper.Skip(stream, Length);
        }
      }

      return true;
    }

    /// <summary>
    /// Matches SaveWithoutOptional and reads no count byte after the nickname.
    /// </summary>
    public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
      if( !StreamHelper.Load(stream, out seqKey, bRequareByteOrder) ) {
        return false;
      }

      if( !userKey.Load(stream, bRequareByteOrder) ) {
        return false;
      }

      if( !StreamHelper.Load(stream, out nickname, bRequareByteOrder) ) {
        return false;
      }

      return true;
    }

    public override string ToString(){
      System.Net.Json.JsonObjectCollection JsonRoot = new System.Net.Json.JsonObjectCollection();

      // A partly filled collection from a failed SaveJSON is dropped in favour of "{}".
      if( !this.SaveJSON(JsonRoot) ){
        return "{}";
      }

      return JsonRoot.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root) {
      Json_root.Add(new JsonNumericValue("seqKey", seqKey));
      JsonObjectCollection TempRoot9 = new JsonObjectCollection("userKey");
      if( !userKey.SaveJSON(TempRoot9) ){
        return false;
      }

      Json_root.Add(TempRoot9);
      // The nickname is added last, after the userKey child collection. Only the userKey call can
      // make this method return false.
      Json_root.Add(new JsonStringValue("nickname", nickname));
      return true;
    }
  }
}
