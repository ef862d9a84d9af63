/*
 * Carries seven level and experience values as an IDarMsg message with binary and JSON forms. Save
 * and Load share one fixed field order: addLevelExp, exp, addLevel, level, minLevelExp,
 * maxLevelExp, levelUpReward. Save follows the fields with a zero option-count byte, and Load
 * consumes that byte and skips any optional entries it announces. SaveWithoutOptional and
 * LoadWithoutOptional use the same field order without the count byte, and a stream must be read
 * with the method that matches how it was written. Init and Clear both zero every field.
 */
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.Odin.UserManager
{
public class LevelExpResult : IDarMsg {
    /// <summary>
    /// Static message identity, returned unchanged by GetMessageId and GetMessageName for every
    /// instance.
    /// </summary>
    public static uint msgid_ = 3675555492;
    public static string msgname_ = "Odin::UserManager::LevelExpResult";
    public long addLevelExp;
    public long exp;
    public int addLevel;
    public int level;
    public long minLevelExp;
    public long maxLevelExp;
    public long levelUpReward;

    // Constructor
    public LevelExpResult()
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
        addLevelExp = 0;
        exp = 0;
        addLevel = 0;
        level = 0;
        minLevelExp = 0;
        maxLevelExp = 0;
        levelUpReward = 0;
    }

    public void Clear() {
        addLevelExp = 0;
        exp = 0;
        addLevel = 0;
        level = 0;
        minLevelExp = 0;
        maxLevelExp = 0;
        levelUpReward = 0;
    }

    public IDarMsg NewInstance() {
        LevelExpResult ret = new LevelExpResult();
        return ret;
    }

    /// <summary>
    /// Mirrors Save's layout field by field: five longs at 8 bytes, two ints at 4 and one count
    /// byte, so 40 + 8 + 1 = 49.
    /// </summary>
    public int GetLength() {
        var length = 0;
        length += sizeof(long);
        length += sizeof(long);
        length += sizeof(int);
        length += sizeof(int);
        length += sizeof(long);
        length += sizeof(long);
        length += sizeof(long);

        length += sizeof(byte);
        return length;
    }

    /// <summary>
    /// Reordering these writes changes the wire layout; Load, LoadWithoutOptional and GetLength all
    /// assume this exact sequence.
    /// </summary>
    public bool Save(BinaryWriter stream) {
        StreamHelper.Save(stream, addLevelExp);
        StreamHelper.Save(stream, exp);
        StreamHelper.Save(stream, addLevel);
        StreamHelper.Save(stream, level);
        StreamHelper.Save(stream, minLevelExp);
        StreamHelper.Save(stream, maxLevelExp);
        StreamHelper.Save(stream, levelUpReward);
        // No optional parameters are ever emitted, so a reader's option loop runs zero times for
        // data written here.
        byte option_parameter_count = 0;
        StreamHelper.Save(stream, option_parameter_count);
        return true;
    }

    /// <summary>
    /// Produces 48 bytes, one fewer than GetLength reports, because the count byte is left out.
    /// </summary>
    public bool SaveWithoutOptional(BinaryWriter stream) {
        StreamHelper.Save(stream, addLevelExp);
        StreamHelper.Save(stream, exp);
        StreamHelper.Save(stream, addLevel);
        StreamHelper.Save(stream, level);
        StreamHelper.Save(stream, minLevelExp);
        StreamHelper.Save(stream, maxLevelExp);
        StreamHelper.Save(stream, levelUpReward);
        return true;
    }

    public bool Load(BinaryReader stream, bool bRequareByteOrder) {
        // Any failed read returns false immediately; earlier fields have already been overwritten
        // by then.
        if (!StreamHelper.Load(stream, out addLevelExp, bRequareByteOrder)) {
            return false;
        }

        if (!StreamHelper.Load(stream, out exp, bRequareByteOrder)) {
            return false;
        }

        if (!StreamHelper.Load(stream, out addLevel, bRequareByteOrder)) {
            return false;
        }

        if (!StreamHelper.Load(stream, out level, bRequareByteOrder)) {
            return false;
        }

        if (!StreamHelper.Load(stream, out minLevelExp, bRequareByteOrder)) {
            return false;
        }

        if (!StreamHelper.Load(stream, out maxLevelExp, bRequareByteOrder)) {
            return false;
        }

        if (!StreamHelper.Load(stream, out levelUpReward, bRequareByteOrder)) {
            return false;
        }

        byte option_parameter_count = 0;
        if(!StreamHelper.Load(stream, out option_parameter_count, bRequareByteOrder)) {
            return false;
        }

        // The count is a byte, so at most 255 optional entries are skipped; each entry starts with
        // a two-byte header.
        for(uint i = 0; i < option_parameter_count; ++i) {
            ushort option_header;
            if(!StreamHelper.Load(stream, out option_header, bRequareByteOrder)) {
                return false;
            }

            // Only the low three bits matter: a header of 0x0013 gives 0x13 & 7 = 3, so 8 bytes
            // are skipped.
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

    /// <summary>
    /// Reads exactly the 48 bytes SaveWithoutOptional writes and expects no count byte after them.
    /// </summary>
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
        if (!StreamHelper.Load(stream, out addLevelExp, bRequareByteOrder)) {
            return false;
        }

        if (!StreamHelper.Load(stream, out exp, bRequareByteOrder)) {
            return false;
        }

        if (!StreamHelper.Load(stream, out addLevel, bRequareByteOrder)) {
            return false;
        }

        if (!StreamHelper.Load(stream, out level, bRequareByteOrder)) {
            return false;
        }

        if (!StreamHelper.Load(stream, out minLevelExp, bRequareByteOrder)) {
            return false;
        }

        if (!StreamHelper.Load(stream, out maxLevelExp, bRequareByteOrder)) {
            return false;
        }

        if (!StreamHelper.Load(stream, out levelUpReward, bRequareByteOrder)) {
            return false;
        }

        return true;
    }
    /// <summary>
    /// Falls back to "{}" when SaveJSON reports failure; the SaveJSON shown here always returns
    /// true.
    /// </summary>
    public override string ToString() {
        JsonObjectCollection json_root = new JsonObjectCollection();
        if(!SaveJSON(json_root)) {
            return "{}";
        }

        return json_root.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root) {

        // Long fields are written as decimal strings and int fields as JSON numbers, so exp 2500
        // becomes "2500" while level 3 stays 3.
        Json_root.Add(new JsonStringValue
                                            ("addLevelExp", addLevelExp.ToString()));
        Json_root.Add(new JsonStringValue
                                            ("exp", exp.ToString()));
        Json_root.Add(new JsonNumericValue
                                            ("addLevel", addLevel));
        Json_root.Add(new JsonNumericValue
                                            ("level", level));
        Json_root.Add(new JsonStringValue
                                            ("minLevelExp", minLevelExp.ToString()));
        Json_root.Add(new JsonStringValue
                                            ("maxLevelExp", maxLevelExp.ToString()));
        Json_root.Add(new JsonStringValue
                                            ("levelUpReward", levelUpReward.ToString()));
        return true;
    }
}
}
