using System.IO;
using System.Net.Json;
using System.Collections.Generic;
namespace Telsavex.Quatano.Odin.SlotTournament {
    /// <summary>
    /// One message holding a rank list; the wire form is an int count, each UserRankInfo in order,
    /// then one byte giving the number of optional fields that follow.
    /// </summary>
    public class UserRankInfoList : IDarMsg {
        public static uint msgid_ = 3692340213;
        public static string msgname_ = "Odin::SlotTournament::UserRankInfoList";

        public List<UserRankInfo> infoList = new List<UserRankInfo>();

        public UserRankInfoList() {//C#단에서는 Init명칭으로 생성자를 몰아넣는다
            this.Init();
        }
        //메시지 아이디 및 이름
        public uint GetMessageId() {
            return msgid_;
        }
        public string GetMessageName() {
            return msgname_;
        }
        public void Init() {
        }
        public void Clear() {
            infoList.Clear();
        }
        public IDarMsg NewInstance() {
            return new UserRankInfoList();
        }
        /// <summary>
        /// Byte size as Save writes it: 4 for the count, each element's own length, and 1 for the
        /// optional-count byte. Two elements of 10 bytes each give 4 + 20 + 1 = 25.
        /// </summary>
        public int GetLength() {
            int _payloadBytes = 0;
            _payloadBytes += sizeof(int);
            for (int i = 0; i < infoList.Count; i++) {
                _payloadBytes += infoList[i].GetLength();//UserRankInfo
            }

            // This extra byte matches the optional count that Save writes; SaveWithoutOptional
            // leaves it out, so its output is one byte shorter than this value.
            _payloadBytes++;//옵셥널 유저타입및 스킵처리를 위한 어더바이트

            return _payloadBytes;
        }

        //아이템들을 스트림에 밀어넣기
        public bool Save(BinaryWriter stream) {
            int infoListCount = infoList.Count;
            StreamHelper.Save(stream, infoListCount);
            for (int i = 0; i < infoListCount; i++) {
                if (!infoList[i].Save(stream)) return false;
            }
            //옵셥널 유저 타입및 스킵 처리를 위한 정보
            byte optional_count_byte = 0;
            // Always zero here: this message sends no optional fields, but the byte must be
            // present so a reader running the skip loop stays aligned.
            StreamHelper.Save(stream, optional_count_byte);

            return true;
        }
        //아이템들을 스트림에 밀어넣기 (옵셥널 파라메터기능 사용할경우 타입및 길이정보를 붙이지 않음)
        public bool SaveWithoutOptional(BinaryWriter stream) {
            int infoListCount = infoList.Count;
            StreamHelper.Save(stream, infoListCount);
            for (int i = 0; i < infoListCount; i++) {
                if (!infoList[i].Save(stream)) return false;
            }

            return true;
        }
        //스트림을 이용하여 아이템들 채우기
        public bool Load(BinaryReader stream, bool bRequareByteOrder) {
            int infoListCount;
            //infoList
            if (false == StreamHelper.Load(stream, out infoListCount, bRequareByteOrder)) return false;
            for (int i = 0; i < infoListCount; i++) {
                UserRankInfo Data0 = new UserRankInfo();
                if (false == Data0.Load(stream, bRequareByteOrder)) return false;
                infoList.Add(Data0);
            }
            //옵셥널 유저 타입및 스킵 처리를 위한 정보
            byte optional_count_byte;
            if (false == StreamHelper.Load(stream, out optional_count_byte, bRequareByteOrder)) return false;
            // Each optional field is a ushort type whose low three bits give the payload size to
            // skip, so fields from a newer sender are passed over rather than misread.
            for (uint j = 0; j < optional_count_byte; j++) {
                ushort type;
                if (false == StreamHelper.Load(stream, out type, bRequareByteOrder)) return false;
                // The low three bits select the size: 0 to 3 mean 1, 2, 4 and 8 bytes; 4 means an
                // int length followed by that many bytes. Values 5 to 7 skip no payload.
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
                    int nSkipLength;
                    if (false == StreamHelper.Load(stream, out nSkipLength, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, nSkipLength);//사용하지 않는 옵셥널필드 스킵 사이즈
                }
            }

            return true;
        }
        //스트림을 이용하여 아이템들 채우기 (옵셥널 필드 처리를 하지않음)
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
            int infoListCount;
            //infoList
            if (false == StreamHelper.Load(stream, out infoListCount, bRequareByteOrder)) return false;
            for (int i = 0; i < infoListCount; i++) {
                UserRankInfo Data0 = new UserRankInfo();
                if (false == Data0.Load(stream, bRequareByteOrder)) return false;
                infoList.Add(Data0);
            }

            return true;
        }

        //ToString를 Json형태로 호출
        public override string ToString() {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (SaveJSON(Json_root) == false)
                return "{}";
            return Json_root.ToString();
        }

        //Json형태로 스트림화
        public bool SaveJSON(JsonObjectCollection Json_root) {
            JsonArrayCollection infoListJSON = new JsonArrayCollection("infoList");
            for (int i = 0; i < infoList.Count; i++) {
                JsonObjectCollection infoList_elm = new JsonObjectCollection();
                if (infoList[i].SaveJSON(infoList_elm) == false) return false;
                infoListJSON.Add(infoList_elm);//배열에 배열요소(=클래스) 추가
            }
            Json_root.Add(infoListJSON);//배열 변수를 스트림에 추가

            return true;
        }

    }
}
