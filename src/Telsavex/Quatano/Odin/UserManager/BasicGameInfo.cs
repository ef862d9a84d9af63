using System.IO;
using System.Net.Json;
using Telsavex.Quatano;
using Telsavex.Quatano.Odin.UserManager;
namespace Telsavex.Quatano.Odin.UserManager {
/// <summary>
/// Wire order is userId, loginInfo, tableCnt, regDate, countryCode, then a one-byte count of
/// optional fields; Save, Load, GetLength and the WithoutOptional pair must all keep that order.
/// </summary>
public class BasicGameInfo : IDarMsg
{
		public static uint msgid_ = 512772890;
		public static string msgname_ = "Odin::UserManager::BasicGameInfo";
		public UserId userId = new UserId ();
		public LoginInfo loginInfo = new LoginInfo ();
		public int tableCnt;
		public int regDate;
		public string countryCode;


	public BasicGameInfo()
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


	/// <summary>
	/// Leaves userId and loginInfo alone because the field initializers already built them; Clear
	/// resets those too.
	/// </summary>
	public void Init()
	{
		tableCnt = 0;
		regDate = 0;
		countryCode = string.Empty;
	}

	public void Clear()
	{

		userId.Clear();
		loginInfo.Clear();
		tableCnt = 0;
		regDate = 0;
		countryCode = string.Empty;
	}

	public IDarMsg NewInstance()
	{
		return new BasicGameInfo();
	}

	/// <summary>
	/// Counts three Int32 slots but Save writes only two ints before the string, so the third slot
	/// is the string's length prefix. Example: countryCode "KR" gives userId + loginInfo + 4 + 4 +
	/// 4 + 2 + 1 bytes.
	/// </summary>
	public int GetLength()
	{
		var length = 0;
		length += userId.GetLength();
		length += loginInfo.GetLength();
		length += sizeof(System.Int32);
		length += sizeof(System.Int32);
		length += sizeof(System.Int32);
		length += StreamHelper.defaultEncoder_.GetByteCount ( countryCode );
		length += sizeof(byte);

		return length;
	}

	public bool Save(BinaryWriter stream)
	{
				if (!userId.Save(stream)) { return false; }
				if (!loginInfo.Save(stream)) { return false; }
		StreamHelper.Save ( stream, tableCnt );
		StreamHelper.Save ( stream, regDate );
		StreamHelper.Save ( stream, countryCode );
		// Always zero: this class writes no optional fields, but the count byte must still be
		// present for Load to read.
		byte optinum = 0;
		StreamHelper.Save ( stream, optinum );

		return true;
	}

	/// <summary>
	/// Omits the trailing optional-count byte, so its output is only readable by
	/// LoadWithoutOptional.
	/// </summary>
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
				if (!userId.Save(stream)) { return false; }
				if (!loginInfo.Save(stream)) { return false; }
		StreamHelper.Save ( stream, tableCnt );
		StreamHelper.Save ( stream, regDate );
		StreamHelper.Save ( stream, countryCode );
		return true;
	}

	public bool Load(BinaryReader stream , bool bRequareByteOrder )
	{
				if (!userId.Load(stream,bRequareByteOrder)) { return false; }
				if (!loginInfo.Load(stream,bRequareByteOrder)) { return false; }
		if (!StreamHelper.Load ( stream, out tableCnt, bRequareByteOrder )) { return false; }
		if (!StreamHelper.Load ( stream, out regDate, bRequareByteOrder )) { return false; }
		if (!StreamHelper.Load ( stream, out countryCode, bRequareByteOrder )) { return false; }

		// Unknown optional fields are skipped rather than rejected, so a sender with newer fields
		// can still be read here.
		byte optinum = 0;
		if ( false == StreamHelper.Load ( stream, out optinum, bRequareByteOrder ) ) { return false; }
		for ( uint i = 0; i < optinum; ++ i ) {
			ushort uTypeId = 0;

		
		
		
		if ( false == StreamHelper.Load ( stream, out uTypeId, bRequareByteOrder ) ) { return false; }
		// The low three bits of the type id give the payload width; types 5 to 7 skip nothing,
		// leaving the stream at the next entry's id.
		ushort type = (ushort)(uTypeId&0x0007);
		if ( type == 0 ) {
			StreamHelper.Skip ( stream, 1 );
		} else if ( type == 1 ) {
			StreamHelper.Skip ( stream, 2 );
		} else if ( type == 2 ) {
			StreamHelper.Skip ( stream, 4 );
		} else if ( type == 3 ) {
			StreamHelper.Skip ( stream, 8 );
		} else if ( type == 4 ) {
			// Type 4 carries its own Int32 byte count before the payload.
			int size = 0;
			if ( false == StreamHelper.Load ( stream, out size, bRequareByteOrder ) ) { return false; }
			StreamHelper.Skip ( stream, (int)size );
		}
		}

		return true;
	}

	public bool LoadWithoutOptional(BinaryReader stream , bool bRequareByteOrder )
	{
				if (!userId.Load(stream,bRequareByteOrder)) { return false; }
				if (!loginInfo.Load(stream,bRequareByteOrder)) { return false; }
		if (!StreamHelper.Load ( stream, out tableCnt, bRequareByteOrder )) { return false; }
		if (!StreamHelper.Load ( stream, out regDate, bRequareByteOrder )) { return false; }
		if (!StreamHelper.Load ( stream, out countryCode, bRequareByteOrder )) { return false; }
		return true;
	}

	/// <summary>
	/// Returns "{}" rather than partial JSON when any nested field fails to serialize.
	/// </summary>
	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if( SaveJSON(Json_root) == false ){
			return "{}";
		}
		return Json_root.ToString();
	}

	public bool SaveJSON (JsonObjectCollection Json_root) 
	{
		JsonObjectCollection Json_userId = new JsonObjectCollection("userId");
		if( userId.SaveJSON( Json_userId) == false )
		{
			return false;
		}
		Json_root.Add (Json_userId);
		JsonObjectCollection Json_loginInfo = new JsonObjectCollection("loginInfo");
		if( loginInfo.SaveJSON( Json_loginInfo) == false )
		{
			return false;
		}
		Json_root.Add (Json_loginInfo);
		Json_root.Add (new JsonNumericValue("tableCnt", tableCnt));
		Json_root.Add (new JsonNumericValue("regDate", regDate));
		Json_root.Add (new JsonStringValue("countryCode", countryCode));

		return true;
	}
};

}
