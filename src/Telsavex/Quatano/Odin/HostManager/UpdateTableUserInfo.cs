namespace Telsavex.Quatano.Odin.HostManager
{
    using System;
    using System.IO;
    using System.Net.Json;
    public class UpdateTableUserInfo : IDarMsg
    {
        public long tuid;
        public TableUserInfo userInfo = new TableUserInfo();
        public UpdateTableUserInfo()
        {
            Init();
        }
        public static uint msgid_ = 0x904FFF30;
        public static String msgname_ = "Odin::HostManager::UpdateTableUserInfo";
        public uint GetMessageId() { return msgid_; }
        public String GetMessageName() { return msgname_; }
        public void Init() { tuid = 0L; }
        public void Clear()
        {
            tuid = 0L;
            userInfo.Clear();
        }
        public IDarMsg NewInstance() {return new UpdateTableUserInfo();}
        public int GetLength()
        {
            int length_ = 0;
            length_ += sizeof(long);
            length_ += userInfo.GetLength();
            length_++;
            return length_;
        }
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, tuid);
            if(!userInfo.Save(stream)) return false;
            byte requiredFieldCount_ = 0;
            StreamHelper.Save(stream, requiredFieldCount_);
            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, tuid);
            if(!userInfo.Save(stream)) return false;
            return true;
        }
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if(!StreamHelper.Load(stream, out tuid, bRequareByteOrder))
                return false;
            if(!userInfo.Load(stream, bRequareByteOrder))
                return false;
            byte requiredFieldCount_ = 0;
            if(!StreamHelper.Load(stream, out requiredFieldCount_, bRequareByteOrder))
                return false;
            for(uint i_ = 0; i_ < requiredFieldCount_; i_++)
            {
                ushort optionalIndex_ = 0;
                if(!StreamHelper.Load(stream, out optionalIndex_, bRequareByteOrder))
                    return false;
                ushort dataType_ = (ushort)(optionalIndex_ & 0x07);
                if(dataType_ == 0)
                    StreamHelper.Skip(stream, sizeof(sbyte));
                else if(dataType_ == 1)
                    StreamHelper.Skip(stream, sizeof(short));
                else if(dataType_ == 2)
                    StreamHelper.Skip(stream, sizeof(int));
                else if(dataType_ == 3)
                    StreamHelper.Skip(stream, sizeof(long));
                else if(dataType_ == 4)
                {
                    int length_ = 0;
                    if(!StreamHelper.Load(stream, out length_, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, length_);
                }
            }
            return true;
        }
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if(!StreamHelper.Load(stream, out tuid, bRequareByteOrder))
                return false;
            if(!userInfo.Load(stream, bRequareByteOrder))
                return false;
            return true;
        }
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root)) return "{}";
            return Json_root.ToString();
        }
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("tuid", tuid.ToString()));
            JsonObjectCollection Json_userInfo = new JsonObjectCollection("userInfo");
            if (!userInfo.SaveJSON(Json_userInfo)) return false;
            Json_root.Add(Json_userInfo);
            return true;
        }
    }
}
