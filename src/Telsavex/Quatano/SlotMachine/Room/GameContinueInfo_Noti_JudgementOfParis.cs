/*
 * Holds what a client needs to resume a JudgementOfParis slot game: a spin result and a free-spin
 * result. They are written to and read from a binary stream in that fixed order, or rendered as
 * JSON. Save adds a one-byte option count that is always zero, and Load reads that count and skips
 * any options after it. SaveWithoutOptional and LoadWithoutOptional form a second pair with no
 * count byte, so a writer and its reader must come from the same pair.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room
{
    // 게임 이어서 하기 정보 알림, JudgementOfParis
    public class GameContinueInfo_Noti_JudgementOfParis : IDarMsg
    {
        /// <summary>
        /// Both results are created with the message and never replaced here, so Clear and Load
        /// refill these same instances.
        /// </summary>
        public StartSpin_Ans_JudgementOfParis clSpinResult = new StartSpin_Ans_JudgementOfParis(); // (옵션)장착된 스핀 결과
        public FreeSpinResult_Noti_JudgementOfParis clFreeSpinResult = new FreeSpinResult_Noti_JudgementOfParis(); // (옵션)프리 스핀 결과

        public GameContinueInfo_Noti_JudgementOfParis()
        {
            Init();
        }

        // 메시지 ID 받기.
        public uint GetMessageId()
        {
            return msgid_;
        }

        // 메시지 이름 받기.
        public string GetMessageName()
        {
            return msgname_;
        }

        // 초기화
        public void Init()
        {
        }

        // 클리어
        public void Clear()
        {
            // Resets the nested results in place rather than allocating new ones.
            clSpinResult.Clear();
            clFreeSpinResult.Clear();
        }

        // 새 인스턴스 생성
        public IDarMsg NewInstance()
        {
            return new GameContinueInfo_Noti_JudgementOfParis();
        }

        // 이 객체의 크기 계산.
        public int GetLength()
        {
            var nLength = 0;
            // Sums the nested sizes plus one byte for the option count; nested lengths of 40 and
            // 12 give 53. This matches Save, and SaveWithoutOptional writes one byte less.
            nLength += clSpinResult.GetLength();
            nLength += clFreeSpinResult.GetLength();
            nLength += 1; // nOptionCount 크기
            return nLength;
        }

        // 스트림으로 출력
        public bool Save(BinaryWriter stream)
        {
            // The spin result must precede the free-spin result because Load reads them in that
            // order; bytes written before a failure are not undone here.
            if (!clSpinResult.Save(stream))
            {
                return false;
            }

            if (!clFreeSpinResult.Save(stream))
            {
                return false;
            }

            // The count is always zero, so a reader of this output never enters its option loop.
            byte nOptionCount = 0;
            StreamHelper.Save(stream, nOptionCount);
            return true;
        }

        // 옵션 없이 스트림으로 출력
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            // No count byte follows the results, so this output must be read with
            // LoadWithoutOptional; Load would take the next byte in the stream as a count.
            if (!clSpinResult.Save(stream))
            {
                return false;
            }

            if (!clFreeSpinResult.Save(stream))
            {
                return false;
            }

            return true;
        }

        // 스트림으로부터 읽기.
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!clSpinResult.Load(stream, bRequareByteOrder))
            {
                return false;
            }

            if (!clFreeSpinResult.Load(stream, bRequareByteOrder))
            {
                return false;
            }

            byte nOptionCount = 0;
            if (!StreamHelper.Load(stream, out nOptionCount, bRequareByteOrder))
            {
                return false;
            }

            // 옵션 처리
            for (uint i = 0; i < nOptionCount; ++i)
            {
                ushort nOpHeader = 0;
                if (!StreamHelper.Load(stream, out nOpHeader, bRequareByteOrder))
                {
                    return false;
                }

                // Only the low three bits choose how many bytes to skip; header 0x0012 masks to 2,
                // so four bytes are skipped. Values 5 to 7 match no branch and skip nothing past
                // the header.
                var nOpType = (ushort)(nOpHeader & 0x0007); // 하위3
                if (nOpType == 0)
                {
                    // UINT8
                    StreamHelper.Skip(stream, 1);
                }
                else if (nOpType == 1)
                {
                    // UINT16
                    StreamHelper.Skip(stream, 2);
                }
                else if (nOpType == 2)
                {
                    // UINT32
                    StreamHelper.Skip(stream, 4);
                }
                else if (nOpType == 3)
                {
                    // UINT64
                    StreamHelper.Skip(stream, 8);
                }
                else if (nOpType == 4)
                {
                    // DATA
                    int nDataSize = 0;
                    // A data option stores a 32-bit length before its payload, and that length is
                    // the number of bytes skipped.
                    if (!StreamHelper.Load(stream, out nDataSize, bRequareByteOrder))
                    {
                        return false;
                    }

                    StreamHelper.Skip(stream, nDataSize);
                }
            }

            return true;
        }

        // 옵션 없이 스트림으로부터 읽기.
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            // Expects the layout SaveWithoutOptional writes, with no count byte after the
            // free-spin result.
            if (!clSpinResult.Load(stream, bRequareByteOrder))
            {
                return false;
            }

            if (!clFreeSpinResult.Load(stream, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }


        // 저장 포멧 스트링 생성
        public override string ToString()
        {
            var Json_root = new JsonObjectCollection();

            // If either result fails to render, the partial JSON is dropped and the text is an
            // empty object.
            if (!SaveJSON(Json_root))
            {
                return "{}";
            }

            return Json_root.ToString();
        }

        // JSON 출력.
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // Each result goes under its own key and is added only after it renders; if the
            // free-spin result fails, the spin entry is already in the root.
            var Json_clSpinResult = new JsonObjectCollection("clSpinResult");
            if (!clSpinResult.SaveJSON(Json_clSpinResult))
            {
                return false;
            }

            Json_root.Add(Json_clSpinResult);
            var Json_clFreeSpinResult = new JsonObjectCollection("clFreeSpinResult");
            if (!clFreeSpinResult.SaveJSON(Json_clFreeSpinResult))
            {
                return false;
            }

            Json_root.Add(Json_clFreeSpinResult);
            return true;
        }

        // 메시지 ID
        public static uint msgid_ = 170071039; // GameContinueInfo_Noti_JudgementOfParis의 msgid
        // 메시지 이름
        public static string msgname_ = "SlotMachine::Room::GameContinueInfo_Noti_JudgementOfParis"; // GameContinueInfo_Noti_JudgementOfParis의 msg이름
    }
}
