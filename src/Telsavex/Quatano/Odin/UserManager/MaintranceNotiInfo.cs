/*
 * An IDarMsg message with no fields, whose only binary content is the option-count byte that Save
 * writes as zero. Load reads that byte and skips any optional entries it announces, so it can
 * accept streams that carry extra data. The WithoutOptional pair writes and reads nothing, and
 * ToString always gives an empty JSON object.
 */
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.Odin.UserManager
{
public class MaintranceNotiInfo : IDarMsg {
    public static uint msgid_ = 3440141713;
    public static string msgname_ = "Odin::UserManager::MaintranceNotiInfo";

    // Constructor
    public MaintranceNotiInfo()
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
    }

    public void Clear() {
    }

    public IDarMsg NewInstance() {
        MaintranceNotiInfo ret = new MaintranceNotiInfo();
        return ret;
    }

    /// <summary>
    /// With no fields, the length is just the one count byte.
    /// </summary>
    public int GetLength() {
        var length = 0;

        length += sizeof(byte);
        return length;
    }

    public bool Save(BinaryWriter stream) {
        byte option_parameter_count = 0;
        StreamHelper.Save(stream, option_parameter_count);
        return true;
    }

    /// <summary>
    /// Writes zero bytes, so a message saved this way is empty on the wire.
    /// </summary>
    public bool SaveWithoutOptional(BinaryWriter stream) {
        return true;
    }

    /// <summary>
    /// The whole payload is the option section: a count byte, then a two-byte header and body for
    /// each counted entry.
    /// </summary>
    public bool Load(BinaryReader stream, bool bRequareByteOrder) {
        byte option_parameter_count = 0;
        if(!StreamHelper.Load(stream, out option_parameter_count, bRequareByteOrder)) {
            return false;
        }

        for(uint i = 0; i < option_parameter_count; ++i) {
            ushort option_header;
            if(!StreamHelper.Load(stream, out option_header, bRequareByteOrder)) {
                return false;
            }

            // Mask 7 keeps the low three bits, so a header of 0x000A gives type 2 and a 4-byte
            // skip.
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
    /// Consumes nothing from the stream and always succeeds.
    /// </summary>
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
        return true;
    }
    public override string ToString() {
        JsonObjectCollection json_root = new JsonObjectCollection();
        if(!SaveJSON(json_root)) {
            return "{}";
        }

        return json_root.ToString();
    }

    /// <summary>
    /// Adds nothing to the JSON object, so ToString yields an empty object.
    /// </summary>
    public bool SaveJSON(JsonObjectCollection Json_root) {
        return true;
    }
}
}
