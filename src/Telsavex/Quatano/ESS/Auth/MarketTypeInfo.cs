/*
 * Carries one int market type in a fixed layout. Save writes the four-byte value and then a zero
 * count byte. Load reads the value, then that count, and steps over each tagged entry the count
 * announces, so the reader ends past any entries placed after the fixed field. SaveWithoutOptional
 * and LoadWithoutOptional form a second pair that leaves out the count byte, so bytes written by
 * one pair must be read by the same pair or the stream position is off by one. ToString builds its
 * text through SaveJSON.
 */
namespace Telsavex.Quatano.ESS.Auth
{

	public class MarketTypeInfo : IDarMsg
	{
	    public static uint msgid_ = 2032381926;
	    public static string msgname_ = "ESS::Auth::MarketTypeInfo";
	    
		public int    marketType;/// 사용중인 마켓 타입
	    public MarketTypeInfo()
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
			marketType = 0; // 사용중인 마켓 타입
		}
	    public void Clear()
	    {
			marketType = 0; // 사용중인 마켓 타입
		}
		public IDarMsg NewInstance()
	    {
	        return new MarketTypeInfo();
	    }
	    public int GetLength() 
	    {
		    int nLength = 0;
		    // 4 bytes for marketType plus 1 for the trailing count byte gives 5, the size Save
		    // writes; SaveWithoutOptional writes only 4, so this total does not fit that path.
		    nLength += sizeof(int) ; // marketType . 사용중인 마켓 타입
			nLength += 1; // DarEndOfOptionalParam 개수 표시
		    return nLength;
	    }
		public bool Save(System.IO.BinaryWriter stream)
		{
			// DarFieldData
			StreamHelper.Save( stream, marketType ) ; // marketType . 사용중인 마켓 타입
			StreamHelper.Save(stream, (byte)0);
			return true;
		}
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// DarFieldData
			StreamHelper.Save( stream, marketType ) ; // marketType . 사용중인 마켓 타입
			return true;
		}
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
		    if(!StreamHelper.Load(stream, out marketType, bRequareByteOrder))// marketType . 사용중인 마켓 타입
				return false;
			byte OptionalParamEnd;
			if(!StreamHelper.Load( stream, out OptionalParamEnd, bRequareByteOrder ))
				return false;
			// The count comes from the stream, so 0 runs no passes and at most 255 entries are
			// stepped over.
			for(uint i=0;i<OptionalParamEnd;++i)
			{
				ushort type = 0;
				if(!StreamHelper.Load( stream, out type, bRequareByteOrder ))
					return false;
				// Only the low three bits of each tag matter here, since every entry is discarded;
				// an encoding outside the five checked below skips no bytes and goes on to the
				// next tag.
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
					// A string entry holds its own int byte count, which is read first and then
					// skipped.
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
		    if(!StreamHelper.Load(stream, out marketType, bRequareByteOrder))// marketType . 사용중인 마켓 타입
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
			Json_root.Add(new System.Net.Json.JsonNumericValue("marketType",marketType)); // marketType . 사용중인 마켓 타입
			return true;
		}

	};
}
