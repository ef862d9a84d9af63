/*
 * Pairs an accountSite value with a loginUserCnt count as a fixed-size IDarMsg message. Save
 * writes both ints and then a zero option-count byte. Load reads the two ints back in the same
 * order and then skips any optional entries a sender added. The WithoutOptional variants leave out
 * the count byte. Init and Clear reset both values to zero.
 */
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.Odin.UserManager
{
public class LoginUserInfo : IDarMsg {
    public static uint msgid_ = 4262239300;
    public static string msgname_ = "Odin::UserManager::LoginUserInfo";
    public int accountSite;
    public int loginUserCnt;

    // Constructor
    public LoginUserInfo()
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
        accountSite = 0;
        loginUserCnt = 0;
    }

    public void Clear() {
        accountSite = 0;
        loginUserCnt = 0;
    }

    public IDarMsg NewInstance() {
        LoginUserInfo ret = new LoginUserInfo();
        return ret;
    }

    /// <summary>
    /// Two 4-byte ints plus the 1-byte option count give 9 bytes, matching what Save writes.
    /// </summary>
    public int GetLength() {
        var length = 0;
        length += sizeof(int);
        length += sizeof(int);

        length += sizeof(byte);
        return length;
    }

    public bool Save(BinaryWriter stream) {
        StreamHelper.Save(stream, accountSite);
        StreamHelper.Save(stream, loginUserCnt);
        // The count byte is always zero here, so Load on this output reads exactly 9 bytes.
        byte option_parameter_count = 0;
        StreamHelper.Save(stream, option_parameter_count);
        return true;
    }

    /// <summary>
    /// Writes 8 bytes; reading them with Load instead of LoadWithoutOptional would expect a ninth
    /// byte.
    /// </summary>
    public bool SaveWithoutOptional(BinaryWriter stream) {
        StreamHelper.Save(stream, accountSite);
        StreamHelper.Save(stream, loginUserCnt);
        return true;
    }

    /// <summary>
    /// Returns false as soon as any read fails; accountSite may already hold a new value when
    /// loginUserCnt fails.
    /// </summary>
    public bool Load(BinaryReader stream, bool bRequareByteOrder) {
        if (!StreamHelper.Load(stream, out accountSite, bRequareByteOrder)) {
            return false;
        }

        if (!StreamHelper.Load(stream, out loginUserCnt, bRequareByteOrder)) {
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

            // Header 0x0004 gives type 4, so an int length follows; header 0x0009 gives 9 & 7 = 1,
            // so 2 bytes are skipped.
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
    /// Reads only the two ints and leaves the stream right after them.
    /// </summary>
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
        if (!StreamHelper.Load(stream, out accountSite, bRequareByteOrder)) {
            return false;
        }

        if (!StreamHelper.Load(stream, out loginUserCnt, bRequareByteOrder)) {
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

        // Both ints go out as JSON numbers, so a count of 12 appears as 12.
        Json_root.Add(new JsonNumericValue
                                            ("accountSite", accountSite));
        Json_root.Add(new JsonNumericValue
                                            ("loginUserCnt", loginUserCnt));
        return true;
    }
}
}
