/*
 * Carries a jackpot relay record, made of two strings, a 32-bit channel code and a 64-bit reserve
 * amount, between a binary stream form and a JSON text form. Save writes the four fields in order
 * and then a zero optional-field count. Load reads the four fields in the same order, then reads
 * that count and skips each optional entry. The WithoutOptional pair leaves out the trailing
 * count, so data must be read with the method that matches how it was written. GetLength predicts
 * the size of Save's output.
 */
using System;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    /// <summary>
    /// 잭팟 중계 응답 구조체
    /// </summary>
    public class JackpotSubInfo : IDarMsg
    {
        public static uint msgid_ = 3946658810;
        public static string msgname_ = "CALVOBEX::CasinoStar::JackpotSubInfo";
        public String gameType;
        public String gameId;
        public Int32 channelCode;
        public Int64 reserveMoney;

        public JackpotSubInfo()
        {
            Init();
        }

        public UInt32 GetMessageId()
        {
            return msgid_;
        }

        public String GetMessageName()
        {
            return msgname_;
        }

        public void Init()
        {
            gameType = String.Empty;
            gameId = String.Empty;
            channelCode = 0;
            reserveMoney = 0;
        }

        public void Clear()
        {
            // Resets to the same values as Init, so one instance can be reused for another
            // message.
            gameType = String.Empty;
            gameId = String.Empty;
            channelCode = 0;
            reserveMoney = 0;
        }

        public IDarMsg NewInstance()
        {
            return new JackpotSubInfo();
        }

        public Int32 GetLength()
        {
            // Matches Save byte for byte: each string takes a 4-byte prefix plus its bytes under
            // StreamHelper's default encoder, then 4 for channelCode, 8 for reserveMoney and 1 for
            // the optional count. With gameType "ab" and gameId "x" in a one-byte-per-character
            // encoding, that is 4+2+4+1+4+8+1 = 24. SaveWithoutOptional writes one byte less than
            // this.
            Int32 nRet = 0;
            nRet += 4; // bufferSize
            nRet += StreamHelper.defaultEncoder_.GetByteCount(gameType);
            nRet += 4; // bufferSize
            nRet += StreamHelper.defaultEncoder_.GetByteCount(gameId);
            nRet += 4; // data
            nRet += 8; // data
            nRet += 1; // optionalFieldSize
            return nRet;
        }

        public Boolean Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, gameType);
            StreamHelper.Save(stream, gameId);
            StreamHelper.Save(stream, channelCode);
            StreamHelper.Save(stream, reserveMoney);
            // The count is always zero here, so a reader using Load finds no optional entries
            // after it.
            Byte optionalFieldSize = 0;
            StreamHelper.Save(stream, optionalFieldSize);
            return true;
        }

        public Boolean SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, gameType);
            StreamHelper.Save(stream, gameId);
            StreamHelper.Save(stream, channelCode);
            StreamHelper.Save(stream, reserveMoney);
            return true;
        }

        public Boolean Load(BinaryReader stream, Boolean bRequareByteOrder)
        {
            // Each field is filled in place as it is read, so a false return leaves the object
            // partly loaded.
            if (false == StreamHelper.Load(stream, out gameType, bRequareByteOrder))
            {
                return false;
            }
            if (false == StreamHelper.Load(stream, out gameId, bRequareByteOrder))
            {
                return false;
            }
            if (false == StreamHelper.Load(stream, out channelCode, bRequareByteOrder))
            {
                return false;
            }
            if (false == StreamHelper.Load(stream, out reserveMoney, bRequareByteOrder))
            {
                return false;
            }
            Byte optionalFieldSize = 0;
            if (false == StreamHelper.Load(stream, out optionalFieldSize, bRequareByteOrder))
            {
                return false;
            }
            // Optional entries are stepped over, not stored. Each one starts with a 16-bit header
            // whose low three bits pick the payload size: 0 means one byte, 1 two, 2 four, 3
            // eight, and 4 a 32-bit length followed by that many bytes. For example, header 0x0012
            // has low bits 2, so four bytes are skipped. Values 5 to 7 skip nothing after the
            // header.
            for (UInt32 i = 0; i < optionalFieldSize; ++i)
            {
                UInt16 header = 0;
                if (false == StreamHelper.Load(stream, out header, bRequareByteOrder))
                {
                    return false;
                }

                UInt16 var_type = (UInt16)((header & 7));
                if (var_type == 0)
                {
                    StreamHelper.Skip(stream, sizeof(bool));
                }
                else if (var_type == 1)
                {
                    StreamHelper.Skip(stream, sizeof(UInt16));
                }
                else if (var_type == 2)
                {
                    StreamHelper.Skip(stream, sizeof(UInt32));
                }
                else if (var_type == 3)
                {
                    StreamHelper.Skip(stream, sizeof(UInt64));
                }
                else if (var_type == 4)
                {
                    Int32 sizeOfData = 0;
                    if (false == StreamHelper.Load(stream, out sizeOfData, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, sizeOfData);
                }
            }
            return true;
        }

        public Boolean LoadWithoutOptional(BinaryReader stream, Boolean bRequareByteOrder)
        {
            // Reads no optional count after the fields. Use this only on data from
            // SaveWithoutOptional; otherwise the count byte is left unread in the stream.
            if (false == StreamHelper.Load(stream, out gameType, bRequareByteOrder))
            {
                return false;
            }
            if (false == StreamHelper.Load(stream, out gameId, bRequareByteOrder))
            {
                return false;
            }
            if (false == StreamHelper.Load(stream, out channelCode, bRequareByteOrder))
            {
                return false;
            }
            if (false == StreamHelper.Load(stream, out reserveMoney, bRequareByteOrder))
            {
                return false;
            }
            return true;
        }

        public override String ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            // SaveJSON as written always returns true, so the "{}" fallback is reached only if
            // that changes.
            if (false == SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }

        public Boolean SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("gameType", gameType));
            Json_root.Add(new JsonStringValue("gameId", gameId));
            Json_root.Add(new JsonNumericValue("channelCode", channelCode));
            // reserveMoney is written as a JSON string, which keeps values above 2^53 exact for
            // readers that parse numbers as doubles. channelCode stays numeric because any Int32
            // fits a double exactly.
            Json_root.Add(new JsonStringValue("reserveMoney", reserveMoney.ToString()));
            return true;
        }
    }
}
