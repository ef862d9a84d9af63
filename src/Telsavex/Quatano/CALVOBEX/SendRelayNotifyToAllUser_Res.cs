/*
 * Defines a binary message holding two unsigned 32-bit values, a sequence key and an error code,
 * and converts it to and from streams and JSON. Save writes both values followed by a one-byte
 * count of optional fields, always zero. Load reads both values and the count, then skips any
 * optional fields, so a stream that carries them still parses. The WithoutOptional pair writes and
 * reads only the two values, so a writer and its reader must use the same pair.
 */
using System.IO;
using System.Net.Sockets;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX
{
    namespace CasinoStar
    {
        //---------------------------------------------
        // *  관리자에 의한 모든 서버 노티피케이션 전송
        //---------------------------------------------
        public class SendRelayNotifyToAllUser_Res: IDarMsg
        {
            //---------------------------------------------
            // 멤버변수
            //---------------------------------------------
            public uint                                 seqKey;
            public uint                                 errorcode;


            //---------------------------------------------
            // 생성자
            //---------------------------------------------
            public SendRelayNotifyToAllUser_Res()
            {
                // Construction goes through Init, so a new instance starts with both fields at
                // zero.
                Init();
            }


            //---------------------------------------------
            // 메시지 ID 반환
            //---------------------------------------------
            public uint GetMessageId()
            {
                return msgid_;
            }
            public string GetMessageName(){
                return msgname_;
            }
            /// <summary>
            /// Static and shared by every instance, so GetMessageId returns the same value for all
            /// of them.
            /// </summary>
            public static uint msgid_ = 2996105687;
            public static string msgname_ = "CALVOBEX::CasinoStar::SendRelayNotifyToAllUser_Res";


            //---------------------------------------------
            //  초기화
            //---------------------------------------------
            public void Init()
            {
                seqKey = 0U;
                errorcode = 0U;
            }
            //---------------------------------------------
            //  자원해제
            //---------------------------------------------
            public void Clear()
            {
                // Resets to the same zero state as Init.
                seqKey = 0U;
                errorcode = 0U;
            }
            //---------------------------------------------
            //  새로운 객체 생성 
            //---------------------------------------------
            public IDarMsg NewInstance()
            {
                // Lets a caller holding only an IDarMsg get a fresh, zeroed object of this same
                // type.
                return new SendRelayNotifyToAllUser_Res();
            }
            //---------------------------------------------
            // 현재 메시지 인스턴스의 바이너리 버퍼 크기
            //---------------------------------------------
            public int GetLength()
            {
                // Counts the bytes Save writes: 4 + 4 + 1 = 9. SaveWithoutOptional writes only the
                // first 8, without the count byte.
                int totalLength = 0;
                totalLength += 4; //seqKey
                totalLength += 4; //errorcode
                totalLength += 1;//uint8_t optional_num
                return totalLength;
            }
            //---------------------------------------------
            //  현재 메시지 인스턴스의 바이너리를 스트림으로 저장 
            //---------------------------------------------
            public bool Save(System.IO.BinaryWriter stream)
            {
                StreamHelper.Save (stream, seqKey);
                StreamHelper.Save (stream, errorcode);
                // The count byte is written as zero, so Save never emits optional fields.
                byte  optional_num = 0;
                StreamHelper.Save(stream, optional_num);

                return true;
            }
            public bool SaveWithoutOptional (System.IO.BinaryWriter stream)
            {
                // Omits the count byte, so this output can only be read back by
                // LoadWithoutOptional.
                StreamHelper.Save (stream, seqKey);
                StreamHelper.Save (stream, errorcode);
                return true;
            }
            //---------------------------------------------
            // 스트림으로부터 바이너리를 읽어 현재 인스턴스에 세팅 
            //---------------------------------------------
            public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
            {
                // Reads seqKey, then errorcode, then the optional count, and returns false at the
                // first read that fails.
                if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;                if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;                byte  optional_num = 0;
                if (!StreamHelper.Load(stream, out optional_num, bRequareByteOrder)) return false;
                // Each optional field starts with a 16-bit spec; its value is skipped, never
                // stored, so optional fields do not change this object.
                for (uint i = 0; i < optional_num; ++i)
                {
                    ushort  optional_spec = 0;
                    if (!StreamHelper.Load(stream, out optional_spec, bRequareByteOrder)) return false;
                    // The low three bits select how much to skip; for example, spec 0x0012 gives
                    // 0x12 & 0x07 = 2, so four bytes are skipped. Types 5 to 7 match no branch,
                    // skip nothing, and the loop reads the next spec at once.
                    ushort  opt_type = (ushort)(optional_spec & 0x07/*OPTIONAL_MASK_FOR_TYPE*/);
                    if (opt_type == 0/*_OPTIONAL_TYPEMARK_FOR_INT8_*/)
                    {
                        StreamHelper.Skip(stream, sizeof(byte)); // empty bytes
                    }
                    else if (opt_type == 1/*_OPTIONAL_TYPEMARK_FOR_INT16_*/)
                    {
                        StreamHelper.Skip(stream, sizeof(ushort)); // empty bytes
                    }
                    else if (opt_type == 2/*_OPTIONAL_TYPEMARK_FOR_INT32_*/)
                    {
                        StreamHelper.Skip(stream, sizeof(uint)); // empty bytes
                    }
                    else if (opt_type == 3/*_OPTIONAL_TYPEMARK_FOR_INT64_*/)
                    {
                        StreamHelper.Skip(stream, sizeof(ulong)); // empty bytes
                    }
                    else if (opt_type == 4/*_OPTIONAL_TYPEMARK_FOR_VARIABLE_*/)
                    {
                        // A variable field carries a 32-bit length prefix, and exactly that many
                        // bytes follow it.
                        int  buflen = 0;
                        if (!StreamHelper.Load(stream, out buflen, bRequareByteOrder)) return false;
                        StreamHelper.Skip(stream, buflen);
                    }
                }
                return true;
            }
            public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
            {
                // Reads the same two values as Load but expects no count byte after them.
                if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;                if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;                return true;
            }
            //---------------------------------------------
            //  현재 메시지 인스턴스를 JSON 문자열로 출력 
            //---------------------------------------------
            public override string ToString()
            {
                JsonObjectCollection json_root = new JsonObjectCollection();
                // SaveJSON here always returns true, so the "{}" fallback is reached only if that
                // changes.
                if (!SaveJSON(json_root)) return "{}";
                return json_root.ToString();
            }
            //---------------------------------------------
            // 현재 메시지 인스턴스를 JSON으로 저장
            //---------------------------------------------
            public bool SaveJSON(JsonObjectCollection Json_root)
            {
                // Widening to long holds the full uint range, up to 4294967295.
                Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
                Json_root.Add(new JsonNumericValue("errorcode", (long)errorcode));
                return true;
            }
        }
    }
}
