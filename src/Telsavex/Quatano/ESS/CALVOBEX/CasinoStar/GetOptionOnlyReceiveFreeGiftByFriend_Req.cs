/*
 * A request message that carries one unsigned 32-bit key and moves it to and from a binary stream
 * or a JSON object. Save writes the key and then a zero option-field count. Load reads the key,
 * then reads past any optional fields a sender appended without storing them. The WithoutOptional
 * pair reads or writes the key alone, so both ends of a stream must use the same pair.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    using System;
    using System.IO;
    using System.Net.Json;
    using Telsavex.Quatano.ESS;
    using Telsavex.Quatano.ESS.CALVOBEX;
    public class GetOptionOnlyReceiveFreeGiftByFriend_Req : IDarMsg
    {
        public UInt32 seqKey = 0;     // 옵션 선물 수령 하기
        // 생성자
        public GetOptionOnlyReceiveFreeGiftByFriend_Req()
        {
            Init();
        }
        public UInt32 GetMessageId()
        {
            return msgid_;
        }
        public string GetMessageName()
        {
            return msgname_;
        }
        public void Init()
        {
            seqKey = 0;
        }
        // 멤버 변수 초기화
        public void Clear()
        {
            seqKey = 0;
        }
        // 인스턴스 생성
        public IDarMsg NewInstance()
        {
            return new GetOptionOnlyReceiveFreeGiftByFriend_Req();
        }
        public Int32 GetLength()
        {
            Int32 nSize = 0;
            // The 4 counts seqKey and the 1 counts the option-count byte that Save writes, so the
            // result matches Save but not SaveWithoutOptional.
            nSize += 4;
            nSize += 1;
            return nSize;
        }
        // Stream에 쓰기
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            // Always zero, so this class never emits optional fields; a Load of its own output
            // consumes this byte and runs the loop zero times.
            Byte bOptionFieldCount = 0;
            StreamHelper.Save(stream, bOptionFieldCount);
            return true;
        }
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            return true;
        }
        // Stream에서 읽기
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            Byte bOptionFieldCount = 0;
            if (false == StreamHelper.Load(stream, out bOptionFieldCount, bRequareByteOrder))
                return false;
            // Each optional field is read past and discarded, so extra fields from a sender do not
            // break parsing of seqKey.
            for (UInt32 i = 0; i < bOptionFieldCount; i++)
            {
                UInt16 wFieldInfo = 0;
                if (false == StreamHelper.Load(stream, out wFieldInfo, bRequareByteOrder))
                    return false;
                // The low three bits of the header choose the width to skip, e.g. header 0x0012 &
                // 7 = 2 skips 4 bytes; types 5 to 7 skip nothing, and the loop goes on to the next
                // header.
                UInt16 type = (UInt16)(wFieldInfo & 7);
                if (type == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (type == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (type == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (type == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (type == 4)
                {
                    // Type 4 is length-prefixed: an Int32 length is read first, then that many
                    // bytes are skipped.
                    Int32 _length = 0;
                    if (false == StreamHelper.Load(stream, out _length, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, _length);
                }
            }
            return true;
        }
        // Stream에서 읽기
        public bool LoadWithoutOptional (System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            // Reads no count byte, so after a full Save that byte stays unread in the stream.
            if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            return true;
        }


        // JSON 변환
        public override string ToString()
        {
            JsonObjectCollection jsonObject = new JsonObjectCollection();
            // SaveJSON shown here always returns true, so the "{}" fallback is not reached.
            if (false == SaveJSON(jsonObject))
                return "{}";
            return jsonObject.ToString();
        }
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", (Int64)seqKey));
            return true;
        }
        public static UInt32 msgid_ = 2624290652;
        public static String msgname_ = "ESS::CALVOBEX::CasinoStar::GetOptionOnlyReceiveFreeGiftByFriend_Req";
    }
}
