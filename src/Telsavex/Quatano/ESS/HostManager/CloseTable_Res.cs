/*
 * Defines a response message carrying a sequence number, an error code, a 64-bit table identifier
 * and a nested table record. In the binary form these fields come in that order and are followed
 * by an optional-parameter count. Load mirrors Save and skips trailing optional parameters by the
 * size coded in each header. The WithoutOptional variants drop that count byte. In JSON, the
 * identifier is written as text, while the two 32-bit fields are written as numbers.
 */
namespace Telsavex.Quatano.ESS.HostManager
{
    public class CloseTable_Res : IDarMsg
    {
        public static uint msgid_ = 1559664820;
        public static string msgname_ = "ESS::HostManager::CloseTable_Res";
        public uint seqKey;
        public uint errorCode;
        /// <summary>
        /// A signed 64-bit value, so it takes 8 bytes in the stream and GetLength counts it that
        /// way.
        /// </summary>
        public long tableUid;
        /// <summary>
        /// Built by the field initializer. Init does not touch it, but Clear empties it.
        /// </summary>
        public Odin.HostManager.TableInfo closeTableInfo = new Odin.HostManager.TableInfo();
        public CloseTable_Res()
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
            tableUid = 0;
        }
        public void Clear()
        {
            seqKey = 0;
            errorCode = 0;
            tableUid = 0;
            closeTableInfo.Clear();
        }
        public IDarMsg NewInstance()
        {
            return new CloseTable_Res();
        }
        public int GetLength()
        {
            // The fixed part is 4 + 4 + 8 = 16 bytes, plus the record's length, plus 1 count byte.
            // A record length of 20 therefore gives 37.
            int length = 0;
            length += 4; 
            length += 4; 
            length += 8; 
            length += closeTableInfo.GetLength(); 
            length += 1;
            return length;
        }
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            StreamHelper.Save(stream, tableUid);
            // A false result here means everything before the record has already been written.
            if (closeTableInfo.Save(stream) == false) {
                return false;
            }
            // The count byte is fixed at zero, because no optional parameters are produced.
            byte num_optional = 0;
            StreamHelper.Save(stream, num_optional);
            return true;
        }
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            StreamHelper.Save(stream, tableUid);
            if (closeTableInfo.Save(stream) == false) {
                return false;
            }
            return true;
        }
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            // The fields are read in exactly the order Save writes them. Changing the order on one
            // side alone would shift every later field.
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) {
                return false;
            }
            if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false) {
                return false;
            }
            if (StreamHelper.Load(stream, out tableUid, bRequareByteOrder) == false) {
                return false;
            }
            if (closeTableInfo.Load(stream, bRequareByteOrder) == false) {
                return false;
            }
            byte num_optional = 0;
            if (StreamHelper.Load(stream, out num_optional, bRequareByteOrder) == false) {
                return false;
            }
            // Walks the optional parameters so the stream ends up just past this message. The low
            // three bits of each 2-byte header give the size code: 0 to 3 mean fixed widths of 1,
            // 2, 4 and 8 bytes, and 4 means a length-prefixed block.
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
                    // A header with size code 4, such as 0x0024, is followed by a 4-byte length.
                    // If that length is 12, the next 12 bytes are skipped.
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
        /// Reads everything Load reads except the count byte and the optional parameters.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) {
                return false;
            }
            if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false) {
                return false;
            }
            if (StreamHelper.Load(stream, out tableUid, bRequareByteOrder) == false) {
                return false;
            }
            if (closeTableInfo.Load(stream, bRequareByteOrder) == false) {
                return false;
            }
            return true;
        }
        public override string ToString()
        {
            // Gives {} instead of partial JSON when the nested record fails.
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
                long temp = (long)errorCode;
                Json_root.Add(new System.Net.Json.JsonNumericValue("errorCode", temp));
            }
            {
                // Written as a string built with long.ToString rather than as a number. For
                // example, 42 becomes "42" in the output.
                Json_root.Add(new System.Net.Json.JsonStringValue("tableUid", tableUid.ToString()));
            }
            {
                // The nested record fills its own collection, which is added to the root only if
                // that fill succeeded.
                System.Net.Json.JsonObjectCollection Json_sub = new System.Net.Json.JsonObjectCollection("closeTableInfo");
                if (closeTableInfo.SaveJSON(Json_sub) == false) {
                    return false;
                }
                Json_root.Add(Json_sub);
            }
            return true;
        }
    }
}
