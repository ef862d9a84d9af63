
// AUTO GENERATED CODE - DO NOT EDIT

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    public class UserInfoMigrationResult : Telsavex.Quatano.IDarMsg
    {
        public static uint msgid_ = 1381446606;
        public static string msgname_ = "CALVOBEX::CasinoStar::UserInfoMigrationResult";
        public UserInfoMigrationResult()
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
        public void Clear()
        {
        }
        public IDarMsg NewInstance()
        {
            return new UserInfoMigrationResult();
        }

        public int GetLength()
        {
            int pLength = 0;
            pLength++;
		
            return pLength;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
// 메시지 수정시 하위 호환성을 위해 추가 부분은 맨 뒤에 더하고 선택사항으로 할것
// 현재 부터는 req_optional_flag 은 의미 없음. 선택사항 필드 추가시 코드수정이 필요함.
            byte req_optional_flag = 0;
	
            StreamHelper.Save(stream, req_optional_flag);


return true;
        }
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {


return true;
        }
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            byte req_optional_flag;
            if (StreamHelper.Load(stream, out req_optional_flag, bRequareByteOrder) == false)
                return false;

            for (uint i = 0; i < req_optional_flag; i++)
            {
                ushort fieldIndex; 
                if (StreamHelper.Load(stream, out fieldIndex, bRequareByteOrder) == false)
                        return false;
                ushort type = (ushort)(fieldIndex & 0x07);
                if(type == (byte)eMemberType.SBYTE)
                    StreamHelper.Skip(stream, 1);
                else if(type == (byte)eMemberType.SHORT)
                    StreamHelper.Skip(stream, 2); 
                else if(type == (byte)eMemberType.INT)
                    StreamHelper.Skip(stream, 4);
                else if(type == (byte)eMemberType.LONG)
                    StreamHelper.Skip(stream, 8);
                else if(type == (byte)eMemberType.STRING)
                {
                    int len = 0;
                    if (StreamHelper.Load(stream, out len, bRequareByteOrder) == false)
                        return false;
                    StreamHelper.Skip(stream, len);
                }
            }
	
return true;
        }

        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
return true;
        }
        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();

            if (SaveJSON(Json_root) == false)
                return "{}";

            return Json_root.ToString();
        }

        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {


return true;
        }

    }

    public class UserMobileDeviceMaster : Telsavex.Quatano.IDarMsg
    {
        public static uint msgid_ = 3345991230;
        public static string msgname_ = "CALVOBEX::CasinoStar::UserMobileDeviceMaster";
        public long UID = 0;
        public string UDID = string.Empty;
        public int MarketType = 0;
        public int DeviceOSType = 0;
        public string DeviceOS = string.Empty;
        public string DeviceVersion = string.Empty;
        public string DeviceLang = string.Empty;
        public string DeviceModel = string.Empty;
        public string DeviceName = string.Empty;
        public int AppVersion = 0;
        public long CreateDate = 0;
        public long UpdateDate = 0;
        public UserMobileDeviceMaster()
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
UID = 0;
UDID = string.Empty;
MarketType = 0;
DeviceOSType = 0;
DeviceOS = string.Empty;
DeviceVersion = string.Empty;
DeviceLang = string.Empty;
DeviceModel = string.Empty;
DeviceName = string.Empty;
AppVersion = 0;
CreateDate = 0;
UpdateDate = 0;
        
        }
        public void Clear()
        {
UID = 0;
UDID = string.Empty;
MarketType = 0;
DeviceOSType = 0;
DeviceOS = string.Empty;
DeviceVersion = string.Empty;
DeviceLang = string.Empty;
DeviceModel = string.Empty;
DeviceName = string.Empty;
AppVersion = 0;
CreateDate = 0;
UpdateDate = 0;
        
        }
        public IDarMsg NewInstance()
        {
            return new UserMobileDeviceMaster();
        }

        public int GetLength()
        {
            int pLength = 0;
pLength += 8; // UID
            pLength += 4; // UDID
            pLength += StreamHelper.defaultEncoder_.GetByteCount(UDID); // UDID
pLength += 4; // MarketType
pLength += 4; // DeviceOSType
            pLength += 4; // DeviceOS
            pLength += StreamHelper.defaultEncoder_.GetByteCount(DeviceOS); // DeviceOS
            pLength += 4; // DeviceVersion
            pLength += StreamHelper.defaultEncoder_.GetByteCount(DeviceVersion); // DeviceVersion
            pLength += 4; // DeviceLang
            pLength += StreamHelper.defaultEncoder_.GetByteCount(DeviceLang); // DeviceLang
            pLength += 4; // DeviceModel
            pLength += StreamHelper.defaultEncoder_.GetByteCount(DeviceModel); // DeviceModel
            pLength += 4; // DeviceName
            pLength += StreamHelper.defaultEncoder_.GetByteCount(DeviceName); // DeviceName
pLength += 4; // AppVersion
pLength += 8; // CreateDate
pLength += 8; // UpdateDate
            pLength++;
		
            return pLength;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
// 메시지 수정시 하위 호환성을 위해 추가 부분은 맨 뒤에 더하고 선택사항으로 할것
// 현재 부터는 req_optional_flag 은 의미 없음. 선택사항 필드 추가시 코드수정이 필요함.
            byte req_optional_flag = 0;
StreamHelper.Save(stream, UID);
StreamHelper.Save(stream, UDID);
StreamHelper.Save(stream, MarketType);
StreamHelper.Save(stream, DeviceOSType);
StreamHelper.Save(stream, DeviceOS);
StreamHelper.Save(stream, DeviceVersion);
StreamHelper.Save(stream, DeviceLang);
StreamHelper.Save(stream, DeviceModel);
StreamHelper.Save(stream, DeviceName);
StreamHelper.Save(stream, AppVersion);
StreamHelper.Save(stream, CreateDate);
StreamHelper.Save(stream, UpdateDate);
	
            StreamHelper.Save(stream, req_optional_flag);


return true;
        }
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
StreamHelper.Save(stream, UID);
StreamHelper.Save(stream, UDID);
StreamHelper.Save(stream, MarketType);
StreamHelper.Save(stream, DeviceOSType);
StreamHelper.Save(stream, DeviceOS);
StreamHelper.Save(stream, DeviceVersion);
StreamHelper.Save(stream, DeviceLang);
StreamHelper.Save(stream, DeviceModel);
StreamHelper.Save(stream, DeviceName);
StreamHelper.Save(stream, AppVersion);
StreamHelper.Save(stream, CreateDate);
StreamHelper.Save(stream, UpdateDate);

return true;
        }


        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out UID, bRequareByteOrder) == false)
                    return false;
            if (StreamHelper.Load(stream, out UDID, bRequareByteOrder) == false)
                    return false;
            if (StreamHelper.Load(stream, out MarketType, bRequareByteOrder) == false)
                    return false;
            if (StreamHelper.Load(stream, out DeviceOSType, bRequareByteOrder) == false)
                    return false;
            if (StreamHelper.Load(stream, out DeviceOS, bRequareByteOrder) == false)
                    return false;
            if (StreamHelper.Load(stream, out DeviceVersion, bRequareByteOrder) == false)
                    return false;
            if (StreamHelper.Load(stream, out DeviceLang, bRequareByteOrder) == false)
                    return false;
            if (StreamHelper.Load(stream, out DeviceModel, bRequareByteOrder) == false)
                    return false;
            if (StreamHelper.Load(stream, out DeviceName, bRequareByteOrder) == false)
                    return false;
            if (StreamHelper.Load(stream, out AppVersion, bRequareByteOrder) == false)
                    return false;
            if (StreamHelper.Load(stream, out CreateDate, bRequareByteOrder) == false)
                    return false;
            if (StreamHelper.Load(stream, out UpdateDate, bRequareByteOrder) == false)
                    return false;
            byte req_optional_flag;
            if (StreamHelper.Load(stream, out req_optional_flag, bRequareByteOrder) == false)
                return false;

            for (uint i = 0; i < req_optional_flag; i++)
            {
                ushort fieldIndex; 
                if (StreamHelper.Load(stream, out fieldIndex, bRequareByteOrder) == false)
                        return false;
                ushort type = (ushort)(fieldIndex & 0x07);
                if(type == (byte)eMemberType.SBYTE)
                    StreamHelper.Skip(stream, 1);
                else if(type == (byte)eMemberType.SHORT)
                    StreamHelper.Skip(stream, 2); 
                else if(type == (byte)eMemberType.INT)
                    StreamHelper.Skip(stream, 4);
                else if(type == (byte)eMemberType.LONG)
                    StreamHelper.Skip(stream, 8);
                else if(type == (byte)eMemberType.STRING)
                {
                    int len = 0;
                    if (StreamHelper.Load(stream, out len, bRequareByteOrder) == false)
                        return false;
                    StreamHelper.Skip(stream, len);
                }
            }
	
return true;
        }

        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out UID, bRequareByteOrder) == false)
                    return false;
            if (StreamHelper.Load(stream, out UDID, bRequareByteOrder) == false)
                    return false;
            if (StreamHelper.Load(stream, out MarketType, bRequareByteOrder) == false)
                    return false;
            if (StreamHelper.Load(stream, out DeviceOSType, bRequareByteOrder) == false)
                    return false;
            if (StreamHelper.Load(stream, out DeviceOS, bRequareByteOrder) == false)
                    return false;
            if (StreamHelper.Load(stream, out DeviceVersion, bRequareByteOrder) == false)
                    return false;
            if (StreamHelper.Load(stream, out DeviceLang, bRequareByteOrder) == false)
                    return false;
            if (StreamHelper.Load(stream, out DeviceModel, bRequareByteOrder) == false)
                    return false;
            if (StreamHelper.Load(stream, out DeviceName, bRequareByteOrder) == false)
                    return false;
            if (StreamHelper.Load(stream, out AppVersion, bRequareByteOrder) == false)
                    return false;
            if (StreamHelper.Load(stream, out CreateDate, bRequareByteOrder) == false)
                    return false;
            if (StreamHelper.Load(stream, out UpdateDate, bRequareByteOrder) == false)
                    return false;
return true;
        }
        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();

            if (SaveJSON(Json_root) == false)
                return "{}";

            return Json_root.ToString();
        }

        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
Json_root.Add(new System.Net.Json.JsonStringValue("UID", UID.ToString()));
Json_root.Add(new System.Net.Json.JsonStringValue("UDID", UDID));
Json_root.Add(new System.Net.Json.JsonNumericValue("MarketType", MarketType));
Json_root.Add(new System.Net.Json.JsonNumericValue("DeviceOSType", DeviceOSType));
Json_root.Add(new System.Net.Json.JsonStringValue("DeviceOS", DeviceOS));
Json_root.Add(new System.Net.Json.JsonStringValue("DeviceVersion", DeviceVersion));
Json_root.Add(new System.Net.Json.JsonStringValue("DeviceLang", DeviceLang));
Json_root.Add(new System.Net.Json.JsonStringValue("DeviceModel", DeviceModel));
Json_root.Add(new System.Net.Json.JsonStringValue("DeviceName", DeviceName));
Json_root.Add(new System.Net.Json.JsonNumericValue("AppVersion", AppVersion));
Json_root.Add(new System.Net.Json.JsonStringValue("CreateDate", CreateDate.ToString()));
Json_root.Add(new System.Net.Json.JsonStringValue("UpdateDate", UpdateDate.ToString()));

return true;
        }

    }

    public class UserMobileDeviceMasterKey : Telsavex.Quatano.IDarMsg
    {
        public static uint msgid_ = 4183118132;
        public static string msgname_ = "CALVOBEX::CasinoStar::UserMobileDeviceMasterKey";
        public long UID = 0;
        public string UDID = string.Empty;
        public int MarketType = 0;
        public UserMobileDeviceMasterKey()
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
UID = 0;
UDID = string.Empty;
MarketType = 0;
        
        }
        public void Clear()
        {
UID = 0;
UDID = string.Empty;
MarketType = 0;
        
        }
        public IDarMsg NewInstance()
        {
            return new UserMobileDeviceMasterKey();
        }

        public int GetLength()
        {
            int pLength = 0;
pLength += 8; // UID
            pLength += 4; // UDID
            pLength += StreamHelper.defaultEncoder_.GetByteCount(UDID); // UDID
pLength += 4; // MarketType
            pLength++;
		
            return pLength;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
// 메시지 수정시 하위 호환성을 위해 추가 부분은 맨 뒤에 더하고 선택사항으로 할것
// 현재 부터는 req_optional_flag 은 의미 없음. 선택사항 필드 추가시 코드수정이 필요함.
            byte req_optional_flag = 0;
StreamHelper.Save(stream, UID);
StreamHelper.Save(stream, UDID);
StreamHelper.Save(stream, MarketType);
	
            StreamHelper.Save(stream, req_optional_flag);


return true;
        }
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
StreamHelper.Save(stream, UID);
StreamHelper.Save(stream, UDID);
StreamHelper.Save(stream, MarketType);

return true;
        }


        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out UID, bRequareByteOrder) == false)
                    return false;
            if (StreamHelper.Load(stream, out UDID, bRequareByteOrder) == false)
                    return false;
            if (StreamHelper.Load(stream, out MarketType, bRequareByteOrder) == false)
                    return false;
            byte req_optional_flag;
            if (StreamHelper.Load(stream, out req_optional_flag, bRequareByteOrder) == false)
                return false;

            for (uint i = 0; i < req_optional_flag; i++)
            {
                ushort fieldIndex; 
                if (StreamHelper.Load(stream, out fieldIndex, bRequareByteOrder) == false)
                        return false;
                ushort type = (ushort)(fieldIndex & 0x07);
                if(type == (byte)eMemberType.SBYTE)
                    StreamHelper.Skip(stream, 1);
                else if(type == (byte)eMemberType.SHORT)
                    StreamHelper.Skip(stream, 2); 
                else if(type == (byte)eMemberType.INT)
                    StreamHelper.Skip(stream, 4);
                else if(type == (byte)eMemberType.LONG)
                    StreamHelper.Skip(stream, 8);
                else if(type == (byte)eMemberType.STRING)
                {
                    int len = 0;
                    if (StreamHelper.Load(stream, out len, bRequareByteOrder) == false)
                        return false;
                    StreamHelper.Skip(stream, len);
                }
            }
	
return true;
        }

        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out UID, bRequareByteOrder) == false)
                    return false;
            if (StreamHelper.Load(stream, out UDID, bRequareByteOrder) == false)
                    return false;
            if (StreamHelper.Load(stream, out MarketType, bRequareByteOrder) == false)
                    return false;
return true;
        }
        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();

            if (SaveJSON(Json_root) == false)
                return "{}";

            return Json_root.ToString();
        }

        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
Json_root.Add(new System.Net.Json.JsonStringValue("UID", UID.ToString()));
Json_root.Add(new System.Net.Json.JsonStringValue("UDID", UDID));
Json_root.Add(new System.Net.Json.JsonNumericValue("MarketType", MarketType));

return true;
        }

    }

}
