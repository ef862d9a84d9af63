using System.Net.Json;
using System.IO;
using System.Collections.Generic;
using Telsavex.Quatano.CALVOBEX.Selbelor;

namespace Telsavex.Quatano.ESS.CALVOBEX.Selbelor
{
    public class GetUserAvatarInfos_Res : IDarMsg
    {
        /// <summary>
        /// Static identifier returned by GetMessageId; every instance reports this same value.
        /// </summary>
        public static uint msgid_ = 2143047308U;
        public static string msgname_ = "ESS::CALVOBEX::Selbelor::GetUserAvatarInfos_Res";

        public uint seqKey = new uint();
        public uint errorCode = new uint();
        /// <summary>
        /// Sent as a count followed by the elements; Clear empties it, Init does not.
        /// </summary>
        public List<GameUserAvatarEx> gameUserAvatarExs = new List<GameUserAvatarEx>();

        public GetUserAvatarInfos_Res()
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
        /// Runs in the constructor and zeroes both numeric fields; the list is already empty from
        /// its initialiser.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            errorCode = 0;
        }
        public void Clear()
        {
            seqKey = 0;
            errorCode = 0;
            gameUserAvatarExs.Clear();
        }
        /// <summary>
        /// Returns an empty message of this type for callers that only know the IDarMsg interface.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new GetUserAvatarInfos_Res();
        }

        /// <summary>
        /// Three fixed four-byte parts, plus the elements, plus one byte: three elements of 10
        /// bytes give 4 + 4 + 4 + 30 + 1 = 43, and an empty list gives 13.
        /// </summary>
        public int GetLength()
        {
            int nLength = 0;

            nLength += sizeof(uint);        // seqKey        
            nLength += sizeof(uint);        // errorCode        
            nLength += sizeof(uint);        // gameUserAvatarExs cnt
            for (int i = 0; i < gameUserAvatarExs.Count; ++i)
            {
                nLength += gameUserAvatarExs[i].GetLength();
            }

            // optional length (이 field 는 항상 맨 뒤에 추가됨)
            nLength += sizeof(byte);        // optional length

            return nLength;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            // The count is written before the elements; Load relies on it to know how many
            // GameUserAvatarEx to read.
            int gameUserAvatarExsLen = gameUserAvatarExs.Count;
            StreamHelper.Save(stream, gameUserAvatarExsLen);
            for (int i = 0; i < gameUserAvatarExsLen; ++i)
            {
                // Stops on the first element that fails to write, leaving a partial message in the
                // stream.
                if (!gameUserAvatarExs[i].Save(stream))
                {
                    return false;
                }
            }

            // optional length (이 field 는 항상 맨 뒤에 추가됨)
            byte optionLength = 0;
            // Save always announces zero optional entries.
            StreamHelper.Save(stream, optionLength);

            return true;
        }
        /// <summary>
        /// Writes the same bytes as Save except the final count byte, so GetLength is one more than
        /// what this writes.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            int gameUserAvatarExsLen = gameUserAvatarExs.Count;
            StreamHelper.Save(stream, gameUserAvatarExsLen);
            for (int i = 0; i < gameUserAvatarExsLen; ++i)
            {
                if (!gameUserAvatarExs[i].Save(stream))
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// The reading order mirrors Save; the byte-order flag is passed to each helper and element
        /// Load.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
            {
                return false;
            }
            int gameUserAvatarExsLen = 0;
            if (!StreamHelper.Load(stream, out gameUserAvatarExsLen, bRequareByteOrder))
            {
                return false;
            }
            // Each counted entry gets a new GameUserAvatarEx, added after anything already in the
            // list; a count of 0 adds nothing.
            for (int i = 0; i < gameUserAvatarExsLen; ++i)
            {
                GameUserAvatarEx data = new GameUserAvatarEx();
                if (!data.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
                gameUserAvatarExs.Add(data);
            }

            // optional data length, optional flag
            byte cOptionalNum = 0;
            // This byte is present in every stream from Save, even when it is zero.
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

                // Types 0 to 3 are fixed-size skips of 1, 2, 4 and 8 bytes; type 4 is
                // length-prefixed.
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
                    // The int read here is the payload length, so a value of 6 makes Skip pass
                    // over the next 6 bytes.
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
        /// Reads the fixed fields and the list, then stops, matching SaveWithoutOptional output,
        /// which has no count byte.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
            {
                return false;
            }
            int gameUserAvatarExsLen = 0;
            if (!StreamHelper.Load(stream, out gameUserAvatarExsLen, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < gameUserAvatarExsLen; ++i)
            {
                GameUserAvatarEx data = new GameUserAvatarEx();
                if (!data.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
                gameUserAvatarExs.Add(data);
            }

            return true;
        }

        /// <summary>
        /// If SaveJSON fails, the text is {} instead of a partial object.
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

        /// <summary>
        /// Adds seqKey and errorCode as numbers, then the list as an array named gameUserAvatarExs
        /// with one object per element.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));        // seqKey        
            Json_root.Add(new JsonNumericValue("errorCode", errorCode));        // errorCode        
            {
                JsonArrayCollection jsonSubGameUserAvatarExs = new JsonArrayCollection("gameUserAvatarExs");
                for (int i = 0; i < gameUserAvatarExs.Count; ++i)
                {
                    JsonObjectCollection elem = new JsonObjectCollection();
                    // A failing element returns false before the array is attached, though the two
                    // numbers are already in Json_root.
                    if (!gameUserAvatarExs[i].SaveJSON(elem))
                    {
                        return false;
                    }
                    jsonSubGameUserAvatarExs.Add(elem);
                }
                Json_root.Add(jsonSubGameUserAvatarExs);
            }        // gameUserAvatarExs        

            return true;
        }
    } // GetUserAvatarInfos_Res
}
