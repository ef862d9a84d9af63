/*
 * Defines a request message that carries a sequence number and a nested change-table record, in
 * both binary and JSON form. Save writes seqKey, then the nested record, then a one-byte
 * optional-parameter count. Load reads the same order and skips any optional parameters a sender
 * appended. The WithoutOptional pair leaves out that trailing count byte, so both ends must use
 * the same pair. ToString renders the JSON tree built by SaveJSON.
 */
namespace Telsavex.Quatano.ESS.HostManager
{
    public class ChangeTable_Req : IDarMsg
    {
        /// <summary>
        /// Returned by GetMessageId and GetMessageName. Both fields are public static and not
        /// readonly, so any assignment changes them for every instance.
        /// </summary>
        public static uint msgid_ = 4024922843;
        public static string msgname_ = "ESS::HostManager::ChangeTable_Req";
        public uint seqKey;
        /// <summary>
        /// The field initializer creates this object, which is why Init leaves it alone. Clear
        /// resets it through the record's own Clear.
        /// </summary>
        public Odin.HostManager.ChangeTableInfo changeInfo = new Odin.HostManager.ChangeTableInfo();
        public ChangeTable_Req()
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
            changeInfo.Clear();
        }
        public IDarMsg NewInstance()
        {
            return new ChangeTable_Req();
        }
        public int GetLength()
        {
            // Counts 4 bytes for seqKey, the nested record's own length, and 1 byte for the
            // optional count. A nested length of 10 gives 15. SaveWithoutOptional writes one byte
            // less than this figure.
            int length = 0;
            length += 4; 
            length += changeInfo.GetLength(); 
            length += 1;
            return length;
        }
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            // Only the nested record's result can make Save fail, and by then seqKey is already in
            // the stream.
            if (changeInfo.Save(stream) == false) {
                return false;
            }
            // No optional parameters are ever written, so this count byte is always zero.
            byte num_optional = 0;
            StreamHelper.Save(stream, num_optional);
            return true;
        }
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (changeInfo.Save(stream) == false) {
                return false;
            }
            return true;
        }
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            // On any false return, the fields read before the failure keep their new values.
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) {
                return false;
            }
            if (changeInfo.Load(stream, bRequareByteOrder) == false) {
                return false;
            }
            byte num_optional = 0;
            if (StreamHelper.Load(stream, out num_optional, bRequareByteOrder) == false) {
                return false;
            }
            // Each optional parameter starts with a 2-byte header whose low three bits choose how
            // much payload to skip: 0 skips 1 byte, 1 skips 2, 2 skips 4, 3 skips 8, and 4 reads a
            // 4-byte length and then skips that many bytes. For example, header 0x0012 has low
            // bits 2, so 4 bytes are skipped. Codes 5 to 7 skip no payload.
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
        /// Reads the same fields as Load but expects no count byte, which matches
        /// SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) {
                return false;
            }
            if (changeInfo.Load(stream, bRequareByteOrder) == false) {
                return false;
            }
            return true;
        }
        public override string ToString()
        {
            // Returns the literal {} when the nested record cannot produce its JSON.
            System.Net.Json.JsonObjectCollection json_root = new System.Net.Json.JsonObjectCollection();
            if (SaveJSON(json_root) == false) {
                return "{}";
            }
            return json_root.ToString();
        }
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            {
                // The value is widened to long so that the whole unsigned range fits the numeric
                // JSON value.
                long temp = (long)seqKey;
                Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", temp));
            }
            {
                System.Net.Json.JsonObjectCollection Json_sub = new System.Net.Json.JsonObjectCollection("changeInfo");
                if (changeInfo.SaveJSON(Json_sub) == false) {
                    return false;
                }
                Json_root.Add(Json_sub);
            }
            return true;
        }
    }
}
