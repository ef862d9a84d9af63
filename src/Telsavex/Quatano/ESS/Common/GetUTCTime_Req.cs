/*
 * Carries one uint sequence key in the fixed layout: the key, then a count byte that Save writes
 * as 0. Load reads the key, then the count, and skips each tagged entry the count announces,
 * sizing each skip from the low three bits of the entry's ushort tag. The WithoutOptional pair
 * leaves out the count byte, so a message must be read with the method that matches how it was
 * saved. ToString goes through SaveJSON.
 */
namespace Telsavex.Quatano.ESS.Common
{

	public class GetUTCTime_Req : IDarMsg
	{
	    public static uint msgid_ = 1268278766;
	    public static string msgname_ = "ESS::Common::GetUTCTime_Req";
	    
		public uint             seqKey;  /// 요청 Sequence Key
	    public GetUTCTime_Req()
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
			seqKey = 0; // 요청 Sequence Key
		}
	    public void Clear()
	    {
			seqKey = 0; // 요청 Sequence Key
		}
		public IDarMsg NewInstance()
	    {
	        return new GetUTCTime_Req();
	    }
	    public int GetLength() 
	    {
		    int nLength = 0;
		    // 4 bytes of seqKey plus the 1-byte count give 5 for Save; SaveWithoutOptional
		    // produces 4.
		    nLength += sizeof(uint) ; // seqKey . 요청 Sequence Key
			nLength += 1; // DarEndOfOptionalParam 개수 표시
		    return nLength;
	    }
		public bool Save(System.IO.BinaryWriter stream)
		{
			// DarFieldData
			StreamHelper.Save( stream, seqKey ) ; // seqKey . 요청 Sequence Key
			// A zero count tells Load to run no skip passes after seqKey.
			StreamHelper.Save(stream, (byte)0);
			return true;
		}
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// DarFieldData
			StreamHelper.Save( stream, seqKey ) ; // seqKey . 요청 Sequence Key
			return true;
		}
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
		    if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))// seqKey . 요청 Sequence Key
				return false;
			byte OptionalParamEnd;
			if(!StreamHelper.Load( stream, out OptionalParamEnd, bRequareByteOrder ))
				return false;
			// A failed read of a tag or string length ends Load with false, with seqKey already
			// assigned.
			for(uint i=0;i<OptionalParamEnd;++i)
			{
				ushort type = 0;
				if(!StreamHelper.Load( stream, out type, bRequareByteOrder ))
					return false;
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
					// An entry whose encoding bits equal TYPE_4BYTE is skipped as 8 bytes, as
					// coded here.
					StreamHelper.Skip( stream, 8 );
				}
				else if( fieldType == (ushort)DarFieldData.eENCODING.TYPE_STRING )
				{
					// The string's byte length is read as an int and that many bytes are then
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
		    if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))// seqKey . 요청 Sequence Key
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
			// seqKey is cast to long so values above the int range stay positive in JSON.
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey",(long)(seqKey))); // seqKey . 요청 Sequence Key
			return true;
		}

	};
}
