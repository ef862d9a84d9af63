//
// 테이블 접속자 리스트 응답
//

using System.IO;
using System;


namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    ///
    /// GetTableCustomerRecord_Res
    ///
    public class GetTableCustomerRecord_Res : IDarMsg
    {
        ///
        /// 요청자의 시퀀스 키
        ///
        public uint seqKey;
        ///
        /// 에러 코드
        /// - 0 : 정상에러코드
        /// - 1 : [ECD_Default] 테이블 정보를 찾지 못했음
        /// - 2 : 정의되지 않은 에러
        ///
        public uint errorcode;
        ///
        /// 호스트에게 배당된 식별자, 테이블의 고유 번호
        ///
        public long tableUid;
        ///
        /// 테이블 접속자 리스트
        /// TableCustomerRecordList
        ///
        public TableCustomerRecordList customerRecordList = new TableCustomerRecordList();
        ///
        /// GetTableCustomerRecord_Res
        ///
        public static uint msgid_ = 3040593300;
        ///
        /// GetTableCustomerRecord_Res
        ///
        public static string msgname_ = "CALVOBEX::CasinoStar::GetTableCustomerRecord_Res";
        ///
        /// Initialize
        ///
        public GetTableCustomerRecord_Res()
        {
            // Only the scalar fields are reset here. customerRecordList relies on its field
            // initialiser.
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
            // Init does not touch customerRecordList. Clear also empties it.
            seqKey = 0;
            errorcode = 0;
            tableUid = 0;
        }

        ///
        /// 메시지 하이라키 초기화
        ///
        /// C# Version : mdl -> csharp
        public void Clear()
        {
            seqKey = 0;
            errorcode = 0;
            tableUid = 0;
            customerRecordList.Clear();
        }
        ///
        /// 메시지 인스턴스 생성
        ///
        /// - 메시지의 인스턴스
        ///
        /// C# Version : mdl -> csharp
        public IDarMsg NewInstance()
        {
            return new GetTableCustomerRecord_Res();
        }
        ///
        /// 메시지의 바이너리 스트림 길이를 구한다.
        /// 이 메시지에서만 사용하는 함수
        /// C# Version : mdl -> csharp
        public int GetLength()
        {
            // Fixed part: 4 (seqKey) + 4 (errorcode) + 8 (tableUid) + 1 (optional count) = 17
            // bytes, plus the list's own length.
            int len = 0;
            len += 4; //seqKey
            len += 4; //errorcode
            len += 8; //tableUid
            len += customerRecordList.GetLength();
            // SaveWithoutOptional omits this byte, so its output is GetLength() - 1 bytes.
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
            // The wire order is seqKey, errorcode, tableUid, customerRecordList, then the optional
            // count. Load and LoadWithoutOptional must read in this same order.
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            // tableUid is a long and takes 8 bytes on the wire.
            StreamHelper.Save(stream, tableUid);
            if (customerRecordList.Save(stream) == false)
            {
                return false;
            }

            // There are no optional fields, so zero is always written here.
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
            // Same layout as Save without the trailing count byte. Read it back with
            // LoadWithoutOptional.
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            StreamHelper.Save(stream, tableUid);
            if (customerRecordList.Save(stream) == false)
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
            // The method stops at the first failed read. Fields read before the failure keep their
            // new values.
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
            {
                return false;
            }
            if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false)
            {
                return false;
            }
            if (StreamHelper.Load(stream, out tableUid, bRequareByteOrder) == false)
            {
                return false;
            }
            if (customerRecordList.Load(stream, bRequareByteOrder) == false)
            {
                return false;
            }

            // A one-byte count of optional entries follows. Unknown entries are skipped so the
            // reader stays aligned with the stream.
            byte opcnt = 0;
            if (StreamHelper.Load(stream, out opcnt, bRequareByteOrder) == false)
            {
                return false;
            }

            for (uint i = 0; i < opcnt; ++i)
            {
                ushort key = 0;
                if (StreamHelper.Load(stream, out key, bRequareByteOrder) == false)
                {
                    return false;
                }

                // The low three bits of the key select the wire type. Types 0 to 3 skip 1, 2, 4 or
                // 8 bytes.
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
                    // Wire type 4 carries an int length followed by that many bytes.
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
            // Reads only the fields written by SaveWithoutOptional. No optional-count byte is
            // expected.
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
            {
                return false;
            }
            if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false)
            {
                return false;
            }
            if (StreamHelper.Load(stream, out tableUid, bRequareByteOrder) == false)
            {
                return false;
            }
            if (customerRecordList.Load(stream, bRequareByteOrder) == false)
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
                return "{}";
            }
            return Json_root.ToString();
        }

        /// C# Version : mdl -> csharp
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new System.Net.Json.JsonNumericValue("errorcode", errorcode));
            // tableUid is written as a JSON string, not a number, so the full 64-bit value is kept
            // as text.
            Json_root.Add(new System.Net.Json.JsonStringValue("tableUid", tableUid.ToString()));
            System.Net.Json.JsonObjectCollection jsncustomerRecordList = new System.Net.Json.JsonObjectCollection("customerRecordList");
            if (customerRecordList.SaveJSON(jsncustomerRecordList) == false)
            {
                return false;
            }
            Json_root.Add(jsncustomerRecordList);

            return true;
        }

    }
}
