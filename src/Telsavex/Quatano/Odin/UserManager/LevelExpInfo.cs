/*
 * Holds three values (level, baseExp, reward) as an IDarMsg message that can be written to a
 * binary stream, read back from one, or rendered as JSON. Save writes the fields in declaration
 * order, then a one-byte count of optional parameters, which is always zero here. Load reads the
 * fields in the same order and then skips any optional entries a sender appended. The
 * WithoutOptional pair drops that count byte, so each writer must be matched with its own reader.
 */
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.Odin.UserManager
{
public class LevelExpInfo : IDarMsg {
    public static uint msgid_ = 634797581;
    public static string msgname_ = "Odin::UserManager::LevelExpInfo";
    public int level;
    public long baseExp;
    public long reward;

    // Constructor
    public LevelExpInfo()
    {
        Init();
    }

    public uint GetMessageId() {
        return msgid_;
    }

    public string GetMessageName() {
        return msgname_;
    }

    public void Init() {
        level = 0;
        baseExp = 0;
        reward = 0;
    }

    public void Clear() {
        level = 0;
        baseExp = 0;
        reward = 0;
    }

    public IDarMsg NewInstance() {
        LevelExpInfo ret = new LevelExpInfo();
        return ret;
    }

    /// <summary>
    /// Sums the fixed wire size of Save's output: 4 bytes for the int, 8 for each long and 1 for
    /// the trailing option count, giving 4 + 8 + 8 + 1 = 21.
    /// </summary>
    public int GetLength() {
        var length = 0;
        length += sizeof(int);
        length += sizeof(long);
        length += sizeof(long);

        length += sizeof(byte);
        return length;
    }

    public bool Save(BinaryWriter stream) {
        StreamHelper.Save(stream, level);
        StreamHelper.Save(stream, baseExp);
        StreamHelper.Save(stream, reward);
        byte option_parameter_count = 0;
        StreamHelper.Save(stream, option_parameter_count);
        return true;
    }

    /// <summary>
    /// Writes the same three fields as Save but no count byte, so the output is 20 bytes and only
    /// LoadWithoutOptional reads it correctly.
    /// </summary>
    public bool SaveWithoutOptional(BinaryWriter stream) {
        StreamHelper.Save(stream, level);
        StreamHelper.Save(stream, baseExp);
        StreamHelper.Save(stream, reward);
        return true;
    }

    public bool Load(BinaryReader stream, bool bRequareByteOrder) {
        // Each read fails fast and returns false at once; fields read before the failure keep
        // their newly loaded values.
        if (!StreamHelper.Load(stream, out level, bRequareByteOrder)) {
            return false;
        }

        if (!StreamHelper.Load(stream, out baseExp, bRequareByteOrder)) {
            return false;
        }

        if (!StreamHelper.Load(stream, out reward, bRequareByteOrder)) {
            return false;
        }

        byte option_parameter_count = 0;
        if(!StreamHelper.Load(stream, out option_parameter_count, bRequareByteOrder)) {
            return false;
        }

        for(uint i = 0; i < option_parameter_count; ++i) {
            ushort option_header;
            if(!StreamHelper.Load(stream, out option_header, bRequareByteOrder)) {
                return false;
            }

            // The low three bits of the header pick how much to skip: types 0 to 3 skip 1, 2, 4 or
            // 8 bytes, type 4 reads an int length and skips that many, and types 5 to 7 read
            // nothing more.
            ushort option_type = (ushort)(option_header & 7);
            if(option_type == 0) {
                StreamHelper.Skip(stream, 1);
            }
            else if(option_type == 1) {
                StreamHelper.Skip(stream, 2);
            }
            else if(option_type == 2) {
                StreamHelper.Skip(stream, 4);
            }
            else if(option_type == 3) {
                StreamHelper.Skip(stream, 8);
            }
            else if(option_type == 4) {
                int length = 0;
                if(!StreamHelper.Load(stream, out length, bRequareByteOrder)) {
                    return false;
                }

                StreamHelper.Skip(stream, length);
            }
        }
        return true;
    }

    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
        if (!StreamHelper.Load(stream, out level, bRequareByteOrder)) {
            return false;
        }

        if (!StreamHelper.Load(stream, out baseExp, bRequareByteOrder)) {
            return false;
        }

        if (!StreamHelper.Load(stream, out reward, bRequareByteOrder)) {
            return false;
        }

        return true;
    }
    public override string ToString() {
        JsonObjectCollection json_root = new JsonObjectCollection();
        if(!SaveJSON(json_root)) {
            return "{}";
        }

        return json_root.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root) {

        // The int goes out as a JSON number while both longs go out as decimal strings, so a
        // baseExp of 1500 appears as "1500".
        Json_root.Add(new JsonNumericValue
                                            ("level", level));
        Json_root.Add(new JsonStringValue
                                            ("baseExp", baseExp.ToString()));
        Json_root.Add(new JsonStringValue
                                            ("reward", reward.ToString()));
        return true;
    }
}
}
