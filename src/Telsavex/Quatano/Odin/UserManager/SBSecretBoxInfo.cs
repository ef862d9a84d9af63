/*
 * Combines an SBKeyInfoList, an SBBoxInfo and an SBSafeInfo into one IDarMsg message. It
 * serializes them in that fixed order, followed by a one-byte optional-tag count. Each method
 * calls the matching method of the three parts in turn and stops at the first one that fails. Load
 * must meet the parts in the same order that Save wrote them.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.UserManager
{
    public class SBSecretBoxInfo : IDarMsg
    {
        /// <summary>
        /// Message identity returned by GetMessageId and GetMessageName, shared by every instance.
        /// </summary>
        public static uint msgid_ = 0X780171EC;
        public static string msgname_ = "Odin::UserManager::SBSecretBoxInfo";

        /// <summary>
        /// Each part is created together with this object, and Load fills these instances in place.
        /// </summary>
        public SBKeyInfoList keyInfoList = new SBKeyInfoList();	
		public SBBoxInfo boxInfo = new SBBoxInfo();	
		public SBSafeInfo safeinfo = new SBSafeInfo();	
		public SBSecretBoxInfo()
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
        /// <summary>
        /// SBKeyInfoList.Load appends entries, so a reused instance keeps its old keys unless this
        /// runs first.
        /// </summary>
        public void Clear()
        {
        	keyInfoList.Clear();
		    boxInfo.Clear();
		    safeinfo.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new SBSecretBoxInfo();
        }

        /// <summary>
        /// Adds the three parts' lengths plus one tag byte; for example, parts of 25, 40 and 12
        /// bytes give 78.
        /// </summary>
        public int GetLength()
        {
            int nBufferLen_ = 0;
            nBufferLen_ += keyInfoList.GetLength();	
            nBufferLen_ += boxInfo.GetLength();	
            nBufferLen_ += safeinfo.GetLength();	

            nBufferLen_ += sizeof(byte); // Tag Num
            return nBufferLen_;
        }
        public bool Save(BinaryWriter stream)
        {
        	// If a part fails, the call returns false with the earlier parts already written.
        	if (!keyInfoList.Save(stream))
            {
                return false;
            }
		    if (!boxInfo.Save(stream))
            {
                return false;
            }
		    if (!safeinfo.Save(stream))
            {
                return false;
            }

            byte optionalTagNum = 0;
            StreamHelper.Save(stream, optionalTagNum);
            return true;
        }

        /// <summary>
        /// Each part is still written with its full Save, including its own tag byte; only this
        /// object's trailing tag count is left out.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
        	if (!keyInfoList.Save(stream))
            {
                return false;
            }
		    if (!boxInfo.Save(stream))
            {
                return false;
            }
		    if (!safeinfo.Save(stream))
            {
                return false;
            }

            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
        	// A failing part ends the load and leaves the later parts untouched.
        	if (!keyInfoList.Load(stream, bRequareByteOrder))
            {
                return false;
            }
		    if (!boxInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }
		    if (!safeinfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }

            byte optionalNum = 0;
            if (!StreamHelper.Load(stream, out optionalNum, bRequareByteOrder))
            {
                return false;
            }
            // Skips optional fields as SBKeyInfoList.Load does, sizing each one by the low three
            // bits of its tag.
            for (uint i = 0; i < optionalNum; ++i)
            {
                ushort optionalTag = 0;
                if (!StreamHelper.Load(stream, out optionalTag, bRequareByteOrder))
                {
                    return false;
                }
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
        /// Uses each part's full Load but expects no trailing tag count, to match
        /// SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
        	if (!keyInfoList.Load(stream, bRequareByteOrder))
            {
                return false;
            }
		    if (!boxInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }
		    if (!safeinfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root)) return "{}";
            return Json_root.ToString();
        }
        
        /// <summary>
        /// Each part is added to the root as a named child once it succeeds, so a later failure
        /// leaves the earlier children in place.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root) 
		{
            JsonObjectCollection Json_keyInfoList = new JsonObjectCollection("keyInfoList");
            if (!keyInfoList.SaveJSON(Json_keyInfoList))
            {
                return false;
            }
            Json_root.Add(Json_keyInfoList);
            JsonObjectCollection Json_boxInfo = new JsonObjectCollection("boxInfo");
            if (!boxInfo.SaveJSON(Json_boxInfo))
            {
                return false;
            }
            Json_root.Add(Json_boxInfo);
            JsonObjectCollection Json_safeinfo = new JsonObjectCollection("safeinfo");
            if (!safeinfo.SaveJSON(Json_safeinfo))
            {
                return false;
            }
            Json_root.Add(Json_safeinfo);
            return true;
        }
    }
}
