/*
 * Converts a message carrying a long chargeMoney and a nested AvatarInfo to and from a binary
 * stream, and to JSON for ToString. Save and Load handle avatarInfo first, then chargeMoney, then
 * a one-byte count of optional entries. Save always writes that count as zero, and Load skips past
 * any entries it finds. The WithoutOptional pair leaves the count byte out, so a stream must be
 * read back by the same pair that wrote it.
 */
using System.Net.Json;
using static DarMessageSerializer;

namespace Telsavex.Quatano.CALVOBEX.Selbelor {
  public class PurchaseReward :  IDarMsg {
    public static uint msgid_ = 2407808785;
    public static string msgname_ = "CALVOBEX::Selbelor::PurchaseReward";
    public long chargeMoney;
    /// <summary>
    /// Created in the field initializer, so it exists before the constructor calls Init. Init
    /// resets only chargeMoney, while Clear also clears this nested object.
    /// </summary>
    public AvatarInfo avatarInfo = new AvatarInfo();

    public PurchaseReward() {
      Init();
    }

    public uint GetMessageId() {
      return PurchaseReward.msgid_;
    }

    public string GetMessageName() {
      return PurchaseReward.msgname_;
    }

    public void Init() {
      chargeMoney = 0;
    }

    public void Clear() {
      avatarInfo.Clear();
      chargeMoney = 0;
    }

    public IDarMsg NewInstance() {
      return new PurchaseReward();
    }

    public int GetLength() {
      int length = 0;

      length += avatarInfo.GetLength();
      // Counts 8 bytes for the long and 1 for the optional-count byte. If avatarInfo.GetLength()
      // returned 20, the total would be 29, which is one byte more than SaveWithoutOptional
      // writes.
      length += 8;

      length += 1;
      return length;
    }

    public bool Save(System.IO.BinaryWriter stream) {
      if( !avatarInfo.Save(stream) ) {
        return false;
      }

      StreamHelper.Save(stream, chargeMoney);

      // No optional entries are ever written, so a reader sees a count of zero and an empty loop.
      byte OptionalFieldsSize = 0;

      StreamHelper.Save(stream, OptionalFieldsSize);

      return true;
    }

    public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
      if( !avatarInfo.Save(stream) ) {
        return false;
      }

      StreamHelper.Save(stream, chargeMoney);

      return true;
    }

    public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
      if( !avatarInfo.Load(stream, bRequareByteOrder) ) {
        return false;
      }

      // If this read fails, avatarInfo has already been overwritten, so the object is left partly
      // loaded.
      if( !StreamHelper.Load(stream, out chargeMoney, bRequareByteOrder) ) {
        return false;
      }


      byte OptionalFieldsSize = 0;

      if( !StreamHelper.Load(stream, out OptionalFieldsSize, bRequareByteOrder) ) {
        return false;
      }

      // Each entry starts with a ushort header whose low three bits choose how many bytes to skip.
      // Nothing from the entry is kept.
      for( uint i = 0; i < OptionalFieldsSize; ++i ) {
        ushort OptionalField = 0;
        if( !StreamHelper.Load(stream, out OptionalField, bRequareByteOrder) ) {
          return false;
        }

        // For example, a header of 0x0013 gives 0x0013 & 0x0007 = 3. The upper bits take no part
        // in the skip.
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

          // A length-delimited entry stores its body size as an int, and that many bytes are
          // skipped after it.
          if( !StreamHelper.Load(stream, out Length, bRequareByteOrder) ) {
            return false;
          }

          StreamHelper.Skip(stream, Length);
        }
      }

      return true;
    }

    public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
      if( !avatarInfo.Load(stream, bRequareByteOrder) ) {
        return false;
      }

      if( !StreamHelper.Load(stream, out chargeMoney, bRequareByteOrder) ) {
        return false;
      }

      return true;
    }

    public override string ToString(){
      System.Net.Json.JsonObjectCollection JsonRoot = new System.Net.Json.JsonObjectCollection();

      if( !this.SaveJSON(JsonRoot) ){
        return "{}";
      }

      return JsonRoot.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root) {
      JsonObjectCollection TempRoot0 = new JsonObjectCollection("avatarInfo");
      if( !avatarInfo.SaveJSON(TempRoot0) ){
        return false;
      }

      Json_root.Add(TempRoot0);
      // chargeMoney is written as the string of its decimal digits, so 1500 appears as "1500"
      // rather than as a JSON number.
      Json_root.Add(new JsonStringValue("chargeMoney", chargeMoney.ToString()));
      return true;
    }
  }
}
