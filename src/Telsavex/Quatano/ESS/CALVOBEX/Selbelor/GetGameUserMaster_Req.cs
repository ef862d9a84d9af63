using System.Net.Json;
using System.IO;
using Telsavex.Quatano.CALVOBEX.Selbelor;

namespace Telsavex.Quatano.ESS.CALVOBEX.Selbelor
{
    public class GetGameUserMaster_Req : IDarMsg
    {
        /// <summary>
        /// Static identifier reported by GetMessageId for every instance.
        /// </summary>
        public static uint msgid_ = 2292508196U;
        public static string msgname_ = "ESS::CALVOBEX::Selbelor::GetGameUserMaster_Req";

        public uint seqKey = new uint();
        public UserKey userKey = new UserKey();

        public GetGameUserMaster_Req()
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
        /// Resets only seqKey; userKey is left alone here and is reset by Clear.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
        }
        public void Clear()
        {
            seqKey = 0;
            userKey.Clear();
        }
        public IDarMsg NewInstance()
        {
            return new GetGameUserMaster_Req();
        }

        /// <summary>
        /// If userKey reports 8 bytes, the total is 4 + 8 + 1 = 13, the last byte being the
        /// optional count that Save writes.
        /// </summary>
        public int GetLength()
        {
            int nLength = 0;

            nLength += sizeof(uint);        // seqKey        
            nLength += userKey.GetLength();        // userKey        

            // optional length (이 field 는 항상 맨 뒤에 추가됨)
            nLength += sizeof(byte);        // optional length

            return nLength;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            // userKey writes its own bytes; a false result stops Save with seqKey already in the
            // stream.
            if (!userKey.Save(stream))
            {
                return false;
            }

            // optional length (이 field 는 항상 맨 뒤에 추가됨)
            byte optionLength = 0;
            StreamHelper.Save(stream, optionLength);

            return true;
        }
        /// <summary>
        /// Writes exactly GetLength() - 1 bytes, omitting the optional count; pair it with
        /// LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (!userKey.Save(stream))
            {
                return false;
            }

            return true;
        }
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }
            if (!userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }

            // optional data length, optional flag
            byte cOptionalNum = 0;
            // Every stream produced by Save carries this byte, so Load needs it present even when
            // no optional data follows.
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

                // Masking with 0x07 keeps the type in the low three bits, so higher flag bits do
                // not change the amount given to Skip.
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
                    // Length-prefixed payload: the int read here is passed to Skip as the byte
                    // count.
                    int nLength = 0;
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
        /// Stops after userKey and reads no count byte, matching the output of SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }
            if (!userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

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
        /// Emits seqKey as a number and userKey as a nested object named userKey, attached only
        /// after its SaveJSON succeeds.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));        // seqKey        
            {
                JsonObjectCollection jsonSubUserKey = new JsonObjectCollection("userKey");

                if (!userKey.SaveJSON(jsonSubUserKey))
                {
                    return false;
                }
                Json_root.Add(jsonSubUserKey);
            }        // userKey        

            return true;
        }
    } // GetGameUserMaster_Req
}
