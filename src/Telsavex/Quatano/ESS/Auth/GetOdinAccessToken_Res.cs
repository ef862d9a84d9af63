namespace Telsavex.Quatano.ESS.Auth
{

	/// <summary>
	/// Reply that carries an access token. The bytes are laid out as seqKey, errorCode, uid, then
	/// accessToken with a length prefix, then one count byte for optional fields.
	/// </summary>
	public class GetOdinAccessToken_Res : IDarMsg
	{
	    public static uint msgid_ = 3346654906;
	    public static string msgname_ = "ESS::Auth::GetOdinAccessToken_Res";
	    
		public uint             seqKey;  /// 요청 Sequence Key
		public uint             errorCode;/// 에러 코드
		public long             uid;     /// User UID
		public string         accessToken;/// 발급된 Odin Access Token
	    public GetOdinAccessToken_Res()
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
			uid = 0; // User UID
			accessToken = string.Empty; // 발급된 Odin Access Token
		}
	    public void Clear()
	    {
			seqKey = 0; // 요청 Sequence Key
			errorCode = 0; // 에러 코드
			uid = 0; // User UID
			accessToken = string.Empty; // 발급된 Odin Access Token
		}
		public IDarMsg NewInstance()
	    {
	        return new GetOdinAccessToken_Res();
	    }
	    /// <summary>
	    /// This is the byte size of what Save writes. For a token the encoder turns into 10 bytes,
	    /// the size is 4 + 4 + 8 + 4 + 10 + 1 = 31.
	    /// </summary>
	    public int GetLength() 
	    {
		    int nLength = 0;
		    nLength += sizeof(uint) ; // seqKey . 요청 Sequence Key
		    nLength += sizeof(uint) ; // errorCode . 에러 코드
		    nLength += sizeof(long) ; // uid . User UID
			// This is the 4-byte length prefix written before the token bytes. An empty token
			// still costs these 4 bytes.
			nLength += sizeof(int); // accessToken . 발급된 Odin Access Token
			nLength += StreamHelper.defaultEncoder_.GetByteCount(accessToken); // accessToken . 발급된 Odin Access Token
			nLength += 1; // DarEndOfOptionalParam 개수 표시
		    return nLength;
	    }
		public bool Save(System.IO.BinaryWriter stream)
		{
			// DarFieldData
			StreamHelper.Save( stream, seqKey ) ; // seqKey . 요청 Sequence Key
			// DarFieldData
			StreamHelper.Save( stream, errorCode ) ; // errorCode . 에러 코드
			// DarFieldData
			StreamHelper.Save( stream, uid ) ; // uid . User UID
			// DarFieldData
			StreamHelper.Save( stream, accessToken ) ; // accessToken . 발급된 Odin Access Token
			// This is the optional-field count. This side never writes optional fields, so it is
			// always 0.
			StreamHelper.Save(stream, (byte)0);
			return true;
		}
		/// <summary>
		/// This writes the same fields without the trailing count byte, so GetLength is one byte
		/// more than what this writes. The reader must use LoadWithoutOptional to match.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// DarFieldData
			StreamHelper.Save( stream, seqKey ) ; // seqKey . 요청 Sequence Key
			// DarFieldData
			StreamHelper.Save( stream, errorCode ) ; // errorCode . 에러 코드
			// DarFieldData
			StreamHelper.Save( stream, uid ) ; // uid . User UID
			// DarFieldData
			StreamHelper.Save( stream, accessToken ) ; // accessToken . 발급된 Odin Access Token
			return true;
		}
		/// <summary>
		/// On false the stream stops mid-message, and the fields read before the failure already
		/// hold their new values.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
		    if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))// seqKey . 요청 Sequence Key
				return false;
		    if(!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))// errorCode . 에러 코드
				return false;
		    if(!StreamHelper.Load(stream, out uid, bRequareByteOrder))// uid . User UID
				return false;
		    if(!StreamHelper.Load(stream, out accessToken, bRequareByteOrder))
				return false;
			byte OptionalParamEnd;
			if(!StreamHelper.Load( stream, out OptionalParamEnd, bRequareByteOrder ))
				return false;
			// Optional fields from the sender are not stored. Each is skipped by the width its
			// tag's low 3 bits give, so the stream ends up at the end of the message.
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
					StreamHelper.Skip( stream, 8 );
				}
				else if( fieldType == (ushort)DarFieldData.eENCODING.TYPE_STRING )
				{
					// A string field carries its own 4-byte length, which is read here before that
					// many bytes are skipped.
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
		    if(!StreamHelper.Load(stream, out uid, bRequareByteOrder))// uid . User UID
				return false;
		    if(!StreamHelper.Load(stream, out accessToken, bRequareByteOrder))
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
			Json_root.Add(new System.Net.Json.JsonNumericValue("errorCode",(long)(errorCode))); // errorCode . 에러 코드
			// uid goes out as a JSON string so that all 64 bits survive readers that hold numbers
			// as doubles, which are exact only up to 2^53.
			Json_root.Add(new System.Net.Json.JsonStringValue("uid", uid.ToString())); // uid . User UID
			Json_root.Add(new System.Net.Json.JsonStringValue("accessToken", accessToken)); // accessToken . 발급된 Odin Access Token
			return true;
		}

	};
}
