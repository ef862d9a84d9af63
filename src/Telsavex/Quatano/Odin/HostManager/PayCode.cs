using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.HostManager
{
    /// <summary>
    /// Carries no fields, and the codes are constants only. Its wire body is just the option-count
    /// byte, so GetLength is 1.
    /// </summary>
    public class PayCode : IDarMsg
    {
        /// <summary>
        /// 테이블 생성
        /// </summary>
        public const string CreateTable_PayCode = "T2000001";
        /// <summary>
        /// 테이블 이동
        /// </summary>
        public const string ChangeTable_PayCode = "T2000002";
        /// <summary>
        /// 수익금 출금
        /// </summary>
        public const string WithdrawRevenue_PayCode = "T2000003";
        /// <summary>
        /// 테이블 닫기
        /// </summary>
        public const string CloseTable_PayCode = "T2000004";
        /// <summary>
        /// 카지노 출금
        /// </summary>
        public const string CasinoWithdrawal_PayCode = "T1000005";
        /// <summary>
        /// 게임 결과
        /// </summary>
        public const string GameResult_PayCode = "T1000006";
        /// <summary>
        /// 잭팟 예치금
        /// </summary>
        public const string JackpotReserve_PayCode = "T1000007";
        /// <summary>
        /// 입금 미갱신 예외
        /// </summary>
        public const string NotUpdatedDeposit_PayCode = "T1000008";
        /// <summary>
        /// 테이블 이벤트
        /// </summary>
        public const string TableEvent_PayCode = "T1000009";
        /// <summary>
        /// 시스템 출금
        /// </summary>
        public const string SystemWithdrawal_PayCode = "T2000010";
        /// <summary>
        /// [튜토리얼 캐쉬모드] 테이블 생성
        /// </summary>
        public const string CreateTable_Tutorial_PayCode = "T2000011";
        /// <summary>
        /// (카지노 운영자 CEO에게) 카지노 보장 마이너스금 지급
        /// </summary>
        public const string CasinoGuaranteeMinusMoney_PayCode = "T1000012";
        public static uint msgid_ = 3771109421;
        public static string msgname_ = "Odin::HostManager::PayCode";

        #region Constructor
        /// <summary>
        /// Initialize a new instance of the Odin.HostManager.PayCode struct.<para/>
        /// </summary>
        public PayCode()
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


        /// <summary>
        /// Nothing to reset, because the class holds no instance state.
        /// </summary>
        public void Init()
        {
        }


        public void Clear()
        {
        }


        public IDarMsg NewInstance()
        {
            return new PayCode();
        }


        /// <summary>
        /// 해당 메시지의 길이를 리턴한다.
        /// 리턴값에는 메시지 ID(4바이트)는 포함하지 않는다.
        /// </summary>
        /// <returns>메시지 길이를 리턴한다.</returns>
        public int GetLength()
        {
            Int32 retValue = 0;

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
            // Save emits the count byte, always 0, and nothing else.
            byte options = 0;

            StreamHelper.Save(stream, options);

            return true;
        }


        /// <summary>
        /// Writes zero bytes. Pair this only with LoadWithoutOptional, since Load expects the count
        /// byte.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            return true;
        }


        /// <summary>
        /// Reads the count byte and steps over any optional fields, storing none of them.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            byte options = 0;

            if (!StreamHelper.Load(stream, out options, bRequareByteOrder))
            {
                return false;
            }


            for (uint opt = 0; opt < options; ++opt)
            {
                ushort TypeOfOption = 0;

                if (!StreamHelper.Load(stream, out TypeOfOption, bRequareByteOrder))
                {
                    return false;
                }

                // Only the low three bits pick the payload size. 0 is 1 byte, 1 is 2, 2 is 4, 3 is
                // 8, and 4 is a length-prefixed string. Tags 5 to 7 consume no payload.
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
                    // An Int32 length comes first, then that many bytes are skipped.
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


        /// <summary>
        /// Reads nothing and always succeeds, matching SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            return true;
        }


        /// <summary>
        /// 메시지 JSON 데이터로 출력
        /// </summary> 
        public override string ToString()
        {
            JsonObjectCollection tJson = new JsonObjectCollection();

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
            // There are no fields to add, so the JSON object stays empty.
            return true;
        }
    }
}
