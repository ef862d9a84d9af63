/*
 * Carries a sequence key, an error code and two MissionInfo blocks, one named today and one named
 * weekly, as an IDarMsg message. Save writes seqKey and errorcode as uints, then todayMissionInfo
 * and weeklyMissionInfo through their own Save, then a zero tail byte. Load reads back in that
 * same order and skips any extension members counted by the tail byte. The WithoutOptional pair
 * drops the tail byte on both sides. GetLength matches Save byte for byte, and ToString renders
 * all four fields through SaveJSON.
 */
using System.IO;
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.CALVOBEX;

using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission { 
    public class GetMission_Res : IDarMsg
    {

        public uint seqKey;  //シーケンスキー
        /// <summary>
        /// Set to 0 by Init and Clear, and written right after seqKey in every format.
        /// </summary>
        public uint errorcode;
        /// <summary>
        /// The two MissionInfo fields are created once and then only cleared or loaded in place,
        /// never replaced.
        /// </summary>
        public MissionInfo todayMissionInfo = new MissionInfo(); 
        public MissionInfo weeklyMissionInfo = new MissionInfo(); 

        public GetMission_Res()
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
        /// Resets only the two numbers; Clear also clears both MissionInfo blocks.
        /// </summary>
        public void Init()
        {
            this.seqKey = 0;
            this.errorcode = 0;
        }

        public void Clear()
        {
            this.seqKey = 0;
            this.errorcode = 0;
            this.todayMissionInfo.Clear();
            this.weeklyMissionInfo.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetMission_Res();
        }

        /// <summary>
        /// 4 bytes for seqKey, 4 for errorcode, the two MissionInfo lengths, and 1 byte for the
        /// tail. If each block were 20 bytes, the total would be 4 + 4 + 20 + 20 + 1 = 49.
        /// </summary>
        public int GetLength()
        {

            int len = 0;

            len += sizeof(uint);
            len += sizeof(uint);
            len += todayMissionInfo.GetLength();
            len += weeklyMissionInfo.GetLength();
            len += 1;

            return len;

        }

        // --------------------------------------------------------

        //このデータをそのままDBに保存できる。バイトオーダー補正無し。
        public bool Save(BinaryWriter stream)
        {

            StreamHelper.Save(stream, this.seqKey);
            StreamHelper.Save(stream, this.errorcode);
            // The order todayMissionInfo then weeklyMissionInfo must match Load; swapping the
            // order on one side would put each block's bytes into the other.
            if ( !todayMissionInfo.Save(stream) ) return false;	//他のオブジェクト
            // If weeklyMissionInfo fails, the earlier fields are already written and no tail byte
            // follows.
            if ( !weeklyMissionInfo.Save(stream) ) return false;	//他のオブジェクト
            byte tail = 0;	// 拡張メンバなし
            StreamHelper.Save(stream, tail);
            return true;
        }

        // オプショナルなデータを書き込まない
        public bool SaveWithoutOptional(BinaryWriter stream)
        {

            StreamHelper.Save(stream, this.seqKey);
            StreamHelper.Save(stream, this.errorcode);
            if ( !todayMissionInfo.Save(stream) ) return false;	//他のオブジェクト
            if ( !weeklyMissionInfo.Save(stream) ) return false;	//他のオブジェクト


            return true;
        }

        // --------------------------------------------------------

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {

            if ( !StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) )
            {
                return false;		//シーケンスキー
            }
            // Each field is overwritten as soon as it is read, so a failure at any step leaves the
            // fields before it updated.
            if ( !StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder) )
            {
                return false;
            }
            if ( !todayMissionInfo.Load(stream, bRequareByteOrder) ) return false;	//他のオブジェクト
            if ( !weeklyMissionInfo.Load(stream, bRequareByteOrder) ) return false;	//他のオブジェクト

            byte tail = 0;	// 拡張メンバ存在チェック
            if ( !StreamHelper.Load(stream, out tail, bRequareByteOrder) )
            {
                return false;	// 拡張メンバ存在チェック失敗
            }
            // The tail byte counts extension members. Each one is a ushort header followed by a
            // payload whose size depends on the header's low three bits.
            for ( uint i = 0 ; i < tail ; i++ )
            {
                ushort header;
                if ( !StreamHelper.Load(stream, out header, bRequareByteOrder) )
                {
                    return false;
                }

                // For example, header 0x0009 masks to 1, so two bytes are skipped; header 0x0004
                // masks to 4, so an int length and that many bytes are skipped.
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

            // Reads the four fields without a tail byte, which matches only data written by
            // SaveWithoutOptional.
            if ( !StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) )
            {
                return false;
            }
            if ( !StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder) )
            {
                return false;
            }
            if ( !todayMissionInfo.Load(stream, bRequareByteOrder) ) return false;	//他のオブジェクト
            if ( !weeklyMissionInfo.Load(stream, bRequareByteOrder) ) return false;	//他のオブジェクト

            return true;

        }
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            // If either MissionInfo fails to render, ToString returns "{}", even though the two
            // numbers were already added to Json_root.
            if ( !SaveJSON(Json_root) ) return "{}";

            return Json_root.ToString();
        }
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // Both uints are cast to long, so JSON shows values above 2147483647 without a sign
            // change.
            Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
            Json_root.Add(new JsonNumericValue("errorcode", (long)errorcode));
            // Each block is filled in its own named object before it is added, so a failing block
            // is not attached to Json_root.
            JsonObjectCollection Json_todayMissionInfo = new JsonObjectCollection("todayMissionInfo");
            if ( !todayMissionInfo.SaveJSON(Json_todayMissionInfo) ) return false;	//他のオブジェクト
            Json_root.Add(Json_todayMissionInfo);
            JsonObjectCollection Json_weeklyMissionInfo = new JsonObjectCollection("weeklyMissionInfo");
            if ( !weeklyMissionInfo.SaveJSON(Json_weeklyMissionInfo) ) return false;	//他のオブジェクト
            Json_root.Add(Json_weeklyMissionInfo);

            return true;
        }

        public static uint msgid_ = 139764983;
        public static string msgname_ = "CALVOBEX::CasinoStar::TodayMission::GetMission_Res";

    }

}
