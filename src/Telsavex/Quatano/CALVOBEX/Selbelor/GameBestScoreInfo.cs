/*
 * Holds a game identifier, a name and a score, and moves them between fields, a binary stream and
 * JSON using the same IDarMsg pattern. Save writes the three fields in order and then an option
 * count byte of zero. Load reads the fields and skips any optional entries, and the
 * WithoutOptional pair leaves out that byte on both sides. StreamHelper writes the strings, and
 * GetLength sizes them with StreamHelper.defaultEncoder_, so the reported length changes with the
 * current text.
 */
using System;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.Selbelor {
  public class GameBestScoreInfo : IDarMsg {
    public string gameId;
    public string name;
    public long score;

    public GameBestScoreInfo() {
      Init();
    }

    public uint GetMessageId() {
      return msgid_;
    }

    public string GetMessageName() {
      return msgname_;
    }

    /// <summary>
    /// Both strings start as empty rather than null; Clear resets them the same way.
    /// </summary>
    public void Init() {
      gameId = string.Empty;
      name = string.Empty;
      score = 0;
    }

    public void Clear() {
      gameId = string.Empty;
      name = string.Empty;
      score = 0;
    }

    public IDarMsg NewInstance() {
      return new GameBestScoreInfo();
    }

    /// <summary>
    /// Adds 4 before each string's encoded byte count, 8 for the score and 1 for the option count
    /// byte. For example, a gameId of 3 encoded bytes and an empty name give 4+3+4+0+8+1 = 20.
    /// </summary>
    public int GetLength() {
      int len = 0;
      len += 4;
      len += StreamHelper.defaultEncoder_.GetByteCount(gameId);
      len += 4;
      len += StreamHelper.defaultEncoder_.GetByteCount(name);
      len += 8;
      len += 1;
      return len;
    }

    public bool Save(BinaryWriter stream) {
      StreamHelper.Save(stream, gameId);
      StreamHelper.Save(stream, name);
      StreamHelper.Save(stream, score);
      
      // The count is always zero because no optional entries are written, but Load still reads
      // this byte.
      byte optCnt_ = 0;
      StreamHelper.Save(stream, optCnt_);
      return true;
    }

    public bool SaveWithoutOptional(BinaryWriter stream) {
      StreamHelper.Save(stream, gameId);
      StreamHelper.Save(stream, name);
      StreamHelper.Save(stream, score);
      return true;
    }

    public bool Load(BinaryReader stream, bool bRequareByteOrder) {
      // Fields are read in save order, strings first. A failed read returns false at once, and
      // fields read before it stay overwritten.
      if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) {
        return false;
      }
      if (!StreamHelper.Load(stream, out name, bRequareByteOrder)) {
        return false;
      }
      if (!StreamHelper.Load(stream, out score, bRequareByteOrder)) {
        return false;
      }
      
      byte optCnt_;
      if (!StreamHelper.Load(stream, out optCnt_, bRequareByteOrder)) {
        return false;
      }
      // Each optional entry starts with a two-byte header whose low three bits decide how many
      // value bytes to skip. Nothing from these entries is stored.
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
    /// Reads only the three fields, which matches SaveWithoutOptional output with no option count
    /// byte.
    /// </summary>
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
      if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) {
        return false;
      }
      if (!StreamHelper.Load(stream, out name, bRequareByteOrder)) {
        return false;
      }
      if (!StreamHelper.Load(stream, out score, bRequareByteOrder)) {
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
    /// The score is written as decimal text rather than a JSON number, so 1200 becomes "1200". It
    /// always returns true.
    /// </summary>
    public bool SaveJSON(JsonObjectCollection Json_root) {
      Json_root.Add(new JsonStringValue("gameId", gameId));
      Json_root.Add(new JsonStringValue("name", name));
      Json_root.Add(new JsonStringValue("score", score.ToString()));
      return true;
    }

    public static uint msgid_ = 1298149618;
    public static string msgname_ = "CALVOBEX::Selbelor::GameBestScoreInfo";
  }
}
