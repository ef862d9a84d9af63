/*
 * Defines serializable message types whose fields are written to and read from binary streams and
 * rendered as JSON text. Every type follows the same contract. GetLength predicts the size of
 * Save's output. Save writes the fields in declaration order and ends with a one-byte
 * optional-field count of zero. Load reads the same order and then walks any tagged optional
 * fields so it can step past them. The WithoutOptional variants drop only that trailing count, so
 * a writer and a reader must both use the same pair. Nested members delegate to their own Save,
 * Load, GetLength and SaveJSON, which is how messages compose, for example an AddItemNotiInfo
 * embedded in AddItemNotiInfoWithWatcherInfo.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.UserManager
{
    /// <summary>
    /// Carries a nested SBBoxRewardInfo plus two int counters and a flag. On the wire the nested
    /// info comes first, then addPlayCnt, addBox, isDailyReset and the optional-field trailer.
    /// </summary>
    public class AchieveSBBoxRewardInfo : IDarMsg
    {
        /// <summary>
        /// GetMessageId and GetMessageName return these static fields, so every instance reports
        /// the same identity. Reassigning them changes it for all instances at once.
        /// </summary>
        public static uint msgid_ = 3663055856u;
        public static string msgname_ = "Odin::UserManager::AchieveSBBoxRewardInfo";
        /// <summary>
        /// Created at construction and reused by Clear and Load, so the reference is never replaced
        /// by this class.
        /// </summary>
        public SBBoxRewardInfo sbBoxRewardInfo = new SBBoxRewardInfo();
        public int addPlayCnt;
        public int addBox;
        public bool isDailyReset;

        /// <summary>
        /// The nested object is already new from its field initializer, so Init only needs to zero
        /// the scalar fields.
        /// </summary>
        public AchieveSBBoxRewardInfo()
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
        /// Resets scalars only; it does not touch sbBoxRewardInfo, unlike Clear.
        /// </summary>
        public void Init()
        {
            addPlayCnt = 0;
            addBox = 0;
            isDailyReset = false;
        }

        /// <summary>
        /// Resets the nested object too, making an instance reusable for another Load without
        /// leftovers from the previous message.
        /// </summary>
        public void Clear()
        {
            sbBoxRewardInfo.Clear();
            addPlayCnt = 0;
            addBox = 0;
            isDailyReset = false;
        }
        /// <summary>
        /// Returns a fresh default instance through the constructor, not a copy of this one's field
        /// values.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new AchieveSBBoxRewardInfo();
        }
        /// <summary>
        /// Size in bytes of what Save writes: nested length + 4 + 4 + 1 for isDailyReset + 1 for
        /// the optional count. For example, if the nested info reports 12, the result is 22.
        /// SaveWithoutOptional writes one byte fewer.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += this.sbBoxRewardInfo.GetLength();
            length += sizeof(int);
            length += sizeof(int);
            // This second byte is the optional-field count that Save appends, separate from the
            // byte counted for the bool above it.
            length += sizeof(byte);
            length += sizeof(byte);
            return length;
        }

        /// <summary>
        /// Field order here must match Load exactly, since nothing on the wire names the fields. A
        /// false from the nested Save stops before any of this message's own fields are written.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            if(false == this.sbBoxRewardInfo.Save(stream))
            {
                return false;
            }
            StreamHelper.Save(stream, this.addPlayCnt);
            StreamHelper.Save(stream, this.addBox);
            StreamHelper.Save(stream, this.isDailyReset);
            // Always zero, so a reader using Load finds no optional fields to step past.
            byte optionalCnt = 0;
            StreamHelper.Save(stream, optionalCnt);
            return true;
        }

        /// <summary>
        /// Same layout as Save minus the trailing count byte. The nested member is still written
        /// with its full Save, so its own trailer stays and LoadWithoutOptional reads it back with
        /// the nested Load.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            if(false == this.sbBoxRewardInfo.Save(stream))
            {
                return false;
            }
            StreamHelper.Save(stream, this.addPlayCnt);
            StreamHelper.Save(stream, this.addBox);
            StreamHelper.Save(stream, this.isDailyReset);
            return true;
        }

        /// <summary>
        /// Reads in the order Save wrote and stops at the first failed read. Fields read before the
        /// failure keep their new values, so a false result can leave the object partly filled.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if(false == this.sbBoxRewardInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if(false == StreamHelper.Load(stream, out this.addPlayCnt, bRequareByteOrder))
            {
                return false;
            }
            if(false == StreamHelper.Load(stream, out this.addBox, bRequareByteOrder))
            {
                return false;
            }
            if(false == StreamHelper.Load(stream, out this.isDailyReset, bRequareByteOrder))
            {
                return false;
            }
            // The trailer count read here is 0 for anything this class's Save produced, but a
            // longer stream may carry tagged values, which the loop below moves past without
            // storing.
            byte optionalCnt = 0;
            if(false == StreamHelper.Load(stream, out optionalCnt, bRequareByteOrder))
            {
                return false;
            }
            // Each optional field is a UInt16 tag followed by a payload whose size depends on the
            // tag's low three bits.
            for(uint i = 0; i < optionalCnt; ++i)
            {
                UInt16 tagType = 0;
                if(false == StreamHelper.Load(stream, out tagType, bRequareByteOrder))
                {
                    return false;
                }
                // Masks to the low three bits. For example, a tag of 0x0012 gives 0x12 & 0x07 = 2,
                // so four bytes are skipped. Values 5 to 7 match no branch, so nothing is skipped
                // and the next tag is read right after this one.
                UInt16 type = (UInt16) (tagType & 0x07);
                if( type == 0 ) // 0: Int 8   byte
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if( type == 1 ) // 1: Int 16  short
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if( type == 2 ) // 2: Int 32  int
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if( type == 3 ) // 3: Int 64  long
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if( type == 4 ) // 4: String 
                {
                    // A string payload is an int length prefix followed by that many bytes. The
                    // prefix is read, and chLen bytes are skipped past it.
                    int chLen = 0;
                    if(false == StreamHelper.Load(stream, out chLen, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, chLen);
                }
            }
            return true;
        }

        /// <summary>
        /// Pairs only with SaveWithoutOptional. Feeding it Save output leaves the trailer byte
        /// unread in the stream, and feeding Load SaveWithoutOptional output makes it consume the
        /// next message's first byte as a count.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if(false == this.sbBoxRewardInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if(false == StreamHelper.Load(stream, out this.addPlayCnt, bRequareByteOrder))
            {
                return false;
            }
            if(false == StreamHelper.Load(stream, out this.addBox, bRequareByteOrder))
            {
                return false;
            }
            if(false == StreamHelper.Load(stream, out this.isDailyReset, bRequareByteOrder))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Produces the JSON form of the message. If SaveJSON reports failure, the partly built
        /// collection is discarded and "{}" is returned instead.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if(SaveJSON(Json_root) == false)
            {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// The nested object is added to Json_root only after its own SaveJSON succeeds. A failure
        /// returns before any scalar field is added here.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            JsonObjectCollection Json_sbBoxRewardInfo = new JsonObjectCollection("sbBoxRewardInfo");
            if(false == this.sbBoxRewardInfo.SaveJSON(Json_sbBoxRewardInfo))
            {
                return false;
            }
            Json_root.Add(Json_sbBoxRewardInfo);
            Json_root.Add(new JsonNumericValue("addPlayCnt", this.addPlayCnt));
            Json_root.Add(new JsonNumericValue("addBox", this.addBox));
            Json_root.Add(new JsonBooleanValue("isDailyReset", this.isDailyReset));
            return true;
        }
    }
}

namespace Telsavex.Quatano.Odin.UserManager
{
    /// <summary>
    /// Pairs an Int64 uid with an ItemInfoResult. The wire layout is uid, then the nested item
    /// info, then the optional-field trailer.
    /// </summary>
    public class AddItemNotiInfo : IDarMsg
    {
        public static uint msgid_ = 576539040u;
        public static string msgname_ = "Odin::UserManager::AddItemNotiInfo";
        public Int64 uid;
        public ItemInfoResult itemInfo = new ItemInfoResult();

        public AddItemNotiInfo()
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
        /// Only uid is reset; itemInfo is already a new object from its initializer.
        /// </summary>
        public void Init()
        {
            this.uid = 0;
        }

        public void Clear()
        {
            this.uid = 0;
            this.itemInfo.Clear();
        }
        public IDarMsg NewInstance()
        {
            return new AddItemNotiInfo();
        }
        /// <summary>
        /// 8 bytes for uid + itemInfo's length + 1 trailer byte. For example, an itemInfo length of
        /// 20 gives 29.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += sizeof(Int64);
            length += this.itemInfo.GetLength();
            length += sizeof(byte);
            return length;
        }

        /// <summary>
        /// uid is written before the nested item, and Load reads in the same order. Only the nested
        /// Save can make this return false.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.uid);
            if(false == this.itemInfo.Save(stream))
            {
                return false;
            }
            byte optionalCnt = 0;
            StreamHelper.Save(stream, optionalCnt);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.uid);
            if(false == this.itemInfo.Save(stream))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fails as soon as uid or itemInfo cannot be read. After both are read, it consumes and
        /// moves past any optional trailer fields.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if(false == StreamHelper.Load(stream, out this.uid, bRequareByteOrder))
            {
                return false;
            }
            if(false == this.itemInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            byte optionalCnt = 0;
            if(false == StreamHelper.Load(stream, out optionalCnt, bRequareByteOrder))
            {
                return false;
            }
            // Same tag walk as in the other messages: low three bits pick 1, 2, 4 or 8 fixed
            // bytes, or a length-prefixed string.
            for(uint i = 0; i < optionalCnt; ++i)
            {
                UInt16 tagType = 0;
                if(false == StreamHelper.Load(stream, out tagType, bRequareByteOrder))
                {
                    return false;
                }
                UInt16 type = (UInt16) (tagType & 0x07);
                if( type == 0 ) // 0: Int 8   byte
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if( type == 1 ) // 1: Int 16  short
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if( type == 2 ) // 2: Int 32  int
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if( type == 3 ) // 3: Int 64  long
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if( type == 4 ) // 4: String 
                {
                    int chLen = 0;
                    if(false == StreamHelper.Load(stream, out chLen, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, chLen);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads uid and itemInfo only, leaving the stream right after the nested item, where
        /// SaveWithoutOptional stopped writing.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if(false == StreamHelper.Load(stream, out this.uid, bRequareByteOrder))
            {
                return false;
            }
            if(false == this.itemInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if(SaveJSON(Json_root) == false)
            {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// uid is written as a decimal string rather than a JSON number, so its exact digits appear
        /// in the text. uid is already in Json_root when a nested SaveJSON failure returns false.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("uid", this.uid.ToString()));
            JsonObjectCollection Json_itemInfo = new JsonObjectCollection("itemInfo");
            if(false == this.itemInfo.SaveJSON(Json_itemInfo))
            {
                return false;
            }
            Json_root.Add(Json_itemInfo);
            return true;
        }
    }
}

namespace Telsavex.Quatano.Odin.UserManager
{
    /// <summary>
    /// Wraps an AddItemNotiInfo with a list of Int64 watcher ids. On the wire this is an int count,
    /// that many Int64 values, the embedded message with its own trailer, and then this message's
    /// trailer.
    /// </summary>
    public class AddItemNotiInfoWithWatcherInfo : IDarMsg
    {
        public static uint msgid_ = 2804134230u;
        public static string msgname_ = "Odin::UserManager::AddItemNotiInfoWithWatcherInfo";
        /// <summary>
        /// Load appends to this list without clearing it first, so reusing an instance needs Clear
        /// (or Init) before Load.
        /// </summary>
        public List<Int64> watcherList = new List<Int64>();
        public AddItemNotiInfo notiInfo = new AddItemNotiInfo();

        public AddItemNotiInfoWithWatcherInfo()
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
        /// Empties watcherList; notiInfo is left as is, unlike in Clear.
        /// </summary>
        public void Init()
        {
            this.watcherList.Clear();
        }

        public void Clear()
        {
            this.watcherList.Clear();
            this.notiInfo.Clear();
        }
        public IDarMsg NewInstance()
        {
            return new AddItemNotiInfoWithWatcherInfo();
        }
        /// <summary>
        /// 4 for the count + 8 per watcher + notiInfo's length + 1 trailer byte. With 3 watchers
        /// and a notiInfo length of 29, this gives 4 + 24 + 29 + 1 = 58. notiInfo's length already
        /// includes its own trailer byte.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += sizeof(int);
            length += (this.watcherList.Count * sizeof(Int64));
            length += this.notiInfo.GetLength();
            length += sizeof(byte);
            return length;
        }

        /// <summary>
        /// The count is written as an int from List.Count, and then each id in list order, so Load
        /// can rebuild the list in the same order.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.watcherList.Count);
            for(int i = 0; i < this.watcherList.Count; ++i)
            {
                StreamHelper.Save(stream, this.watcherList[i]);
            }
            // The embedded message uses its full Save, so its own zero trailer byte lands here,
            // before this message's trailer.
            if(false == this.notiInfo.Save(stream))
            {
                return false;
            }
            byte optionalCnt = 0;
            StreamHelper.Save(stream, optionalCnt);
            return true;
        }

        /// <summary>
        /// Drops only this message's trailer. The embedded notiInfo still writes its own trailer,
        /// which LoadWithoutOptional reads through notiInfo.Load.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.watcherList.Count);
            for(int i = 0; i < this.watcherList.Count; ++i)
            {
                StreamHelper.Save(stream, this.watcherList[i]);
            }
            if(false == this.notiInfo.Save(stream))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The count read first controls how many Int64 values follow. A zero or negative count
        /// runs the loop zero times and leaves the list as it was.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            int watcherListCount = 0;
            if(false == StreamHelper.Load(stream, out watcherListCount, bRequareByteOrder))
            {
                return false;
            }
            for(int i = 0; i < watcherListCount; ++i)
            {
                // Each value is appended as soon as it is read, so a failure partway leaves the
                // earlier ids in watcherList.
                Int64 watcherListValue = 0;
                if(false == StreamHelper.Load(stream, out watcherListValue, bRequareByteOrder))
                {
                    return false;
                }
                this.watcherList.Add(watcherListValue);
            }
            // Must come after the whole list, matching Save, because the list length is only known
            // from the count prefix.
            if(false == this.notiInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            byte optionalCnt = 0;
            if(false == StreamHelper.Load(stream, out optionalCnt, bRequareByteOrder))
            {
                return false;
            }
            // Moves past this message's own optional fields. Any optional fields of the embedded
            // notiInfo were already stepped past inside notiInfo.Load.
            for(uint i = 0; i < optionalCnt; ++i)
            {
                UInt16 tagType = 0;
                if(false == StreamHelper.Load(stream, out tagType, bRequareByteOrder))
                {
                    return false;
                }
                UInt16 type = (UInt16) (tagType & 0x07);
                if( type == 0 ) // 0: Int 8   byte
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if( type == 1 ) // 1: Int 16  short
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if( type == 2 ) // 2: Int 32  int
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if( type == 3 ) // 3: Int 64  long
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if( type == 4 ) // 4: String 
                {
                    int chLen = 0;
                    if(false == StreamHelper.Load(stream, out chLen, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, chLen);
                }
            }
            return true;
        }

        /// <summary>
        /// Same list and embedded reads as Load, without the trailing count. It also appends to an
        /// existing list rather than replacing it.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            int watcherListCount = 0;
            if(false == StreamHelper.Load(stream, out watcherListCount, bRequareByteOrder))
            {
                return false;
            }
            for(int i = 0; i < watcherListCount; ++i)
            {
                Int64 watcherListValue = 0;
                if(false == StreamHelper.Load(stream, out watcherListValue, bRequareByteOrder))
                {
                    return false;
                }
                this.watcherList.Add(watcherListValue);
            }
            if(false == this.notiInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if(SaveJSON(Json_root) == false)
            {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// Watcher ids become a JSON array of strings in list order, each id in its decimal form.
        /// The array is added to Json_root before notiInfo is rendered, so it is present even when
        /// notiInfo.SaveJSON fails.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            JsonArrayCollection Json_watcherList = new JsonArrayCollection("watcherList");
            for(int i = 0; i < this.watcherList.Count; ++i)
            {
                Json_watcherList.Add(new JsonStringValue(this.watcherList[i].ToString()));
            }
            Json_root.Add(Json_watcherList);
            JsonObjectCollection Json_notiInfo = new JsonObjectCollection("notiInfo");
            if(false == this.notiInfo.SaveJSON(Json_notiInfo))
            {
                return false;
            }
            Json_root.Add(Json_notiInfo);
            return true;
        }
    }
}

namespace Telsavex.Quatano.Odin.UserManager
{
    /// <summary>
    /// Holds two int counters followed by an SBKeyInfoList. Save and Load use the order addCnt,
    /// currentCnt, addKeyList and then the trailer.
    /// </summary>
    public class AddSBKeyInfoListResult : IDarMsg
    {
        public static uint msgid_ = 3376204249u;
        public static string msgname_ = "Odin::UserManager::AddSBKeyInfoListResult";
        public int addCnt;
        public int currentCnt;
        public SBKeyInfoList addKeyList = new SBKeyInfoList();

        public AddSBKeyInfoListResult()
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
        /// Zeroes the two counters; addKeyList is emptied only by Clear.
        /// </summary>
        public void Init()
        {
            this.addCnt = 0;
            this.currentCnt = 0;
        }

        public void Clear()
        {
            this.addCnt = 0;
            this.currentCnt = 0;
            this.addKeyList.Clear();
        }
        public IDarMsg NewInstance()
        {
            return new AddSBKeyInfoListResult();
        }
        /// <summary>
        /// 4 + 4 for the counters + addKeyList's length + 1 trailer byte. For example, a list
        /// length of 40 gives 49.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += sizeof(int);
            length += sizeof(int);
            length += this.addKeyList.GetLength();
            length += sizeof(byte);
            return length;
        }

        /// <summary>
        /// Both counters are written before the list can fail, so a false result still leaves 8
        /// bytes already in the stream.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.addCnt);
            StreamHelper.Save(stream, this.currentCnt);
            if(false == this.addKeyList.Save(stream))
            {
                return false;
            }
            byte optionalCnt = 0;
            StreamHelper.Save(stream, optionalCnt);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.addCnt);
            StreamHelper.Save(stream, this.currentCnt);
            if(false == this.addKeyList.Save(stream))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stops at the first failed read. addCnt and currentCnt may already hold new values when
        /// the list read fails.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if(false == StreamHelper.Load(stream, out this.addCnt, bRequareByteOrder))
            {
                return false;
            }
            if(false == StreamHelper.Load(stream, out this.currentCnt, bRequareByteOrder))
            {
                return false;
            }
            if(false == this.addKeyList.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            byte optionalCnt = 0;
            if(false == StreamHelper.Load(stream, out optionalCnt, bRequareByteOrder))
            {
                return false;
            }
            // Steps past optional fields by tag type: 1, 2, 4 or 8 fixed bytes, or an int length
            // followed by that many string bytes.
            for(uint i = 0; i < optionalCnt; ++i)
            {
                UInt16 tagType = 0;
                if(false == StreamHelper.Load(stream, out tagType, bRequareByteOrder))
                {
                    return false;
                }
                UInt16 type = (UInt16) (tagType & 0x07);
                if( type == 0 ) // 0: Int 8   byte
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if( type == 1 ) // 1: Int 16  short
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if( type == 2 ) // 2: Int 32  int
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if( type == 3 ) // 3: Int 64  long
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if( type == 4 ) // 4: String 
                {
                    int chLen = 0;
                    if(false == StreamHelper.Load(stream, out chLen, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, chLen);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the two counters and the list, stopping where SaveWithoutOptional stopped writing.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if(false == StreamHelper.Load(stream, out this.addCnt, bRequareByteOrder))
            {
                return false;
            }
            if(false == StreamHelper.Load(stream, out this.currentCnt, bRequareByteOrder))
            {
                return false;
            }
            if(false == this.addKeyList.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if(SaveJSON(Json_root) == false)
            {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// Counters go out as JSON numbers, and the list goes out as a nested object named
        /// addKeyList, added only if its SaveJSON succeeds.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("addCnt", this.addCnt));
            Json_root.Add(new JsonNumericValue("currentCnt", this.currentCnt));
            JsonObjectCollection Json_addKeyList = new JsonObjectCollection("addKeyList");
            if(false == this.addKeyList.SaveJSON(Json_addKeyList))
            {
                return false;
            }
            Json_root.Add(Json_addKeyList);
            return true;
        }
    }
}

namespace Telsavex.Quatano.Odin.UserManager
{
    /// <summary>
    /// Carries two GameUserStarPointInfo values, prevInfo then currInfo. That order is fixed in
    /// every Save, Load and SaveJSON method here.
    /// </summary>
    public class AddUserStarPointResult : IDarMsg
    {
        public static uint msgid_ = 882553203u;
        public static string msgname_ = "Odin::UserManager::AddUserStarPointResult";
        public GameUserStarPointInfo prevInfo = new GameUserStarPointInfo();
        public GameUserStarPointInfo currInfo = new GameUserStarPointInfo();

        public AddUserStarPointResult()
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
        /// Empty because the class has no scalar fields, and both nested objects are created by
        /// their field initializers.
        /// </summary>
        public void Init()
        {
        }

        /// <summary>
        /// Clears both nested infos so the instance can be loaded again.
        /// </summary>
        public void Clear()
        {
            this.prevInfo.Clear();
            this.currInfo.Clear();
        }
        public IDarMsg NewInstance()
        {
            return new AddUserStarPointResult();
        }
        /// <summary>
        /// Sum of both nested lengths plus 1 trailer byte. For example, two infos of 16 bytes each
        /// give 33.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += this.prevInfo.GetLength();
            length += this.currInfo.GetLength();
            length += sizeof(byte);
            return length;
        }

        /// <summary>
        /// currInfo is written only if prevInfo succeeds, so a failure in prevInfo writes nothing
        /// further.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            if(false == this.prevInfo.Save(stream))
            {
                return false;
            }
            if(false == this.currInfo.Save(stream))
            {
                return false;
            }
            byte optionalCnt = 0;
            StreamHelper.Save(stream, optionalCnt);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            if(false == this.prevInfo.Save(stream))
            {
                return false;
            }
            if(false == this.currInfo.Save(stream))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reading prevInfo before currInfo must match Save's order. Swapping them would assign
        /// each value to the other field without any error.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if(false == this.prevInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if(false == this.currInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            byte optionalCnt = 0;
            if(false == StreamHelper.Load(stream, out optionalCnt, bRequareByteOrder))
            {
                return false;
            }
            // For data from this class's Save, optionalCnt is 0 and the loop body never runs.
            for(uint i = 0; i < optionalCnt; ++i)
            {
                UInt16 tagType = 0;
                if(false == StreamHelper.Load(stream, out tagType, bRequareByteOrder))
                {
                    return false;
                }
                UInt16 type = (UInt16) (tagType & 0x07);
                if( type == 0 ) // 0: Int 8   byte
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if( type == 1 ) // 1: Int 16  short
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if( type == 2 ) // 2: Int 32  int
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if( type == 3 ) // 3: Int 64  long
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if( type == 4 ) // 4: String 
                {
                    int chLen = 0;
                    if(false == StreamHelper.Load(stream, out chLen, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, chLen);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the two nested infos and nothing after them, matching SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if(false == this.prevInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if(false == this.currInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if(SaveJSON(Json_root) == false)
            {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// Each info becomes a named nested JSON object. prevInfo is already added to Json_root if
        /// currInfo's SaveJSON then fails.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            JsonObjectCollection Json_prevInfo = new JsonObjectCollection("prevInfo");
            if(false == this.prevInfo.SaveJSON(Json_prevInfo))
            {
                return false;
            }
            Json_root.Add(Json_prevInfo);
            JsonObjectCollection Json_currInfo = new JsonObjectCollection("currInfo");
            if(false == this.currInfo.SaveJSON(Json_currInfo))
            {
                return false;
            }
            Json_root.Add(Json_currInfo);
            return true;
        }
    }
}
