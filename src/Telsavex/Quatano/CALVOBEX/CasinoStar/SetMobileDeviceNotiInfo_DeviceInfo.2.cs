/*
 * Encodes a device record, an OS type code and a token, as a binary message and as JSON, under a
 * fixed message id and name. Save writes both fields and then a zero-count optional byte. Load
 * reads them back and skips any optional entries appended after them. The WithoutOptional pair
 * reads and writes only the two fields, so a stream must be read with the method that matches how
 * it was written.
 */
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class SetMobileDeviceNotiInfo_DeviceInfo : IDarMsg
	{
	    public SetMobileDeviceNotiInfo_DeviceInfo() { Init(); }
	    
		public uint GetMessageId(){ return msgid_; }
		public string GetMessageName(){ return msgname_; }
	
		public int DeviceOSType;
		public string DeviceToken;
		
		public static uint msgid_ = 589060467;
		public static string msgname_ = "CALVOBEX::CasinoStar::SetMobileDeviceNotiInfo_DeviceInfo";
		
	    /// <summary>
	    /// The constructor runs this, so a new instance starts with type 0 and an empty token;
	    /// Clear restores the same defaults.
	    /// </summary>
	    public void Init ()
	    {
			DeviceOSType = 0;
			DeviceToken = string.Empty;
	    }
	
	    public void Clear ()
	    {
	        DeviceOSType = 0;
			DeviceToken = string.Empty;
	    }
	
	    public IDarMsg NewInstance()
	    {
	        return new SetMobileDeviceNotiInfo_DeviceInfo();   
	    }

		
        /// <summary>
        /// Counts the bytes Save writes: 4 for DeviceOSType, 4 plus the token's encoded byte count
        /// for DeviceToken, and 1 for the optional count byte. A token that encodes to 3 bytes
        /// gives 4+4+3+1 = 12, and SaveWithoutOptional writes one byte less.
        /// </summary>
        public int GetLength()
        {
            int len = 0;
            len += 4;
            len += 4;
            len += StreamHelper.defaultEncoder_.GetByteCount(DeviceToken);
            len += 1;
            return len;
        }
	
	    public bool Save(BinaryWriter stream)
	    {
	        StreamHelper.Save(stream, DeviceOSType);
            StreamHelper.Save(stream, DeviceToken);
			// A zero count tells Load that no optional entries follow.
			byte optionalCheckBitByte = 0;
			StreamHelper.Save(stream, optionalCheckBitByte);
	        return true;
	    }
	
	    public bool SaveWithoutOptional(BinaryWriter stream)
	    {
	        StreamHelper.Save(stream, DeviceOSType);
            StreamHelper.Save(stream, DeviceToken);
	        
	        return true;
	    }
	
	    public bool Load(BinaryReader stream, bool bRequareByteOrder)
	    {
	        if (!StreamHelper.Load(stream, out DeviceOSType, bRequareByteOrder)) {return false;}
            if (!StreamHelper.Load(stream, out DeviceToken, bRequareByteOrder)) {return false;}
			byte optionalCheckBitByte = 0;
			if (!StreamHelper.Load(stream, out optionalCheckBitByte, bRequareByteOrder)) { return false; }
			// Each optional entry begins with a ushort whose low three bits decide how many
			// payload bytes to skip. Dynamic entries carry an int length first, and any other type
			// code skips no payload.
			for(uint i = 0; i < optionalCheckBitByte; i++)
			{
				ushort data = 0;
				if (!StreamHelper.Load(stream, out data, bRequareByteOrder)) { return false; }
				ushort data_type = (ushort)(data & 0x0007);
				if(data_type == (ushort)StreamHelper.OptionalDataType.LEN_8) { StreamHelper.Skip(stream, 1); }
				else if(data_type == (ushort)StreamHelper.OptionalDataType.LEN_16) { StreamHelper.Skip(stream, 2); }
				else if(data_type == (ushort)StreamHelper.OptionalDataType.LEN_32) { StreamHelper.Skip(stream, 4); }
				else if(data_type == (ushort)StreamHelper.OptionalDataType.LEN_64) { StreamHelper.Skip(stream, 8); }
				else if(data_type == (ushort)StreamHelper.OptionalDataType.DYN_LEN) {
					int len = 0;
					if (!StreamHelper.Load(stream, out len, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, len);
				}
			}
	        return true;
	    }
	
	    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	    {
	        if (!StreamHelper.Load(stream, out DeviceOSType, bRequareByteOrder)) {return false;}
            if (!StreamHelper.Load(stream, out DeviceToken, bRequareByteOrder)) {return false;}

	        return true;
	    }
	    
	    public override string ToString()
	    {
	        JsonObjectCollection root = new JsonObjectCollection();
	        if (!SaveJSON(root))	{ return "{}"; }
	        return root.ToString();
	    }
	
	    public bool SaveJSON(JsonObjectCollection Json_root)
	    {
	        Json_root.Add(new JsonNumericValue("DeviceOSType", DeviceOSType));
            Json_root.Add(new JsonStringValue("DeviceToken", DeviceToken));

	        return true;
	    }
	}
}
