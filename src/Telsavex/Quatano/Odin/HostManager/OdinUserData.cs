/*
 * Defines three messages that convert to and from a binary stream and a JSON view: a counted list
 * of per-user game results, and two messages that pair a long tuid with a TableUserInfo record.
 * Each type writes its fields in a fixed order and ends with a one-byte count of optional trailing
 * items, which Save always writes as zero. When reading, each type walks any such items and skips
 * their bytes according to the type code in each item's header. GetLength counts that trailing
 * byte, so it matches Save, while the WithoutOptional pair leave the byte out on both sides. The
 * static id and name identify each message, and NewInstance returns an empty object of the same
 * type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.HostManager
{
    /// <summary>
    /// Wire layout: a 4-byte element count, then each UserGameResult as that type writes itself,
    /// then the optional-item count byte.
    /// </summary>
    public class UserGameResultList : IDarMsg
    {
        /// <summary>
        /// Load and LoadWithoutOptional append to this list and never clear it, so a reused
        /// instance must be cleared first or it keeps its earlier entries.
        /// </summary>
        public List<UserGameResult> resultList = new List<UserGameResult>();
        public UserGameResultList()
        {
            // Init has no fields to reset here; Clear is what empties the list.
            Init();
        }
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }
        public void Init()
        {
        }
        public void Clear()
        {
            resultList.Clear();
        }
		public IDarMsg NewInstance()
		{
            return new UserGameResultList();
		}
        /// <summary>
        /// Gives the number of bytes Save writes; for example, two results of 10 and 12 bytes give
        /// 4 + 22 + 1 = 27. SaveWithoutOptional writes one byte less than this.
        /// </summary>
        public int GetLength()
        {
            int size = 0;
            size += 4; // primitive type
            for ( int i = 0; i < resultList.Count; i++ ) { 
                size += resultList[i].GetLength();
            }
            size += 1; // optional
            return size;
        }
        public bool Save(BinaryWriter stream)
        {
            int array_size;
            // データ長
            array_size = resultList.Count;
            // The count goes first so that Load knows how many elements follow.
            StreamHelper.Save(stream, array_size);
            for ( int i = 0; i < array_size; i++ )
            {
                // If an element fails, the method stops here with the count and the earlier
                // elements already written, so the stream holds a partial message.
                if ( !resultList[i].Save(stream) ) {
                    return false;
                }
            }
            // No optional items are produced, but the count byte is still written so that the
            // layout matches what Load expects.
            byte OptionDataCount = 0;
            // データ長
            StreamHelper.Save(stream, OptionDataCount);
            return true;
        }
        /// <summary>
        /// Writes the same bytes as Save without the trailing count byte; pair it only with
        /// LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            int array_size;
            // データ長
            array_size = resultList.Count;
            StreamHelper.Save(stream, array_size);
            for ( int i = 0; i < array_size; i++ )
            {
                if ( !resultList[i].Save(stream) ) {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// bRequareByteOrder is passed unchanged to every StreamHelper.Load call and to each nested
        /// Load.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            int array_size;
            if (!StreamHelper.Load(stream, out array_size, bRequareByteOrder))
            {
                return false;
            }
            // A count of zero or less reads no elements.
            for (int i = 0; i < array_size; ++i)
            {
                // Each element is a new object, so list entries do not share state.
                UserGameResult _tmpValue = new UserGameResult();
                if (!_tmpValue.Load(stream, bRequareByteOrder))
                {
                    // Elements read before the failure stay in resultList.
                    return false;
                }
                else
                {
                    resultList.Add( _tmpValue );
                }

            }
            System.Byte OptionDataCount;
            // データ長取得
            if (!StreamHelper.Load(stream, out OptionDataCount, bRequareByteOrder))
            {
                return false;
            }
            // Optional items are not kept; each one is stepped over so that the stream position
            // ends after this message's bytes.
            for ( uint i = 0; i < OptionDataCount; ++i )
            {
                // option data header
                System.UInt16 OptionDataHeader;
                if (!StreamHelper.Load(stream, out OptionDataHeader, bRequareByteOrder))
                {
                    return false;
                }
                
                // option data type
                System.UInt16 OptionDataType = (ushort)(OptionDataHeader & 0x0007);
                // The low three bits of the header choose how many bytes follow. For example,
                // header 0x000B gives 3, so 8 bytes are skipped; header 0x0014 gives 4, so a
                // length is read first.
                switch (OptionDataType)
                {
                    case 0: // byte
                        StreamHelper.Skip(stream, 1);
                        break;

                    case 1: // 2byte
                        StreamHelper.Skip(stream, 2);
                        break;

                    case 2: // 4byte
                        StreamHelper.Skip(stream, 4);
                        break;

                    case 3: // 8byte
                        StreamHelper.Skip(stream, 8);
                        break;

                    // For type 4, an Int32 length comes before the data, and that many bytes are
                    // then skipped.
                    case 4: // length have type
                        Int32 optDataLen;
                        if (!StreamHelper.Load( stream, out optDataLen, bRequareByteOrder) )
                        {
                            return false;
                        }
                        StreamHelper.Skip( stream, optDataLen );
                        break;

					// Types 5 to 7 skip nothing, so only the 2-byte header is consumed for them.
					default:break;
                }
            }
            return true;
        }
        /// <summary>
        /// Reads only the count and the elements. Use it for data written by SaveWithoutOptional,
        /// because it leaves any trailing count byte unread.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            int array_size;
            if (!StreamHelper.Load(stream, out array_size, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < array_size; ++i)
            {
                UserGameResult _tmpValue = new UserGameResult();
                if (!_tmpValue.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
                else
                {
                    resultList.Add( _tmpValue );
                }

            }
            return true;
        }
        /// <summary>
        /// Returns "{}" when any element fails to produce JSON.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection ();
            if (!SaveJSON ( Json_root )) {
                return "{}";
            }
            return Json_root.ToString ();
        }
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // The array is added to the root only after every element succeeds, so on failure
            // Json_root is left as it was.
            JsonArrayCollection Json_resultList = new JsonArrayCollection ("resultList");
            for ( int i = 0; i < resultList.Count; i++ ) 
            {
                JsonObjectCollection Json_tmp = new JsonObjectCollection ();
                if (!resultList[i].SaveJSON( Json_tmp) ) {
                    return false;
                }
                Json_resultList.Add( Json_tmp );
            }
            Json_root.Add (Json_resultList);
            return true;
        }
        /// <summary>
        /// Returned by GetMessageId; as a public static field, one value is shared by all
        /// instances.
        /// </summary>
        public static uint msgid_ = 1564355134U;
        public static string msgname_ = "Odin::HostManager::UserGameResultList";
    } 

    // 個人スロットプレイ中
    public class UserSitdownInfo : IDarMsg
    {
        /// <summary>
        /// Wire layout: the 8-byte tuid, then userInfo as TableUserInfo writes itself, then the
        /// optional-item count byte. Load reads them back in the same order.
        /// </summary>
        public long tuid;
        public TableUserInfo userInfo = new TableUserInfo();
        public UserSitdownInfo()
        {
            Init();
        }
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }
        public void Init()
        {
            // Init resets only tuid; userInfo starts new from its field initializer, and Clear
            // resets both.
            tuid = 0;
        }
        public void Clear()
        {
            tuid = 0;
            userInfo.Clear ();
        }
		public IDarMsg NewInstance()
		{
            return new UserSitdownInfo();
		}
        public int GetLength()
        {
            int size = 0;
            // For example, a userInfo of 20 bytes gives 8 + 20 + 1 = 29, the size Save writes.
            size += 8; // primitive type
            size += userInfo.GetLength();
            size += 1;	// optional
            return size;
        }
        public bool Save(BinaryWriter stream)
        {
            // tuid must come before userInfo, matching the order Load reads them.
            StreamHelper.Save( stream, tuid );
            if ( !userInfo.Save(stream) ) {
                return false;
            }
            byte OptionDataCount = 0;
            // データ長取得
            StreamHelper.Save(stream, OptionDataCount);
            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save( stream, tuid );
            if ( !userInfo.Save(stream) ) {
                return false;
            }
            return true;
        }
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            // A false return at any later step leaves the object partly filled.
            if (!StreamHelper.Load(stream, out tuid , bRequareByteOrder) )
            {
                return false;
            }
            if ( !userInfo.Load(stream, bRequareByteOrder) ) {
                return false;
            }
            System.Byte OptionDataCount;
            // データ長取得
            if (!StreamHelper.Load(stream, out OptionDataCount, bRequareByteOrder))
            {
                return false;
            }
            // Optional items are skipped by the type code in the low three bits of each header, as
            // in UserGameResultList; types 5 to 7 consume only the header.
            for ( uint i = 0; i < OptionDataCount; ++i )
            {
                // option data header
                System.UInt16 OptionDataHeader;
                if (!StreamHelper.Load(stream, out OptionDataHeader, bRequareByteOrder))
                {
                    return false;
                }
                
                // option data type
                System.UInt16 OptionDataType = (ushort)(OptionDataHeader & 0x0007);
                switch (OptionDataType)
                {
                    case 0: // byte
                        StreamHelper.Skip(stream, 1);
                        break;

                    case 1: // 2byte
                        StreamHelper.Skip(stream, 2);
                        break;

                    case 2: // 4byte
                        StreamHelper.Skip(stream, 4);
                        break;

                    case 3: // 8byte
                        StreamHelper.Skip(stream, 8);
                        break;

                    case 4: // length have type
                        Int32 optDataLen;
                        if (!StreamHelper.Load( stream, out optDataLen, bRequareByteOrder) )
                        {
                            return false;
                        }
                        StreamHelper.Skip( stream, optDataLen );
                        break;

					default:break;
                }
            }
            return true;
        }
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out tuid , bRequareByteOrder) )
            {
                return false;
            }
            if ( !userInfo.Load(stream, bRequareByteOrder) ) {
                return false;
            }
            return true;
        }
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection ();
            if (!SaveJSON ( Json_root )) {
                return "{}";
            }
            return Json_root.ToString ();
        }
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // tuid goes into the JSON as its decimal text in a string value, not as a JSON number.
            Json_root.Add( new JsonStringValue(  "tuid" , tuid.ToString()  ) );
            JsonObjectCollection Json_userInfo = new JsonObjectCollection ("userInfo");
            // If userInfo fails, false is returned after the tuid entry is already in Json_root.
            if ( !userInfo.SaveJSON(Json_userInfo) ) {
                return false;
            }
            Json_root.Add(Json_userInfo);
            return true;
        }
        public static uint msgid_ = 3034155277U;
        public static string msgname_ = "Odin::HostManager::UserSitdownInfo";
    } 

    // 個人スロット終了
    public class UserStandupInfo : IDarMsg
    {
        /// <summary>
        /// Has the same layout and steps as UserSitdownInfo (tuid, then userInfo, then the
        /// optional-item count byte); only the message id and name differ.
        /// </summary>
        public long tuid;
        public TableUserInfo userInfo = new TableUserInfo();
        public UserStandupInfo()
        {
            Init();
        }
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }
        public void Init()
        {
            tuid = 0;
        }
        public void Clear()
        {
            tuid = 0;
            userInfo.Clear ();
        }
		public IDarMsg NewInstance()
		{
            return new UserStandupInfo();
		}
        public int GetLength()
        {
            int size = 0;
            // Covers the 8-byte tuid; the total is this plus userInfo's length plus the trailing
            // count byte.
            size += 8; // primitive type
            size += userInfo.GetLength();
            size += 1;	// optional
            return size;
        }
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save( stream, tuid );
            if ( !userInfo.Save(stream) ) {
                return false;
            }
            byte OptionDataCount = 0;
            // データ長取得
            StreamHelper.Save(stream, OptionDataCount);
            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save( stream, tuid );
            if ( !userInfo.Save(stream) ) {
                return false;
            }
            return true;
        }
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out tuid , bRequareByteOrder) )
            {
                return false;
            }
            if ( !userInfo.Load(stream, bRequareByteOrder) ) {
                return false;
            }
            System.Byte OptionDataCount;
            // データ長取得
            if (!StreamHelper.Load(stream, out OptionDataCount, bRequareByteOrder))
            {
                return false;
            }
            // As in the other two types, optional items are skipped and not stored.
            for ( uint i = 0; i < OptionDataCount; ++i )
            {
                // option data header
                System.UInt16 OptionDataHeader;
                if (!StreamHelper.Load(stream, out OptionDataHeader, bRequareByteOrder))
                {
                    return false;
                }
                
                // option data type
                System.UInt16 OptionDataType = (ushort)(OptionDataHeader & 0x0007);
                switch (OptionDataType)
                {
                    case 0: // byte
                        StreamHelper.Skip(stream, 1);
                        break;

                    case 1: // 2byte
                        StreamHelper.Skip(stream, 2);
                        break;

                    case 2: // 4byte
                        StreamHelper.Skip(stream, 4);
                        break;

                    case 3: // 8byte
                        StreamHelper.Skip(stream, 8);
                        break;

                    case 4: // length have type
                        Int32 optDataLen;
                        if (!StreamHelper.Load( stream, out optDataLen, bRequareByteOrder) )
                        {
                            return false;
                        }
                        StreamHelper.Skip( stream, optDataLen );
                        break;

					default:break;
                }
            }
            return true;
        }
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out tuid , bRequareByteOrder) )
            {
                return false;
            }
            if ( !userInfo.Load(stream, bRequareByteOrder) ) {
                return false;
            }
            return true;
        }
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection ();
            if (!SaveJSON ( Json_root )) {
                return "{}";
            }
            return Json_root.ToString ();
        }
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // As in UserSitdownInfo, tuid is written as a string, and it stays in Json_root if
            // userInfo then fails.
            Json_root.Add( new JsonStringValue(  "tuid" , tuid.ToString()  ) );
            JsonObjectCollection Json_userInfo = new JsonObjectCollection ("userInfo");
            if ( !userInfo.SaveJSON(Json_userInfo) ) {
                return false;
            }
            Json_root.Add(Json_userInfo);
            return true;
        }
        /// <summary>
        /// Returned by GetMessageId and shared by all instances.
        /// </summary>
        public static uint msgid_ = 967546980U;
        public static string msgname_ = "Odin::HostManager::UserStandupInfo";
    } 
}
