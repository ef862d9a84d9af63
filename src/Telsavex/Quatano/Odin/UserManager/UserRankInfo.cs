namespace Telsavex.Quatano.Odin.UserManager
{
    public class UserRankInfo : IDarMsg
    {
        public static uint msgid_ = 1807110629U;
        public static string msgname_ = "Odin::UserManager::UserRankInfo";
        public int totalCoinRank;    //var 사용자 코인 랭킹
        public UserRankInfo()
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
            this.totalCoinRank = 0;
        }
        public void Clear()
        {
            this.totalCoinRank = 0;
        }
        public IDarMsg NewInstance()
        {
            return new UserRankInfo();
        }
        /// <summary>
        /// Four bytes for the int plus one for the optional-field count that Save writes, so 5;
        /// SaveWithoutOptional writes only 4.
        /// </summary>
        public int GetLength()
        {
            int total_bytes = 0;
            total_bytes += sizeof(int);
            total_bytes += 1;
            return total_bytes;
        }
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.totalCoinRank);
            // A zero count tells the reader no optional fields follow; Load always expects this
            // byte.
            byte num = 0;
            StreamHelper.Save(stream, num);
            return true;
        }
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.totalCoinRank);
            return true;
        }
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            // A false return can leave totalCoinRank already overwritten by this read.
            if(!StreamHelper.Load(stream, out this.totalCoinRank, bRequareByteOrder))
                return false;
            byte optional_num = 0;
            if(!StreamHelper.Load(stream, out optional_num, bRequareByteOrder))
                return false;
            for(uint i = 0; i < optional_num; i++)
            {
                ushort optional_tag = 0;
                if(!StreamHelper.Load(stream, out optional_tag, bRequareByteOrder))
                    return false;
                // The low three bits of the tag give the wire size of the unknown field: 0, 1, 2,
                // 3 mean 1, 2, 4, 8 bytes; 4 means an int length prefix followed by that many
                // bytes.
                ushort type = (ushort)(optional_tag & 7);
                if (type == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if(type == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if(type == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if(type == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if(type == 4)
                {
                    int len = 0;
                    if(!StreamHelper.Load(stream, out len, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, len);
                }
            }
            return true;
        }
        /// <summary>
        /// Pairs only with SaveWithoutOptional; on a Save stream the count byte stays unread.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if(!StreamHelper.Load(stream, out this.totalCoinRank, bRequareByteOrder))
                return false;
            return true;
        }
        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection coll = new System.Net.Json.JsonObjectCollection();
            // SaveJSON here always returns true, so "{}" is never produced.
            if(!SaveJSON(coll))
                return "{}";
            return coll.ToString();
        }
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            Json_root.Add(new System.Net.Json.JsonNumericValue("totalCoinRank", this.totalCoinRank));
            return true;
        }
    }
}
