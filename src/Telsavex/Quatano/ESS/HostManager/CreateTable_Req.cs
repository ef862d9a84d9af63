/*
 * Defines a request message that carries a sequence number and a nested create-table record. Save
 * and Load use the same field order, seqKey then the record, followed by a one-byte
 * optional-parameter count. On reading, Load discards any optional parameters whose headers follow
 * that count. The WithoutOptional methods use the same layout without the count byte, and ToString
 * returns the JSON produced by SaveJSON.
 */
namespace Telsavex.Quatano.ESS.HostManager
{
    public class CreateTable_Req : IDarMsg
    {
        public static uint msgid_ = 1686398389;
        public static string msgname_ = "ESS::HostManager::CreateTable_Req";
        public uint seqKey;
        /// <summary>
        /// Not reset by Init, because the field initializer supplies a fresh object. Clear resets
        /// it.
        /// </summary>
        public Odin.HostManager.CreateTableInfo createInfo = new Odin.HostManager.CreateTableInfo();
        public CreateTable_Req()
        {
            Init();
        }
        public uint GetMessageId()
        {
            return msgid_;
        }
        public string GetMessageName()
        {
            return msgname_;
        }
        public void Init()
        {
            seqKey = 0;
        }
        public void Clear()
        {
            seqKey = 0;
            createInfo.Clear();
        }
        /// <summary>
        /// Hands back a new object whose fields are at their defaults, which is independent of this
        /// instance.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new CreateTable_Req();
        }
        public int GetLength()
        {
            // Counts 4 bytes for seqKey, the nested length, and 1 count byte. With a nested length
            // of 30 the total is 35.
            int length = 0;
            length += 4; 
            length += createInfo.GetLength(); 
            length += 1;
            return length;
        }
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            // The stream already holds seqKey if this check fails.
            if (createInfo.Save(stream) == false) {
                return false;
            }
            // Written as zero, so a reader's skip loop never runs on this type's own output.
            byte num_optional = 0;
            StreamHelper.Save(stream, num_optional);
            return true;
        }
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (createInfo.Save(stream) == false) {
                return false;
            }
            return true;
        }
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            // The byte-order flag is passed unchanged to every field read and to the nested
            // record's Load.
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) {
                return false;
            }
            if (createInfo.Load(stream, bRequareByteOrder) == false) {
                return false;
            }
            byte num_optional = 0;
            if (StreamHelper.Load(stream, out num_optional, bRequareByteOrder) == false) {
                return false;
            }
            // The 2-byte header's low three bits give the skip size: code 0 skips 1 byte, 1 skips
            // 2, 2 skips 4, 3 skips 8, and 4 skips a block whose 4-byte length comes first. With a
            // count of 2 and headers coded 1 and 3, the loop skips 2 + 2 and then 2 + 8 bytes.
            for (uint idx = 0; idx < num_optional; idx++) {
                ushort parameter_tl = 0;
                if (StreamHelper.Load(stream, out parameter_tl, bRequareByteOrder) == false) {
                    return false;
                }
                ushort len = (ushort)(parameter_tl & 0x07);
                if (len == 0) {
                    StreamHelper.Skip(stream, 1);
                }
                else if (len == 1) {
                    StreamHelper.Skip(stream, 2);
                }
                else if (len == 2) {
                    StreamHelper.Skip(stream, 4);
                }
                else if (len == 3) {
                    StreamHelper.Skip(stream, 8);
                }
                else if (len == 4) {
                    int strlen = 0;
                    if (StreamHelper.Load(stream, out strlen, bRequareByteOrder) == false) {
                        return false;
                    }
                    StreamHelper.Skip(stream, strlen);
                }
            }
            return true;
        }
        /// <summary>
        /// Reads no count byte, so it can read only streams written by SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) {
                return false;
            }
            if (createInfo.Load(stream, bRequareByteOrder) == false) {
                return false;
            }
            return true;
        }
        public override string ToString()
        {
            // Produces {} when the nested record's JSON cannot be built.
            System.Net.Json.JsonObjectCollection json_root = new System.Net.Json.JsonObjectCollection();
            if (SaveJSON(json_root) == false) {
                return "{}";
            }
            return json_root.ToString();
        }
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            {
                // The value is widened to long so the unsigned value keeps its full range in JSON.
                long temp = (long)seqKey;
                Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", temp));
            }
            {
                System.Net.Json.JsonObjectCollection Json_sub = new System.Net.Json.JsonObjectCollection("createInfo");
                if (createInfo.SaveJSON(Json_sub) == false) {
                    return false;
                }
                Json_root.Add(Json_sub);
            }
            return true;
        }
    }
}
