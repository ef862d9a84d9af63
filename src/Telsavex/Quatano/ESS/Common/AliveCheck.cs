/*
 * Defines a request and a response that each carry one uint tick in a tagged layout rather than a
 * fixed one. The layout is a count byte, then for each field a ushort tag followed by its value.
 * Save always writes count 1 and the tick entry. Load walks the count, picks fields by the index
 * part of the tag, and steps over unknown entries using the tag's low three bits. The
 * WithoutOptional pair writes and reads nothing, so tick keeps whatever value it had. The two
 * classes differ only in msgid_ and msgname_.
 */
namespace Telsavex.Quatano.ESS.Common
{

	public class AliveCheck_Req : IDarMsg
	{
	    public static uint msgid_ = 1489065743;
	    public static string msgname_ = "ESS::Common::AliveCheck_Req";
	    
		public uint             tick;    /// 보낸 시각 
	    public AliveCheck_Req()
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
			tick = 0; // 보낸 시각 
		}
	    public void Clear()
	    {
			tick = 0; // 보낸 시각 
		}
		public IDarMsg NewInstance()
	    {
	        return new AliveCheck_Req();
	    }
	    public int GetLength() 
	    {
		    int nLength = 0;
			// 1 count byte + 2 tag bytes + 4 value bytes = 7, the size Save writes; sizeof(int)
			// matches the 4 bytes of the uint tick.
			nLength += 1;// 필드 개수
			nLength += sizeof(ushort) ; // tick 타입 표시
			nLength += sizeof(int) ; // tick . 보낸 시각 
		    return nLength;
	    }
		public bool Save(System.IO.BinaryWriter stream)
		{
				StreamHelper.Save(stream,(byte)1);//DarFlagData
				// The tag packs field index 5621 above three encoding bits: 5621 << 3 = 44968,
				// plus 2 gives 44970, which fits in a ushort; Load splits it back with >> 3 and &
				// 0x0007.
				StreamHelper.Save(stream, (ushort)((5621 << 3) + 2)); // tick . 보낸 시각 
				StreamHelper.Save( stream, tick ) ; // tick . 보낸 시각 
			return true;
		}
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// Writes no bytes, so GetLength's 7 does not describe this path, and only
			// LoadWithoutOptional, which reads nothing, pairs with it.
			return true;
		}
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			byte nFieldCount;
			if( false == StreamHelper.Load( stream, out nFieldCount, bRequareByteOrder ) )
				return false;
			// Entries may come in any order, and if index 5621 repeats, the later value overwrites
			// tick; a false return partway through keeps the fields already assigned.
			for(uint i=0;i<nFieldCount;++i)
			{
				ushort type;
				if( false == StreamHelper.Load( stream, out type, bRequareByteOrder ) )
					return false;
				ushort index = (ushort)(type >> 3);
				ushort fieldType = (ushort)(type & 0x0007);
				switch(index)
				{
				    // A known index is read as a uint whatever its encoding bits say.
				    case 5621:// tick . 보낸 시각 
						if(!StreamHelper.Load(stream, out tick, bRequareByteOrder))
							return false;
						break;
					default:
						// Unknown indexes are stepped over by their encoding, so a stream holding
						// extra tagged fields still parses; an encoding outside these five skips
						// no bytes.
						if( fieldType == (ushort)DarFieldData.eENCODING.TYPE_FLAG)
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
							// String entries give their byte length as a leading int, which is
							// read and then skipped.
							int nCount;
							if(!StreamHelper.Load(stream, out nCount, bRequareByteOrder))
								return false;
							StreamHelper.Skip(stream, nCount);
						}
						break;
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
			System.Net.Json.JsonObjectCollection JSON_root = new System.Net.Json.JsonObjectCollection();
			if(!SaveJSON(JSON_root))
				return "{}";
			return JSON_root.ToString();
		}
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			// The cast to long keeps tick values above the int range positive in the JSON number.
			Json_root.Add(new System.Net.Json.JsonNumericValue("tick",(long)(tick))); // tick . 보낸 시각 
			return true;
		}

	};

	/// <summary>
	/// Same wire layout and field tag as AliveCheck_Req; a receiver can tell the two apart only by
	/// message id or name.
	/// </summary>
	public class AliveCheck_Res : IDarMsg
	{
	    public static uint msgid_ = 1624668497;
	    public static string msgname_ = "ESS::Common::AliveCheck_Res";
	    
		public uint             tick;    /// 보낸 시각 
	    public AliveCheck_Res()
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
			tick = 0; // 보낸 시각 
		}
	    public void Clear()
	    {
			tick = 0; // 보낸 시각 
		}
		public IDarMsg NewInstance()
	    {
	        return new AliveCheck_Res();
	    }
	    public int GetLength() 
	    {
		    int nLength = 0;
			nLength += 1;// 필드 개수
			nLength += sizeof(ushort) ; // tick 타입 표시
			nLength += sizeof(int) ; // tick . 보낸 시각 
		    return nLength;
	    }
		public bool Save(System.IO.BinaryWriter stream)
		{
				StreamHelper.Save(stream,(byte)1);//DarFlagData
				// Uses the same 44970 tag as the request; a change to the index here must be
				// matched in case 5621 of Load.
				StreamHelper.Save(stream, (ushort)((5621 << 3) + 2)); // tick . 보낸 시각 
				StreamHelper.Save( stream, tick ) ; // tick . 보낸 시각 
			return true;
		}
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			return true;
		}
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			byte nFieldCount;
			if( false == StreamHelper.Load( stream, out nFieldCount, bRequareByteOrder ) )
				return false;
			for(uint i=0;i<nFieldCount;++i)
			{
				ushort type;
				if( false == StreamHelper.Load( stream, out type, bRequareByteOrder ) )
					return false;
				ushort index = (ushort)(type >> 3);
				ushort fieldType = (ushort)(type & 0x0007);
				switch(index)
				{
				    case 5621:// tick . 보낸 시각 
						if(!StreamHelper.Load(stream, out tick, bRequareByteOrder))
							return false;
						break;
					default:
						if( fieldType == (ushort)DarFieldData.eENCODING.TYPE_FLAG)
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
							int nCount;
							if(!StreamHelper.Load(stream, out nCount, bRequareByteOrder))
								return false;
							StreamHelper.Skip(stream, nCount);
						}
						break;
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
			System.Net.Json.JsonObjectCollection JSON_root = new System.Net.Json.JsonObjectCollection();
			if(!SaveJSON(JSON_root))
				return "{}";
			return JSON_root.ToString();
		}
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("tick",(long)(tick))); // tick . 보낸 시각 
			return true;
		}

	};
}
