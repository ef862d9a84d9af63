/*
 * Request message that carries a sequence key, a device identifier string and a market type. It is
 * written to and read from binary streams through StreamHelper, and rendered as JSON for ToString.
 * Save writes the three fields and then a trailing count byte for optional entries. Load reads the
 * same fields and then skips any optional entries it finds. The WithoutOptional pair leaves out
 * the count byte, so each writer must be read back by its matching reader.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    public class GetUserMobileDeviceNotiInfo_Req : IDarMsg
    {
        public static uint msgid_ = 2323019180;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetUserMobileDeviceNotiInfo_Req";
		public uint seqKey;
		public string UDID;
		public int MarketType;
		
		public GetUserMobileDeviceNotiInfo_Req()
		{
			Init();
		}

		public uint GetMessageId() {return msgid_;}
		public string GetMessageName() {return msgname_;}

		public void Init()
		{
			seqKey = 0;
			UDID = string.Empty;
			MarketType = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			UDID = string.Empty;
			MarketType = 0;
		}
		
		public IDarMsg NewInstance()
		{
			return new GetUserMobileDeviceNotiInfo_Req();
		}
		
		/// <summary>
		/// Mirrors Save's layout: 4 for seqKey, 4 more plus UDID's encoded bytes, 4 for MarketType,
		/// and 1 for the count byte; a 3-byte UDID gives 4+4+3+4+1 = 16.
		/// </summary>
		public int GetLength()
		{
			int nSize = 0;
			nSize += 4;
			nSize += 4;
			nSize += StreamHelper.defaultEncoder_.GetByteCount(UDID);
			nSize += 4;
			nSize += 1;
			return nSize;
		}
		
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, UDID);
			StreamHelper.Save(stream, MarketType);
			// This zero is the optional-entry count, so Load's skip loop runs no times on data
			// written here.
			byte t_id = 0;  
			StreamHelper.Save(stream, t_id); 
			return true;
		}
		
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, UDID);
			StreamHelper.Save(stream, MarketType);
			return true;
		}
		
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// Any failed read returns false at once, and fields already loaded keep their new
			// values.
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
			if(!StreamHelper.Load(stream, out UDID, bRequareByteOrder)) { return false; }
			if(!StreamHelper.Load(stream, out MarketType, bRequareByteOrder)) { return false; }
			byte t_passCount = 0; 
			if(!StreamHelper.Load(stream, out t_passCount, bRequareByteOrder)) { return false; }
			// Each optional entry begins with a ushort tag whose masked type sets how many bytes
			// follow; a STRING entry first reads an int length and then skips that many bytes. A
			// type matching no branch skips nothing more.
			for(uint i=0;i<t_passCount;++i)
			{
				ushort t_id = 0;
				if(!StreamHelper.Load(stream, out t_id, bRequareByteOrder)) { return false; }
				ushort t_type = (ushort)(t_id&(ushort)RHMSG.MASK_PROTOCOLTYPE); 
				if(t_type == (ushort)RHMSG.BYTE) { StreamHelper.Skip(stream, 1);}
				else if (t_type == (ushort)RHMSG.DWORD) { StreamHelper.Skip(stream, 2);}
				else if (t_type == (ushort)RHMSG.QUADWORD) { StreamHelper.Skip(stream, 4);}
				else if (t_type == (ushort)RHMSG.UQUADWORD) { StreamHelper.Skip(stream, 8);}
				else if (t_type == (ushort)RHMSG.STRING) { int lv = 0; if(!StreamHelper.Load(stream, out lv, bRequareByteOrder)) { return false; } StreamHelper.Skip(stream, lv);}
			}
			return true;
		}
		
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
			if(!StreamHelper.Load(stream, out UDID, bRequareByteOrder)) { return false; }
			if(!StreamHelper.Load(stream, out MarketType, bRequareByteOrder)) { return false; }
			return true;
		}

		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection Json_root = (System.Net.Json.JsonObjectCollection) new System.Net.Json.JsonObjectCollection();
			if(!SaveJSON(Json_root))
			{
				return "{}";
			}			
			return Json_root.ToString();
		}
		
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			// seqKey is a uint, so it is cast to long before being passed to the numeric value.
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (long)seqKey));
			Json_root.Add(new System.Net.Json.JsonStringValue("UDID", UDID));
			Json_root.Add(new System.Net.Json.JsonNumericValue("MarketType", MarketType));
			return true;
		}
    } //class GetUserMobileDeviceNotiInfo_Req
} //namespace Telsavex.Quatano.CALVOBEX.CasinoStar
