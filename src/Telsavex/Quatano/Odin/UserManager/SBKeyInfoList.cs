/*
 * Holds an ordered list of SBKeyInfo entries as an IDarMsg message, in a binary form and a JSON
 * form. Save writes an int count, then each entry through its own Save, then a one-byte
 * optional-tag count that is always zero. Load reads the same layout back and skips any optional
 * fields it finds. GetLength predicts the size Save writes, and the WithoutOptional pair leaves
 * out the trailing tag byte.
 */
using System.IO;
using System.Collections.Generic;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.UserManager
{
    public class SBKeyInfoList : IDarMsg
    {
        /// <summary>
        /// Message identity returned by GetMessageId and GetMessageName; it is static, so every
        /// instance shares it.
        /// </summary>
        public static uint msgid_ = 0XF804093D;
        public static string msgname_ = "Odin::UserManager::SBKeyInfoList";
        /// <summary>
        /// Save writes the entries in this order and Load appends to whatever the list already
        /// holds.
        /// </summary>
        public List<SBKeyInfo> infoList = new List<SBKeyInfo>();
        public SBKeyInfoList()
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
        }
        public void Clear()
        {
            infoList.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new SBKeyInfoList();
        }

        /// <summary>
        /// Counts four bytes for the count, each entry's own length and one byte for the tag count;
        /// for example, two 10-byte entries give 4 + 20 + 1 = 25.
        /// </summary>
        public int GetLength()
        {
            int nBufferLen_ = 0;
            nBufferLen_ += sizeof(int);   // sizeof infoList
            for( int i = 0; i < infoList.Count; ++i )
            {
                nBufferLen_ += infoList[i].GetLength();
            }
            nBufferLen_ += sizeof(byte); // Tag Num
            return nBufferLen_;
        }
        public bool Save(BinaryWriter stream)
        {
            // The count goes first so that Load knows how many entries follow; if one entry fails
            // to save, the call stops with part of the record already written.
            int infoListCount = infoList.Count;
            StreamHelper.Save(stream, infoListCount);
            for (int i = 0; i < infoListCount; ++i)
            {
                if (!infoList[i].Save(stream))
                {
                    return false;
                }
            }
            byte optionalTagNum = 0;
            StreamHelper.Save(stream, optionalTagNum);
            return true;
        }

        /// <summary>
        /// Writes one byte fewer than GetLength reports, and LoadWithoutOptional reads this form.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            int infoListCount = infoList.Count;
            StreamHelper.Save(stream, infoListCount);
            for (int i = 0; i < infoListCount; ++i)
            {
                if (!infoList[i].Save(stream))
                {
                    return false;
                }
            }
            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            int infoListCount = 0;
            if (!StreamHelper.Load(stream, out infoListCount, bRequareByteOrder))
            {
                return false;
            }
            // A count of zero or less adds nothing; if an entry fails to load, the call ends and
            // the earlier entries stay in the list.
            for (int i = 0; i < infoListCount; ++i)
            {
                SBKeyInfo _SBKeyInfo = new SBKeyInfo();
                if (!_SBKeyInfo.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
                infoList.Add(_SBKeyInfo);
            }
            byte optionalNum = 0;
            if (!StreamHelper.Load(stream, out optionalNum, bRequareByteOrder))
            {
                return false;
            }
            // Optional fields are stepped over, not read: each one starts with a ushort tag.
            for (uint i = 0; i < optionalNum; ++i)
            {
                ushort optionalTag = 0;
                if (!StreamHelper.Load(stream, out optionalTag, bRequareByteOrder))
                {
                    return false;
                }
                // Types 0 to 3 skip 1, 2, 4 and 8 bytes, type 4 reads an int length and skips that
                // many bytes, and types 5 to 7 use only the tag; for example, tag 0x0C is type 4.
                ushort optionalType = (ushort)(optionalTag & 7);
                if (optionalType == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (optionalType == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (optionalType == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (optionalType == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (optionalType == 4)
                {
                    int len;
                    if (!StreamHelper.Load(stream, out len, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, len);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the count and the entries only and expects no trailing tag byte.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            int infoListCount = 0;
            if (!StreamHelper.Load(stream, out infoListCount, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < infoListCount; ++i)
            {
                SBKeyInfo _SBKeyInfo = new SBKeyInfo();
                if (!_SBKeyInfo.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
                infoList.Add(_SBKeyInfo);
            }
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            // Falls back to an empty JSON object when any entry fails to serialize.
            if (!SaveJSON(Json_root)) return "{}";
            return Json_root.ToString();
        }
        
        public bool SaveJSON(JsonObjectCollection Json_root) 
		{
            // The array is added to the root only after every entry succeeds, so a failure leaves
            // the root unchanged.
            JsonArrayCollection Json_infoList = new JsonArrayCollection("infoList");
            
            for (int i = 0; i < infoList.Count; ++i)
            {
                JsonObjectCollection Json_SBKeyInfo = new JsonObjectCollection();
                if (!infoList[i].SaveJSON(Json_SBKeyInfo))
                {
                    return false;
                }
                Json_infoList.Add(Json_SBKeyInfo);
            }
            Json_root.Add(Json_infoList);
            return true;
        }
    }
}
