/*
 * Serializes a message that pairs a list of 64-bit watcher ids with an UpdateLevelExpNotiInfo,
 * either as binary or as JSON. The binary layout is a count, then that many ids, then notiInfo's
 * own encoding. Save and Load also carry a trailing byte that gives the number of optional fields,
 * and the WithoutOptional variants leave that byte out, so each Save variant must be read back by
 * its matching Load. GetLength predicts the size of the Save form.
 */
using System;
using System.Net.Json;
using System.IO;
using System.Collections.Generic;
namespace Telsavex.Quatano.Odin.UserManager
{
    public class UpdateLevelExpNotiInfoWithWatcherInfo : IDarMsg
    {
        /// <summary>
        /// Written in list order after the count; GetLength counts 8 bytes for each id.
        /// </summary>
        public List<long> watcherList = new List<long>();
        public UpdateLevelExpNotiInfo notiInfo = new UpdateLevelExpNotiInfo();
        public UpdateLevelExpNotiInfoWithWatcherInfo()
        {
            Init();
        }
        public static uint msgid_ = 2471301032;
        public static string msgname_ = "Odin::UserManager::UpdateLevelExpNotiInfoWithWatcherInfo";
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }
        /// <summary>
        /// The constructor calls this, and it empties only watcherList because notiInfo is already
        /// a fresh object from its field initializer.
        /// </summary>
        public void Init()
        {
            watcherList.Clear();
        }
        /// <summary>
        /// Unlike Init, this also resets notiInfo, so an instance can be emptied before it is
        /// reused for another Load.
        /// </summary>
        public void Clear()
        {
            watcherList.Clear();
            notiInfo.Clear();
        }
        public IDarMsg NewInstance()
        {
            return new UpdateLevelExpNotiInfoWithWatcherInfo();
        }
        /// <summary>
        /// Sizes the Save form as 4 for the count, 8 per id, notiInfo's length and 1 for the
        /// optional-count byte. For example, 3 ids and a 10-byte notiInfo give 4 + 24 + 10 + 1 =
        /// 39.
        /// </summary>
        public int GetLength()
        {
            int nLength = 0;
            nLength += 4;
            nLength += watcherList.Count * 8;
            nLength += notiInfo.GetLength();
            nLength+=1;
            return nLength;
        }
        /// <summary>
        /// Always writes an optional count of zero, so this writer emits no optional fields; a
        /// false from notiInfo stops the write with the stream partly written.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, watcherList.Count);
            for(int i=0; i< watcherList.Count; ++i)
            {
                StreamHelper.Save(stream, watcherList[i]);
            }
            if (!notiInfo.Save(stream))
            {
                return false;
            }
            
            byte nOptionalMemberCount = 0;
            StreamHelper.Save(stream, nOptionalMemberCount);
            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, watcherList.Count);
            for(int i=0; i< watcherList.Count; ++i)
            {
                StreamHelper.Save(stream, watcherList[i]);
            }
            if (!notiInfo.Save(stream))
            {
                return false;
            }
            
            return true;
        }
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            int nataryCount = 0;
            if (!StreamHelper.Load(stream, out nataryCount, bRequareByteOrder))
            {
                return false;
            }
            // A negative count runs this loop zero times, and ids are appended to whatever
            // watcherList already holds.
            for(int nataryIt=0; nataryIt< nataryCount; ++nataryIt)
            {
                long watcherList_val = new long();
                if (!StreamHelper.Load(stream, out watcherList_val, bRequareByteOrder))
                {
                    return false;
                }
                watcherList.Add(watcherList_val);
            }
            if (!notiInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            
            //Begin optional code segment.
            byte nOptionalMemberCount = 0;
            // Each optional entry is a ushort whose low three bits give the size of a value that
            // is then skipped unread, so fields this reader does not know are passed over.
            if(!StreamHelper.Load(stream, out nOptionalMemberCount, bRequareByteOrder)){ return false; }
            for(uint i=0; i<nOptionalMemberCount; ++i)
            {
                ushort optionalFieldInfo = 0;
                if (!StreamHelper.Load(stream, out optionalFieldInfo, bRequareByteOrder))
                {
                    return false;
                }
                // For example, an info of 0x0013 masks to 3 and skips 8 bytes; codes 5 to 7 match
                // no branch and skip nothing, and code 4 reads an int length and then skips that
                // many bytes.
                ushort fieldSize = (ushort)(optionalFieldInfo & 0x0007);
                if (fieldSize == 0)//1byte
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (fieldSize == 1)//2byte
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (fieldSize == 2)//4byte
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (fieldSize == 3)//8byte
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (fieldSize == 4)//arbitrarily length
                {
                    int nOptionalFieldSize = 0;
                    if (!StreamHelper.Load(stream, out nOptionalFieldSize, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, nOptionalFieldSize);
                }
            }//End optional code segment
            return true;
        }
        /// <summary>
        /// Expects no trailing optional-count byte, so it matches SaveWithoutOptional; on Save
        /// output that byte is left unread.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            int nataryCount = 0;
            if (!StreamHelper.Load(stream, out nataryCount, bRequareByteOrder))
            {
                return false;
            }
            for(int nataryIt=0; nataryIt< nataryCount; ++nataryIt)
            {
                long watcherList_val = new long();
                if (!StreamHelper.Load(stream, out watcherList_val, bRequareByteOrder))
                {
                    return false;
                }
                watcherList.Add(watcherList_val);
            }
            if (!notiInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            
            return true;
        }
        public override String ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
            {
                return "{}";
            }
            else
            {
                return Json_root.ToString();
            }
        }
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            JsonArrayCollection Json_watcherList = new JsonArrayCollection("watcherList");
            for(int i=0; i<watcherList.Count; ++i)
            {
                // Each id is emitted as a JSON string, not as a JSON number.
                Json_watcherList.Add(new JsonStringValue("" + watcherList[i]));
            }
            Json_root.Add(Json_watcherList);
            JsonObjectCollection Json_notiInfo = new JsonObjectCollection("notiInfo");
            if (!notiInfo.SaveJSON(Json_notiInfo))
            {
                return false;
            }
            Json_root.Add(Json_notiInfo);
            return true;
        }
    }
}
