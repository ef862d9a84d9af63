/*
 * Holds a list of ThemeInfo records and converts it to and from a binary stream and JSON,
 * following the IDarMsg contract. Save writes a 4-byte count, then each record through its own
 * Save, then a zero tail byte. Load reads the same layout and then steps over any extension
 * members that the tail byte announces. The WithoutOptional pair leaves the tail byte out on both
 * sides. GetLength predicts how many bytes Save writes, and ToString renders the list through
 * SaveJSON as a JSON array named themeInfos.
 */
using System.IO;
using System.Collections.Generic;
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.CALVOBEX;

using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar { 
    public class ThemeUserInventory : IDarMsg
    {

        /// <summary>
        /// Load and LoadWithoutOptional add to this list rather than replacing it, so call Clear
        /// before reusing an instance to read another message.
        /// </summary>
        public List<ThemeInfo> themeInfos = new List<ThemeInfo>( );

        public ThemeUserInventory()
        {
            Init();
        }

        /// <summary>
        /// Returns the static msgid_, so every instance reports the same id.
        /// </summary>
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
            themeInfos.Clear();
        }

        /// <summary>
        /// Returns a new empty instance, so code that holds only an IDarMsg can create another
        /// message of this type.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new ThemeUserInventory();
        }

        /// <summary>
        /// Adds 4 bytes for the count, each record's own length, and 1 byte for the tail. Two
        /// records of 10 bytes each give 4 + 20 + 1 = 25. SaveWithoutOptional writes one byte less
        /// than this.
        /// </summary>
        public int GetLength()
        {

            int len = 0;

            len += 4;
            for ( int i = 0 ; i < themeInfos.Count ; i++ )
            {
                len += themeInfos[i].GetLength();
            }
            len += 1;

            return len;

        }

        // --------------------------------------------------------

        //このデータをそのままDBに保存できる。バイトオーダー補正無し。
        public bool Save(BinaryWriter stream)
        {

            int iTmp_themeInfos = themeInfos.Count;
            StreamHelper.Save(stream, iTmp_themeInfos);
            for ( int i = 0 ; i < iTmp_themeInfos ; i++ )
            {
                // If a record fails, the write stops at once, but the count and the earlier
                // records are already in the stream.
                if ( !themeInfos[i].Save(stream) ) return false;	//他のオブジェクト
            }
            byte tail = 0;	// 拡張メンバなし
            StreamHelper.Save(stream, tail);
            return true;
        }

        // オプショナルなデータを書き込まない
        public bool SaveWithoutOptional(BinaryWriter stream)
        {

            int iTmp_themeInfos = themeInfos.Count;
            StreamHelper.Save(stream, iTmp_themeInfos);
            for ( int i = 0 ; i < iTmp_themeInfos ; i++ )
            {
                if ( !themeInfos[i].Save(stream) ) return false;	//他のオブジェクト
            }


            return true;
        }

        // --------------------------------------------------------

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {

            int iTmp_themeInfos = 0;
            // A count of zero or less runs the loop no times and leaves the list as it was.
            if ( !StreamHelper.Load(stream, out iTmp_themeInfos, bRequareByteOrder) )
            {
                return false;
            }
            for ( int i = 0 ; i < iTmp_themeInfos ; i++ )
            {
                ThemeInfo _themeInfos_tmp = new ThemeInfo();
                // If a record fails to load, the method returns false, but the records read before
                // it stay in the list.
                if ( !_themeInfos_tmp.Load(stream, bRequareByteOrder) ) return false;	//他のオブジェクト
                themeInfos.Add(_themeInfos_tmp);
            }

            byte tail = 0;	// 拡張メンバ存在チェック
            if ( !StreamHelper.Load(stream, out tail, bRequareByteOrder) )
            {
                return false;	// 拡張メンバ存在チェック失敗
            }
            // Each extension member starts with a ushort header whose low three bits give its
            // payload size: 0 is one byte, 1 two, 2 four, 3 eight, and 4 an int length followed by
            // that many bytes. For example, header 0x000C masks to 4. Any other value skips
            // nothing after the header.
            for ( uint i = 0 ; i < tail ; i++ )
            {
                ushort header;
                if ( !StreamHelper.Load(stream, out header, bRequareByteOrder) )
                {
                    return false;
                }

                ushort type = unchecked((ushort)( header & 0x7 ));
                if ( type == 0 )
                {
                    StreamHelper.Skip(stream, sizeof(byte));
                }
                else if ( type == 1 )
                {
                    StreamHelper.Skip(stream, sizeof(ushort));
                }
                else if ( type == 2 )
                {
                    StreamHelper.Skip(stream, sizeof(uint));
                }
                else if ( type == 3 )
                {
                    StreamHelper.Skip(stream, sizeof(ulong));
                }
                else if ( type == 4 )
                {
                    int length;
                    if ( !StreamHelper.Load(stream, out length, bRequareByteOrder) )
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, length);
                }
            }

            return true;

        }

        // オプショナルなデータを読み込まない
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {

            // Reads no tail byte, so this matches only data written by SaveWithoutOptional; after
            // data written by Save, the tail byte stays unread in the stream.
            int iTmp_themeInfos = 0;
            if ( !StreamHelper.Load(stream, out iTmp_themeInfos, bRequareByteOrder) )
            {
                return false;
            }
            for ( int i = 0 ; i < iTmp_themeInfos ; i++ )
            {
                ThemeInfo _themeInfos_tmp = new ThemeInfo();
                if ( !_themeInfos_tmp.Load(stream, bRequareByteOrder) ) return false;	//他のオブジェクト
                themeInfos.Add(_themeInfos_tmp);
            }

            return true;

        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            // If any record's SaveJSON fails, the whole result becomes an empty object instead of
            // a partial one.
            if ( !SaveJSON(Json_root) ) return "{}";

            return Json_root.ToString();
        }
        public bool SaveJSON(JsonObjectCollection Json_root)
        {

            // The array is filled before it is attached, so a failing record leaves Json_root
            // without a themeInfos entry.
            JsonArrayCollection Json_themeInfos = new JsonArrayCollection("themeInfos");
            for ( int i = 0 ; i < themeInfos.Count ; i++ )
            {
                JsonObjectCollection json_themeInfos = new JsonObjectCollection();
                if ( !themeInfos[i].SaveJSON(json_themeInfos) ) return false;	//他のオブジェクト
                Json_themeInfos.Add(json_themeInfos);
            }
            Json_root.Add(Json_themeInfos);

            return true;
        }

        public static uint msgid_ = 2904346671;
        public static string msgname_ = "CALVOBEX::CasinoStar::ThemeUserInventory";

    }

}
