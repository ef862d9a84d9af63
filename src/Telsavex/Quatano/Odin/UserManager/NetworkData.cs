/*
 * Defines message types that carry user-manager data, each convertible to a binary stream and to a
 * JSON tree through the IDarMsg interface. Save writes fields in a fixed order, recursing into
 * nested messages. It ends with one byte that counts optional trailing fields, and the Save
 * methods here always write zero. Load reads the same order back and then skips any optional
 * fields announced by that byte, so data carrying extra fields can still be read. The
 * WithoutOptional pair drops that byte on both sides and must be used together. GetLength sums the
 * sizes counted for each field plus the trailer byte, and ToString renders the SaveJSON output.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Json;



namespace Telsavex.Quatano.Odin.UserManager
{
    /// <summary>
    /// Wraps a variable-length sequence of CacheInfo records. On the wire it is a count, then each
    /// record's own encoding, then the trailer byte.
    /// </summary>
    public class CacheInfoList : IDarMsg
    {

        /// <summary>
        /// Load appends to this list without clearing it, so call Clear before reusing an instance
        /// for another Load.
        /// </summary>
        public List<CacheInfo> infoList = new List<CacheInfo>();

        public CacheInfoList()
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
        /// Empty because the only field is a list already created by its initializer; Clear is what
        /// empties it.
        /// </summary>
        public void Init()
        {

        }
        public void Clear()
        {
            infoList.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new CacheInfoList();
        }

        /// <summary>
        /// Counts 4 bytes for the item count, each item's own GetLength, and 1 for the trailer
        /// byte. For example, two items of 10 bytes each give 4 + 20 + 1 = 25. The total includes
        /// the trailer, so it corresponds to Save, not SaveWithoutOptional.
        /// </summary>
        public int GetLength()
        {
            int len = 0;



            len += 4;
            for (int i = 0; i < this.infoList.Count; i++)
            {
                len += infoList[i].GetLength();
            }
            len++;

            return len;
        }

        /// <summary>
        /// The count is taken once before the loop, so the list must not change while saving. If an
        /// item's Save fails the method returns false at once, leaving a partly written stream with
        /// no trailer byte.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            int i = 0;

            int iInfoListSize = this.infoList.Count;
            StreamHelper.Save(stream, iInfoListSize);
            for (i = 0; i < iInfoListSize; ++i)
            {
                if (!this.infoList[i].Save(stream)) { return false; }
            }
            // The trailer byte tells Load how many optional tagged fields follow; zero means none.
            byte tag = (byte)0;
            StreamHelper.Save(stream, tag);

            return true;
        }

        /// <summary>
        /// Same as Save without the trailer byte. Each CacheInfo still uses its full Save, so only
        /// this outer level loses its trailer. Pair it with LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            int i = 0;

            int iInfoListSize = this.infoList.Count;
            StreamHelper.Save(stream, iInfoListSize);
            for (i = 0; i < iInfoListSize; ++i)
            {
                if (!this.infoList[i].Save(stream)) { return false; }
            }

            return true;
        }

        /// <summary>
        /// Reads a count, then that many CacheInfo records, then the trailer. A count of zero or
        /// less reads no records. On any failed read it returns false with the records read so far
        /// already in infoList.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            int i = 0;

            int iInfoListSize = 0;
            if (!StreamHelper.Load(stream, out iInfoListSize, bRequareByteOrder)) { return false; }
            for (i = 0; i < iInfoListSize; ++i)
            {
                CacheInfo obj = new CacheInfo();
                if (!obj.Load(stream, bRequareByteOrder)) { return false; }
                this.infoList.Add(obj);
            }
            // The trailer byte gives how many optional fields follow. Each one is a 16-bit tag
            // whose low three bits say how to skip its payload, since this type keeps none of
            // them.
            byte tag = 0;
            if (!StreamHelper.Load(stream, out tag, bRequareByteOrder)) { return false; }
            for (uint j = 0; j < tag; ++j)
            {
                ushort t = 0;
                if (!StreamHelper.Load(stream, out t, bRequareByteOrder))
                    return false;
                // Masking with 0x07 keeps bits 0 to 2. A tag of 0x0012 gives 2 and skips 4 bytes.
                // A tag of 0x000C gives 4, so an int length is read before skipping that many
                // bytes. Values 5 to 7 skip nothing after the tag.
                ushort iType = (ushort)(t & 0x07);
                if (iType == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (iType == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (iType == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (iType == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (iType == 4)
                {
                    // Type 4 is length-prefixed: the int read here is the payload size in bytes.
                    int c = 0;
                    if (!StreamHelper.Load(stream, out c, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, c);
                }
            }
            return true;
        }

        /// <summary>
        /// Mirror of SaveWithoutOptional. It reads no trailer byte, so using it on data written by
        /// Save leaves that byte unread in the stream.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            int i = 0;

            int iInfoListSize = 0;
            if (!StreamHelper.Load(stream, out iInfoListSize, bRequareByteOrder)) { return false; }
            for (i = 0; i < iInfoListSize; ++i)
            {
                CacheInfo obj = new CacheInfo();
                if (!obj.Load(stream, bRequareByteOrder)) { return false; }
                this.infoList.Add(obj);
            }

            return true;
        }


        /// <summary>
        /// Builds a fresh JSON object through SaveJSON and falls back to the text {} if any nested
        /// item fails to serialize.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection obj = new JsonObjectCollection();
            if (!SaveJSON(obj))
            {
                return "{}";
            }
            return obj.ToString();
        }

        /// <summary>
        /// Adds one array named infoList to Json_root, holding one object per item in list order.
        /// The array is added only after all items succeed; on failure Json_root is left unchanged
        /// and false is returned.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            int i = 0;

            int iInfoListSize = this.infoList.Count;

            JsonArrayCollection aj0 = new JsonArrayCollection("infoList");
            for (i = 0; i < iInfoListSize; ++i)
            {
                JsonObjectCollection oj1 = new JsonObjectCollection();
                if (!this.infoList[i].SaveJSON(oj1)) { return false; }
                aj0.Add(oj1);
            }
            Json_root.Add(aj0);

            return true;
        }
        /// <summary>
        /// Returned by GetMessageId. It is a public static field, so assigning it changes the id
        /// reported by every instance.
        /// </summary>
        public static uint msgid_ = 36817745;
        public static string msgname_ = "Odin::UserManager::CacheInfoList";
    }


    /// <summary>
    /// Pairs a uid with two GameUserStarPointInfo messages, prevInfo and currInfo, serialized in
    /// that order.
    /// </summary>
    public class ChangedUserStarPointInfo : IDarMsg
    {

        public Int64 uid = 0;


        /// <summary>
        /// Both nested messages are created with the object and reused by Load and Clear, so they
        /// are not null unless assigned from outside.
        /// </summary>
        public GameUserStarPointInfo prevInfo = new GameUserStarPointInfo();
        public GameUserStarPointInfo currInfo = new GameUserStarPointInfo();




        public ChangedUserStarPointInfo()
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
        /// Resets only uid. The nested messages keep their state, unlike Clear, which also clears
        /// them.
        /// </summary>
        public void Init()
        {
            this.uid = 0;

        }
        public void Clear()
        {
            this.uid = 0;


            this.prevInfo.Clear();
            this.currInfo.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new ChangedUserStarPointInfo();
        }

        /// <summary>
        /// Counts 8 bytes for uid, both nested lengths and 1 trailer byte. If each nested message
        /// reports 13 bytes, the total is 8 + 13 + 13 + 1 = 35.
        /// </summary>
        public int GetLength()
        {
            int len = 0;



            len += 8;
            len += this.prevInfo.GetLength();
            len += this.currInfo.GetLength();
            len++;

            return len;
        }

        /// <summary>
        /// Order matters: uid, prevInfo, currInfo, then the trailer. Load reads in exactly this
        /// order, so reordering either side breaks decoding.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.uid);

            if (!this.prevInfo.Save(stream)) { return false; }
            if (!this.currInfo.Save(stream)) { return false; }
            byte tag = (byte)0;
            StreamHelper.Save(stream, tag);

            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.uid);

            if (!this.prevInfo.Save(stream)) { return false; }
            if (!this.currInfo.Save(stream)) { return false; }

            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            // uid is loaded straight into the field, so a later failure leaves this object partly
            // overwritten.
            if (!StreamHelper.Load(stream, out this.uid, bRequareByteOrder))
                return false;

            if (!this.prevInfo.Load(stream, bRequareByteOrder)) { return false; }
            if (!this.currInfo.Load(stream, bRequareByteOrder)) { return false; }
            // Trailer handling matches CacheInfoList.Load: optional fields are read only to be
            // skipped.
            byte tag = 0;
            if (!StreamHelper.Load(stream, out tag, bRequareByteOrder)) { return false; }
            for (uint j = 0; j < tag; ++j)
            {
                ushort t = 0;
                if (!StreamHelper.Load(stream, out t, bRequareByteOrder))
                    return false;
                // Only the low three bits of the tag choose the skip size; the upper bits are read
                // and ignored.
                ushort iType = (ushort)(t & 0x07);
                if (iType == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (iType == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (iType == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (iType == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (iType == 4)
                {
                    int c = 0;
                    if (!StreamHelper.Load(stream, out c, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, c);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the same fields without the trailer byte. Nested messages still go through their
        /// full Load.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out this.uid, bRequareByteOrder))
                return false;

            if (!this.prevInfo.Load(stream, bRequareByteOrder)) { return false; }
            if (!this.currInfo.Load(stream, bRequareByteOrder)) { return false; }

            return true;
        }


        public override string ToString()
        {
            JsonObjectCollection obj = new JsonObjectCollection();
            if (!SaveJSON(obj))
            {
                return "{}";
            }
            return obj.ToString();
        }

        /// <summary>
        /// uid goes out as a JSON string of its decimal text, not as a number, and the two nested
        /// messages become objects named prevInfo and currInfo. Because uid is added first, it
        /// stays in Json_root if a nested SaveJSON fails.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("uid", this.uid.ToString()));


            JsonObjectCollection oj0 = new JsonObjectCollection("prevInfo");
            if (!this.prevInfo.SaveJSON(oj0)) { return false; }
            Json_root.Add(oj0);
            JsonObjectCollection oj1 = new JsonObjectCollection("currInfo");
            if (!this.currInfo.SaveJSON(oj1)) { return false; }
            Json_root.Add(oj1);

            return true;
        }
        public static uint msgid_ = 3402719796;
        public static string msgname_ = "Odin::UserManager::ChangedUserStarPointInfo";
    }


    /// <summary>
    /// Puts a list of 64-bit watcher ids in front of a ChangedUserStarPointInfo payload.
    /// </summary>
    public class ChangedUserStarPointInfoWithWatcherInfo : IDarMsg
    {

        /// <summary>
        /// Load appends to this list, so Clear it before loading into a reused instance.
        /// </summary>
        public List<Int64> watcherList = new List<Int64>();

        public ChangedUserStarPointInfo notiInfo = new ChangedUserStarPointInfo();




        public ChangedUserStarPointInfoWithWatcherInfo()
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
        /// Clears the watcher list but leaves notiInfo untouched; Clear resets both.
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
            return new ChangedUserStarPointInfoWithWatcherInfo();
        }

        /// <summary>
        /// Counts 4 bytes for the list count, 8 per watcher id, the nested length and 1 trailer
        /// byte. Three watchers with a 35-byte notiInfo give 4 + 24 + 35 + 1 = 64.
        /// </summary>
        public int GetLength()
        {
            int len = 0;



            len += 4;
            len += this.watcherList.Count * 8;
            len += this.notiInfo.GetLength();
            len++;

            return len;
        }

        public bool Save(BinaryWriter stream)
        {
            int i = 0;

            // The count is written first so Load knows how many Int64 values to read before
            // notiInfo.
            StreamHelper.Save(stream, this.watcherList.Count);
            for (i = 0; i < this.watcherList.Count; ++i)
            {

                // Watcher ids have no per-element failure check; only the nested notiInfo.Save can
                // make this method return false.
                StreamHelper.Save(stream, this.watcherList[i]);
            }
            if (!this.notiInfo.Save(stream)) { return false; }
            byte tag = (byte)0;
            StreamHelper.Save(stream, tag);

            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            int i = 0;

            StreamHelper.Save(stream, this.watcherList.Count);
            for (i = 0; i < this.watcherList.Count; ++i)
            {

                StreamHelper.Save(stream, this.watcherList[i]);
            }
            if (!this.notiInfo.Save(stream)) { return false; }

            return true;
        }

        /// <summary>
        /// Reads the count, the ids, notiInfo, then the trailer. A count of zero or less reads no
        /// ids. A failed read returns false with earlier ids already appended.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            int i = 0;

            int iwatcherListSize = 0;
            if (!StreamHelper.Load(stream, out iwatcherListSize, bRequareByteOrder)) { return false; }
            for (i = 0; i < iwatcherListSize; ++i)
            {
                Int64 obj = 0;
                if (!StreamHelper.Load(stream, out obj, bRequareByteOrder)) { return false; }
                this.watcherList.Add(obj);
            }
            if (!this.notiInfo.Load(stream, bRequareByteOrder)) { return false; }
            byte tag = 0;
            if (!StreamHelper.Load(stream, out tag, bRequareByteOrder)) { return false; }
            for (uint j = 0; j < tag; ++j)
            {
                ushort t = 0;
                if (!StreamHelper.Load(stream, out t, bRequareByteOrder))
                    return false;
                // Same three-bit tag scheme as the other Load methods. Types 0 to 3 skip 1, 2, 4
                // or 8 bytes, type 4 reads an int length, and types 5 to 7 skip nothing.
                ushort iType = (ushort)(t & 0x07);
                if (iType == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (iType == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (iType == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (iType == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (iType == 4)
                {
                    int c = 0;
                    if (!StreamHelper.Load(stream, out c, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, c);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads no trailer byte, so pair it only with data written by SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            int i = 0;

            int iwatcherListSize = 0;
            if (!StreamHelper.Load(stream, out iwatcherListSize, bRequareByteOrder)) { return false; }
            for (i = 0; i < iwatcherListSize; ++i)
            {
                Int64 obj = 0;
                if (!StreamHelper.Load(stream, out obj, bRequareByteOrder)) { return false; }
                this.watcherList.Add(obj);
            }
            if (!this.notiInfo.Load(stream, bRequareByteOrder)) { return false; }

            return true;
        }


        public override string ToString()
        {
            JsonObjectCollection obj = new JsonObjectCollection();
            if (!SaveJSON(obj))
            {
                return "{}";
            }
            return obj.ToString();
        }

        /// <summary>
        /// Each watcher id becomes a JSON string of its decimal text inside the watcherList array.
        /// The array is added to Json_root before notiInfo is attempted, so if notiInfo fails the
        /// array stays and false is returned.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            int i = 0;

            int iwatcherListSize = this.watcherList.Count;

            JsonArrayCollection aj0 = new JsonArrayCollection("watcherList");
            for (i = 0; i < iwatcherListSize; ++i)
            {
                aj0.Add(new JsonStringValue(this.watcherList[i].ToString()));
            }
            Json_root.Add(aj0);
            JsonObjectCollection oj2 = new JsonObjectCollection("notiInfo");
            if (!this.notiInfo.SaveJSON(oj2)) { return false; }
            Json_root.Add(oj2);

            return true;
        }
        public static uint msgid_ = 1201604576;
        public static string msgname_ = "Odin::UserManager::ChangedUserStarPointInfoWithWatcherInfo";
    }


    /// <summary>
    /// Carries uid, addCnt and addTime as 64-bit values, followed by a nested ItemInfoResult.
    /// </summary>
    public class ChangeItemNotiInfo : IDarMsg
    {

        public Int64 uid = 0;

        public Int64 addCnt = 0;

        public Int64 addTime = 0;


        public ItemInfoResult changeItemInfo = new ItemInfoResult();




        public ChangeItemNotiInfo()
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
        /// Resets the three scalar fields but not changeItemInfo; Clear also clears the nested
        /// message.
        /// </summary>
        public void Init()
        {
            this.uid = 0;

            this.addCnt = 0;

            this.addTime = 0;

        }
        public void Clear()
        {
            this.uid = 0;

            this.addCnt = 0;

            this.addTime = 0;


            this.changeItemInfo.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new ChangeItemNotiInfo();
        }

        /// <summary>
        /// Three 8-byte fields, the nested length and 1 trailer byte. With a 20-byte changeItemInfo
        /// the total is 24 + 20 + 1 = 45.
        /// </summary>
        public int GetLength()
        {
            int len = 0;



            len += 8;

            len += 8;

            len += 8;
            len += this.changeItemInfo.GetLength();
            len++;

            return len;
        }

        /// <summary>
        /// Writes uid, addCnt, addTime, changeItemInfo, then the trailer, and Load must read them
        /// in this same order.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.uid);

            StreamHelper.Save(stream, this.addCnt);

            StreamHelper.Save(stream, this.addTime);


            if (!this.changeItemInfo.Save(stream)) { return false; }
            byte tag = (byte)0;
            StreamHelper.Save(stream, tag);

            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.uid);

            StreamHelper.Save(stream, this.addCnt);

            StreamHelper.Save(stream, this.addTime);


            if (!this.changeItemInfo.Save(stream)) { return false; }

            return true;
        }

        /// <summary>
        /// Each scalar is loaded directly into its field, so a failure partway leaves earlier
        /// fields overwritten and later ones unchanged.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out this.uid, bRequareByteOrder))
                return false;

            if (!StreamHelper.Load(stream, out this.addCnt, bRequareByteOrder))
                return false;

            if (!StreamHelper.Load(stream, out this.addTime, bRequareByteOrder))
                return false;


            if (!this.changeItemInfo.Load(stream, bRequareByteOrder)) { return false; }
            byte tag = 0;
            if (!StreamHelper.Load(stream, out tag, bRequareByteOrder)) { return false; }
            // The loop runs tag times, at most 255, skipping one optional field per pass.
            for (uint j = 0; j < tag; ++j)
            {
                ushort t = 0;
                if (!StreamHelper.Load(stream, out t, bRequareByteOrder))
                    return false;
                ushort iType = (ushort)(t & 0x07);
                if (iType == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (iType == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (iType == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (iType == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (iType == 4)
                {
                    int c = 0;
                    if (!StreamHelper.Load(stream, out c, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, c);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the four fields without the trailer byte, matching SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out this.uid, bRequareByteOrder))
                return false;

            if (!StreamHelper.Load(stream, out this.addCnt, bRequareByteOrder))
                return false;

            if (!StreamHelper.Load(stream, out this.addTime, bRequareByteOrder))
                return false;


            if (!this.changeItemInfo.Load(stream, bRequareByteOrder)) { return false; }

            return true;
        }


        public override string ToString()
        {
            JsonObjectCollection obj = new JsonObjectCollection();
            if (!SaveJSON(obj))
            {
                return "{}";
            }
            return obj.ToString();
        }

        /// <summary>
        /// All three Int64 fields are written as JSON strings of their decimal text, and
        /// changeItemInfo becomes a nested object. The scalars remain in Json_root if the nested
        /// SaveJSON fails.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("uid", this.uid.ToString()));

            Json_root.Add(new JsonStringValue("addCnt", this.addCnt.ToString()));

            Json_root.Add(new JsonStringValue("addTime", this.addTime.ToString()));


            JsonObjectCollection oj3 = new JsonObjectCollection("changeItemInfo");
            if (!this.changeItemInfo.SaveJSON(oj3)) { return false; }
            Json_root.Add(oj3);

            return true;
        }
        public static uint msgid_ = 3841834763;
        public static string msgname_ = "Odin::UserManager::ChangeItemNotiInfo";
    }


    /// <summary>
    /// Puts a list of watcher ids in front of a ChangeItemNotiInfo payload. Layout and rules match
    /// ChangedUserStarPointInfoWithWatcherInfo.
    /// </summary>
    public class ChangeItemNotiInfoWithWatcherInfo : IDarMsg
    {

        /// <summary>
        /// Appended to by Load, so clear it before reusing the instance for another Load.
        /// </summary>
        public List<Int64> watcherList = new List<Int64>();

        public ChangeItemNotiInfo notiInfo = new ChangeItemNotiInfo();




        public ChangeItemNotiInfoWithWatcherInfo()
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
        /// Empties only the watcher list; notiInfo keeps its values until Clear is called.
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
            return new ChangeItemNotiInfoWithWatcherInfo();
        }

        /// <summary>
        /// Counts a 4-byte count, 8 bytes per id, the nested length and 1 trailer byte. Two ids
        /// with a 45-byte notiInfo give 4 + 16 + 45 + 1 = 66.
        /// </summary>
        public int GetLength()
        {
            int len = 0;



            len += 4;
            len += this.watcherList.Count * 8;
            len += this.notiInfo.GetLength();
            len++;

            return len;
        }

        public bool Save(BinaryWriter stream)
        {
            int i = 0;

            // The count precedes the ids so the reader knows how many Int64 values come before
            // notiInfo.
            StreamHelper.Save(stream, this.watcherList.Count);
            for (i = 0; i < this.watcherList.Count; ++i)
            {

                StreamHelper.Save(stream, this.watcherList[i]);
            }
            if (!this.notiInfo.Save(stream)) { return false; }
            byte tag = (byte)0;
            StreamHelper.Save(stream, tag);

            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            int i = 0;

            StreamHelper.Save(stream, this.watcherList.Count);
            for (i = 0; i < this.watcherList.Count; ++i)
            {

                StreamHelper.Save(stream, this.watcherList[i]);
            }
            if (!this.notiInfo.Save(stream)) { return false; }

            return true;
        }

        /// <summary>
        /// Reads in Save's order and then skips optional trailing fields. On failure, the ids read
        /// so far stay in watcherList.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            int i = 0;

            int iwatcherListSize = 0;
            if (!StreamHelper.Load(stream, out iwatcherListSize, bRequareByteOrder)) { return false; }
            for (i = 0; i < iwatcherListSize; ++i)
            {
                Int64 obj = 0;
                if (!StreamHelper.Load(stream, out obj, bRequareByteOrder)) { return false; }
                this.watcherList.Add(obj);
            }
            if (!this.notiInfo.Load(stream, bRequareByteOrder)) { return false; }
            byte tag = 0;
            if (!StreamHelper.Load(stream, out tag, bRequareByteOrder)) { return false; }
            for (uint j = 0; j < tag; ++j)
            {
                ushort t = 0;
                if (!StreamHelper.Load(stream, out t, bRequareByteOrder))
                    return false;
                // The low three bits choose how many bytes to skip; types 5 to 7 consume only the
                // tag.
                ushort iType = (ushort)(t & 0x07);
                if (iType == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (iType == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (iType == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (iType == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (iType == 4)
                {
                    int c = 0;
                    if (!StreamHelper.Load(stream, out c, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, c);
                }
            }
            return true;
        }

        /// <summary>
        /// No trailer byte is read here, matching SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            int i = 0;

            int iwatcherListSize = 0;
            if (!StreamHelper.Load(stream, out iwatcherListSize, bRequareByteOrder)) { return false; }
            for (i = 0; i < iwatcherListSize; ++i)
            {
                Int64 obj = 0;
                if (!StreamHelper.Load(stream, out obj, bRequareByteOrder)) { return false; }
                this.watcherList.Add(obj);
            }
            if (!this.notiInfo.Load(stream, bRequareByteOrder)) { return false; }

            return true;
        }


        public override string ToString()
        {
            JsonObjectCollection obj = new JsonObjectCollection();
            if (!SaveJSON(obj))
            {
                return "{}";
            }
            return obj.ToString();
        }

        /// <summary>
        /// watcherList becomes an array of decimal strings, then notiInfo a nested object. The
        /// array stays in Json_root if notiInfo fails.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            int i = 0;

            int iwatcherListSize = this.watcherList.Count;

            JsonArrayCollection aj0 = new JsonArrayCollection("watcherList");
            for (i = 0; i < iwatcherListSize; ++i)
            {
                aj0.Add(new JsonStringValue(this.watcherList[i].ToString()));
            }
            Json_root.Add(aj0);
            JsonObjectCollection oj2 = new JsonObjectCollection("notiInfo");
            if (!this.notiInfo.SaveJSON(oj2)) { return false; }
            Json_root.Add(oj2);

            return true;
        }
        /// <summary>
        /// Public static id returned by GetMessageId, so changing it affects all instances.
        /// </summary>
        public static uint msgid_ = 908465307;
        public static string msgname_ = "Odin::UserManager::ChangeItemNotiInfoWithWatcherInfo";
    }

}
