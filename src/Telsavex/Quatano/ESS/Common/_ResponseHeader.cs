/*
 * Holds a uint seqKey and a uint errorCode in the fixed layout. Save writes them in that order and
 * then a zero count byte. Load reads them back in the same order, then the count, and skips each
 * tagged entry by the low three bits of its ushort tag. The WithoutOptional pair omits the count
 * byte and must be used on both ends. ToString builds JSON with both fields through SaveJSON.
 */
namespace Telsavex.Quatano.ESS.Common
{

	public class _ResponseHeader : IDarMsg
	{
	    public static uint msgid_ = 1797293417;
	    public static string msgname_ = "ESS::Common::_ResponseHeader";
	    
		public uint             seqKey;  /// 요청 Sequence Key
		public uint             errorCode;/// 에러 코드
	    public _ResponseHeader()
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
			errorCode = 0; // 에러 코드
		}
	    public void Clear()
	    {
			seqKey = 0; // 요청 Sequence Key
			errorCode = 0; // 에러 코드
		}
		public IDarMsg NewInstance()
	    {
	        return new _ResponseHeader();
	    }
	    public int GetLength() 
	    {
		    // 4 for seqKey + 4 for errorCode + 1 count byte = 9, which is what Save writes;
		    // SaveWithoutOptional writes 8.
		    int nLength = 0;
		    nLength += sizeof(uint) ; // seqKey . 요청 Sequence Key
		    nLength += sizeof(uint) ; // errorCode . 에러 코드
			nLength += 1; // DarEndOfOptionalParam 개수 표시
		    return nLength;
	    }
		public bool Save(System.IO.BinaryWriter stream)
		{
			// DarFieldData
			StreamHelper.Save( stream, seqKey ) ; // seqKey . 요청 Sequence Key
			// DarFieldData
			StreamHelper.Save( stream, errorCode ) ; // errorCode . 에러 코드
			// The zero count follows both fixed fields, so Load meets it only after reading seqKey
			// and errorCode.
			StreamHelper.Save(stream, (byte)0);
			return true;
		}
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// DarFieldData
			StreamHelper.Save( stream, seqKey ) ; // seqKey . 요청 Sequence Key
			// DarFieldData
			StreamHelper.Save( stream, errorCode ) ; // errorCode . 에러 코드
			return true;
		}
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
		    // Fields carry no tags, so they must be read in exactly the order Save wrote them;
		    // swapping these two reads would swap the values.
		    if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))// seqKey . 요청 Sequence Key
				return false;
		    if(!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))// errorCode . 에러 코드
				return false;
			byte OptionalParamEnd;
			if(!StreamHelper.Load( stream, out OptionalParamEnd, bRequareByteOrder ))
				return false;
			// Each pass reads a tag and discards its payload; a failed read returns false with
			// seqKey and errorCode already set.
			for(uint i=0;i<OptionalParamEnd;++i)
			{
				ushort type = 0;
				if(!StreamHelper.Load( stream, out type, bRequareByteOrder ))
					return false;
				// An encoding value other than the five checked below skips no bytes and the next
				// tag is read at once.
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
					// The string's int length comes first, then that many bytes are skipped.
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
		    if(!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))// errorCode . 에러 코드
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
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey",(long)(seqKey))); // seqKey . 요청 Sequence Key
			// errorCode is widened to long the same way as seqKey, so large uint codes print as
			// positive numbers.
			Json_root.Add(new System.Net.Json.JsonNumericValue("errorCode",(long)(errorCode))); // errorCode . 에러 코드
			return true;
		}

	};
}
