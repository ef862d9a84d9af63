/*
 * Converts a response carrying seqKey, errorcode, a UserKey and a GameUserMaster from
 * Odin.UserManager to and from a binary stream, and to JSON for ToString. Every form writes or
 * reads the two uints first, then userKey, then gameUserMaster. The full Save/Load pair adds a
 * trailing optional-entry count byte, which the WithoutOptional pair omits. Load reads that count
 * and skips the entries it announces, while Save always writes zero. A nested call that returns
 * false stops the method, and the false is passed to the caller.
 */
using System.Net.Json;
using static DarMessageSerializer;

namespace Telsavex.Quatano.CALVOBEX.Selbelor {
  public class SetGameUserMaster_Res :  IDarMsg {
    public static uint msgid_ = 411336355;
    public static string msgname_ = "CALVOBEX::Selbelor::SetGameUserMaster_Res";
    public uint seqKey;
    public uint errorcode;
    public UserKey userKey = new UserKey();
    /// <summary>
    /// Created once with the instance. Init leaves it alone, and Clear empties it along with
    /// userKey.
    /// </summary>
    public Odin.UserManager.GameUserMaster gameUserMaster = new Odin.UserManager.GameUserMaster();

    public SetGameUserMaster_Res() {
      Init();
    }

    public uint GetMessageId() {
      return SetGameUserMaster_Res.msgid_;
    }

    public string GetMessageName() {
      return SetGameUserMaster_Res.msgname_;
    }

    public void Init() {
      seqKey = 0;
      // errorcode is reset together with seqKey, so a new or cleared response reads 0 for both.
      errorcode = 0;
    }

    public void Clear() {
      seqKey = 0;
      errorcode = 0;
      userKey.Clear();
      gameUserMaster.Clear();
    }

    public IDarMsg NewInstance() {
      return new SetGameUserMaster_Res();
    }

    public int GetLength() {
      int length = 0;

      // Counts 4 each for seqKey and errorcode. With a userKey of 12 and a gameUserMaster of 50,
      // the sum is 4 + 4 + 12 + 50 + 1 = 71.
      length += 4;
      length += 4;
      length += userKey.GetLength();
      length += gameUserMaster.GetLength();

      length += 1;
      return length;
    }

    public bool Save(System.IO.BinaryWriter stream) {
      StreamHelper.Save(stream, seqKey);
      // The order seqKey then errorcode has to match both Load methods, or each would read the
      // other's value.
      StreamHelper.Save(stream, errorcode);
      if( !userKey.Save(stream) ) {
        return false;
      }

      if( !gameUserMaster.Save(stream) ) {
        return false;
      }

      // A count of zero means Save never writes any optional entry bodies.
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

      if( !gameUserMaster.Save(stream) ) {
        return false;
      }

      return true;
    }

    public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
      if( !StreamHelper.Load(stream, out seqKey, bRequareByteOrder) ) {
        return false;
      }

      // Failing here leaves seqKey already replaced and the nested objects untouched.
      if( !StreamHelper.Load(stream, out errorcode, bRequareByteOrder) ) {
        return false;
      }

      if( !userKey.Load(stream, bRequareByteOrder) ) {
        return false;
      }

      if( !gameUserMaster.Load(stream, bRequareByteOrder) ) {
        return false;
      }


      byte OptionalFieldsSize = 0;

      if( !StreamHelper.Load(stream, out OptionalFieldsSize, bRequareByteOrder) ) {
        return false;
      }

      // Runs as many times as the count byte says. At most 255 entries are possible, because the
      // count is a byte.
      for( uint i = 0; i < OptionalFieldsSize; ++i ) {
        ushort OptionalField = 0;
        if( !StreamHelper.Load(stream, out OptionalField, bRequareByteOrder) ) {
          return false;
        }

        // Only the low three bits of the header decide the skip. For example, 0x0014 & 0x0007 = 4.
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

          // A length-delimited entry carries an int size, and Skip then jumps over that many
          // bytes.
          if( !StreamHelper.Load(stream, out Length, bRequareByteOrder) ) {
            return false;
          }

          StreamHelper.Skip(stream, Length);
        }
      }

      return true;
    }

    /// <summary>
    /// Reads the same four fields as Load but stops before any count byte.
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

      if( !gameUserMaster.Load(stream, bRequareByteOrder) ) {
        return false;
      }

      return true;
    }

    public override string ToString(){
      System.Net.Json.JsonObjectCollection JsonRoot = new System.Net.Json.JsonObjectCollection();

      // Any failure inside SaveJSON turns the whole result into "{}".
      if( !this.SaveJSON(JsonRoot) ){
        return "{}";
      }

      return JsonRoot.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root) {
      Json_root.Add(new JsonNumericValue("seqKey", seqKey));
      // seqKey and errorcode both appear as JSON numbers before the two nested collections.
      Json_root.Add(new JsonNumericValue("errorcode", errorcode));
      JsonObjectCollection TempRoot7 = new JsonObjectCollection("userKey");
      if( !userKey.SaveJSON(TempRoot7) ){
        return false;
      }

      Json_root.Add(TempRoot7);
      JsonObjectCollection TempRoot8 = new JsonObjectCollection("gameUserMaster");
      if( !gameUserMaster.SaveJSON(TempRoot8) ){
        return false;
      }

      Json_root.Add(TempRoot8);
      return true;
    }
  }
}
