/*
 * Defines a response message that holds a sequence number, an error code and a nested change-table
 * record, in both binary and JSON form. The binary layout writes these in that order and ends with
 * an optional-parameter count. Load reads the fields back in the same order, then discards any
 * optional parameters by their encoded size. SaveWithoutOptional and LoadWithoutOptional omit the
 * count byte, so a stream written by one pair cannot be read by the other. SaveJSON places the
 * nested record under its own key.
 */
namespace Telsavex.Quatano.ESS.HostManager
{
    public class ChangeTable_Res : IDarMsg
    {
        public static uint msgid_ = 3752074467;
        public static string msgname_ = "ESS::HostManager::ChangeTable_Res";
        public uint seqKey;
        /// <summary>
        /// Sits in the stream directly after seqKey. Both Init and Clear set it back to 0.
        /// </summary>
        public uint errorCode;
        /// <summary>
        /// Created once with the object. Only Clear resets its contents.
        /// </summary>
        public Odin.HostManager.ChangeTableInfo changeInfo = new Odin.HostManager.ChangeTableInfo();
        public ChangeTable_Res()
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
            errorCode = 0;
        }
        public void Clear()
        {
            seqKey = 0;
            errorCode = 0;
            changeInfo.Clear();
        }
        public IDarMsg NewInstance()
        {
            return new ChangeTable_Res();
        }
        public int GetLength()
        {
            // Counts 4 bytes each for seqKey and errorCode, the record's length, and 1 count byte.
            // With a record length of 10 this gives 19.
            int length = 0;
            length += 4; 
            length += 4; 
            length += changeInfo.GetLength(); 
            length += 1;
            return length;
        }
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            // Both integers are already written when the record fails, so the stream holds a
            // partial message.
            if (changeInfo.Save(stream) == false) {
                return false;
            }
            // This is always zero, because the type has no optional fields to send.
            byte num_optional = 0;
            StreamHelper.Save(stream, num_optional);
            return true;
        }
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            if (changeInfo.Save(stream) == false) {
                return false;
            }
            return true;
        }
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            // Each read must succeed before the next one starts. A failure returns false, with the
            // earlier fields already overwritten.
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) {
                return false;
            }
            if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false) {
                return false;
            }
            if (changeInfo.Load(stream, bRequareByteOrder) == false) {
                return false;
            }
            byte num_optional = 0;
            if (StreamHelper.Load(stream, out num_optional, bRequareByteOrder) == false) {
                return false;
            }
            // The loop runs once per declared optional parameter. The header's low three bits
            // choose the payload size, and any higher bits are ignored.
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
                    // For code 4, a 4-byte signed length comes before the payload. A length of 6
                    // makes this step consume 10 bytes after the header.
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
        /// This is the counterpart of SaveWithoutOptional: it stops after the nested record and
        /// reads no count byte.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) {
                return false;
            }
            if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false) {
                return false;
            }
            if (changeInfo.Load(stream, bRequareByteOrder) == false) {
                return false;
            }
            return true;
        }
        public override string ToString()
        {
            // Falls back to {} if SaveJSON reports a failure from the nested record.
            System.Net.Json.JsonObjectCollection json_root = new System.Net.Json.JsonObjectCollection();
            if (SaveJSON(json_root) == false) {
                return "{}";
            }
            return json_root.ToString();
        }
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            {
                long temp = (long)seqKey;
                Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", temp));
            }
            {
                // Widened to long like seqKey, so that error codes above the signed 32-bit range
                // stay non-negative in JSON.
                long temp = (long)errorCode;
                Json_root.Add(new System.Net.Json.JsonNumericValue("errorCode", temp));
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
