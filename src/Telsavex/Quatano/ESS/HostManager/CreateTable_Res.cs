/*
 * Defines a response message with a sequence number, an error code and a nested create-table
 * result, in binary and JSON form. The binary layout writes seqKey, errorCode and the result in
 * order, then one byte counting optional parameters. Load reads these back and skips any optional
 * parameters by the size code in each header. The WithoutOptional pair uses the same layout minus
 * that count byte. SaveJSON writes the two integers as numbers and the result as a nested object.
 */
namespace Telsavex.Quatano.ESS.HostManager
{
    public class CreateTable_Res : IDarMsg
    {
        public static uint msgid_ = 3843675665;
        public static string msgname_ = "ESS::HostManager::CreateTable_Res";
        public uint seqKey;
        /// <summary>
        /// Read and written between seqKey and the result record. Init and Clear both set it to 0.
        /// </summary>
        public uint errorCode;
        /// <summary>
        /// Constructed with the message and emptied only by Clear, not by Init.
        /// </summary>
        public Odin.HostManager.CreateTableResult result = new Odin.HostManager.CreateTableResult();
        public CreateTable_Res()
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
            result.Clear();
        }
        public IDarMsg NewInstance()
        {
            return new CreateTable_Res();
        }
        public int GetLength()
        {
            // The two 4-byte integers, the result's length, and 1 count byte. A result length of
            // 12 gives 4 + 4 + 12 + 1 = 21.
            int length = 0;
            length += 4; 
            length += 4; 
            length += result.GetLength(); 
            length += 1;
            return length;
        }
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            // When the result fails to save, the two integers have already been written.
            if (result.Save(stream) == false) {
                return false;
            }
            // No optional parameters exist for this type, so this byte is always zero.
            byte num_optional = 0;
            StreamHelper.Save(stream, num_optional);
            return true;
        }
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            if (result.Save(stream) == false) {
                return false;
            }
            return true;
        }
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            // Any failed read returns false at once. Fields read before it stay changed, and the
            // stream is left mid-message.
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) {
                return false;
            }
            if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false) {
                return false;
            }
            if (result.Load(stream, bRequareByteOrder) == false) {
                return false;
            }
            byte num_optional = 0;
            if (StreamHelper.Load(stream, out num_optional, bRequareByteOrder) == false) {
                return false;
            }
            // Each optional parameter is a 2-byte header plus a payload whose size comes from the
            // header's low three bits. A header coded 0 consumes 3 bytes in total, and one coded 3
            // consumes 10.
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
                    // Size code 4 means a 4-byte length comes first and that many bytes follow.
                    // The loop then moves on to the next header.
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
        /// Stops right after the result record, which matches SaveWithoutOptional's output.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) {
                return false;
            }
            if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false) {
                return false;
            }
            if (result.Load(stream, bRequareByteOrder) == false) {
                return false;
            }
            return true;
        }
        public override string ToString()
        {
            // Returns {} if the result cannot write its JSON.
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
                // The result is written into a collection named "result", which is added to the
                // root only if that write succeeded.
                System.Net.Json.JsonObjectCollection Json_sub = new System.Net.Json.JsonObjectCollection("result");
                if (result.SaveJSON(Json_sub) == false) {
                    return false;
                }
                Json_root.Add(Json_sub);
            }
            return true;
        }
    }
}
