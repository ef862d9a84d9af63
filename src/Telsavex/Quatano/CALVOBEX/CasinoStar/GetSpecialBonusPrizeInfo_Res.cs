//
// 스페셜 보너스 최근 당첨 현황 요청 응답
//

using System.IO;
using System;


namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    ///
    /// GetSpecialBonusPrizeInfo_Res
    ///
    public class GetSpecialBonusPrizeInfo_Res : IDarMsg
    {
        ///
        /// 요청자의 시퀀스 키
        ///
        public uint seqKey;
        ///
        /// 에러 코드
        /// - 0 : 정상
        /// - 1 : [ECD_InvalidKey] UserKey 가 올바르지 않음.
        /// - 2 : 정의되지 않은 에러
        ///
        public uint errorcode;
        ///
        /// 당첨 정보
        ///
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        ///
        /// 당첨 변수 1
        /// SpecialBonusInfo
        ///
        public SpecialBonusInfo specialBonusInfo = new SpecialBonusInfo();
        ///
        /// GetSpecialBonusPrizeInfo_Res
        ///
        public static uint msgid_ = 4199771228;
        ///
        /// GetSpecialBonusPrizeInfo_Res
        ///
        public static string msgname_ = "CALVOBEX::CasinoStar::GetSpecialBonusPrizeInfo_Res";
        ///
        /// Initialize
        ///
        public GetSpecialBonusPrizeInfo_Res()
        {
            // The constructor resets only the scalar fields. The nested userKey and
            // specialBonusInfo start from their own field initialisers.
            Init();
        }
        ///
        /// 메시지 ID 리턴
        ///
        /// - 메시지 ID
        ///
        /// C# Version : mdl -> csharp
        public uint GetMessageId()
        {
            return msgid_;
        }

        ///
        /// 메시지 이름 리턴
        ///
        /// - 메시지 이름
        ///
        /// C# Version : mdl -> csharp
        public string GetMessageName()
        {
            return msgname_;
        }
        ///
        /// 메시지 초기화
        ///
        /// C# Version : mdl -> csharp
        public void Init()
        {
            // Init leaves userKey and specialBonusInfo untouched. Use Clear to reset a reused
            // instance completely.
            seqKey = 0;
            errorcode = 0;
        }

        ///
        /// 메시지 하이라키 초기화
        ///
        /// C# Version : mdl -> csharp
        public void Clear()
        {
            // Clear resets the scalars and also empties both nested objects, so one instance can
            // be reused between loads.
            seqKey = 0;
            errorcode = 0;
            userKey.Clear();
            specialBonusInfo.Clear();
        }
        ///
        /// 메시지 인스턴스 생성
        ///
        /// - 메시지의 인스턴스
        ///
        /// C# Version : mdl -> csharp
        public IDarMsg NewInstance()
        {
            // Returns a fresh, empty instance of this message type. Nothing from the current
            // object is carried over.
            return new GetSpecialBonusPrizeInfo_Res();
        }
        ///
        /// 메시지의 바이너리 스트림 길이를 구한다.
        /// 이 메시지에서만 사용하는 함수
        /// C# Version : mdl -> csharp
        public int GetLength()
        {
            // The total must match what Save writes byte for byte. With empty nested objects it is
            // 4 + 4 + 1 = 9 bytes plus the two nested lengths.
            int len = 0;
            len += 4; //seqKey
            len += 4; //errorcode
            len += userKey.GetLength();
            len += specialBonusInfo.GetLength();
            // This is the single trailing byte that holds the optional-field count.
            // SaveWithoutOptional does not write it, so that output is one byte shorter than this
            // value.
            len += 1; //optional count

            return len;
        }
        ///
        /// 바이너리 스트림 저장
        ///
        /// - 스트림
        /// - 성공하면 true
        ///
        /// C# Version : mdl -> csharp
        public bool Save(BinaryWriter stream)
        {
            // The write order here is the wire layout: seqKey, errorcode, userKey,
            // specialBonusInfo, then the optional count. Load and LoadWithoutOptional read in the
            // same order, so any reordering must be made in all four methods.
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            // If a nested object fails to save, the method stops at once. Bytes already written
            // stay in the stream.
            if (userKey.Save(stream) == false)
            {
                return false;
            }
            if (specialBonusInfo.Save(stream) == false)
            {
                return false;
            }

            // This message has no optional fields, so the count is always written as zero.
            byte opcnt = 0;
            StreamHelper.Save(stream, opcnt);

            return true;
        }
        ///
        /// 필수항목만 바이너리 스트림에 저장
        ///
        /// - 스트림
        /// - 성공하면 true
        ///
        /// C# Version : mdl -> csharp
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            // Writes the same fields as Save but with no optional-count byte. Pair this output
            // only with LoadWithoutOptional.
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (userKey.Save(stream) == false)
            {
                return false;
            }
            if (specialBonusInfo.Save(stream) == false)
            {
                return false;
            }
            return true;
        }
        ///
        /// 바이너리 스트림으로 부터 로딩
        ///
        /// - 스트림
        /// - 바이트 오더를 확인해야 하나? 성공하면 true
        ///
        /// C# Version : mdl -> csharp
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            // Each field is read in Save's order. The method returns false at the first field that
            // cannot be read, which leaves the fields before it already overwritten.
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
            {
                return false;
            }
            if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false)
            {
                return false;
            }
            if (userKey.Load(stream, bRequareByteOrder) == false)
            {
                return false;
            }
            if (specialBonusInfo.Load(stream, bRequareByteOrder) == false)
            {
                return false;
            }

            // After the fixed fields, the stream carries a one-byte count of optional entries.
            // Entries this type does not know are read past rather than rejected.
            byte opcnt = 0;
            if (StreamHelper.Load(stream, out opcnt, bRequareByteOrder) == false)
            {
                return false;
            }

            // Each optional entry begins with a 16-bit key. Its low three bits give the wire type,
            // which decides how many bytes to skip.
            for (uint i = 0; i < opcnt; ++i)
            {
                ushort key = 0;
                if (StreamHelper.Load(stream, out key, bRequareByteOrder) == false)
                {
                    return false;
                }

                // Example: a key of 0x0012 has low bits 2, so the entry skips 4 bytes. Types 0 to
                // 3 skip a fixed 1, 2, 4 or 8 bytes.
                ushort wiretype = (ushort)(key & 7);
                if (wiretype == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (wiretype == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (wiretype == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (wiretype == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (wiretype == 4)
                {
                    // Wire type 4 is length-prefixed. An int count is read first, then that many
                    // bytes are skipped.
                    int count = 0;
                    if (StreamHelper.Load(stream, out count, bRequareByteOrder) == false)
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, count);
                }
            }
            return true;
        }
        ///
        /// 바이너리 스트림으로 부터 필수항목만 로딩
        ///
        /// - 스트림
        /// - 바이트 오더를 확인해야 하나? 성공하면 true
        ///
        /// C# Version : mdl -> csharp
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            // This expects the layout written by SaveWithoutOptional. It stops before any
            // optional-count byte.
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
            {
                return false;
            }
            if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false)
            {
                return false;
            }
            if (userKey.Load(stream, bRequareByteOrder) == false)
            {
                return false;
            }
            if (specialBonusInfo.Load(stream, bRequareByteOrder) == false)
            {
                return false;
            }
            return true;
        }

        /// C# Version : mdl -> csharp
        public override String ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
            if (SaveJSON(Json_root) == false)
            {
                // If serialisation fails partway, the method returns an empty JSON object instead
                // of a partial one.
                return "{}";
            }
            return Json_root.ToString();
        }

        /// C# Version : mdl -> csharp
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new System.Net.Json.JsonNumericValue("errorcode", errorcode));
            // Each nested object goes into its own named collection. That collection is added to
            // the root only after the nested object saves successfully.
            System.Net.Json.JsonObjectCollection jsnuserKey = new System.Net.Json.JsonObjectCollection("userKey");
            if (userKey.SaveJSON(jsnuserKey) == false)
            {
                return false;
            }
            Json_root.Add(jsnuserKey);
            System.Net.Json.JsonObjectCollection jsnspecialBonusInfo = new System.Net.Json.JsonObjectCollection("specialBonusInfo");
            if (specialBonusInfo.SaveJSON(jsnspecialBonusInfo) == false)
            {
                return false;
            }
            Json_root.Add(jsnspecialBonusInfo);

            return true;
        }

    }
}
