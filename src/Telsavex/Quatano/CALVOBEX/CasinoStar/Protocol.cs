/*
 * Defines five network messages that share one IDarMsg pattern: each has a static numeric id and
 * name, public fields, and methods to write, read, size and print itself. Save writes the fields
 * in a fixed order, then a zero byte as the optional-field count. Load reads the same fields in
 * the same order, then reads that count and skips each optional field it announces. The
 * WithoutOptional pair omits the trailer on both sides, so data must be read by the same variant
 * that wrote it. ToString builds a JSON object through SaveJSON.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin;
using Telsavex.Quatano.Odin.UserManager;
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
/// <summary>
/// Request message whose wire layout is seqKey, then userKey, then the one-byte optional-field
/// trailer.
/// </summary>
public class OpenSBSafe_Req : IDarMsg
{
	/// <summary>
	/// GetMessageId returns this value and GetMessageName returns msgname_; together they identify
	/// the message type through the IDarMsg interface.
	/// </summary>
	public static UInt32 msgid_ = 446621009;
	public static string msgname_ = "CALVOBEX::CasinoStar::OpenSBSafe_Req";
	public UInt32 seqKey;		// 응답키
	public UserKey userKey = new UserKey();

	//생성자
	public OpenSBSafe_Req(){
		Init();
	}

	public UInt32 GetMessageId(){
		return msgid_;
	}

	public string GetMessageName(){
		return msgname_;
	}

	//멤버변수 초기화
	public void Init(){
		seqKey = default(UInt32);
	}

	//멤버변수 Clear
	public void Clear(){
		seqKey = (UInt32)0;
		userKey.Clear();
	}

	/// <summary>
	/// Returns a fresh, empty instance of the same type as an IDarMsg, so code holding only the
	/// interface can create another message of the same type.
	/// </summary>
	public IDarMsg NewInstance(){
		OpenSBSafe_Req msg = new OpenSBSafe_Req();
		return msg;
	}

	/// <summary>
	/// Sums the bytes Save writes: 4 for seqKey, plus userKey's own length, plus 1 for the trailer
	/// byte. For example, a 10-byte userKey gives 4 + 10 + 1 = 15. SaveWithoutOptional writes one
	/// byte less than this.
	/// </summary>
	public int GetLength()
	{
		int nLength = 0;

		nLength += sizeof( UInt32 );
		nLength += userKey.GetLength();
		nLength += sizeof (byte);

		return nLength;
	}

	//패킷 보내기

	public bool Save( BinaryWriter stream )
	{
		StreamHelper.Save( stream, seqKey );
		if ( !userKey.Save( stream ) )
		{
			return false;
		}
		// Writes an optional-field count of zero, so Load on the other side runs its skip loop no
		// times.
		byte opcode = 0;
		StreamHelper.Save(stream, opcode );
		return true ;
	}

	//Optional 필드를 사용하지 않는 패킷보내기
	public bool SaveWithoutOptional( BinaryWriter stream)
	{
		StreamHelper.Save( stream, seqKey );
		if ( !userKey.Save( stream ) )
		{
			return false;
		}
		return true ;
	}

	//패킷 프로토콜 파싱
	public bool Load( BinaryReader stream, bool bRequareByteOrder )
	{
		if ( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder  ) )
		{
			return false;
		}
		if ( !userKey.Load( stream, bRequareByteOrder  ) )
		{
			return false;
		}
		// Count of trailing optional fields; none are stored, they are only skipped so that data
		// carrying extra fields can still be read.
		byte optCnt = 0;
		if ( !StreamHelper.Load( stream, out optCnt, bRequareByteOrder  ) )
		{
			return false;
		}
		for( uint i = 0; i < optCnt; ++i)
		{
			ushort OptionalHeader = 0;
			if ( !StreamHelper.Load( stream, out OptionalHeader, bRequareByteOrder  ) )
			{
				return false;
			}
			// The low three bits of the header give the field's size class; for example, header 11
			// gives 11 % 8 = 3, so 8 bytes are skipped after the 2-byte header.
			ushort fType = (ushort)(OptionalHeader % 8 );
			if (fType == 0) 	//1byte
			StreamHelper.Skip( stream, sizeof( byte ) );
			else if (fType == 1) //2byte
			StreamHelper.Skip( stream, sizeof( short ) );
			else if (fType == 2) //4byte
			StreamHelper.Skip( stream, sizeof( int ) );
			else if (fType == 3) //8byte
			StreamHelper.Skip( stream, sizeof( long ) );
			else if (fType == 4) 
			{
				// Type 4 is length-prefixed: for header 12 (12 % 8 = 4), an int length such as 6
				// is read and then 6 bytes are skipped, so the field takes 2 + 4 + 6 = 12 bytes.
				int len = 0;
				if ( !StreamHelper.Load( stream, out len, bRequareByteOrder  ) )
				{
					return false;
				}
				StreamHelper.Skip( stream, len );
			}
		}
		return true ;
	}

	//Optional 필드를 사용하지 않는 패킷 프로토콜 파싱
	public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
	{
		if ( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder  ) )
		{
			return false;
		}
		if ( !userKey.Load( stream, bRequareByteOrder  ) )
		{
			return false;
		}
		return true ;
	}

	/// <summary>
	/// Returns "{}" when any nested SaveJSON fails, so a failed dump still yields valid JSON.
	/// </summary>
	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if ( !SaveJSON ( Json_root ) )
		{
			return "{}";
		}
		return Json_root.ToString();
	}

	/// <summary>
	/// Nested types are written into their own named JsonObjectCollection and added only after they
	/// succeed. On failure the root may already hold the earlier entries.
	/// </summary>
	public bool SaveJSON( JsonObjectCollection Json_root)
	{

		Json_root.Add( new JsonNumericValue("seqKey", 		        seqKey) );
		// 클래스 필드 userKey Not a Primitive type
		JsonObjectCollection userKeyJson = new JsonObjectCollection("userKey");
		if ( !userKey.SaveJSON ( userKeyJson ) )
		{
			return false;
		}
		Json_root.Add( userKeyJson );
		return true ;
	}
}
}
// Telsavex.Quatano.CALVOBEX
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
/// <summary>
/// Response message. Its wire layout is seqKey, errorcode, userKey, result, then the trailer byte.
/// </summary>
public class OpenSBSafe_Res : IDarMsg
{
	public static UInt32 msgid_ = 2004562032;
	public static string msgname_ = "CALVOBEX::CasinoStar::OpenSBSafe_Res";
	public UInt32 seqKey;		 
	public UInt32 errorcode;		///성공실패여부 코드
	public UserKey userKey = new UserKey();	//클라 요청자 정보
	public OpenSBSafeResult result = new OpenSBSafeResult();	//인벤토리 정보

	//생성자
	public OpenSBSafe_Res(){
		Init();
	}

	public UInt32 GetMessageId(){
		return msgid_;
	}

	public string GetMessageName(){
		return msgname_;
	}

	//멤버변수 초기화
	public void Init(){
		seqKey = default(UInt32);
		errorcode = default(UInt32);
	}

	//멤버변수 Clear
	public void Clear(){
		seqKey = (UInt32)0;
		errorcode = (UInt32)0;
		userKey.Clear();
		result.Clear();
	}

	public IDarMsg NewInstance(){
		OpenSBSafe_Res msg = new OpenSBSafe_Res();
		return msg;
	}

	/// <summary>
	/// Gives 4 + 4 + userKey length + result length + 1. For example, 10 and 20 bytes of nested
	/// data give 39.
	/// </summary>
	public int GetLength()
	{
		int nLength = 0;

		nLength += sizeof( UInt32 );
		nLength += sizeof( UInt32 );
		nLength += userKey.GetLength();
		nLength += result.GetLength();
		nLength += sizeof (byte);

		return nLength;
	}

	//패킷 보내기

	public bool Save( BinaryWriter stream )
	{
		StreamHelper.Save( stream, seqKey );
		StreamHelper.Save( stream, errorcode );
		if ( !userKey.Save( stream ) )
		{
			return false;
		}
		if ( !result.Save( stream ) )
		{
			return false;
		}
		byte opcode = 0;
		StreamHelper.Save(stream, opcode );
		return true ;
	}

	//Optional 필드를 사용하지 않는 패킷보내기
	public bool SaveWithoutOptional( BinaryWriter stream)
	{
		StreamHelper.Save( stream, seqKey );
		StreamHelper.Save( stream, errorcode );
		if ( !userKey.Save( stream ) )
		{
			return false;
		}
		if ( !result.Save( stream ) )
		{
			return false;
		}
		return true ;
	}

	//패킷 프로토콜 파싱
	public bool Load( BinaryReader stream, bool bRequareByteOrder )
	{
		if ( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder  ) )
		{
			return false;
		}
		if ( !StreamHelper.Load( stream, out errorcode, bRequareByteOrder  ) )
		{
			return false;
		}
		if ( !userKey.Load( stream, bRequareByteOrder  ) )
		{
			return false;
		}
		if ( !result.Load( stream, bRequareByteOrder  ) )
		{
			return false;
		}
		byte optCnt = 0;
		if ( !StreamHelper.Load( stream, out optCnt, bRequareByteOrder  ) )
		{
			return false;
		}
		for( uint i = 0; i < optCnt; ++i)
		{
			ushort OptionalHeader = 0;
			if ( !StreamHelper.Load( stream, out OptionalHeader, bRequareByteOrder  ) )
			{
				return false;
			}
			ushort fType = (ushort)(OptionalHeader % 8 );
			if (fType == 0) 	//1byte
			StreamHelper.Skip( stream, sizeof( byte ) );
			else if (fType == 1) //2byte
			StreamHelper.Skip( stream, sizeof( short ) );
			else if (fType == 2) //4byte
			StreamHelper.Skip( stream, sizeof( int ) );
			else if (fType == 3) //8byte
			StreamHelper.Skip( stream, sizeof( long ) );
			else if (fType == 4) 
			{
				int len = 0;
				if ( !StreamHelper.Load( stream, out len, bRequareByteOrder  ) )
				{
					return false;
				}
				StreamHelper.Skip( stream, len );
			}
		}
		return true ;
	}

	//Optional 필드를 사용하지 않는 패킷 프로토콜 파싱
	public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
	{
		if ( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder  ) )
		{
			return false;
		}
		if ( !StreamHelper.Load( stream, out errorcode, bRequareByteOrder  ) )
		{
			return false;
		}
		if ( !userKey.Load( stream, bRequareByteOrder  ) )
		{
			return false;
		}
		if ( !result.Load( stream, bRequareByteOrder  ) )
		{
			return false;
		}
		return true ;
	}

	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if ( !SaveJSON ( Json_root ) )
		{
			return "{}";
		}
		return Json_root.ToString();
	}

	/// <summary>
	/// errorcode is written as a JSON number next to seqKey, then userKey and result follow as
	/// nested objects in wire order.
	/// </summary>
	public bool SaveJSON( JsonObjectCollection Json_root)
	{

		Json_root.Add( new JsonNumericValue("seqKey", 		        seqKey) );
		Json_root.Add( new JsonNumericValue("errorcode", 		        errorcode) );
		// 클래스 필드 userKey Not a Primitive type
		JsonObjectCollection userKeyJson = new JsonObjectCollection("userKey");
		if ( !userKey.SaveJSON ( userKeyJson ) )
		{
			return false;
		}
		Json_root.Add( userKeyJson );
		// 클래스 필드 result Not a Primitive type
		JsonObjectCollection resultJson = new JsonObjectCollection("result");
		if ( !result.SaveJSON ( resultJson ) )
		{
			return false;
		}
		Json_root.Add( resultJson );
		return true ;
	}
}
}
// Telsavex.Quatano.CALVOBEX
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
/// <summary>
/// Delivery message that, unlike the request and response, puts userKey first, then the two 64-bit
/// values and the trailer byte.
/// </summary>
public class PayBack_Dlv : IDarMsg
{
	public static UInt32 msgid_ = 3459982932;
	public static string msgname_ = "CALVOBEX::CasinoStar::PayBack_Dlv";
	public long payBackItemUniqueNo;	 
	public long payBackMoney;	 
	public UserKey userKey = new UserKey();	//클라 요청자 정보

	//생성자
	public PayBack_Dlv(){
		Init();
	}

	public UInt32 GetMessageId(){
		return msgid_;
	}

	public string GetMessageName(){
		return msgname_;
	}

	//멤버변수 초기화
	public void Init(){
		payBackItemUniqueNo = default(long);
		payBackMoney = default(long);
	}

	//멤버변수 Clear
	public void Clear(){
		userKey.Clear();
		payBackItemUniqueNo = (long)0;
		payBackMoney = (long)0;
	}

	public IDarMsg NewInstance(){
		PayBack_Dlv msg = new PayBack_Dlv();
		return msg;
	}

	/// <summary>
	/// Gives userKey length + 8 + 8 + 1. For example, a 10-byte userKey gives 27.
	/// </summary>
	public int GetLength()
	{
		int nLength = 0;

		nLength += userKey.GetLength();
		nLength += sizeof( System.Int64 );
		nLength += sizeof( System.Int64 );
		nLength += sizeof (byte);

		return nLength;
	}

	//패킷 보내기

	public bool Save( BinaryWriter stream )
	{
		if ( !userKey.Save( stream ) )
		{
			return false;
		}
		StreamHelper.Save( stream, payBackItemUniqueNo );
		StreamHelper.Save( stream, payBackMoney );
		byte opcode = 0;
		StreamHelper.Save(stream, opcode );
		return true ;
	}

	//Optional 필드를 사용하지 않는 패킷보내기
	public bool SaveWithoutOptional( BinaryWriter stream)
	{
		if ( !userKey.Save( stream ) )
		{
			return false;
		}
		StreamHelper.Save( stream, payBackItemUniqueNo );
		StreamHelper.Save( stream, payBackMoney );
		return true ;
	}

	//패킷 프로토콜 파싱
	public bool Load( BinaryReader stream, bool bRequareByteOrder )
	{
		if ( !userKey.Load( stream, bRequareByteOrder  ) )
		{
			return false;
		}
		if ( !StreamHelper.Load( stream, out payBackItemUniqueNo, bRequareByteOrder  ) )
		{
			return false;
		}
		if ( !StreamHelper.Load( stream, out payBackMoney, bRequareByteOrder  ) )
		{
			return false;
		}
		byte optCnt = 0;
		if ( !StreamHelper.Load( stream, out optCnt, bRequareByteOrder  ) )
		{
			return false;
		}
		for( uint i = 0; i < optCnt; ++i)
		{
			ushort OptionalHeader = 0;
			if ( !StreamHelper.Load( stream, out OptionalHeader, bRequareByteOrder  ) )
			{
				return false;
			}
			ushort fType = (ushort)(OptionalHeader % 8 );
			if (fType == 0) 	//1byte
			StreamHelper.Skip( stream, sizeof( byte ) );
			else if (fType == 1) //2byte
			StreamHelper.Skip( stream, sizeof( short ) );
			else if (fType == 2) //4byte
			StreamHelper.Skip( stream, sizeof( int ) );
			else if (fType == 3) //8byte
			StreamHelper.Skip( stream, sizeof( long ) );
			else if (fType == 4) 
			{
				int len = 0;
				if ( !StreamHelper.Load( stream, out len, bRequareByteOrder  ) )
				{
					return false;
				}
				StreamHelper.Skip( stream, len );
			}
		}
		return true ;
	}

	//Optional 필드를 사용하지 않는 패킷 프로토콜 파싱
	public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
	{
		if ( !userKey.Load( stream, bRequareByteOrder  ) )
		{
			return false;
		}
		if ( !StreamHelper.Load( stream, out payBackItemUniqueNo, bRequareByteOrder  ) )
		{
			return false;
		}
		if ( !StreamHelper.Load( stream, out payBackMoney, bRequareByteOrder  ) )
		{
			return false;
		}
		return true ;
	}

	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if ( !SaveJSON ( Json_root ) )
		{
			return "{}";
		}
		return Json_root.ToString();
	}

	public bool SaveJSON( JsonObjectCollection Json_root)
	{
		// 클래스 필드 userKey Not a Primitive type
		JsonObjectCollection userKeyJson = new JsonObjectCollection("userKey");
		if ( !userKey.SaveJSON ( userKeyJson ) )
		{
			return false;
		}
		Json_root.Add( userKeyJson );

		// The two 64-bit values are emitted as JSON strings, not numbers. JSON readers that parse
		// numbers as doubles would lose digits above 2^53, while strings keep them exact.
		Json_root.Add( new JsonStringValue("payBackItemUniqueNo", 		string.Format("{0}", payBackItemUniqueNo)) );
		Json_root.Add( new JsonStringValue("payBackMoney", 		string.Format("{0}", payBackMoney)) );
		return true ;
	}
}
}
// Telsavex.Quatano.CALVOBEX
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
/// <summary>
/// Notification message laid out as userKey, prevLevel, lastLevel, itemInfoListResult, then the
/// trailer byte.
/// </summary>
public class payLevelUpReward_ntf : IDarMsg
{
	public static UInt32 msgid_ = 3806437129;
	public static string msgname_ = "CALVOBEX::CasinoStar::payLevelUpReward_ntf";
	public Int32 prevLevel;		 
	public Int32 lastLevel;		 
	public UserKey userKey = new UserKey();	//클라 요청자 정보
	public ItemInfoListResult itemInfoListResult = new ItemInfoListResult();	//인벤토리 정보

	//생성자
	public payLevelUpReward_ntf(){
		Init();
	}

	public UInt32 GetMessageId(){
		return msgid_;
	}

	public string GetMessageName(){
		return msgname_;
	}

	//멤버변수 초기화
	public void Init(){
		prevLevel = default(Int32);
		lastLevel = default(Int32);
	}

	//멤버변수 Clear
	public void Clear(){
		userKey.Clear();
		prevLevel = (Int32)0;
		lastLevel = (Int32)0;
		itemInfoListResult.Clear();
	}

	public IDarMsg NewInstance(){
		payLevelUpReward_ntf msg = new payLevelUpReward_ntf();
		return msg;
	}

	/// <summary>
	/// Gives userKey length + 4 + 4 + itemInfoListResult length + 1.
	/// </summary>
	public int GetLength()
	{
		int nLength = 0;

		nLength += userKey.GetLength();
		nLength += sizeof( System.Int32 );
		nLength += sizeof( System.Int32 );
		nLength += itemInfoListResult.GetLength();
		nLength += sizeof (byte);

		return nLength;
	}

	//패킷 보내기

	public bool Save( BinaryWriter stream )
	{
		if ( !userKey.Save( stream ) )
		{
			return false;
		}
		StreamHelper.Save( stream, prevLevel );
		StreamHelper.Save( stream, lastLevel );
		if ( !itemInfoListResult.Save( stream ) )
		{
			return false;
		}
		byte opcode = 0;
		StreamHelper.Save(stream, opcode );
		return true ;
	}

	//Optional 필드를 사용하지 않는 패킷보내기
	public bool SaveWithoutOptional( BinaryWriter stream)
	{
		if ( !userKey.Save( stream ) )
		{
			return false;
		}
		StreamHelper.Save( stream, prevLevel );
		StreamHelper.Save( stream, lastLevel );
		if ( !itemInfoListResult.Save( stream ) )
		{
			return false;
		}
		return true ;
	}

	//패킷 프로토콜 파싱
	public bool Load( BinaryReader stream, bool bRequareByteOrder )
	{
		if ( !userKey.Load( stream, bRequareByteOrder  ) )
		{
			return false;
		}
		if ( !StreamHelper.Load( stream, out prevLevel, bRequareByteOrder  ) )
		{
			return false;
		}
		if ( !StreamHelper.Load( stream, out lastLevel, bRequareByteOrder  ) )
		{
			return false;
		}
		// The item list is read after both levels, so its bytes start 8 bytes past the end of
		// userKey.
		if ( !itemInfoListResult.Load( stream, bRequareByteOrder  ) )
		{
			return false;
		}
		byte optCnt = 0;
		if ( !StreamHelper.Load( stream, out optCnt, bRequareByteOrder  ) )
		{
			return false;
		}
		for( uint i = 0; i < optCnt; ++i)
		{
			ushort OptionalHeader = 0;
			if ( !StreamHelper.Load( stream, out OptionalHeader, bRequareByteOrder  ) )
			{
				return false;
			}
			ushort fType = (ushort)(OptionalHeader % 8 );
			if (fType == 0) 	//1byte
			StreamHelper.Skip( stream, sizeof( byte ) );
			else if (fType == 1) //2byte
			StreamHelper.Skip( stream, sizeof( short ) );
			else if (fType == 2) //4byte
			StreamHelper.Skip( stream, sizeof( int ) );
			else if (fType == 3) //8byte
			StreamHelper.Skip( stream, sizeof( long ) );
			else if (fType == 4) 
			{
				int len = 0;
				if ( !StreamHelper.Load( stream, out len, bRequareByteOrder  ) )
				{
					return false;
				}
				StreamHelper.Skip( stream, len );
			}
		}
		return true ;
	}

	//Optional 필드를 사용하지 않는 패킷 프로토콜 파싱
	public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
	{
		if ( !userKey.Load( stream, bRequareByteOrder  ) )
		{
			return false;
		}
		if ( !StreamHelper.Load( stream, out prevLevel, bRequareByteOrder  ) )
		{
			return false;
		}
		if ( !StreamHelper.Load( stream, out lastLevel, bRequareByteOrder  ) )
		{
			return false;
		}
		if ( !itemInfoListResult.Load( stream, bRequareByteOrder  ) )
		{
			return false;
		}
		return true ;
	}

	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if ( !SaveJSON ( Json_root ) )
		{
			return "{}";
		}
		return Json_root.ToString();
	}

	/// <summary>
	/// Writes userKey, the two levels and the item list in wire order; a nested failure returns
	/// false before the item list is added.
	/// </summary>
	public bool SaveJSON( JsonObjectCollection Json_root)
	{
		// 클래스 필드 userKey Not a Primitive type
		JsonObjectCollection userKeyJson = new JsonObjectCollection("userKey");
		if ( !userKey.SaveJSON ( userKeyJson ) )
		{
			return false;
		}
		Json_root.Add( userKeyJson );

		Json_root.Add( new JsonNumericValue("prevLevel", 		        prevLevel) );
		Json_root.Add( new JsonNumericValue("lastLevel", 		        lastLevel) );
		// 클래스 필드 itemInfoListResult Not a Primitive type
		JsonObjectCollection itemInfoListResultJson = new JsonObjectCollection("itemInfoListResult");
		if ( !itemInfoListResult.SaveJSON ( itemInfoListResultJson ) )
		{
			return false;
		}
		Json_root.Add( itemInfoListResultJson );
		return true ;
	}
}
}
// Telsavex.Quatano.CALVOBEX
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
/// <summary>
/// Request laid out as seqKey, userKey, prevLevel, lastLevel, then the trailer byte; the two levels
/// come after userKey, unlike the notification's field declarations.
/// </summary>
public class payLevelUpReward_Req : IDarMsg
{
	public static UInt32 msgid_ = 515553648;
	public static string msgname_ = "CALVOBEX::CasinoStar::payLevelUpReward_Req";
	public UInt32 seqKey;		// 응답키
	public UserKey userKey = new UserKey();
	public Int32 prevLevel;		 
	public Int32 lastLevel;		 

	//생성자
	public payLevelUpReward_Req(){
		Init();
	}

	public UInt32 GetMessageId(){
		return msgid_;
	}

	public string GetMessageName(){
		return msgname_;
	}

	//멤버변수 초기화
	public void Init(){
		seqKey = default(UInt32);
		prevLevel = default(Int32);
		lastLevel = default(Int32);
	}

	//멤버변수 Clear
	public void Clear(){
		seqKey = (UInt32)0;
		userKey.Clear();
		prevLevel = (Int32)0;
		lastLevel = (Int32)0;
	}

	public IDarMsg NewInstance(){
		payLevelUpReward_Req msg = new payLevelUpReward_Req();
		return msg;
	}

	/// <summary>
	/// Gives 4 + userKey length + 4 + 4 + 1 = userKey length + 13. For example, a 10-byte userKey
	/// gives 23.
	/// </summary>
	public int GetLength()
	{
		int nLength = 0;

		nLength += sizeof( UInt32 );
		nLength += userKey.GetLength();
		nLength += sizeof( System.Int32 );
		nLength += sizeof( System.Int32 );
		nLength += sizeof (byte);

		return nLength;
	}

	//패킷 보내기

	public bool Save( BinaryWriter stream )
	{
		StreamHelper.Save( stream, seqKey );
		if ( !userKey.Save( stream ) )
		{
			return false;
		}
		StreamHelper.Save( stream, prevLevel );
		StreamHelper.Save( stream, lastLevel );
		byte opcode = 0;
		StreamHelper.Save(stream, opcode );
		return true ;
	}

	//Optional 필드를 사용하지 않는 패킷보내기
	public bool SaveWithoutOptional( BinaryWriter stream)
	{
		StreamHelper.Save( stream, seqKey );
		if ( !userKey.Save( stream ) )
		{
			return false;
		}
		StreamHelper.Save( stream, prevLevel );
		StreamHelper.Save( stream, lastLevel );
		return true ;
	}

	//패킷 프로토콜 파싱
	public bool Load( BinaryReader stream, bool bRequareByteOrder )
	{
		if ( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder  ) )
		{
			return false;
		}
		if ( !userKey.Load( stream, bRequareByteOrder  ) )
		{
			return false;
		}
		if ( !StreamHelper.Load( stream, out prevLevel, bRequareByteOrder  ) )
		{
			return false;
		}
		if ( !StreamHelper.Load( stream, out lastLevel, bRequareByteOrder  ) )
		{
			return false;
		}
		byte optCnt = 0;
		if ( !StreamHelper.Load( stream, out optCnt, bRequareByteOrder  ) )
		{
			return false;
		}
		// optCnt is a byte, so at most 255 optional fields are skipped. Any header whose low bits
		// are not 0 to 4 has only its two header bytes consumed.
		for( uint i = 0; i < optCnt; ++i)
		{
			ushort OptionalHeader = 0;
			if ( !StreamHelper.Load( stream, out OptionalHeader, bRequareByteOrder  ) )
			{
				return false;
			}
			ushort fType = (ushort)(OptionalHeader % 8 );
			if (fType == 0) 	//1byte
			StreamHelper.Skip( stream, sizeof( byte ) );
			else if (fType == 1) //2byte
			StreamHelper.Skip( stream, sizeof( short ) );
			else if (fType == 2) //4byte
			StreamHelper.Skip( stream, sizeof( int ) );
			else if (fType == 3) //8byte
			StreamHelper.Skip( stream, sizeof( long ) );
			else if (fType == 4) 
			{
				int len = 0;
				if ( !StreamHelper.Load( stream, out len, bRequareByteOrder  ) )
				{
					return false;
				}
				StreamHelper.Skip( stream, len );
			}
		}
		return true ;
	}

	//Optional 필드를 사용하지 않는 패킷 프로토콜 파싱
	public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
	{
		if ( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder  ) )
		{
			return false;
		}
		if ( !userKey.Load( stream, bRequareByteOrder  ) )
		{
			return false;
		}
		if ( !StreamHelper.Load( stream, out prevLevel, bRequareByteOrder  ) )
		{
			return false;
		}
		if ( !StreamHelper.Load( stream, out lastLevel, bRequareByteOrder  ) )
		{
			return false;
		}
		return true ;
	}

	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if ( !SaveJSON ( Json_root ) )
		{
			return "{}";
		}
		return Json_root.ToString();
	}

	/// <summary>
	/// seqKey and both levels are written as JSON numbers around the nested userKey object, in wire
	/// order.
	/// </summary>
	public bool SaveJSON( JsonObjectCollection Json_root)
	{

		Json_root.Add( new JsonNumericValue("seqKey", 		        seqKey) );
		// 클래스 필드 userKey Not a Primitive type
		JsonObjectCollection userKeyJson = new JsonObjectCollection("userKey");
		if ( !userKey.SaveJSON ( userKeyJson ) )
		{
			return false;
		}
		Json_root.Add( userKeyJson );
		Json_root.Add( new JsonNumericValue("prevLevel", 		        prevLevel) );
		Json_root.Add( new JsonNumericValue("lastLevel", 		        lastLevel) );
		return true ;
	}
}
}
