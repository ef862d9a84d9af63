/*
 * Holds one daily charge record, made of two counts and three money amounts, and converts it
 * between its fields, a binary stream and JSON through the IDarMsg methods. Save writes the five
 * fields in declared order, then an option count byte of zero. Load reads the fields back in that
 * same order and then skips any optional entries that follow. The WithoutOptional pair reads and
 * writes only the five fields with no count byte, so the writer and the reader must use matching
 * methods. GetLength reports the size Save produces, and ToString renders the JSON built by
 * SaveJSON.
 */
using System;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.Selbelor {
  public class DailyChargeInfo : IDarMsg {
    public int dailyChargeCnt;
    public int maxDailyChargeCnt;
    public long beforeMoney;
    public long chargeMoney;
    public long afterMoney;

    /// <summary>
    /// Init and Clear set the same zero values, so a cleared instance matches a newly built one.
    /// </summary>
    public DailyChargeInfo() {
      Init();
    }

    public uint GetMessageId() {
      return msgid_;
    }

    public string GetMessageName() {
      return msgname_;
    }

    public void Init() {
      dailyChargeCnt = 0;
      maxDailyChargeCnt = 0;
      beforeMoney = 0;
      chargeMoney = 0;
      afterMoney = 0;
    }

    public void Clear() {
      dailyChargeCnt = 0;
      maxDailyChargeCnt = 0;
      beforeMoney = 0;
      chargeMoney = 0;
      afterMoney = 0;
    }

    /// <summary>
    /// Returns a fresh zeroed instance, so a caller holding only an IDarMsg can create another
    /// message of this type.
    /// </summary>
    public IDarMsg NewInstance() {
      return new DailyChargeInfo();
    }

    /// <summary>
    /// Adds 4 for each int, 8 for each long and 1 for the option count byte, giving 4+4+8+8+8+1 =
    /// 33. That matches Save and is one more than SaveWithoutOptional writes.
    /// </summary>
    public int GetLength() {
      int len = 0;
      len += 4;
      len += 4;
      len += 8;
      len += 8;
      len += 8;
      len += 1;
      return len;
    }

    public bool Save(BinaryWriter stream) {
      StreamHelper.Save(stream, dailyChargeCnt);
      StreamHelper.Save(stream, maxDailyChargeCnt);
      StreamHelper.Save(stream, beforeMoney);
      StreamHelper.Save(stream, chargeMoney);
      StreamHelper.Save(stream, afterMoney);
      
      // No optional entries are written, so the count is always zero, but Load still expects to
      // read this byte.
      byte optCnt_ = 0;
      StreamHelper.Save(stream, optCnt_);
      return true;
    }

    public bool SaveWithoutOptional(BinaryWriter stream) {
      StreamHelper.Save(stream, dailyChargeCnt);
      StreamHelper.Save(stream, maxDailyChargeCnt);
      StreamHelper.Save(stream, beforeMoney);
      StreamHelper.Save(stream, chargeMoney);
      StreamHelper.Save(stream, afterMoney);
      return true;
    }

    /// <summary>
    /// Each read passes bRequareByteOrder on to StreamHelper. The first failed read returns false
    /// at once, and fields already read keep their new values.
    /// </summary>
    public bool Load(BinaryReader stream, bool bRequareByteOrder) {
      if (!StreamHelper.Load(stream, out dailyChargeCnt, bRequareByteOrder)) {
        return false;
      }
      if (!StreamHelper.Load(stream, out maxDailyChargeCnt, bRequareByteOrder)) {
        return false;
      }
      if (!StreamHelper.Load(stream, out beforeMoney, bRequareByteOrder)) {
        return false;
      }
      if (!StreamHelper.Load(stream, out chargeMoney, bRequareByteOrder)) {
        return false;
      }
      if (!StreamHelper.Load(stream, out afterMoney, bRequareByteOrder)) {
        return false;
      }
      
      byte optCnt_;
      if (!StreamHelper.Load(stream, out optCnt_, bRequareByteOrder)) {
        return false;
      }
      // Each optional entry starts with a two-byte header whose low three bits give its value
      // type. The value is skipped rather than stored, so optional data never changes the fields.
      for (uint i_opt_=0; i_opt_ < optCnt_; ++i_opt_) {
        UInt16 header_;
        if (!StreamHelper.Load(stream, out header_, bRequareByteOrder)) {
          return false;
        }
        UInt16 typeValue_ = (UInt16)(header_ & 0x7);
        if (typeValue_ == (UInt16)(eProperty.ByteArray1)) {
          StreamHelper.Skip(stream, 1);
        }
        else if (typeValue_ == (UInt16)(eProperty.ByteArray2)) {
          StreamHelper.Skip(stream, 2);
        }
        else if (typeValue_ == (UInt16)(eProperty.ByteArray4)) {
          StreamHelper.Skip(stream, 4);
        }
        else if (typeValue_ == (UInt16)(eProperty.ByteArray8)) {
          StreamHelper.Skip(stream, 8);
        }
        else if (typeValue_ == (UInt16)(eProperty.VariableByteArray)) {
          int valueLen_;
          if (!StreamHelper.Load(stream, out valueLen_, bRequareByteOrder)) {
            return false;
          }
          StreamHelper.Skip(stream, valueLen_);
        }
      }
      return true;
    }

    /// <summary>
    /// Pairs only with SaveWithoutOptional. It reads no option count byte, so on Save output that
    /// byte stays unread in the stream.
    /// </summary>
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
      if (!StreamHelper.Load(stream, out dailyChargeCnt, bRequareByteOrder)) {
        return false;
      }
      if (!StreamHelper.Load(stream, out maxDailyChargeCnt, bRequareByteOrder)) {
        return false;
      }
      if (!StreamHelper.Load(stream, out beforeMoney, bRequareByteOrder)) {
        return false;
      }
      if (!StreamHelper.Load(stream, out chargeMoney, bRequareByteOrder)) {
        return false;
      }
      if (!StreamHelper.Load(stream, out afterMoney, bRequareByteOrder)) {
        return false;
      }
      return true;
    }

    public override string ToString() {
      JsonObjectCollection root = new JsonObjectCollection();
      if (!SaveJSON(root)) {
        return "{}";
      }
      return root.ToString();
    }

    /// <summary>
    /// Counts are written as JSON numbers and the three long amounts as decimal text, so 1500
    /// becomes "1500". It always returns true, so ToString never reaches its "{}" fallback.
    /// </summary>
    public bool SaveJSON(JsonObjectCollection Json_root) {
      Json_root.Add(new JsonNumericValue("dailyChargeCnt", dailyChargeCnt));
      Json_root.Add(new JsonNumericValue("maxDailyChargeCnt", maxDailyChargeCnt));
      Json_root.Add(new JsonStringValue("beforeMoney", beforeMoney.ToString()));
      Json_root.Add(new JsonStringValue("chargeMoney", chargeMoney.ToString()));
      Json_root.Add(new JsonStringValue("afterMoney", afterMoney.ToString()));
      return true;
    }

    public static uint msgid_ = 2758324556;
    public static string msgname_ = "CALVOBEX::Selbelor::DailyChargeInfo";
  }
}
