/*
 * Carries a sequence key and a UserKey as a message under the IDarMsg contract, in binary and in
 * JSON. Save writes seqKey as a uint, then the UserKey's own encoding, then a zero tail byte. Load
 * reads them back in that order and steps over any extension members counted by the tail byte. The
 * WithoutOptional methods use the same fields without the tail. ToString renders both fields
 * through SaveJSON, with userKey nested as its own object.
 */
using System.IO;
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.CALVOBEX;

using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission { 
    public class GetMission_Req : IDarMsg
    {

        public uint seqKey;  //シーケンスキー
        /// <summary>
        /// Created with the message and never replaced; Clear and Load reset or fill this same
        /// object in place.
        /// </summary>
        public UserKey userKey = new UserKey(); 

        public GetMission_Req()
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
        /// Resets only seqKey; Clear also clears userKey.
        /// </summary>
        public void Init()
        {
            this.seqKey = 0;
        }

        public void Clear()
        {
            this.seqKey = 0;
            this.userKey.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetMission_Req();
        }

        /// <summary>
        /// 4 bytes for seqKey, the UserKey's own length, and 1 byte for the tail, which matches
        /// what Save writes.
        /// </summary>
        public int GetLength()
        {

            int len = 0;

            len += sizeof(uint);
            len += userKey.GetLength();
            len += 1;

            return len;

        }

        // --------------------------------------------------------

        //このデータをそのままDBに保存できる。バイトオーダー補正無し。
        public bool Save(BinaryWriter stream)
        {

            StreamHelper.Save(stream, this.seqKey);
            // If the UserKey fails to save, seqKey is already in the stream and no tail byte is
            // written.
            if ( !userKey.Save(stream) ) return false;	//他のオブジェクト
            byte tail = 0;	// 拡張メンバなし
            StreamHelper.Save(stream, tail);
            return true;
        }

        // オプショナルなデータを書き込まない
        public bool SaveWithoutOptional(BinaryWriter stream)
        {

            StreamHelper.Save(stream, this.seqKey);
            if ( !userKey.Save(stream) ) return false;	//他のオブジェクト


            return true;
        }

        // --------------------------------------------------------

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {

            if ( !StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) )
            {
                return false;		//シーケンスキー
            }
            // seqKey is already overwritten when this fails, so a failed Load leaves a partly
            // updated message.
            if ( !userKey.Load(stream, bRequareByteOrder) ) return false;	//他のオブジェクト

            byte tail = 0;	// 拡張メンバ存在チェック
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

                // The low three bits select how many bytes to skip: 0 to 3 mean 1, 2, 4 or 8
                // bytes, 4 means an int length followed by that many bytes, and any other value
                // skips only the header.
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

            // Reads the two fields without a tail byte, which matches data from
            // SaveWithoutOptional.
            if ( !StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) )
            {
                return false;
            }
            if ( !userKey.Load(stream, bRequareByteOrder) ) return false;	//他のオブジェクト

            return true;

        }
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            if ( !SaveJSON(Json_root) ) return "{}";

            return Json_root.ToString();
        }
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // The cast to long keeps uint values above the int range positive; for example,
            // 4000000000 stays 4000000000.
            Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            if ( !userKey.SaveJSON(Json_userKey) ) return false;	//他のオブジェクト
            Json_root.Add(Json_userKey);

            return true;
        }

        public static uint msgid_ = 163737488;
        public static string msgname_ = "CALVOBEX::CasinoStar::TodayMission::GetMission_Req";

    }

}
