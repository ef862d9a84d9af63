/*
 * Carries a response with a sequence key, an error code, a user key, a 64-bit bonus amount and a
 * nested collection of bonus infos, and moves it between object form, a binary stream and JSON.
 * Save and Load walk these fields in one fixed order, and nested members write and read their own
 * bytes. Save ends with a zero option-count byte, which Load reads back and uses to skip any
 * option entries. The WithoutOptional pair leaves that trailing byte out on both sides, so a
 * stream must be read with the variant that wrote it. GetLength sums the same field sizes, and
 * ToString builds its text through SaveJSON.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.Net.Json;
namespace Telsavex{namespace Quatano{namespace CALVOBEX{namespace CasinoStar{public class GetTimeAttackBonusPrizeInfo_Res: IDarMsg{
	
	/// <summary>
	/// Static identifier returned by GetMessageId; it and msgname_ are shared by every instance
	/// rather than stored per object.
	/// </summary>
	public static uint  msgid_ =  994096422;
	public static string msgname_ =  "CALVOBEX::CasinoStar::GetTimeAttackBonusPrizeInfo_Res";
	
	public uint seqKey;
	public uint errorcode;
	/// <summary>
	/// Nested members are built by field initializers before the constructor body runs, so Init can
	/// leave them alone while Clear resets them for reuse.
	/// </summary>
	public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
	public long bonusMoney;
	public TimeAttackBonusInfos timeAttackBonusInfos = new TimeAttackBonusInfos();
	
	public GetTimeAttackBonusPrizeInfo_Res()
	{
		Init ();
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
		 seqKey= 0;
		 errorcode= 0;
		 bonusMoney= 0;
	}
	
	public void Clear()
	{
		 seqKey= 0;
		 errorcode= 0;
		userKey.Clear ();
		 bonusMoney= 0;
		timeAttackBonusInfos.Clear ();
	}
	
	public IDarMsg NewInstance()
	{
		return new GetTimeAttackBonusPrizeInfo_Res();
	}
	
	/// <summary>
	/// Byte count of what Save writes: 4 for each of the two uint fields, 8 for bonusMoney, the two
	/// nested sizes, and 1 for the option byte. SaveWithoutOptional writes one byte less than this.
	/// </summary>
	public int GetLength()
	{
		int len = 0;
		len += 4;
		len += 4;
		len += userKey.GetLength ();
		len += 8;
		len += timeAttackBonusInfos.GetLength ();
		// 0 option
		len += 1;
		return len;
	}
	
	public bool Save ( BinaryWriter stream )
	{
		StreamHelper.Save( stream, seqKey );
		StreamHelper.Save( stream, errorcode );
		// A failed nested save returns false at once, and the bytes already written stay in the
		// stream.
		if( false == userKey.Save( stream ) ){
			return false;
		}
		StreamHelper.Save( stream, bonusMoney );
		if( false == timeAttackBonusInfos.Save( stream ) ){
			return false;
		}
		// option 0
		byte option = 0;
		StreamHelper.Save( stream, option );
	
		return true;
	}
	
	public bool SaveWithoutOptional ( BinaryWriter stream )
	{
		StreamHelper.Save( stream, seqKey );
		StreamHelper.Save( stream, errorcode );
		if( false == userKey.Save( stream ) ){
			return false;
		}
		StreamHelper.Save( stream, bonusMoney );
		if( false == timeAttackBonusInfos.Save( stream ) ){
			return false;
		}
	
		return true;
	}
	
	public bool Load(BinaryReader stream,  bool bRequareByteOrder  )
	{
		if( false == StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) ) {
			return false;
		}
		if( false == StreamHelper.Load( stream, out errorcode, bRequareByteOrder ) ) {
			return false;
		}
		if( false == userKey.Load( stream, bRequareByteOrder ) ){
			return false;
		}
		if( false == StreamHelper.Load( stream, out bonusMoney, bRequareByteOrder ) ) {
			return false;
		}
		if( false == timeAttackBonusInfos.Load( stream, bRequareByteOrder ) ){
			return false;
		}
		// The option count is a single byte, so at most 255 entries follow, each a ushort flag
		// plus a payload.
		byte optionCount = 0;
		if( false == StreamHelper.Load( stream, out optionCount, bRequareByteOrder ) ) {
			return false;
		}
		for( uint i=0; i<optionCount; i++ )
		{
			ushort messageFlag;
			if( false == StreamHelper.Load( stream, out messageFlag, bRequareByteOrder )){
				return false;
			}
			// Only the low three bits choose the payload size; for example, a flag of 0x000B masks
			// to 3 and skips 8 bytes. Values 5 to 7 match no branch, so only the flag itself is
			// consumed.
			ushort flagType = (ushort)(messageFlag & 0x07);
			if( 0 == flagType ){
				// byte
				StreamHelper.Skip(stream, 1);
			} else if ( 1 == flagType ) {
				StreamHelper.Skip(stream, 2);
			} else if ( 2 == flagType ) {
				StreamHelper.Skip(stream, 4);
			} else if ( 3 == flagType ) {
				StreamHelper.Skip(stream, 8);
			} else if ( 4 == flagType ) {
				// string
				Int32 len = 0;
				// Type 4 payloads carry their own Int32 length, read with the same ordering flag,
				// and then that many bytes are skipped.
				if( false == StreamHelper.Load( stream, out len, bRequareByteOrder ) ) {
					return false;
				}
				StreamHelper.Skip(stream, len);
			}
		}  
	
		return true;
	}
	
	public bool LoadWithoutOptional (BinaryReader stream,  bool bRequareByteOrder  )
	{
		if( false == StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) ) {
			return false;
		}
		if( false == StreamHelper.Load( stream, out errorcode, bRequareByteOrder ) ) {
			return false;
		}
		if( false == userKey.Load( stream, bRequareByteOrder ) ){
			return false;
		}
		if( false == StreamHelper.Load( stream, out bonusMoney, bRequareByteOrder ) ) {
			return false;
		}
		if( false == timeAttackBonusInfos.Load( stream, bRequareByteOrder ) ){
			return false;
		}
	
		return true;
	}
	
	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if( false == SaveJSON( Json_root ) ){
			return "{}";
		}
		return Json_root.ToString();
	}
	
	public bool SaveJSON( JsonObjectCollection Json_root )
	{
	
		Json_root.Add( new JsonNumericValue( "seqKey", (long)seqKey ) );
	
		Json_root.Add( new JsonNumericValue( "errorcode", (long)errorcode ) );
	
		JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
		if( false == userKey.SaveJSON( Json_userKey ) ){
			return false;
		}
		Json_root.Add( Json_userKey );
	
		// bonusMoney is written as a JSON string of its decimal digits, so 1234 becomes "1234".
		// The uint fields, by contrast, go in as numbers widened to long.
		Json_root.Add( new JsonStringValue( "bonusMoney", bonusMoney.ToString() ) );
	
		JsonObjectCollection Json_timeAttackBonusInfos = new JsonObjectCollection("timeAttackBonusInfos");
		if( false == timeAttackBonusInfos.SaveJSON( Json_timeAttackBonusInfos ) ){
			return false;
		}
		Json_root.Add( Json_timeAttackBonusInfos );
	
		return true;
	}
};
}}}}
