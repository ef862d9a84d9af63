//
// 친구 목록 테이블 요청
//

using System.IO;
using System;


namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    ///
    /// GetTableListByFriendList_Req
    ///
    public class GetTableListByFriendList_Req : IDarMsg
    {
        ///
        /// 요청자의 시퀀스 키
        ///
        public uint seqKey;
        ///
        /// 게임코드 (HO/JF/BB etc...)
        ///
        public string gameId;
        ///
        /// 조회를 시작할 Start Index
        ///
        public int startRankIndex;
        ///
        /// 가져올 요청 cnt
        ///
        public int getCnt;
        /// <summary>
        /// Declared after getCnt, but Save, Load, LoadWithoutOptional, SaveJSON and GetLength all
        /// handle this key second, right after seqKey. The wire order comes from those methods, not
        /// from the order of declarations, so all of them must be reordered together or the two
        /// sides stop agreeing.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        ///
        /// 친구키 리스트
        /// Telsavex.Quatano.Odin.UserManager.UserKeyList
        ///
        public Telsavex.Quatano.Odin.UserManager.UserKeyList targetUserKeyList = new Telsavex.Quatano.Odin.UserManager.UserKeyList();
        ///
        /// GetTableListByFriendList_Req
        ///
        public static uint msgid_ = 702741831;
        ///
        /// GetTableListByFriendList_Req
        ///
        public static string msgname_ = "CALVOBEX::CasinoStar::GetTableListByFriendList_Req";
        ///
        /// Initialize
        ///
        public GetTableListByFriendList_Req()
        {
            // Init sets only the scalar and string fields; userKey and targetUserKeyList start
            // from their field initializers instead.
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
            // Starting gameId as an empty string gives GetByteCount a zero-length string, so a
            // fresh message counts just the 4 bytes listed with gameId.
            gameId = string.Empty;
            startRankIndex = 0;
            getCnt = 0;
        }

        ///
        /// 메시지 하이라키 초기화
        ///
        /// C# Version : mdl -> csharp
        public void Clear()
        {
            // Unlike Init, Clear also resets the nested userKey and targetUserKeyList, which
            // matters when reusing an instance that has already been loaded.
            seqKey = 0;
            userKey.Clear();
            gameId = string.Empty;
            startRankIndex = 0;
            getCnt = 0;
            targetUserKeyList.Clear();
        }
        ///
        /// 메시지 인스턴스 생성
        ///
        /// - 메시지의 인스턴스
        ///
        /// C# Version : mdl -> csharp
        public IDarMsg NewInstance()
        {
            // Returns a new default-initialized message of this type; no field of the current
            // instance is carried over.
            return new GetTableListByFriendList_Req();
        }
        ///
        /// 메시지의 바이너리 스트림 길이를 구한다.
        /// 이 메시지에서만 사용하는 함수
        /// C# Version : mdl -> csharp
        public int GetLength()
        {
            int len = 0;
            // The fixed parts add 4+4+4+4 plus 1 for the optional-count byte, 17 in all, on top of
            // userKey, targetUserKeyList and gameId's encoded bytes. Example: an empty gameId with
            // nested lengths U and T gives 17 + U + T.
            len += 4; //seqKey
            len += userKey.GetLength();
            len += 4;
            // gameId counts by its byte count under StreamHelper.defaultEncoder_, not by its
            // character count.
            len += StreamHelper.defaultEncoder_.GetByteCount(gameId);
            len += 4; //startRankIndex
            len += 4; //getCnt
            len += targetUserKeyList.GetLength();
            // This is the byte Save appends, so SaveWithoutOptional writes one byte fewer than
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
            // This field order is the wire format and must stay identical in Load,
            // LoadWithoutOptional, SaveWithoutOptional and GetLength.
            StreamHelper.Save(stream, seqKey);
            // A nested failure returns false after seqKey has already been written, so the stream
            // can be left holding a partial message.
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

            // Always zero: no optional fields are emitted, so the skip loop in Load runs no
            // iterations on this output.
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
            // Same layout as Save without the trailing optional-count byte. Only
            // LoadWithoutOptional matches it, because Load would try to read one more byte.
            StreamHelper.Save(stream, seqKey);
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
            // Reads in Save order. On failure it returns false with the fields read so far already
            // overwritten and the rest keeping their earlier values.
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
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

            // At most 255 optional entries follow, each a ushort key and a value. All of them are
            // read past and discarded; none is stored in this message.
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

                // The low three bits of key choose the size to skip, and the upper bits are not
                // examined. Example: key 18 gives 18 & 7 = 2, so 4 bytes are skipped.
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
                    // Wire type 4 is length-prefixed: an int count is read, then that many bytes
                    // are skipped. Wire types 5 to 7 match no branch and skip nothing.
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
            // Mirrors SaveWithoutOptional: it stops after targetUserKeyList and reads no
            // optional-count byte.
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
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
            return true;
        }

        /// C# Version : mdl -> csharp
        public override String ToString()
        {
            // If SaveJSON fails partway, the partly filled collection is dropped and "{}" is
            // returned.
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
            // Each nested object is filled in its own named collection and is only added to
            // Json_root once its SaveJSON succeeds.
            System.Net.Json.JsonObjectCollection jsnuserKey = new System.Net.Json.JsonObjectCollection("userKey");
            if (userKey.SaveJSON(jsnuserKey) == false)
            {
                return false;
            }
            Json_root.Add(jsnuserKey);
            // gameId is written as a JSON string and the int fields as numbers, in the same order
            // as the binary layout.
            Json_root.Add(new System.Net.Json.JsonStringValue("gameId", gameId));
            Json_root.Add(new System.Net.Json.JsonNumericValue("startRankIndex", startRankIndex));
            Json_root.Add(new System.Net.Json.JsonNumericValue("getCnt", getCnt));
            System.Net.Json.JsonObjectCollection jsntargetUserKeyList = new System.Net.Json.JsonObjectCollection("targetUserKeyList");
            if (targetUserKeyList.SaveJSON(jsntargetUserKeyList) == false)
            {
                return false;
            }
            Json_root.Add(jsntargetUserKeyList);

            return true;
        }

    }
}
