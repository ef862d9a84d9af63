/*
 * Serializes a message made of watcher ids, an UpdateMainPotNotiInfo and a PotMoneyInfo for the
 * current pot, either as binary or as JSON. Every binary path handles the fields in one fixed
 * order: id count, ids, notiInfo, then currentPotInfo. Save and Load add a trailing optional-field
 * count after these fields, and the WithoutOptional pair omits it. GetLength adds up the pieces of
 * the Save form, and ToString builds a JSON object through SaveJSON.
 */
using System;
using System.Net.Json;
using System.IO;
using System.Collections.Generic;
namespace Telsavex.Quatano.Odin.UserManager
{
    public class UpdateMainPotNotiInfoWithWatcherInfo : IDarMsg
    {
        /// <summary>
        /// Its length is written as a count ahead of the ids; Load appends to this list rather than
        /// replacing it.
        /// </summary>
        public List<long> watcherList = new List<long>();
        public UpdateMainPotNotiInfo notiInfo = new UpdateMainPotNotiInfo();
        /// <summary>
        /// Comes after notiInfo in every read and write, so if the order changes on one side it
        /// must change on the other.
        /// </summary>
        public PotMoneyInfo currentPotInfo = new PotMoneyInfo();
        public UpdateMainPotNotiInfoWithWatcherInfo()
        {
            Init();
        }
        public static uint msgid_ = 253890440;
        public static string msgname_ = "Odin::UserManager::UpdateMainPotNotiInfoWithWatcherInfo";
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }
        /// <summary>
        /// Empties only watcherList; the two nested objects start out fresh from their field
        /// initializers.
        /// </summary>
        public void Init()
        {
            watcherList.Clear();
        }
        /// <summary>
        /// Resets all three members, which is needed before reusing an instance for Load because
        /// Load appends ids.
        /// </summary>
        public void Clear()
        {
            watcherList.Clear();
            notiInfo.Clear();
            currentPotInfo.Clear();
        }
        public IDarMsg NewInstance()
        {
            return new UpdateMainPotNotiInfoWithWatcherInfo();
        }
        /// <summary>
        /// With 2 ids, a notiInfo of 12 bytes and a currentPotInfo of 16 bytes, this gives 4 + 16 +
        /// 12 + 16 + 1 = 49. The final 1 is the optional-count byte, which SaveWithoutOptional does
        /// not write.
        /// </summary>
        public int GetLength()
        {
            int nLength = 0;
            nLength += 4;
            nLength += watcherList.Count * 8;
            nLength += notiInfo.GetLength();
            nLength += currentPotInfo.GetLength();
            nLength+=1;
            return nLength;
        }
        /// <summary>
        /// Stops at the first nested Save that returns false, leaving the stream partly written,
        /// and otherwise ends with an optional count of zero.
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
            if (!currentPotInfo.Save(stream))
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
            if (!currentPotInfo.Save(stream))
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
            // A negative count runs this loop zero times; a failed read returns false and keeps
            // the ids already added.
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
            // Must follow notiInfo because the two nested encodings are placed back to back with
            // no marker between them.
            if (!currentPotInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            
            //Begin optional code segment.
            byte nOptionalMemberCount = 0;
            // Reads the optional count that Save wrote; for output from this writer the count is
            // zero and the loop does nothing.
            if(!StreamHelper.Load(stream, out nOptionalMemberCount, bRequareByteOrder)){ return false; }
            for(uint i=0; i<nOptionalMemberCount; ++i)
            {
                ushort optionalFieldInfo = 0;
                if (!StreamHelper.Load(stream, out optionalFieldInfo, bRequareByteOrder))
                {
                    return false;
                }
                // The mask keeps the low three bits, so 0, 1, 2 and 3 skip 1, 2, 4 and 8 bytes,
                // and 4 reads an int length and then skips that many bytes; for example, 0x0022
                // masks to 2 and skips 4 bytes.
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
        /// Identical to Load up to the optional segment, so it should be used only on
        /// SaveWithoutOptional output.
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
            if (!currentPotInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            
            return true;
        }
        /// <summary>
        /// Returns "{}" when SaveJSON fails, and a partly filled root is dropped.
        /// </summary>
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
            // Ids go into the JSON as strings, built by concatenating each one with an empty
            // string.
            JsonArrayCollection Json_watcherList = new JsonArrayCollection("watcherList");
            for(int i=0; i<watcherList.Count; ++i)
            {
                Json_watcherList.Add(new JsonStringValue("" + watcherList[i]));
            }
            Json_root.Add(Json_watcherList);
            JsonObjectCollection Json_notiInfo = new JsonObjectCollection("notiInfo");
            if (!notiInfo.SaveJSON(Json_notiInfo))
            {
                return false;
            }
            Json_root.Add(Json_notiInfo);
            // If notiInfo has already been added and this nested save fails, the method returns
            // false.
            JsonObjectCollection Json_currentPotInfo = new JsonObjectCollection("currentPotInfo");
            if (!currentPotInfo.SaveJSON(Json_currentPotInfo))
            {
                return false;
            }
            Json_root.Add(Json_currentPotInfo);
            return true;
        }
    }
}
