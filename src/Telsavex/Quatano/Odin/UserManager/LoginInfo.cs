/*
 * Describes one login state (a login flag, last login and logout times, and a location string) as
 * an IDarMsg message. Save writes the four fields in order and then a zero option-count byte. Load
 * reads them back in the same order and then skips any optional entries the count announces.
 * Unlike the fixed-size messages, the length here depends on the encoded size of location.
 * SaveWithoutOptional and LoadWithoutOptional drop the count byte and must be used together.
 */
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.Odin.UserManager
{
public class LoginInfo : IDarMsg {
    public static uint msgid_ = 1424348456;
    public static string msgname_ = "Odin::UserManager::LoginInfo";
    public bool isLogin;
    public int lastLoginTime;
    public int lastLogoutTime;
    /// <summary>
    /// Starts as string.Empty after construction, Init or Clear, so GetLength and SaveJSON see an
    /// empty string rather than null on a fresh instance.
    /// </summary>
    public string location;

    // Constructor
    public LoginInfo()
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
        isLogin = false;
        lastLoginTime = 0;
        lastLogoutTime = 0;
        location = string.Empty;
    }

    public void Clear() {
        isLogin = false;
        lastLoginTime = 0;
        lastLogoutTime = 0;
        location = string.Empty;
    }

    public IDarMsg NewInstance() {
        LoginInfo ret = new LoginInfo();
        return ret;
    }

    /// <summary>
    /// sizeof(bool) is 1 in C#; with an empty location the total is 1 + 4 + 4 + 4 + 0 + 1 = 14, and
    /// each extra encoded byte of location adds one.
    /// </summary>
    public int GetLength() {
        var length = 0;
        length += sizeof(bool);
        length += sizeof(int);
        length += sizeof(int);
        length += sizeof(int);
        // Counts the bytes produced by StreamHelper's shared encoder rather than characters, so a
        // multi-byte character adds more than one.
        length += StreamHelper.defaultEncoder_.GetByteCount(location);

        length += sizeof(byte);
        return length;
    }

    public bool Save(BinaryWriter stream) {
        StreamHelper.Save(stream, isLogin);
        StreamHelper.Save(stream, lastLoginTime);
        StreamHelper.Save(stream, lastLogoutTime);
        // The string is written through the same helper that Load uses to read it back, so both
        // sides share one string encoding.
        StreamHelper.Save(stream, location);
        byte option_parameter_count = 0;
        StreamHelper.Save(stream, option_parameter_count);
        return true;
    }

    public bool SaveWithoutOptional(BinaryWriter stream) {
        StreamHelper.Save(stream, isLogin);
        StreamHelper.Save(stream, lastLoginTime);
        StreamHelper.Save(stream, lastLogoutTime);
        StreamHelper.Save(stream, location);
        return true;
    }

    public bool Load(BinaryReader stream, bool bRequareByteOrder) {
        if (!StreamHelper.Load(stream, out isLogin, bRequareByteOrder)) {
            return false;
        }

        if (!StreamHelper.Load(stream, out lastLoginTime, bRequareByteOrder)) {
            return false;
        }

        if (!StreamHelper.Load(stream, out lastLogoutTime, bRequareByteOrder)) {
            return false;
        }

        // Same order as Save: the string comes after the two ints and before the option count.
        if (!StreamHelper.Load(stream, out location, bRequareByteOrder)) {
            return false;
        }

        byte option_parameter_count = 0;
        if(!StreamHelper.Load(stream, out option_parameter_count, bRequareByteOrder)) {
            return false;
        }

        // Runs zero times for data from this class's Save, and only matters for streams whose
        // writer appended optional entries.
        for(uint i = 0; i < option_parameter_count; ++i) {
            ushort option_header;
            if(!StreamHelper.Load(stream, out option_header, bRequareByteOrder)) {
                return false;
            }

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
        if (!StreamHelper.Load(stream, out isLogin, bRequareByteOrder)) {
            return false;
        }

        if (!StreamHelper.Load(stream, out lastLoginTime, bRequareByteOrder)) {
            return false;
        }

        if (!StreamHelper.Load(stream, out lastLogoutTime, bRequareByteOrder)) {
            return false;
        }

        if (!StreamHelper.Load(stream, out location, bRequareByteOrder)) {
            return false;
        }

        return true;
    }
    /// <summary>
    /// Builds a fresh JSON object on each call and returns "{}" only when SaveJSON returns false,
    /// which the code shown never does.
    /// </summary>
    public override string ToString() {
        JsonObjectCollection json_root = new JsonObjectCollection();
        if(!SaveJSON(json_root)) {
            return "{}";
        }

        return json_root.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root) {

        // Each field maps to the matching JSON kind: the flag as a boolean, both times as numbers
        // and location as a string.
        Json_root.Add(new JsonBooleanValue
                                            ("isLogin", isLogin));
        Json_root.Add(new JsonNumericValue
                                            ("lastLoginTime", lastLoginTime));
        Json_root.Add(new JsonNumericValue
                                            ("lastLogoutTime", lastLogoutTime));
        Json_root.Add(new JsonStringValue
                                            ("location", location));
        return true;
    }
}
}
