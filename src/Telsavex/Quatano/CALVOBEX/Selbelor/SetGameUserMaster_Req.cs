/*
 * Converts a request carrying seqKey, a UserKey and a GameUserMaster from Odin.UserManager to and
 * from a binary stream, and to JSON for ToString. All forms visit seqKey, userKey and
 * gameUserMaster in that order. The full Save/Load pair appends a one-byte optional-entry count,
 * which Save always sets to zero and Load skips over. The WithoutOptional pair omits that byte, so
 * the two pairs cannot read each other's output. Failures in nested calls come back as false and
 * stop the method.
 */
using System.Net.Json;
using static DarMessageSerializer;

namespace Telsavex.Quatano.CALVOBEX.Selbelor {
  public class SetGameUserMaster_Req :  IDarMsg {
    public static uint msgid_ = 2276962779;
    public static string msgname_ = "CALVOBEX::Selbelor::SetGameUserMaster_Req";
    public uint seqKey;
    public UserKey userKey = new UserKey();
    /// <summary>
    /// The field type is named with its full namespace. It is built at construction and cleared in
    /// place by Clear.
    /// </summary>
    public Odin.UserManager.GameUserMaster gameUserMaster = new Odin.UserManager.GameUserMaster();

    public SetGameUserMaster_Req() {
      Init();
    }

    public uint GetMessageId() {
      return SetGameUserMaster_Req.msgid_;
    }

    public string GetMessageName() {
      return SetGameUserMaster_Req.msgname_;
    }

    public void Init() {
      // Only seqKey is reset here, because the nested objects are freshly built by their field
      // initializers before the constructor runs.
      seqKey = 0;
    }

    public void Clear() {
      seqKey = 0;
      userKey.Clear();
      gameUserMaster.Clear();
    }

    public IDarMsg NewInstance() {
      return new SetGameUserMaster_Req();
    }

    public int GetLength() {
      int length = 0;

      // seqKey takes 4 bytes and the count byte 1. With a userKey of 12 and a gameUserMaster of
      // 50, the total is 67.
      length += 4;
      length += userKey.GetLength();
      length += gameUserMaster.GetLength();

      length += 1;
      return length;
    }

    public bool Save(System.IO.BinaryWriter stream) {
      StreamHelper.Save(stream, seqKey);
      if( !userKey.Save(stream) ) {
        return false;
      }

      // If this write fails, seqKey and userKey have already been written.
      if( !gameUserMaster.Save(stream) ) {
        return false;
      }

      // Always zero, so the optional part of the output is just this one byte.
      byte OptionalFieldsSize = 0;

      StreamHelper.Save(stream, OptionalFieldsSize);

      return true;
    }

    public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
      StreamHelper.Save(stream, seqKey);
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

      if( !userKey.Load(stream, bRequareByteOrder) ) {
        return false;
      }

      // A nested read failure leaves seqKey and userKey holding the values just read.
      if( !gameUserMaster.Load(stream, bRequareByteOrder) ) {
        return false;
      }


      byte OptionalFieldsSize = 0;

      if( !StreamHelper.Load(stream, out OptionalFieldsSize, bRequareByteOrder) ) {
        return false;
      }

      // Walks each optional entry only to advance the stream. Its contents are thrown away.
      for( uint i = 0; i < OptionalFieldsSize; ++i ) {
        ushort OptionalField = 0;
        if( !StreamHelper.Load(stream, out OptionalField, bRequareByteOrder) ) {
          return false;
        }

        // The mask keeps bits 0 to 2. For example, 0x000A & 0x0007 = 2.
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

          // The int read is the byte count passed to Skip on the next step.
          if( !StreamHelper.Load(stream, out Length, bRequareByteOrder) ) {
            return false;
          }

          StreamHelper.Skip(stream, Length);
        }
      }

      return true;
    }

    /// <summary>
    /// Mirrors SaveWithoutOptional and expects no count byte after gameUserMaster.
    /// </summary>
    public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
      if( !StreamHelper.Load(stream, out seqKey, bRequareByteOrder) ) {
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

      // A false result from SaveJSON yields "{}" and discards any partly filled collection.
      if( !this.SaveJSON(JsonRoot) ){
        return "{}";
      }

      return JsonRoot.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root) {
      Json_root.Add(new JsonNumericValue("seqKey", seqKey));
      JsonObjectCollection TempRoot5 = new JsonObjectCollection("userKey");
      if( !userKey.SaveJSON(TempRoot5) ){
        return false;
      }

      Json_root.Add(TempRoot5);
      // The child collection's name is the key under which the nested object appears in the JSON.
      JsonObjectCollection TempRoot6 = new JsonObjectCollection("gameUserMaster");
      if( !gameUserMaster.SaveJSON(TempRoot6) ){
        return false;
      }

      Json_root.Add(TempRoot6);
      return true;
    }
  }
}
