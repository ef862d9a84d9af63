/*
 * Carries a request made of a sequence number, a user key and a game id block, and converts it to
 * and from a binary stream and a JSON object. Save writes the fixed fields in declaration order,
 * then a trailing one-byte count of optional entries, which is always zero here. GetLength adds up
 * exactly those bytes, so a caller can size a buffer before calling Save. Load reads the same
 * fixed fields, then reads the optional count and passes over each announced entry without storing
 * it. The WithoutOptional variants use the same layout minus the trailing count byte, and ToString
 * renders the message through SaveJSON.
 */
using System.Net.Json;
using System.IO;
using Telsavex.Quatano.CALVOBEX.Selbelor;

namespace Telsavex.Quatano.ESS.CALVOBEX.Selbelor
{
    public class GetGameUserInfo_Req : IDarMsg
    {
        /// <summary>
        /// Identifier returned by GetMessageId; it is static, so every instance reports the same
        /// value.
        /// </summary>
        public static uint msgid_ = 2559465681U;
        /// <summary>
        /// Qualified name returned by GetMessageName, shared by every instance in the same way as
        /// msgid_.
        /// </summary>
        public static string msgname_ = "ESS::CALVOBEX::Selbelor::GetGameUserInfo_Req";

        /// <summary>
        /// Written first on the wire as a four-byte value and listed first in the JSON output.
        /// </summary>
        public uint seqKey = new uint();
        public UserKey userKey = new UserKey();
        public GameIdInfo gameIdInfo = new GameIdInfo();

        public GetGameUserInfo_Req()
        {
            Init();
        }

        public uint GetMessageId()
        {
            return msgid_;
        }
        public string GetMessageName()
        {
            return msgname_;
        }

        /// <summary>
        /// Resets only seqKey; the nested userKey and gameIdInfo keep their contents, which Clear
        /// resets instead.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
        }
        public void Clear()
        {
            seqKey = 0;
            userKey.Clear();
            gameIdInfo.Clear();
        }
        public IDarMsg NewInstance()
        {
            return new GetGameUserInfo_Req();
        }

        /// <summary>
        /// Sums 4 bytes for seqKey, whatever the two nested objects report, and 1 byte for the
        /// optional count that Save appends; nested lengths of 8 and 12 give 4 + 8 + 12 + 1 = 25.
        /// This matches Save, not SaveWithoutOptional, which writes one byte less.
        /// </summary>
        public int GetLength()
        {
            int nLength = 0;

            nLength += sizeof(uint);        // seqKey        
            nLength += userKey.GetLength();        // userKey        
            nLength += gameIdInfo.GetLength();        // gameIdInfo        

            // optional length (이 field 는 항상 맨 뒤에 추가됨)
            nLength += sizeof(byte);        // optional length

            return nLength;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            // A nested failure returns false at once, with seqKey already written to the stream.
            if (!userKey.Save(stream))
            {
                return false;
            }
            if (!gameIdInfo.Save(stream))
            {
                return false;
            }

            // optional length (이 field 는 항상 맨 뒤에 추가됨)
            byte optionLength = 0;
            // Announces zero optional entries, so the reading side runs its optional loop no
            // times.
            StreamHelper.Save(stream, optionLength);

            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (!userKey.Save(stream))
            {
                return false;
            }
            if (!gameIdInfo.Save(stream))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Fields must be read in the exact order Save wrote them; the flag is forwarded to every
        /// nested Load so all parts get the same byte-order setting.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }
            if (!userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (!gameIdInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }

            // optional data length, optional flag
            byte cOptionalNum = 0;
            // The count is one byte, so at most 255 optional entries can follow.
            if (!StreamHelper.Load(stream, out cOptionalNum, bRequareByteOrder))
            {
                return false;
            }

            // optional data 의 개수 만큼 loop
            for (uint i = 0; i < cOptionalNum; ++i)
            {
                ushort nOptionalFlag = 0;
                if (!StreamHelper.Load(stream, out nOptionalFlag, bRequareByteOrder))
                {
                    return false;
                }

                // Only the low three bits of each flag choose the payload type; a flag of 0x0012
                // gives 0x0012 & 0x07 = 2, so Skip is given the size of a uint, four bytes.
                int nReadDataType = (nOptionalFlag & 0x07);
                // data type에 따른 분기
                if (nReadDataType == 0)
                {
                    StreamHelper.Skip(stream, sizeof(byte));
                }
                else if (nReadDataType == 1)
                {
                    StreamHelper.Skip(stream, sizeof(ushort));
                }
                else if (nReadDataType == 2)
                {
                    StreamHelper.Skip(stream, sizeof(uint));
                }
                else if (nReadDataType == 3)
                {
                    StreamHelper.Skip(stream, sizeof(ulong));
                }
                else if (nReadDataType == 4)
                {
                    int nLength = 0;
                    // Type 4 is length-prefixed: an int is read first and handed to Skip as the
                    // number of bytes to pass over, so a length of 10 accounts for 4 + 10 bytes
                    // after the flag.
                    if (!StreamHelper.Load(stream, out nLength, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, nLength);
                }
            }

            return true;
        }

        /// <summary>
        /// Reads only the fixed fields, for data written by SaveWithoutOptional; on data from Save
        /// the trailing count byte is left unread.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }
            if (!userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (!gameIdInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns {} when SaveJSON fails, dropping whatever it had partly added.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection notifyPacket = new JsonObjectCollection();
            if (!SaveJSON(notifyPacket))
            {
                return "{}";
            }
            return notifyPacket.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // seqKey is added before the nested objects, so after a nested failure Json_root still
            // holds it.
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));        // seqKey        
            {
                JsonObjectCollection jsonSubUserKey = new JsonObjectCollection("userKey");

                // Each nested object fills its own named collection, which is attached to the root
                // only if that step succeeds.
                if (!userKey.SaveJSON(jsonSubUserKey))
                {
                    return false;
                }
                Json_root.Add(jsonSubUserKey);
            }        // userKey        
            {
                JsonObjectCollection jsonSubGameIdInfo = new JsonObjectCollection("gameIdInfo");

                if (!gameIdInfo.SaveJSON(jsonSubGameIdInfo))
                {
                    return false;
                }
                Json_root.Add(jsonSubGameIdInfo);
            }        // gameIdInfo        

            return true;
        }
    } // GetGameUserInfo_Req
}
