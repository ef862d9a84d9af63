using System.Net.Json;
using System.IO;
using Telsavex.Quatano.CALVOBEX.Selbelor;

namespace Telsavex.Quatano.ESS.CALVOBEX.Selbelor
{
    public class GetGameUserMaster_Res : IDarMsg
    {
        /// <summary>
        /// Static identifier handed out by GetMessageId; all instances share it.
        /// </summary>
        public static uint msgid_ = 86155151U;
        public static string msgname_ = "ESS::CALVOBEX::Selbelor::GetGameUserMaster_Res";

        public uint seqKey = new uint();
        public uint errorCode = new uint();
        /// <summary>
        /// Created eagerly, so Clear, GetLength, Save and Load can call into it on a freshly
        /// constructed message.
        /// </summary>
        public Odin.UserManager.GameUserMaster gameUserMaster = new Odin.UserManager.GameUserMaster();

        public GetGameUserMaster_Res()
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

        /// <summary>
        /// Resets the two numbers only; the record is reset by Clear.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            errorCode = 0;
        }
        /// <summary>
        /// Full reset before reuse: both numbers go to 0 and the nested record clears itself.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;
            errorCode = 0;
            gameUserMaster.Clear();
        }
        public IDarMsg NewInstance()
        {
            return new GetGameUserMaster_Res();
        }

        /// <summary>
        /// A record reporting 20 bytes gives 4 + 4 + 20 + 1 = 29, the same count that Save writes.
        /// </summary>
        public int GetLength()
        {
            int nLength = 0;

            nLength += sizeof(uint);        // seqKey        
            nLength += sizeof(uint);        // errorCode        
            nLength += gameUserMaster.GetLength();        // gameUserMaster        

            // optional length (이 field 는 항상 맨 뒤에 추가됨)
            nLength += sizeof(byte);        // optional length

            return nLength;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            // On failure, seqKey and errorCode are already written, so the stream holds a partial
            // message.
            if (!gameUserMaster.Save(stream))
            {
                return false;
            }

            // optional length (이 field 는 항상 맨 뒤에 추가됨)
            byte optionLength = 0;
            // A zero count tells the reader that no optional entries follow.
            StreamHelper.Save(stream, optionLength);

            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            if (!gameUserMaster.Save(stream))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Each step returns false on the first failed read; the flag is forwarded unchanged to
        /// every nested and helper call.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
            {
                return false;
            }
            if (!gameUserMaster.Load(stream, bRequareByteOrder))
            {
                return false;
            }

            // optional data length, optional flag
            byte cOptionalNum = 0;
            // Reading this byte is required even when it is zero, since Save always writes it.
            if (!StreamHelper.Load(stream, out cOptionalNum, bRequareByteOrder))
            {
                return false;
            }

            // optional data 의 개수 만큼 loop
            for (uint i = 0; i < cOptionalNum; ++i)
            {
                ushort nOptionalFlag = 0;
                if (!StreamHelper.Load(stream, out nOptionalFlag, bRequareByteOrder))
                {
                    return false;
                }

                // Branch table: types 0, 1, 2 and 3 give Skip 1, 2, 4 and 8 bytes; type 4 reads an
                // int length and gives Skip that many.
                int nReadDataType = (nOptionalFlag & 0x07);
                // data type에 따른 분기
                if (nReadDataType == 0)
                {
                    StreamHelper.Skip(stream, sizeof(byte));
                }
                else if (nReadDataType == 1)
                {
                    StreamHelper.Skip(stream, sizeof(ushort));
                }
                else if (nReadDataType == 2)
                {
                    StreamHelper.Skip(stream, sizeof(uint));
                }
                else if (nReadDataType == 3)
                {
                    StreamHelper.Skip(stream, sizeof(ulong));
                }
                else if (nReadDataType == 4)
                {
                    int nLength = 0;
                    // If the length itself cannot be read, Load returns false instead of skipping
                    // an unknown amount.
                    if (!StreamHelper.Load(stream, out nLength, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, nLength);
                }
            }

            return true;
        }

        /// <summary>
        /// Reads the fixed fields only; use it for data from SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
            {
                return false;
            }
            if (!gameUserMaster.Load(stream, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Falls back to {} if building the JSON fails.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection notifyPacket = new JsonObjectCollection();
            if (!SaveJSON(notifyPacket))
            {
                return "{}";
            }
            return notifyPacket.ToString();
        }

        /// <summary>
        /// Produces seqKey and errorCode as numbers and the record under the key gameUserMaster.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));        // seqKey        
            Json_root.Add(new JsonNumericValue("errorCode", errorCode));        // errorCode        
            {
                JsonObjectCollection jsonSubGameUserMaster = new JsonObjectCollection("gameUserMaster");

                if (!gameUserMaster.SaveJSON(jsonSubGameUserMaster))
                {
                    return false;
                }
                Json_root.Add(jsonSubGameUserMaster);
            }        // gameUserMaster        

            return true;
        }
    } // GetGameUserMaster_Res
}
