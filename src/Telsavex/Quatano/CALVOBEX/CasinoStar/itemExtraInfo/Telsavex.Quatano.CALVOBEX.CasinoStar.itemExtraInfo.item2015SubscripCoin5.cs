/*
 * Defines a fixed three-field message, two 32-bit ints and one 64-bit int, that can be written to
 * a binary stream, read back from one, and rendered as JSON. Save and Load use the same field
 * order and end with an optional-bits byte that holds a count of extra entries. Load skips any
 * such entries, while Save always writes a count of zero. The WithoutOptional pair leaves out that
 * byte, so a stream must be read by the method that matches how it was written. Init and Clear
 * reset all three fields to zero, and NewInstance returns a fresh zeroed object.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar.itemExtraInfo
{
    using System;
    using System.IO;
    using Telsavex;
    using System.Net.Json;

    // message class
    public class item2015SubscripCoin5 : IDarMsg
    {
        // message 
        public int itemExpireDate;
        public int lastUsedDate;
        public Int64 bonusMoney;
    
        public item2015SubscripCoin5() {
            Init();
        }
    
        /// <summary>
        /// The id and name are static and shared by all instances; GetMessageId and GetMessageName
        /// just return them.
        /// </summary>
        public static UInt32 msgid_ = 0xAAD4492E;
        public static string msgname_ = "CALVOBEX::CasinoStar::itemExtraInfo::item2015SubscripCoin5";
    
        public uint GetMessageId()
        {
            return msgid_;
        }
    
        public string GetMessageName()
        {
            return msgname_;
        }
    
        // 초기화
        public void Init() {
            // Init and Clear set the same three fields, so a cleared object matches a newly
            // constructed one.
            itemExpireDate = 0;
            lastUsedDate = 0;
            bonusMoney = 0;
        }
                        
            
        // 다시 사용하기 전에 초기화하기 위해서 내용을 지운다.
        public void Clear() {
            itemExpireDate = 0;
            lastUsedDate = 0;
            bonusMoney = 0;
        }
            
        public IDarMsg NewInstance() {
            return new item2015SubscripCoin5();
        }
    
        // 저장될 길이
        // optional을 포함하지 않는다.
        public int GetLength() {
            // The total is always 17: 4 + 4 + 8 for the fields plus 1 for the optional-bits byte.
            // That last byte is written by Save but not by SaveWithoutOptional.
            int length = 0;
            length += 4;  // length for itemExpireDate
            length += 4;  // length for lastUsedDate
            length += 8;  // length for bonusMoney
    
            length += 1; // message optional bit
    
            return length;
        }
            
        // 메시지를 출력으로 내보낸다.
        // optional 비트 처리
        public bool Save(BinaryWriter stream) {
            StreamHelper.Save(stream, itemExpireDate);  // [itemExpireDate][CALVOBEX::CasinoStar::itemExtraInfo::item2015SubscripCoin5]
            StreamHelper.Save(stream, lastUsedDate);  // [lastUsedDate][CALVOBEX::CasinoStar::itemExtraInfo::item2015SubscripCoin5]
            StreamHelper.Save(stream, bonusMoney);  // [bonusMoney][CALVOBEX::CasinoStar::itemExtraInfo::item2015SubscripCoin5]
    
            // A count of zero tells Load there are no optional entries to skip after the fields.
            byte optional_bits = 0;
            StreamHelper.Save(stream, optional_bits);
    
            return true;
        }
    
        // 메시지를 출력으로 내보낸다.
        // optional 없이 필드만 출력
        public bool SaveWithoutOptional(BinaryWriter stream) {
            StreamHelper.Save(stream, itemExpireDate);  // [itemExpireDate][CALVOBEX::CasinoStar::itemExtraInfo::item2015SubscripCoin5]
            StreamHelper.Save(stream, lastUsedDate);  // [lastUsedDate][CALVOBEX::CasinoStar::itemExtraInfo::item2015SubscripCoin5]
            StreamHelper.Save(stream, bonusMoney);  // [bonusMoney][CALVOBEX::CasinoStar::itemExtraInfo::item2015SubscripCoin5]
    
            return true;
        }
    
        // 입력에서 메시지를 읽는다.
        // optional 비트 처리
        public bool Load(BinaryReader stream, bool bRequareByteOrder) {
            // Fields must be read in the order Save wrote them. The first failed read returns
            // false at once and leaves the later fields with their prior values.
            if (!StreamHelper.Load(stream, out itemExpireDate, bRequareByteOrder)) {  // [itemExpireDate][CALVOBEX::CasinoStar::itemExtraInfo::item2015SubscripCoin5]
                return false;
            }
            if (!StreamHelper.Load(stream, out lastUsedDate, bRequareByteOrder)) {  // [lastUsedDate][CALVOBEX::CasinoStar::itemExtraInfo::item2015SubscripCoin5]
                return false;
            }
            if (!StreamHelper.Load(stream, out bonusMoney, bRequareByteOrder)) {  // [bonusMoney][CALVOBEX::CasinoStar::itemExtraInfo::item2015SubscripCoin5]
                return false;
            }
    
            // optional_bits is read as a count of trailing entries, not as a bit mask. Each entry
            // is skipped so that reading ends past this message.
            byte optional_bits = 0;
            if (!StreamHelper.Load(stream, out optional_bits, bRequareByteOrder)) {
                return false;
            }
            for (uint i = 0; i < optional_bits; i++) {
                UInt16 optional_info = 0;
                if (!StreamHelper.Load(stream, out optional_info, bRequareByteOrder)) {
                    return false;
                }
                // The low three bits of the info word choose how much to skip: for 0x0013, 0x13 &
                // 7 is 3, so 8 bytes are skipped. Values 5 to 7 skip nothing beyond the info word
                // itself.
                UInt16 wire_type = (UInt16)(optional_info & 0x0007);
                if (wire_type == 0) {  // varint type uses 1 byte
                    StreamHelper.Skip(stream, 1);
                } else if (wire_type == 1) { // varint type uses 2 byte
                    StreamHelper.Skip(stream, 2);
                } else if (wire_type == 2) { // varint type uses 4 byte
                    StreamHelper.Skip(stream, 4);
                } else if (wire_type == 3) { // varint type uses 8 byte
                    StreamHelper.Skip(stream, 8);
                } else if (wire_type == 4) { // byte buffer
                    // A buffer entry carries its own int length before its data, and that many
                    // bytes are then skipped.
                    int buffer_length = 0;
                    if (!StreamHelper.Load(stream, out buffer_length, bRequareByteOrder)) {
                        return false;
                    }
                    StreamHelper.Skip(stream, buffer_length);
                }
            }
    
            return true;
        }
    
        // 입력에서 메시지를 읽는다.
        // optional 없이 필드만 으로 읽는다.
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
            // Reads only the three fields, so it pairs with SaveWithoutOptional. Used on Save
            // output, it would leave the optional-bits byte unread.
            if (!StreamHelper.Load(stream, out itemExpireDate, bRequareByteOrder)) {  // [itemExpireDate][CALVOBEX::CasinoStar::itemExtraInfo::item2015SubscripCoin5]
                return false;
            }
            if (!StreamHelper.Load(stream, out lastUsedDate, bRequareByteOrder)) {  // [lastUsedDate][CALVOBEX::CasinoStar::itemExtraInfo::item2015SubscripCoin5]
                return false;
            }
            if (!StreamHelper.Load(stream, out bonusMoney, bRequareByteOrder)) {  // [bonusMoney][CALVOBEX::CasinoStar::itemExtraInfo::item2015SubscripCoin5]
                return false;
            }
    
            return true;
        }
    
        // JSON 텍스트를 만듭니다.
        // optional은 제외 합니다.
        public override string ToString()
        {
            // Builds the text from SaveJSON's collection. The {} fallback applies only if SaveJSON
            // reports failure.
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!this.SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }
    
        // JSON 오브젝트를 만듭니다.
        // optional은 제외 합니다.
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("itemExpireDate", itemExpireDate));
            Json_root.Add(new JsonNumericValue("lastUsedDate", lastUsedDate));
            // bonusMoney is added as a string holding its decimal digits, while the two int fields
            // go in as numbers.
            Json_root.Add(new JsonStringValue("bonusMoney", bonusMoney.ToString()));
            return true;
        }
    }
}
