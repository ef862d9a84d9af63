/*
 * Carries one int reason code for ending communication, in the fixed layout: the value first, then
 * a count byte. Save writes the count as 0. Load reads it and skips that many tagged entries,
 * choosing each skip length from the tag's low three bits. SaveWithoutOptional and
 * LoadWithoutOptional drop the count byte and must be used together. ToString renders banishType
 * through SaveJSON.
 */
namespace Telsavex.Quatano.ESS.Common
{

	public class BanishUser_Ntf : IDarMsg
	{
	    public static uint msgid_ = 1318642231;
	    public static string msgname_ = "ESS::Common::BanishUser_Ntf";
	    
		public int    banishType;/// 통신 종료 사유
	    public BanishUser_Ntf()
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
			banishType = 0; // 통신 종료 사유
		}
	    public void Clear()
	    {
			banishType = 0; // 통신 종료 사유
		}
		public IDarMsg NewInstance()
	    {
	        return new BanishUser_Ntf();
	    }
	    public int GetLength() 
	    {
		    int nLength = 0;
		    // banishType's 4 bytes plus the 1-byte count make 5, which matches Save but is one
		    // byte more than SaveWithoutOptional writes.
		    nLength += sizeof(int) ; // banishType . 통신 종료 사유
			nLength += 1; // DarEndOfOptionalParam 개수 표시
		    return nLength;
	    }
		public bool Save(System.IO.BinaryWriter stream)
		{
			// DarFieldData
			StreamHelper.Save( stream, banishType ) ; // banishType . 통신 종료 사유
			// Load always reads this byte after banishType, so leaving it out would make Load take
			// the next message's first byte as the count.
			StreamHelper.Save(stream, (byte)0);
			return true;
		}
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// DarFieldData
			StreamHelper.Save( stream, banishType ) ; // banishType . 통신 종료 사유
			return true;
		}
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
		    if(!StreamHelper.Load(stream, out banishType, bRequareByteOrder))// banishType . 통신 종료 사유
				return false;
			byte OptionalParamEnd;
			if(!StreamHelper.Load( stream, out OptionalParamEnd, bRequareByteOrder ))
				return false;
			// Each pass reads a ushort tag and discards its payload; banishType is never changed
			// inside this loop.
			for(uint i=0;i<OptionalParamEnd;++i)
			{
				ushort type = 0;
				if(!StreamHelper.Load( stream, out type, bRequareByteOrder ))
					return false;
				// The bits above the low three are ignored, because no optional field is stored.
				ushort fieldType = (ushort)(type & 0x0007);
				if( fieldType == (ushort)DarFieldData.eENCODING.TYPE_FLAG )
				{
					StreamHelper.Skip( stream, 1 );
				}
				else if( fieldType == (ushort)DarFieldData.eENCODING.TYPE_SHORT )
				{
					StreamHelper.Skip( stream, 2 );
				}
				else if( fieldType == (ushort)DarFieldData.eENCODING.TYPE_2BYTE )
				{
					StreamHelper.Skip( stream, 4 );
				}
				else if( fieldType == (ushort)DarFieldData.eENCODING.TYPE_4BYTE )
				{
					StreamHelper.Skip( stream, 8 );
				}
				else if( fieldType == (ushort)DarFieldData.eENCODING.TYPE_STRING )
				{
					// A string entry is an int length followed by that many bytes.
					int nCount;
					if(!StreamHelper.Load(stream, out nCount, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, nCount);
				}
			}
			return true;
		}
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
		    if(!StreamHelper.Load(stream, out banishType, bRequareByteOrder))// banishType . 통신 종료 사유
				return false;
			return true;
		}
				public override string ToString()
		{
			System.Net.Json.JsonObjectCollection JSON_root = new System.Net.Json.JsonObjectCollection();
			if(!SaveJSON(JSON_root))
				return "{}";
			return JSON_root.ToString();
		}
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("banishType",banishType)); // banishType . 통신 종료 사유
			return true;
		}

	};
}
