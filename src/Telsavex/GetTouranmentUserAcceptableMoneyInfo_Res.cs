/*
 * Carries a response with a sequence key, an error code, a user key and a nested result object,
 * and moves it between object form, a binary stream and JSON. Fields are written and read in that
 * order, and nested members handle their own bytes. A failure at any step stops the whole call
 * with false. Save appends a zero option-count byte that Load reads back and uses to skip any
 * options. SaveWithoutOptional and LoadWithoutOptional leave that byte out, so the two sides must
 * use matching variants.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.Net.Json;
namespace Telsavex{namespace Quatano{namespace CALVOBEX{namespace CasinoStar{public class GetTouranmentUserAcceptableMoneyInfo_Res: IDarMsg{
	
	public static uint  msgid_ =  3706305428;
	public static string msgname_ =  "CALVOBEX::CasinoStar::GetTouranmentUserAcceptableMoneyInfo_Res";
	
	public uint seqKey;
	public uint errorcode;
	public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
	/// <summary>
	/// result is created by its initializer and is cleared only by Clear, not by Init.
	/// </summary>
	public Telsavex.Quatano.Odin.SlotTournament.AcceptableMoneyInfo result = new Telsavex.Quatano.Odin.SlotTournament.AcceptableMoneyInfo();
	
	public GetTouranmentUserAcceptableMoneyInfo_Res()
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
	}
	
	public void Clear()
	{
		 seqKey= 0;
		 errorcode= 0;
		userKey.Clear ();
		result.Clear ();
	}
	
	public IDarMsg NewInstance()
	{
		return new GetTouranmentUserAcceptableMoneyInfo_Res();
	}
	
	/// <summary>
	/// Mirrors Save: 4 + 4 for the two uint fields, the two nested lengths, and 1 for the empty
	/// option list. For example, nested lengths of 10 and 20 give 39.
	/// </summary>
	public int GetLength()
	{
		int len = 0;
		len += 4;
		len += 4;
		len += userKey.GetLength ();
		len += result.GetLength ();
		// 0 option
		len += 1;
		return len;
	}
	
	public bool Save ( BinaryWriter stream )
	{
		StreamHelper.Save( stream, seqKey );
		StreamHelper.Save( stream, errorcode );
		if( false == userKey.Save( stream ) ){
			return false;
		}
		if( false == result.Save( stream ) ){
			return false;
		}
		// option 0
		byte option = 0;
		// The byte written here is the option count, and zero means Load's skip loop runs no
		// times.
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
		if( false == result.Save( stream ) ){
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
		if( false == result.Load( stream, bRequareByteOrder ) ){
			return false;
		}
		// The option count is read only after result, because options follow the fixed fields in
		// the stream.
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
			// The low three bits give the payload type; for example, a flag of 0x0012 masks to 2
			// and skips 4 bytes.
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
		if( false == result.Load( stream, bRequareByteOrder ) ){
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
	
		// seqKey and errorcode are widened to long for the numeric JSON values. Nested objects are
		// added under their field names only after they render successfully.
		Json_root.Add( new JsonNumericValue( "seqKey", (long)seqKey ) );
	
		Json_root.Add( new JsonNumericValue( "errorcode", (long)errorcode ) );
	
		JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
		if( false == userKey.SaveJSON( Json_userKey ) ){
			return false;
		}
		Json_root.Add( Json_userKey );
	
		JsonObjectCollection Json_result = new JsonObjectCollection("result");
		if( false == result.SaveJSON( Json_result ) ){
			return false;
		}
		Json_root.Add( Json_result );
	
		return true;
	}
};
}}}}
