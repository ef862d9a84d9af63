/*
 * Holds a list of TimeAttackBonusInfo records and writes it to binary streams and JSON for the
 * IDarMsg message layer. Save lays out a 4-byte count, each element's own encoding in list order,
 * and a zero tail byte. Load expects exactly that order, appends each decoded element, and then
 * consumes any extension members counted by the tail byte, so readers can accept data that has
 * more members. SaveWithoutOptional and LoadWithoutOptional form a matching pair without the tail
 * byte, and the two styles cannot be mixed on one stream. ToString goes through SaveJSON and
 * yields an object holding one array named timeAttackBonusInfoList.
 */
using System.IO;
using System.Collections.Generic;
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.CALVOBEX;

using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar { 
    public class TimeAttackBonusInfos : IDarMsg
    {

        /// <summary>
        /// Loading adds to this list, so an instance that is read twice without Clear holds the
        /// elements of both reads.
        /// </summary>
        public List<TimeAttackBonusInfo> timeAttackBonusInfoList = new List<TimeAttackBonusInfo>( );

        public TimeAttackBonusInfos()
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
        /// Empties the list. Init does nothing, so this is the only reset the class has.
        /// </summary>
        public void Clear()
        {
            timeAttackBonusInfoList.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new TimeAttackBonusInfos();
        }

        /// <summary>
        /// The sum is 4 for the count, plus every element's GetLength, plus 1 for the tail byte. An
        /// empty list gives 5, and three elements of 12 bytes give 4 + 36 + 1 = 41.
        /// </summary>
        public int GetLength()
        {

            int len = 0;

            len += 4;
            for ( int i = 0 ; i < timeAttackBonusInfoList.Count ; i++ )
            {
                len += timeAttackBonusInfoList[i].GetLength();
            }
            len += 1;

            return len;

        }

        // --------------------------------------------------------

        //このデータをそのままDBに保存できる。バイトオーダー補正無し。
        public bool Save(BinaryWriter stream)
        {

            int iTmp_timeAttackBonusInfoList = timeAttackBonusInfoList.Count;
            // The count is taken before the loop, so the number written matches the number of
            // elements that follow.
            StreamHelper.Save(stream, iTmp_timeAttackBonusInfoList);
            for ( int i = 0 ; i < iTmp_timeAttackBonusInfoList ; i++ )
            {
                // Returns false at the first element that fails; bytes already written stay in the
                // stream and no tail byte follows.
                if ( !timeAttackBonusInfoList[i].Save(stream) ) return false;	//他のオブジェクト
            }
            byte tail = 0;	// 拡張メンバなし
            StreamHelper.Save(stream, tail);
            return true;
        }

        // オプショナルなデータを書き込まない
        public bool SaveWithoutOptional(BinaryWriter stream)
        {

            int iTmp_timeAttackBonusInfoList = timeAttackBonusInfoList.Count;
            StreamHelper.Save(stream, iTmp_timeAttackBonusInfoList);
            for ( int i = 0 ; i < iTmp_timeAttackBonusInfoList ; i++ )
            {
                if ( !timeAttackBonusInfoList[i].Save(stream) ) return false;	//他のオブジェクト
            }


            return true;
        }

        // --------------------------------------------------------

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {

            int iTmp_timeAttackBonusInfoList = 0;
            // If the count cannot be read, the method fails before the list is touched.
            if ( !StreamHelper.Load(stream, out iTmp_timeAttackBonusInfoList, bRequareByteOrder) )
            {
                return false;
            }
            for ( int i = 0 ; i < iTmp_timeAttackBonusInfoList ; i++ )
            {
                TimeAttackBonusInfo _timeAttackBonusInfoList_tmp = new TimeAttackBonusInfo();
                if ( !_timeAttackBonusInfoList_tmp.Load(stream, bRequareByteOrder) ) return false;	//他のオブジェクト
                timeAttackBonusInfoList.Add(_timeAttackBonusInfoList_tmp);
            }

            byte tail = 0;	// 拡張メンバ存在チェック
            // The tail byte is the number of extension members that follow; Save always writes 0
            // here, so data this class produces has none to skip.
            if ( !StreamHelper.Load(stream, out tail, bRequareByteOrder) )
            {
                return false;	// 拡張メンバ存在チェック失敗
            }
            for ( uint i = 0 ; i < tail ; i++ )
            {
                ushort header;
                if ( !StreamHelper.Load(stream, out header, bRequareByteOrder) )
                {
                    return false;
                }

                // The mask keeps the low three bits. For example, header 0x000B gives 3, so eight
                // bytes are skipped, and header 0x0014 gives 4, so an int length is read and that
                // many bytes are skipped. Values 5 to 7 skip nothing after the header.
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

            int iTmp_timeAttackBonusInfoList = 0;
            // This must read a stream written by SaveWithoutOptional; data from Save would leave
            // its tail byte for the next reader.
            if ( !StreamHelper.Load(stream, out iTmp_timeAttackBonusInfoList, bRequareByteOrder) )
            {
                return false;
            }
            for ( int i = 0 ; i < iTmp_timeAttackBonusInfoList ; i++ )
            {
                TimeAttackBonusInfo _timeAttackBonusInfoList_tmp = new TimeAttackBonusInfo();
                if ( !_timeAttackBonusInfoList_tmp.Load(stream, bRequareByteOrder) ) return false;	//他のオブジェクト
                timeAttackBonusInfoList.Add(_timeAttackBonusInfoList_tmp);
            }

            return true;

        }
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            // Returns "{}" whenever an element cannot render itself.
            if ( !SaveJSON(Json_root) ) return "{}";

            return Json_root.ToString();
        }
        public bool SaveJSON(JsonObjectCollection Json_root)
        {

            // The elements are collected in a separate array, and Json_root receives it only after
            // every element succeeds.
            JsonArrayCollection Json_timeAttackBonusInfoList = new JsonArrayCollection("timeAttackBonusInfoList");
            for ( int i = 0 ; i < timeAttackBonusInfoList.Count ; i++ )
            {
                JsonObjectCollection json_timeAttackBonusInfoList = new JsonObjectCollection();
                if ( !timeAttackBonusInfoList[i].SaveJSON(json_timeAttackBonusInfoList) ) return false;	//他のオブジェクト
                Json_timeAttackBonusInfoList.Add(json_timeAttackBonusInfoList);
            }
            Json_root.Add(Json_timeAttackBonusInfoList);

            return true;
        }

        public static uint msgid_ = 2459541249;
        public static string msgname_ = "CALVOBEX::CasinoStar::TimeAttackBonusInfos";
    }

}
