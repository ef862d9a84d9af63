namespace Telsavex.Quatano.Odin.UserManager
{
    public class UserVIPPointInfo : IDarMsg
    {
        public static uint msgid_ = 1102083954U;
        public static string msgname_ = "Odin::UserManager::UserVIPPointInfo";
        public int vipPoint;    //var  사용자 총 VIP 포인트
        public UserVIPPointInfo()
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
            this.vipPoint = 0;
        }
        public void Clear()
        {
            this.vipPoint = 0;
        }
        public IDarMsg NewInstance()
        {
            return new UserVIPPointInfo();
        }
        /// <summary>
        /// Always 5 bytes: the int field plus the count byte, matching Save but not
        /// SaveWithoutOptional.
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
            StreamHelper.Save(stream, this.vipPoint);
            // Save writes no optional fields, but Load still needs this zero count byte.
            byte num = 0;
            StreamHelper.Save(stream, num);
            return true;
        }
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.vipPoint);
            return true;
        }
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            // If a later read fails, vipPoint keeps the newly loaded value.
            if(!StreamHelper.Load(stream, out this.vipPoint, bRequareByteOrder))
                return false;
            byte optional_num = 0;
            if(!StreamHelper.Load(stream, out optional_num, bRequareByteOrder))
                return false;
            // A count byte limits this to 255 optional fields.
            for(uint i = 0; i < optional_num; i++)
            {
                ushort optional_tag = 0;
                if(!StreamHelper.Load(stream, out optional_tag, bRequareByteOrder))
                    return false;
                // Only the tag's low three bits are used: 0 to 3 skip 1, 2, 4 or 8 bytes, and 4
                // reads an int length and skips that many.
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
        /// Reads only the 4-byte field, so it matches SaveWithoutOptional and not Save.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if(!StreamHelper.Load(stream, out this.vipPoint, bRequareByteOrder))
                return false;
            return true;
        }
        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection coll = new System.Net.Json.JsonObjectCollection();
            if(!SaveJSON(coll))
                return "{}";
            return coll.ToString();
        }
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            Json_root.Add(new System.Net.Json.JsonNumericValue("vipPoint", this.vipPoint));
            return true;
        }
    }
}
