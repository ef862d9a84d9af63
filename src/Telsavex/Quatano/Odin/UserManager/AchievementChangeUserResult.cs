/*
 * Serializes one achievement-change message: a user id, a result code, a change count, a before
 * and a current AchievementUserInfo, and a list of completed-item strings. The fields are written
 * and read in one fixed order, and nested AchievementUserInfo objects handle their own part of the
 * stream. Save and Load add a one-byte count of optional fields after the list, and Load skips any
 * optional fields it finds there. SaveWithoutOptional and LoadWithoutOptional leave that trailer
 * out, so each writer must be paired with its matching reader. SaveJSON builds the same data as
 * JSON, and ToString uses it.
 */
using System;
using System.IO;
using System.Net.Json;
using System.Collections.Generic;
namespace Telsavex.Quatano.Odin.UserManager {
    public class AchievementChangeUserResult : IDarMsg {
        public static uint msgid_ = 432791374;
        public static string msgname_ = "Odin::UserManager::AchievementChangeUserResult";

        public long uid;
        public int code;
        public int changeCnt;
        /// <summary>
        /// The nested objects are created once with the message; Clear resets them in place, and
        /// they are never replaced.
        /// </summary>
        public AchievementUserInfo beforeInfo = new AchievementUserInfo();
        public AchievementUserInfo currentInfo = new AchievementUserInfo();
        public List<string> completeInfoList = new List<string>();

        public AchievementChangeUserResult() {//C#단에서는 Init명칭으로 생성자를 몰아넣는다
            this.Init();
        }
        //메시지 아이디 및 이름
        public uint GetMessageId() {
            return msgid_;
        }
        public string GetMessageName() {
            return msgname_;
        }
        /// <summary>
        /// Init resets the scalars and the string list but leaves beforeInfo and currentInfo as
        /// they are.
        /// </summary>
        public void Init() {
            uid = 0;
            code = 0;
            changeCnt = 0;
            completeInfoList.Clear();
        }
        public void Clear() {
            uid = 0;
            code = 0;
            changeCnt = 0;
            beforeInfo.Clear();
            currentInfo.Clear();
            completeInfoList.Clear();
        }
        public IDarMsg NewInstance() {
            return new AchievementChangeUserResult();
        }
        /// <summary>
        /// Each string counts as a 4-byte prefix plus its encoded bytes. With two strings the
        /// encoder turns into 2 and 1 bytes, the size is 8+4+4+before+current+4+(4+2)+(4+1)+1,
        /// which is 32 plus the two info lengths. The final 1 is the optional-count byte, which
        /// SaveWithoutOptional does not write.
        /// </summary>
        public int GetLength() {
            int _payloadBytes = 0;
            _payloadBytes += sizeof(long);
            _payloadBytes += sizeof(int);
            _payloadBytes += sizeof(int);
            _payloadBytes += beforeInfo.GetLength();//AchievementUserInfo
            _payloadBytes += currentInfo.GetLength();//AchievementUserInfo
            _payloadBytes += sizeof(int);
            for (int i = 0; i < completeInfoList.Count; i++) {
                _payloadBytes += sizeof(int);
                _payloadBytes += StreamHelper.defaultEncoder_.GetByteCount(completeInfoList[i]);
            }

            _payloadBytes++;//옵셥널 유저타입및 스킵처리를 위한 어더바이트

            return _payloadBytes;
        }

        //아이템들을 스트림에 밀어넣기
        public bool Save(BinaryWriter stream) {
            // If a nested Save returns false, this returns false, and the bytes already written
            // stay in the stream.
            StreamHelper.Save(stream, uid);
            StreamHelper.Save(stream, code);
            StreamHelper.Save(stream, changeCnt);
            if (!beforeInfo.Save(stream)) return false;//AchievementUserInfo
            if (!currentInfo.Save(stream)) return false;//AchievementUserInfo
            // The count comes before the strings so that Load knows how many strings to read.
            StreamHelper.Save(stream, completeInfoList.Count);
            for (int i = 0; i < completeInfoList.Count; i++) {
                StreamHelper.Save(stream, completeInfoList[i]);
            }
            //옵셥널 유저 타입및 스킵 처리를 위한 정보
            byte optional_count_byte = 0;
            // Always zero: this writer never emits optional fields, but Load expects the count
            // byte.
            StreamHelper.Save(stream, optional_count_byte);

            return true;
        }
        //아이템들을 스트림에 밀어넣기 (옵셥널 파라메터기능 사용할경우 타입및 길이정보를 붙이지 않음)
        public bool SaveWithoutOptional(BinaryWriter stream) {
            StreamHelper.Save(stream, uid);
            StreamHelper.Save(stream, code);
            StreamHelper.Save(stream, changeCnt);
            if (!beforeInfo.Save(stream)) return false;//AchievementUserInfo
            if (!currentInfo.Save(stream)) return false;//AchievementUserInfo
            StreamHelper.Save(stream, completeInfoList.Count);
            for (int i = 0; i < completeInfoList.Count; i++) {
                StreamHelper.Save(stream, completeInfoList[i]);
            }

            return true;
        }
        //스트림을 이용하여 아이템들 채우기
        public bool Load(BinaryReader stream, bool bRequareByteOrder) {
            // Load appends to completeInfoList without clearing it, so call Clear first when
            // reusing an instance.
            if (false == StreamHelper.Load(stream, out uid, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out code, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out changeCnt, bRequareByteOrder)) return false;
            if (false == beforeInfo.Load(stream, bRequareByteOrder)) return false;//AchievementUserInfo
            if (false == currentInfo.Load(stream, bRequareByteOrder)) return false;//AchievementUserInfo
            int completeInfoListCount;
            //completeInfoList
            if (false == StreamHelper.Load(stream, out completeInfoListCount, bRequareByteOrder)) return false;
            for (int i = 0; i < completeInfoListCount; i++) {
                string Data0 = string.Empty;
                if (false == StreamHelper.Load(stream, out Data0, bRequareByteOrder)) return false;
                completeInfoList.Add(Data0);
            }
            //옵셥널 유저 타입및 스킵 처리를 위한 정보
            byte optional_count_byte;
            if (false == StreamHelper.Load(stream, out optional_count_byte, bRequareByteOrder)) return false;
            // Each optional field starts with a ushort type word. Only its low three bits pick how
            // many payload bytes to skip, so unknown fields can be passed over without being
            // understood.
            for (uint j = 0; j < optional_count_byte; j++) {
                ushort type;
                if (false == StreamHelper.Load(stream, out type, bRequareByteOrder)) return false;
                // For example, type 0x0013 masks to 3, so 8 bytes are skipped. Values 5 to 7 match
                // no branch, so only the type word itself is read.
                ushort field_type = (ushort)(type & 7);//0b0000 0111
                if (field_type == 0) //1(byte)
                    StreamHelper.Skip(stream, 1);//사용하지 않는 옵셥널필드 한바이트 크기만큼 이동
                else if (field_type == 1) //2(byte)
                    StreamHelper.Skip(stream, 2);//사용하지 않는 옵셥널필드 두바이트 크기만큼 이동
                else if (field_type == 2) //4(byte)
                    StreamHelper.Skip(stream, 4);//사용하지 않는 옵셥널필드 네바이트 크기만큼 이동
                else if (field_type == 3) //8(byte)
                    StreamHelper.Skip(stream, 8);//사용하지 않는 옵셥널필드 여덟바이트 크기만큼 이동
                else if (field_type == 4) {//4(byte) + n(string length)
                    // Type 4 carries its own int length first; a length of 10 skips 10 bytes after
                    // those 4.
                    int nSkipLength;
                    if (false == StreamHelper.Load(stream, out nSkipLength, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, nSkipLength);//사용하지 않는 옵셥널필드 스킵 사이즈
                }
            }

            return true;
        }
        //스트림을 이용하여 아이템들 채우기 (옵셥널 필드 처리를 하지않음)
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
            // Reads exactly what SaveWithoutOptional writes; using this on Save output would leave
            // the trailing count byte unread.
            if (false == StreamHelper.Load(stream, out uid, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out code, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out changeCnt, bRequareByteOrder)) return false;
            if (false == beforeInfo.Load(stream, bRequareByteOrder)) return false;//AchievementUserInfo
            if (false == currentInfo.Load(stream, bRequareByteOrder)) return false;//AchievementUserInfo
            int completeInfoListCount;
            //completeInfoList
            if (false == StreamHelper.Load(stream, out completeInfoListCount, bRequareByteOrder)) return false;
            for (int i = 0; i < completeInfoListCount; i++) {
                string Data0 = string.Empty;
                if (false == StreamHelper.Load(stream, out Data0, bRequareByteOrder)) return false;
                completeInfoList.Add(Data0);
            }

            return true;
        }

        //ToString를 Json형태로 호출
        public override string ToString() {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            // Any nested SaveJSON failure replaces the whole result with an empty object.
            if (SaveJSON(Json_root) == false)
                return "{}";
            return Json_root.ToString();
        }

        //Json형태로 스트림화
        public bool SaveJSON(JsonObjectCollection Json_root) {
            // uid is written as a JSON string value, while code and changeCnt are written as
            // numbers.
            Json_root.Add(new JsonStringValue("uid", uid.ToString()));
            Json_root.Add(new JsonNumericValue("code", code));
            Json_root.Add(new JsonNumericValue("changeCnt", changeCnt));
            JsonObjectCollection beforeInfoJSON = new JsonObjectCollection("beforeInfo");
            if (beforeInfo.SaveJSON(beforeInfoJSON) == false) return false;
            Json_root.Add(beforeInfoJSON);
            JsonObjectCollection currentInfoJSON = new JsonObjectCollection("currentInfo");
            if (currentInfo.SaveJSON(currentInfoJSON) == false) return false;
            Json_root.Add(currentInfoJSON);
            // Each array element is a string value that carries the array's own name.
            JsonArrayCollection completeInfoListJSON = new JsonArrayCollection("completeInfoList");
            for (int i = 0; i < completeInfoList.Count; i++) {
                completeInfoListJSON.Add(new JsonStringValue("completeInfoList", completeInfoList[i]));
            }
            Json_root.Add(completeInfoListJSON);//배열 변수를 스트림에 추가

            return true;
        }

    }
}
