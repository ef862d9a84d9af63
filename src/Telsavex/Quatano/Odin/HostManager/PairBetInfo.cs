/*
 * Carries a Min and Max pair of 64-bit integers as a message with a fixed id and name, and
 * converts it to and from binary streams and JSON. Save writes Min, Max and a zero option count.
 * Load reads them in that order and then skips any option entries, so a payload with extra options
 * still loads. The WithoutOptional methods omit the count byte and work only when paired with each
 * other.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.HostManager
{
    public class PairBetInfo : IDarMsg
    {
        /// <summary>
        /// min
        /// </summary>
        public Int64 Min;
        /// <summary>
        /// max
        /// </summary>
        public Int64 Max;
        public static uint msgid_ = 3011799367;
        public static string msgname_ = "Odin::HostManager::PairBetInfo";

        #region Constructor
        /// <summary>
        /// Initialize a new instance of the Odin.HostManager.PairBetInfo struct.<para/>
        /// </summary>
        public PairBetInfo()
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
            return new PairBetInfo();
        }


        /// <summary>
        /// 해당 메시지의 길이를 리턴한다.
        /// 리턴값에는 메시지 ID(4바이트)는 포함하지 않는다.
        /// </summary>
        /// <returns>메시지 길이를 리턴한다.</returns>
        public int GetLength()
        {
            Int32 retValue = 0;

            // Totals 17 bytes: 8 for Min, 8 for Max and 1 for the option count that Save writes;
            // SaveWithoutOptional produces only 16.
            retValue += sizeof(Int64);
            retValue += sizeof(Int64);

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

            // The count is always zero, so Save emits no option entries and GetLength needs no
            // per-option term.
            byte options = 0;

            StreamHelper.Save(stream, options);

            return true;
        }


        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            // Without the count byte, Load would take the next byte in the stream as the option
            // count, so read this output only with LoadWithoutOptional.
            StreamHelper.Save(stream, Min);
            StreamHelper.Save(stream, Max);

            return true;
        }


        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            // A failed read returns false at once, and fields read before it keep their new
            // values.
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


            // Option values are read past and discarded, never stored.
            for (uint opt = 0; opt < options; ++opt)
            {
                ushort TypeOfOption = 0;

                if (!StreamHelper.Load(stream, out TypeOfOption, bRequareByteOrder))
                {
                    return false;
                }

                // Only the low three bits choose the payload size: a type of 0x000C gives 12 & 7 =
                // 4, the length-prefixed case, while 5 to 7 match no branch and skip nothing.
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
                    // The Int32 length is read with the same byte-order flag, and then that many
                    // bytes are skipped.
                    Int32 strLenOfOption = 0;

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

            // SaveJSON always returns true here, so the fallback is not reached.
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
            // Values go in as strings, so Min 5 appears as "5" rather than as a JSON number.
            Json_root.Add(new JsonStringValue("Min", Min.ToString()));
            Json_root.Add(new JsonStringValue("Max", Max.ToString()));

            return true;
        }
    }
}
