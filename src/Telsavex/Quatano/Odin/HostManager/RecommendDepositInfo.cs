/*
 * Represents a Min and Max pair of 64-bit integers as a message with a fixed id and name, which
 * can be written to and read from binary streams or turned into JSON text. Load mirrors Save: Min,
 * then Max, then an option-count byte followed by option entries that are skipped rather than
 * stored. LoadWithoutOptional and SaveWithoutOptional use the same two fields with no count byte.
 * Init and Clear both reset the pair to zero.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.HostManager
{
    public class RecommendDepositInfo : IDarMsg
    {
        /// <summary>
        /// min
        /// </summary>
        public Int64 Min;
        /// <summary>
        /// max
        /// </summary>
        public Int64 Max;
        public static uint msgid_ = 2469937298;
        public static string msgname_ = "Odin::HostManager::RecommendDepositInfo";

        #region Constructor
        /// <summary>
        /// Initialize a new instance of the Odin.HostManager.RecommendDepositInfo struct.<para/>
        /// </summary>
        public RecommendDepositInfo()
        {
            Init();
        }
        #endregion


        public UInt32 GetMessageId()
        {
            return msgid_;
        }


        public string GetMessageName()
        {
            return msgname_;
        }


        public void Init()
        {
            Min = 0;
            Max = 0;
        }


        public void Clear()
        {
            Min = 0;
            Max = 0;
        }


        public IDarMsg NewInstance()
        {
            return new RecommendDepositInfo();
        }


        /// <summary>
        /// 해당 메시지의 길이를 리턴한다.
        /// 리턴값에는 메시지 ID(4바이트)는 포함하지 않는다.
        /// </summary>
        /// <returns>메시지 길이를 리턴한다.</returns>
        public int GetLength()
        {
            Int32 retValue = 0;

            retValue += sizeof(Int64);
            retValue += sizeof(Int64);

            // The extra byte is the option count from Save, giving 8 + 8 + 1 = 17.
            retValue += sizeof(byte);

            return retValue;
        }



        /// <summary>
        /// 스트림에 메시지를 저장한다.
        /// </summary>
        /// <param name="stream">메시지를 저장할 스트림</param>
        /// <returns>성공적으로 저장했으면 true를 리턴 한다.</returns>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, Min);
            StreamHelper.Save(stream, Max);

            // Zero options are always written, which keeps the written size equal to GetLength.
            byte options = 0;

            StreamHelper.Save(stream, options);

            return true;
        }


        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            // Writes 16 bytes with no trailing count byte, one fewer than GetLength reports.
            StreamHelper.Save(stream, Min);
            StreamHelper.Save(stream, Max);

            return true;
        }


        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            // Each read forwards the byte-order flag; on failure false is returned, and earlier
            // fields are already overwritten.
            if (!StreamHelper.Load(stream, out Min, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out Max, bRequareByteOrder))
            {
                return false;
            }

            byte options = 0;

            if (!StreamHelper.Load(stream, out options, bRequareByteOrder))
            {
                return false;
            }


            // Runs once per announced option, so a count of 0 reads nothing more and a count of 3
            // reads three type-plus-payload entries.
            for (uint opt = 0; opt < options; ++opt)
            {
                ushort TypeOfOption = 0;

                if (!StreamHelper.Load(stream, out TypeOfOption, bRequareByteOrder))
                {
                    return false;
                }

                // Masking keeps bits 0 to 2, so types 0 to 3 skip 1, 2, 4 or 8 bytes, type 4 reads
                // a length first, and 5 to 7 skip no payload.
                TypeOfOption &= 0x0007;

                if (TypeOfOption == 0)
                {
                    StreamHelper.Skip(stream, sizeof(byte));
                }
                else if (TypeOfOption == 1)
                {
                    StreamHelper.Skip(stream, sizeof(short));
                }
                else if (TypeOfOption == 2)
                {
                    StreamHelper.Skip(stream, sizeof(int));
                }
                else if (TypeOfOption == 3)
                {
                    StreamHelper.Skip(stream, sizeof(long));
                }
                else if (TypeOfOption == 4)
                {
                    Int32 strLenOfOption = 0;

                    // A failed length read ends the load with false; a successful one sets how
                    // many payload bytes are skipped.
                    if (!StreamHelper.Load(stream, out strLenOfOption, bRequareByteOrder))
                    {
                        return false;
                    }

                    StreamHelper.Skip(stream, strLenOfOption);
                }
            }//end for

            return true;
        }


        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            // Reads exactly the 16 bytes that SaveWithoutOptional writes and looks for no option
            // count.
            if (!StreamHelper.Load(stream, out Min, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out Max, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// 메시지 JSON 데이터로 출력
        /// </summary> 
        public override string ToString()
        {
            JsonObjectCollection tJson = new JsonObjectCollection();

            // Since SaveJSON here always returns true, the result is always the collection's own
            // text.
            if (!SaveJSON(tJson))
            {
                return "{}";
            }

            return tJson.ToString();
        }


        /// <summary>
        /// 메시지 JSON 데이터로 출력
        /// </summary> 
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // Both numbers are stored as string values from Int64.ToString rather than as JSON
            // numbers.
            Json_root.Add(new JsonStringValue("Min", Min.ToString()));
            Json_root.Add(new JsonStringValue("Max", Max.ToString()));

            return true;
        }
    }
}
