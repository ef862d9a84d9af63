/*
 * Holds a stage number, maximum and current play counts, a completion flag, a reward box count and
 * a nested box-info message, and converts them to and from binary and JSON. On the wire the nested
 * box info comes first, then four fixed fields, then a one-byte optional count. rewardBoxCnt
 * travels only as an optional entry: Save always writes it with a two-byte header, and Load finds
 * it by field number while skipping other entries by their type bits. The WithoutOptional pair
 * omit the count and the entry, so they neither write nor change rewardBoxCnt.
 */
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.Odin.UserManager
{
  // message SBBoxRewardInfo
  public class SBBoxRewardInfo : IDarMsg
  {
    // fields
    public int stage;
    public int maxPlayCnt;
    public int curPlayCnt;
    public bool isComplete;
    public int rewardBoxCnt;
    /// <summary>
    /// Init does not touch it; Clear empties it first.
    /// </summary>
    public SBBoxInfo boxInfo = new SBBoxInfo();

    // constructor
    public SBBoxRewardInfo()
    {
      Init();
    }


    // interface method
    // get message id
    public uint GetMessageId() { return msgid_; }
    // get message name
    public string GetMessageName() { return msgname_; }



    public static uint msgid_ = 3448538810;
    public static string msgname_ = "Odin::UserManager::SBBoxRewardInfo";


    // method
    public void Init() {
      stage = 0;
      maxPlayCnt = 0;
      curPlayCnt = 0;
      isComplete = false;
      rewardBoxCnt = 0;
    }

    // clear
    public void Clear() {
      boxInfo.Clear();
      stage = 0;
      maxPlayCnt = 0;
      curPlayCnt = 0;
      isComplete = false;
      rewardBoxCnt = 0;
    }
    // instance
    public IDarMsg NewInstance() {
      return new SBBoxRewardInfo();
    }
    // length
    public int GetLength() {
      // Matches Save's output: box info length B, 4+4+4+1 fixed bytes, 1 count byte, a 2-byte
      // header and a 4-byte payload, giving B + 20.
      int nResult = 0;

      // boxInfo
      nResult += boxInfo.GetLength();

      // stage
      nResult += 4;

      // maxPlayCnt
      nResult += 4;

      // curPlayCnt
      nResult += 4;

      // isComplete
      nResult += 1;

      // optional para count
      nResult += 1;

      // optData0 param length
      nResult += 2;
      // op0 = rewardBoxCnt
      nResult += 4;

      return nResult;
    }
    // save
    public bool Save(BinaryWriter stream) {
      // boxInfo
      if( !boxInfo.Save(stream) ) { return false; }

      // stage
      StreamHelper.Save(stream, (int)stage);

      // maxPlayCnt
      StreamHelper.Save(stream, (int)maxPlayCnt);

      // curPlayCnt
      StreamHelper.Save(stream, (int)curPlayCnt);

      // isComplete
      StreamHelper.Save(stream, (bool)isComplete);

      // optional param count
      byte bOptionalCnt = 1;
      // Always one, because rewardBoxCnt is written even when it is zero.
      StreamHelper.Save(stream, (byte)bOptionalCnt);

      // optional param 0
      // rewardBoxCnt
      // header
      ushort usOptionalHeader0 = 8514;
      StreamHelper.Save(stream, (ushort)usOptionalHeader0);
      StreamHelper.Save(stream, (int)rewardBoxCnt);


      return true;
    }

    // save
    public bool SaveWithoutOptional(BinaryWriter stream) {
      // boxInfo
      if( !boxInfo.Save(stream) ) { return false; }

      // stage
      StreamHelper.Save(stream, (int)stage);

      // maxPlayCnt
      StreamHelper.Save(stream, (int)maxPlayCnt);

      // curPlayCnt
      StreamHelper.Save(stream, (int)curPlayCnt);

      // isComplete
      StreamHelper.Save(stream, (bool)isComplete);

      return true;
    }
    // load
    public bool Load(BinaryReader stream, bool bRequareByteOrder) {
      // boxInfo
      if( !boxInfo.Load(stream, bRequareByteOrder) ) { return false; }

      // stage
      if( !StreamHelper.Load(stream, out stage, bRequareByteOrder) ) { return false; }

      // maxPlayCnt
      if( !StreamHelper.Load(stream, out maxPlayCnt, bRequareByteOrder) ) { return false; }

      // curPlayCnt
      if( !StreamHelper.Load(stream, out curPlayCnt, bRequareByteOrder) ) { return false; }

      // isComplete
      if( !StreamHelper.Load(stream, out isComplete, bRequareByteOrder) ) { return false; }

      // Entries may arrive in any order and may include unknown fields. If none carries field
      // 1064, rewardBoxCnt keeps the value it held before this call.
      byte bOptionalCnt = 0;
      if( !StreamHelper.Load(stream, out bOptionalCnt, bRequareByteOrder) ) {
        return false;
      }


      for(uint count = 0; count < bOptionalCnt; ++count) {
        ushort header = 0;
        if( !StreamHelper.Load(stream, out header, bRequareByteOrder) ) {
          return false;
        }
        // The upper thirteen bits name the field and the low three bits give its payload type.
        ushort num = (ushort)(header >> (ushort)3);
        ushort type = (ushort)(header & (ushort)7);
        switch( num ) {
          case (ushort)1064:
            if( !StreamHelper.Load(stream, out rewardBoxCnt, bRequareByteOrder) ) { return false; }
            // Skips the size-based skip below, because this read has already consumed the int
            // payload.
            continue;
          default:
            break;
        }
        // Unrecognized fields are stepped over by type size; types 5 to 7 consume nothing beyond
        // the header.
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
          // A type 4 entry holds an int length followed by that many bytes.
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
      // boxInfo
      if( !boxInfo.Load(stream, bRequareByteOrder) ) { return false; }

      // stage
      if( !StreamHelper.Load(stream, out stage, bRequareByteOrder) ) { return false; }

      // maxPlayCnt
      if( !StreamHelper.Load(stream, out maxPlayCnt, bRequareByteOrder) ) { return false; }

      // curPlayCnt
      if( !StreamHelper.Load(stream, out curPlayCnt, bRequareByteOrder) ) { return false; }

      // isComplete
      if( !StreamHelper.Load(stream, out isComplete, bRequareByteOrder) ) { return false; }

      // No count byte is read here, so a stream produced by Save would leave its optional section
      // unread.
      return true;
    }

    public override string ToString()
    {
      JsonObjectCollection root = new JsonObjectCollection();
      // Returns an empty object when the nested box info cannot be serialized.
      if( !SaveJSON(root) ) { return "{}"; }
      return root.ToString();
    }


    /// <summary>
    /// Int fields become numeric values and the flag a boolean. rewardBoxCnt is always emitted even
    /// though it is optional on the wire.
    /// </summary>
    public bool SaveJSON(JsonObjectCollection Json_root)
    {
      // boxInfo
      JsonObjectCollection Json_boxInfo = new JsonObjectCollection("boxInfo");
      if( !boxInfo.SaveJSON(Json_boxInfo) ) { return false; }
      Json_root.Add(Json_boxInfo);
      
      // stage
      Json_root.Add(new JsonNumericValue("stage", stage));
      
      // maxPlayCnt
      Json_root.Add(new JsonNumericValue("maxPlayCnt", maxPlayCnt));
      
      // curPlayCnt
      Json_root.Add(new JsonNumericValue("curPlayCnt", curPlayCnt));
      
      // isComplete
      Json_root.Add(new JsonBooleanValue("isComplete", isComplete));
      

      // optional param
      // rewardBoxCnt
      Json_root.Add(new JsonNumericValue("rewardBoxCnt", rewardBoxCnt));


      return true;
    }
  }
}
