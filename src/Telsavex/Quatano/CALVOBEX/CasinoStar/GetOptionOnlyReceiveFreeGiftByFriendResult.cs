using System.Net.Json;
using System.IO;
using Telsavex.Quatano;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    /// <summary>
    /// GetOptionOnlyReceiveFreeGiftByFriendResult msgid 6e6dd3c6
    /// </summary>

    public class GetOptionOnlyReceiveFreeGiftByFriendResult : IDarMsg
    {
        public uint GetMessageId()
        {
            return msgid_;
        }

        public string GetMessageName()
        {
            return msgname_;
        }

        public GetOptionOnlyReceiveFreeGiftByFriendResult()
        {
            Init();
        }

        public void Init()
        {
            value = string.Empty;
        }

        public void Clear()
        {
            value = string.Empty;
        }

        public IDarMsg NewInstance()
        {
            return new GetOptionOnlyReceiveFreeGiftByFriendResult();
        }
        public int GetLength()
        {
            return  4                                   // msg id
                + StreamHelper.defaultEncoder_.GetByteCount(value) + 1 // 'value'
                ;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, value);
            byte optional_field_num = 0;
            StreamHelper.Save(stream, optional_field_num);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, value);
            return true;
        }

        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
                    // value
        if ( !StreamHelper.Load(stream, out value, bRequareByteOrder)) {
            return false;
        }
        byte optional_field_num = 0;
        if (! StreamHelper.Load(stream, out optional_field_num, bRequareByteOrder)) {
            return false;
        }

        for( uint i = 0; i < optional_field_num; ++i )
        {
            ushort opthead = 0;
            if (! StreamHelper.Load(stream, out opthead, bRequareByteOrder)) {
                return false;
            }

            ushort opt_flag = (ushort)(opthead & 0x7);
            if (opt_flag == 0)
            {
                StreamHelper.Skip(stream, 1);
            }
            else if (opt_flag == 1)
            {
                StreamHelper.Skip(stream, 2);
            }
            else if (opt_flag == 2)
            {
                StreamHelper.Skip(stream, 4);
            }
            else if (opt_flag == 3)
            {
                StreamHelper.Skip(stream, 8);
            }
            else if (opt_flag == 4)
            {
                int blen = 0;
                if (! StreamHelper.Load(stream, out blen, bRequareByteOrder)) {
                    return false;
                }
                StreamHelper.Skip(stream, blen);
            }
        }
            return true;
        }

        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
                    // value
        if ( !StreamHelper.Load(stream, out value, bRequareByteOrder)) {
            return false;
        }
            return true;
        }

        override public string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root)) {
                return "{}";
            }
            return Json_root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
                    // value
            {
                Json_root.Add(new JsonStringValue("value", value));
            }                return true;
        }

        // メッセージのID
        public static uint msgid_ = 0x6E6DD3C6;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetOptionOnlyReceiveFreeGiftByFriendResult";

        public string value;
    }
}
