/*
 * Holds a user id, total and main pot amounts and a nested sub-pot list, and converts them to and
 * from a binary stream and a JSON tree. Save, GetLength and Load share one field order: three
 * 8-byte longs, the sub-pot list, then a one-byte count of optional entries. Save always writes a
 * count of zero, and Load reads any entries it finds and skips them, as this message keeps no
 * optional fields. The WithoutOptional pair drop the count byte entirely, so a stream must be read
 * back with the same pair that wrote it.
 */
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.Odin.UserManager
{
  // message PotMoneyInfo
  public class PotMoneyInfo : IDarMsg
  {
    // fields
    public long uid;
    public long totPotMoney;
    public long mainPotMoney;
    /// <summary>
    /// Created with the object; Init leaves it untouched while Clear empties it, so reuse through
    /// Clear resets the whole message.
    /// </summary>
    public SubPotList subPotList = new SubPotList();

    // constructor
    public PotMoneyInfo()
    {
      Init();
    }


    // interface method
    // get message id
    public uint GetMessageId() { return msgid_; }
    // get message name
    public string GetMessageName() { return msgname_; }



    public static uint msgid_ = 2324011541;
    public static string msgname_ = "Odin::UserManager::PotMoneyInfo";


    // method
    public void Init() {
      uid = 0;
      totPotMoney = 0;
      mainPotMoney = 0;
    }

    // clear
    public void Clear() {
      uid = 0;
      totPotMoney = 0;
      mainPotMoney = 0;
      subPotList.Clear();
    }
    // instance
    public IDarMsg NewInstance() {
      return new PotMoneyInfo();
    }
    // length
    public int GetLength() {
      // Counts the bytes Save writes: for a sub-pot list of L bytes the result is 24 + L + 1 = 25
      // + L, one byte more than SaveWithoutOptional emits.
      int nResult = 0;

      // uid
      nResult += 8;

      // totPotMoney
      nResult += 8;

      // mainPotMoney
      nResult += 8;

      // subPotList
      nResult += subPotList.GetLength();

      // optional para count
      nResult += 1;

      return nResult;
    }
    // save
    public bool Save(BinaryWriter stream) {
      // uid
      StreamHelper.Save(stream, (long)uid);

      // totPotMoney
      StreamHelper.Save(stream, (long)totPotMoney);

      // mainPotMoney
      StreamHelper.Save(stream, (long)mainPotMoney);

      // subPotList
      if( !subPotList.Save(stream) ) { return false; }

      // optional param count
      byte bOptionalCnt = 0;
      // Always zero here, but readers still expect this byte before any optional entries.
      StreamHelper.Save(stream, (byte)bOptionalCnt);


      return true;
    }

    // save
    public bool SaveWithoutOptional(BinaryWriter stream) {
      // uid
      StreamHelper.Save(stream, (long)uid);

      // totPotMoney
      StreamHelper.Save(stream, (long)totPotMoney);

      // mainPotMoney
      StreamHelper.Save(stream, (long)mainPotMoney);

      // subPotList
      if( !subPotList.Save(stream) ) { return false; }

      return true;
    }
    // load
    public bool Load(BinaryReader stream, bool bRequareByteOrder) {
      // uid
      if( !StreamHelper.Load(stream, out uid, bRequareByteOrder) ) { return false; }

      // totPotMoney
      if( !StreamHelper.Load(stream, out totPotMoney, bRequareByteOrder) ) { return false; }

      // mainPotMoney
      if( !StreamHelper.Load(stream, out mainPotMoney, bRequareByteOrder) ) { return false; }

      // subPotList
      if( !subPotList.Load(stream, bRequareByteOrder) ) { return false; }

      byte bOptionalCnt = 0;
      // A failed read returns false at once, and the fields read before it stay overwritten.
      if( !StreamHelper.Load(stream, out bOptionalCnt, bRequareByteOrder) ) {
        return false;
      }


      for(uint count = 0; count < bOptionalCnt; ++count) {
        ushort header = 0;
        if( !StreamHelper.Load(stream, out header, bRequareByteOrder) ) {
          return false;
        }
        // The low three bits give the payload kind, and the entry is skipped by that size; for
        // example, type 3 skips 8 bytes. Types 5 to 7 match no branch, so only the header is
        // consumed.
        ushort type = (ushort)(header & (ushort)7);
        if( type == (ushort)0 ) {
          // byte
          StreamHelper.Skip(stream, sizeof(byte));
        }
        else if( type == (ushort)1 ) {
          // short
          StreamHelper.Skip(stream, sizeof(short));
        }
        else if( type == (ushort)2 ) {
          // int
          StreamHelper.Skip(stream, sizeof(int));
        }
        else if( type == (ushort)3 ) {
          // long
          StreamHelper.Skip(stream, sizeof(long));
        }
        else if( type == (ushort)4 ) {
          // stream
          int length = 0;
          // A stream payload carries its own int length, which is read first and then that many
          // bytes are skipped.
          if( !StreamHelper.Load(stream, out length, bRequareByteOrder) ) {
            return false;
          }
          StreamHelper.Skip(stream, length);
        }
      }

      return true;
    }
    // load
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
      // uid
      if( !StreamHelper.Load(stream, out uid, bRequareByteOrder) ) { return false; }

      // totPotMoney
      if( !StreamHelper.Load(stream, out totPotMoney, bRequareByteOrder) ) { return false; }

      // mainPotMoney
      if( !StreamHelper.Load(stream, out mainPotMoney, bRequareByteOrder) ) { return false; }

      // subPotList
      if( !subPotList.Load(stream, bRequareByteOrder) ) { return false; }

      return true;
    }

    public override string ToString()
    {
      JsonObjectCollection root = new JsonObjectCollection();
      // If the nested list fails to serialize, an empty object is returned instead of a partial
      // one.
      if( !SaveJSON(root) ) { return "{}"; }
      return root.ToString();
    }


    /// <summary>
    /// Longs are added as JSON strings, not numbers. The sub-pot list goes into its own named child
    /// collection, and a false from it returns before that child is attached.
    /// </summary>
    public bool SaveJSON(JsonObjectCollection Json_root)
    {
      // uid
      Json_root.Add(new JsonStringValue("uid", uid.ToString()));
      
      // totPotMoney
      Json_root.Add(new JsonStringValue("totPotMoney", totPotMoney.ToString()));
      
      // mainPotMoney
      Json_root.Add(new JsonStringValue("mainPotMoney", mainPotMoney.ToString()));
      
      // subPotList
      JsonObjectCollection Json_subPotList = new JsonObjectCollection("subPotList");
      if( !subPotList.SaveJSON(Json_subPotList) ) { return false; }
      Json_root.Add(Json_subPotList);


      return true;
    }
  }
}
