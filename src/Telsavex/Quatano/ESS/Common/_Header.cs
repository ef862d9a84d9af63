/*
 * Holds one uint seqKey in the fixed layout. Save writes the key and then a zero count byte. Load
 * reads the key and the count, then steps over that many tagged entries by the low three bits of
 * each tag. SaveWithoutOptional and LoadWithoutOptional leave out the count byte and work only
 * with each other.
 */
namespace Telsavex.Quatano.ESS.Common
{

	public class _Header : IDarMsg
	{
	    public static uint msgid_ = 1912603604;
	    public static string msgname_ = "ESS::Common::_Header";
	    
		public uint             seqKey;
	    public _Header()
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
			seqKey = 0;
		}
	    public void Clear()
	    {
			seqKey = 0;
		}
		public IDarMsg NewInstance()
	    {
	        return new _Header();
	    }
	    public int GetLength() 
	    {
		    int nLength = 0;
		    // 4 bytes for seqKey plus the 1-byte count give 5, the size Save writes.
		    nLength += sizeof(uint) ; // seqKey
			nLength += 1; // DarEndOfOptionalParam 개수 표시
		    return nLength;
	    }
		public bool Save(System.IO.BinaryWriter stream)
		{
			// DarFieldData
			StreamHelper.Save( stream, seqKey ) ; // seqKey
			// Without this byte, Load would read past seqKey into whatever follows and treat it as
			// the count.
			StreamHelper.Save(stream, (byte)0);
			return true;
		}
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// DarFieldData
			StreamHelper.Save( stream, seqKey ) ; // seqKey
			return true;
		}
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
		    if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))// seqKey
				return false;
			byte OptionalParamEnd;
			// At most 255 entries can be announced, since the count is a single byte.
			if(!StreamHelper.Load( stream, out OptionalParamEnd, bRequareByteOrder ))
				return false;
			for(uint i=0;i<OptionalParamEnd;++i)
			{
				ushort type = 0;
				if(!StreamHelper.Load( stream, out type, bRequareByteOrder ))
					return false;
				// Only the encoding bits decide the skip; the index bits are dropped, since every
				// entry is discarded.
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
					// A string entry's int length is read, then that many bytes are skipped.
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
		    if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))// seqKey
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
			// The value is widened to long so uint values above the int range stay positive.
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey",(long)(seqKey))); // seqKey
			return true;
		}

	};
}
