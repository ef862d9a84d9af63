using System.Net.Json;
using System.IO;
using System.Collections.Generic;
using Telsavex.Quatano.CALVOBEX.Selbelor;

namespace Telsavex.Quatano.ESS.CALVOBEX.Selbelor
{
    public class GetUserAvatarInfos_Req : IDarMsg
    {
        public static uint msgid_ = 2210637253U;
        public static string msgname_ = "ESS::CALVOBEX::Selbelor::GetUserAvatarInfos_Req";

        public uint seqKey = new uint();
        /// <summary>
        /// Starts empty; Load adds to it and Clear empties it, while Init leaves it untouched.
        /// </summary>
        public List<UserKeyEx> userKeyExs = new List<UserKeyEx>();

        public GetUserAvatarInfos_Req()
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

        public void Init()
        {
            seqKey = 0;
        }
        public void Clear()
        {
            seqKey = 0;
            userKeyExs.Clear();
        }
        public IDarMsg NewInstance()
        {
            return new GetUserAvatarInfos_Req();
        }

        /// <summary>
        /// Adds 4 for seqKey, 4 for the element count, each element's own length, and 1 for the
        /// optional count; two elements of 8 bytes each give 4 + 4 + 16 + 1 = 25, and an empty list
        /// gives 9.
        /// </summary>
        public int GetLength()
        {
            int nLength = 0;

            nLength += sizeof(uint);        // seqKey        
            nLength += sizeof(uint);        // userKeyExs cnt
            for (int i = 0; i < userKeyExs.Count; ++i)
            {
                nLength += userKeyExs[i].GetLength();
            }

            // optional length (이 field 는 항상 맨 뒤에 추가됨)
            nLength += sizeof(byte);        // optional length

            return nLength;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            // The count is taken once and written as an int before the elements, so Load knows how
            // many to read back.
            int userKeyExsLen = userKeyExs.Count;
            StreamHelper.Save(stream, userKeyExsLen);
            for (int i = 0; i < userKeyExsLen; ++i)
            {
                // A failing element stops Save mid-list, after the count and the earlier elements
                // have already been written.
                if (!userKeyExs[i].Save(stream))
                {
                    return false;
                }
            }

            // optional length (이 field 는 항상 맨 뒤에 추가됨)
            byte optionLength = 0;
            StreamHelper.Save(stream, optionLength);

            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            int userKeyExsLen = userKeyExs.Count;
            StreamHelper.Save(stream, userKeyExsLen);
            for (int i = 0; i < userKeyExsLen; ++i)
            {
                if (!userKeyExs[i].Save(stream))
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Elements are appended after any the list already holds, so its contents after Load
        /// depend on what the instance held before.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }
            int userKeyExsLen = 0;
            // A count of 0 yields no elements; otherwise the loop below runs that many times,
            // creating a new UserKeyEx per entry.
            if (!StreamHelper.Load(stream, out userKeyExsLen, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < userKeyExsLen; ++i)
            {
                UserKeyEx data = new UserKeyEx();
                // An element that fails to load is not added and Load returns false, leaving the
                // earlier elements in the list.
                if (!data.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
                userKeyExs.Add(data);
            }

            // optional data length, optional flag
            byte cOptionalNum = 0;
            // One byte, so up to 255 optional entries can be announced.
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

                // Only the low three bits of the flag choose the width given to Skip; flag 0x0009
                // gives 1, so two bytes are skipped.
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
                    // A variable-length entry starts with an int byte count that sets how far Skip
                    // moves.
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
        /// Same list handling as Load, without reading the optional count; it pairs with
        /// SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }
            int userKeyExsLen = 0;
            if (!StreamHelper.Load(stream, out userKeyExsLen, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < userKeyExsLen; ++i)
            {
                UserKeyEx data = new UserKeyEx();
                if (!data.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
                userKeyExs.Add(data);
            }

            return true;
        }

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
        /// seqKey goes in as a number; the list becomes an array named userKeyExs with one object
        /// per element.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));        // seqKey        
            {
                JsonArrayCollection jsonSubUserKeyExs = new JsonArrayCollection("userKeyExs");
                for (int i = 0; i < userKeyExs.Count; ++i)
                {
                    JsonObjectCollection elem = new JsonObjectCollection();
                    // On an element failure the method returns before the array is added, so no
                    // partial array reaches Json_root.
                    if (!userKeyExs[i].SaveJSON(elem))
                    {
                        return false;
                    }
                    jsonSubUserKeyExs.Add(elem);
                }
                Json_root.Add(jsonSubUserKeyExs);
            }        // userKeyExs        

            return true;
        }
    } // GetUserAvatarInfos_Req
}
