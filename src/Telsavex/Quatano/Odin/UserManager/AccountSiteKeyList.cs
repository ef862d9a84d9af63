using System.IO;
using System.Net.Json;
using System.Collections.Generic;
namespace Telsavex.Quatano.Odin.UserManager {
    /// <summary>
    /// One message holding the account site keys; the wire form is an int count, each
    /// AccountSiteKey in order, then a byte with the number of optional fields.
    /// </summary>
    public class AccountSiteKeyList : IDarMsg {
        public static uint msgid_ = 3221458557;
        public static string msgname_ = "Odin::UserManager::AccountSiteKeyList";

        public List<AccountSiteKey> accountSiteKeys = new List<AccountSiteKey>();

        public AccountSiteKeyList() {//C#단에서는 Init명칭으로 생성자를 몰아넣는다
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
            accountSiteKeys.Clear();
        }
        public IDarMsg NewInstance() {
            return new AccountSiteKeyList();
        }
        /// <summary>
        /// Matches what Save writes: 4 bytes for the count, the sum of the element lengths, and 1
        /// for the optional count. With no keys the result is 5.
        /// </summary>
        public int GetLength() {
            int _payloadBytes = 0;
            _payloadBytes += sizeof(int);
            for (int i = 0; i < accountSiteKeys.Count; i++) {
                _payloadBytes += accountSiteKeys[i].GetLength();//AccountSiteKey
            }

            // Counts the optional-count byte; SaveWithoutOptional does not write it and is one
            // byte shorter than this length.
            _payloadBytes++;//옵셥널 유저타입및 스킵처리를 위한 어더바이트

            return _payloadBytes;
        }

        //아이템들을 스트림에 밀어넣기
        public bool Save(BinaryWriter stream) {
            int accountSiteKeysCount = accountSiteKeys.Count;
            StreamHelper.Save(stream, accountSiteKeysCount);
            for (int i = 0; i < accountSiteKeysCount; i++) {
                if (!accountSiteKeys[i].Save(stream)) return false;
            }
            //옵셥널 유저 타입및 스킵 처리를 위한 정보
            byte optional_count_byte = 0;
            // Written as zero because no optional fields are sent, yet still needed so a reader's
            // optional loop finds its count byte.
            StreamHelper.Save(stream, optional_count_byte);

            return true;
        }
        //아이템들을 스트림에 밀어넣기 (옵셥널 파라메터기능 사용할경우 타입및 길이정보를 붙이지 않음)
        public bool SaveWithoutOptional(BinaryWriter stream) {
            int accountSiteKeysCount = accountSiteKeys.Count;
            StreamHelper.Save(stream, accountSiteKeysCount);
            for (int i = 0; i < accountSiteKeysCount; i++) {
                if (!accountSiteKeys[i].Save(stream)) return false;
            }

            return true;
        }
        //스트림을 이용하여 아이템들 채우기
        public bool Load(BinaryReader stream, bool bRequareByteOrder) {
            int accountSiteKeysCount;
            //accountSiteKeys
            if (false == StreamHelper.Load(stream, out accountSiteKeysCount, bRequareByteOrder)) return false;
            for (int i = 0; i < accountSiteKeysCount; i++) {
                AccountSiteKey Data0 = new AccountSiteKey();
                if (false == Data0.Load(stream, bRequareByteOrder)) return false;
                accountSiteKeys.Add(Data0);
            }
            //옵셥널 유저 타입및 스킵 처리를 위한 정보
            byte optional_count_byte;
            if (false == StreamHelper.Load(stream, out optional_count_byte, bRequareByteOrder)) return false;
            // Unknown optional fields are stepped over by size so a reader can accept messages
            // carrying fields it does not know.
            for (uint j = 0; j < optional_count_byte; j++) {
                ushort type;
                if (false == StreamHelper.Load(stream, out type, bRequareByteOrder)) return false;
                // Field types 0 to 3 are fixed sizes of 1, 2, 4 and 8 bytes; type 4 is an int
                // length then that many bytes; other types skip only the type itself.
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
            int accountSiteKeysCount;
            //accountSiteKeys
            if (false == StreamHelper.Load(stream, out accountSiteKeysCount, bRequareByteOrder)) return false;
            for (int i = 0; i < accountSiteKeysCount; i++) {
                AccountSiteKey Data0 = new AccountSiteKey();
                if (false == Data0.Load(stream, bRequareByteOrder)) return false;
                accountSiteKeys.Add(Data0);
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
            JsonArrayCollection accountSiteKeysJSON = new JsonArrayCollection("accountSiteKeys");
            for (int i = 0; i < accountSiteKeys.Count; i++) {
                JsonObjectCollection accountSiteKeys_elm = new JsonObjectCollection();
                if (accountSiteKeys[i].SaveJSON(accountSiteKeys_elm) == false) return false;
                accountSiteKeysJSON.Add(accountSiteKeys_elm);//배열에 배열요소(=클래스) 추가
            }
            Json_root.Add(accountSiteKeysJSON);//배열 변수를 스트림에 추가

            return true;
        }

    }
}
