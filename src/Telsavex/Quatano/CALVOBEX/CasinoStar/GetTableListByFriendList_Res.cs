//
// 친구 목록 테이블 응답
//

using System.IO;
using System;


namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    ///
    /// GetTableListByFriendList_Res
    ///
    public class GetTableListByFriendList_Res : IDarMsg
    {
        ///
        /// 요청자의 시퀀스 키
        ///
        public uint seqKey;
        ///
        /// 에러 코드
        /// - 0 : 정상에러코드
        /// - 1 : ECD_Default : 에러
        /// - 2 : 정의되지 않은 에러
        ///
        public uint errorcode;
        ///
        /// 게임코드 (HO/JF/BB etc...)
        ///
        public string gameId;
        ///
        /// 조회를 시작한 Start Index
        ///
        public int startRankIndex;
        ///
        /// 요청에 들어왔던 가져올 요청 cnt
        ///
        public int getCnt;
        ///
        /// 유효한 테이블 총 갯수
        ///
        public int totTableCnt;
        /// <summary>
        /// Declared after totTableCnt, but every serializer handles this key third, right after
        /// errorcode. The wire order comes from Save, Load, LoadWithoutOptional,
        /// SaveWithoutOptional and GetLength, which must all change together.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        ///
        /// 친구키 리스트
        /// Telsavex.Quatano.Odin.UserManager.UserKeyList
        ///
        public Telsavex.Quatano.Odin.UserManager.UserKeyList targetUserKeyList = new Telsavex.Quatano.Odin.UserManager.UserKeyList();
        ///
        /// 테이블 리스트
        /// Telsavex.Quatano.Odin.HostManager.TableList
        ///
        public Telsavex.Quatano.Odin.HostManager.TableList tableList = new Telsavex.Quatano.Odin.HostManager.TableList();
        ///
        /// GetTableListByFriendList_Res
        ///
        public static uint msgid_ = 3374524726;
        ///
        /// GetTableListByFriendList_Res
        ///
        public static string msgname_ = "CALVOBEX::CasinoStar::GetTableListByFriendList_Res";
        ///
        /// Initialize
        ///
        public GetTableListByFriendList_Res()
        {
            // Init resets the six scalar and string fields; userKey, targetUserKeyList and
            // tableList rely on their field initializers.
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
            seqKey = 0;
            errorcode = 0;
            gameId = string.Empty;
            startRankIndex = 0;
            getCnt = 0;
            totTableCnt = 0;
        }

        ///
        /// 메시지 하이라키 초기화
        ///
        /// C# Version : mdl -> csharp
        public void Clear()
        {
            seqKey = 0;
            errorcode = 0;
            // Clear additionally resets the three nested objects, so a loaded instance can be
            // reused without stale keys or tables.
            userKey.Clear();
            gameId = string.Empty;
            startRankIndex = 0;
            getCnt = 0;
            targetUserKeyList.Clear();
            totTableCnt = 0;
            tableList.Clear();
        }
        ///
        /// 메시지 인스턴스 생성
        ///
        /// - 메시지의 인스턴스
        ///
        /// C# Version : mdl -> csharp
        public IDarMsg NewInstance()
        {
            // Returns a new default-initialized message; nothing is copied from this instance.
            return new GetTableListByFriendList_Res();
        }
        ///
        /// 메시지의 바이너리 스트림 길이를 구한다.
        /// 이 메시지에서만 사용하는 함수
        /// C# Version : mdl -> csharp
        public int GetLength()
        {
            int len = 0;
            // The fixed parts add 4+4+4+4+4+4 plus 1 for the optional-count byte, 25 in all.
            // Example: an empty gameId with nested lengths U, T and L gives 25 + U + T + L.
            len += 4; //seqKey
            len += 4; //errorcode
            len += userKey.GetLength();
            len += 4;
            // gameId counts by its byte count under StreamHelper.defaultEncoder_, not by its
            // character count.
            len += StreamHelper.defaultEncoder_.GetByteCount(gameId);
            len += 4; //startRankIndex
            len += 4; //getCnt
            len += targetUserKeyList.GetLength();
            // totTableCnt is a separate field; nothing here compares it with the number of entries
            // held in tableList.
            len += 4; //totTableCnt
            len += tableList.GetLength();
            // This is the byte Save appends; SaveWithoutOptional output is one byte shorter than
            // this total.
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
            // This write order is the wire format shared with both load methods and GetLength.
            // Changing one without the others misaligns every later field.
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            // A nested failure returns false after seqKey and errorcode are already in the stream,
            // leaving a partial message there.
            if (userKey.Save(stream) == false)
            {
                return false;
            }
            StreamHelper.Save(stream, gameId);
            StreamHelper.Save(stream, startRankIndex);
            StreamHelper.Save(stream, getCnt);
            if (targetUserKeyList.Save(stream) == false)
            {
                return false;
            }
            // On the wire totTableCnt comes between targetUserKeyList and tableList, not where it
            // is declared.
            StreamHelper.Save(stream, totTableCnt);
            if (tableList.Save(stream) == false)
            {
                return false;
            }

            // Always zero, so no optional entries follow and a reader's skip loop does nothing.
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
            // Identical to Save except that the optional-count byte is left out; read it back only
            // with LoadWithoutOptional.
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (userKey.Save(stream) == false)
            {
                return false;
            }
            StreamHelper.Save(stream, gameId);
            StreamHelper.Save(stream, startRankIndex);
            StreamHelper.Save(stream, getCnt);
            if (targetUserKeyList.Save(stream) == false)
            {
                return false;
            }
            StreamHelper.Save(stream, totTableCnt);
            if (tableList.Save(stream) == false)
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
            // Fields are filled in Save order. Any failed read returns false with earlier fields
            // already overwritten and later ones unchanged.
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
            if (StreamHelper.Load(stream, out gameId, bRequareByteOrder) == false)
            {
                return false;
            }
            if (StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder) == false)
            {
                return false;
            }
            if (StreamHelper.Load(stream, out getCnt, bRequareByteOrder) == false)
            {
                return false;
            }
            if (targetUserKeyList.Load(stream, bRequareByteOrder) == false)
            {
                return false;
            }
            if (StreamHelper.Load(stream, out totTableCnt, bRequareByteOrder) == false)
            {
                return false;
            }
            // tableList is the last required field; the optional section starts immediately after
            // it.
            if (tableList.Load(stream, bRequareByteOrder) == false)
            {
                return false;
            }

            // A single byte, so at most 255 optional entries are read past; none of their values
            // is kept.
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

                // Only the low three bits of key set the skip size: 0 skips 1 byte, 1 skips 2, 2
                // skips 4 and 3 skips 8. Example: key 11 gives 11 & 7 = 3, so 8 bytes are skipped.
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
                    // Wire type 4 reads an int length and skips that many bytes; values 5 to 7
                    // match no branch, so only the key is consumed.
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
            // Mirrors SaveWithoutOptional field for field and ends after tableList without reading
            // an optional-count byte.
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
            if (StreamHelper.Load(stream, out gameId, bRequareByteOrder) == false)
            {
                return false;
            }
            if (StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder) == false)
            {
                return false;
            }
            if (StreamHelper.Load(stream, out getCnt, bRequareByteOrder) == false)
            {
                return false;
            }
            if (targetUserKeyList.Load(stream, bRequareByteOrder) == false)
            {
                return false;
            }
            if (StreamHelper.Load(stream, out totTableCnt, bRequareByteOrder) == false)
            {
                return false;
            }
            if (tableList.Load(stream, bRequareByteOrder) == false)
            {
                return false;
            }
            return true;
        }

        /// C# Version : mdl -> csharp
        public override String ToString()
        {
            // A failed SaveJSON discards the partly built collection and yields "{}".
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
            // Each nested object is built in its own named collection and attached to Json_root
            // only after its SaveJSON succeeds.
            System.Net.Json.JsonObjectCollection jsnuserKey = new System.Net.Json.JsonObjectCollection("userKey");
            if (userKey.SaveJSON(jsnuserKey) == false)
            {
                return false;
            }
            Json_root.Add(jsnuserKey);
            Json_root.Add(new System.Net.Json.JsonStringValue("gameId", gameId));
            Json_root.Add(new System.Net.Json.JsonNumericValue("startRankIndex", startRankIndex));
            Json_root.Add(new System.Net.Json.JsonNumericValue("getCnt", getCnt));
            System.Net.Json.JsonObjectCollection jsntargetUserKeyList = new System.Net.Json.JsonObjectCollection("targetUserKeyList");
            if (targetUserKeyList.SaveJSON(jsntargetUserKeyList) == false)
            {
                return false;
            }
            Json_root.Add(jsntargetUserKeyList);
            // totTableCnt goes out as a number between targetUserKeyList and tableList, matching
            // the binary order.
            Json_root.Add(new System.Net.Json.JsonNumericValue("totTableCnt", totTableCnt));
            System.Net.Json.JsonObjectCollection jsntableList = new System.Net.Json.JsonObjectCollection("tableList");
            if (tableList.SaveJSON(jsntableList) == false)
            {
                return false;
            }
            Json_root.Add(jsntableList);

            return true;
        }

    }
}
