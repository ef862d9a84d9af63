/*
 * Carries a request made of a sequence key and a user key, and converts it to and from a binary
 * stream and JSON. Save writes seqKey, then the nested user key, then a zero option-count byte.
 * Load reads in the same order and skips any options it finds, while the WithoutOptional pair
 * drops that byte on both sides. GetLength counts 4 bytes for seqKey, the user key's own length,
 * and 1 for the option byte.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.Net.Json;
namespace Telsavex{namespace Quatano{namespace CALVOBEX{namespace CasinoStar{public class GetTouranmentUserAcceptableMoneyInfo_Req: IDarMsg{
	
	public static uint  msgid_ =  750236495;
	public static string msgname_ =  "CALVOBEX::CasinoStar::GetTouranmentUserAcceptableMoneyInfo_Req";
	
	public uint seqKey;
	public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
	
	public GetTouranmentUserAcceptableMoneyInfo_Req()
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
	
	/// <summary>
	/// Resets only seqKey. The constructor relies on the field initializer for userKey, whereas
	/// Clear also empties userKey for reuse.
	/// </summary>
	public void Init()
	{
		 seqKey= 0;
	}
	
	public void Clear()
	{
		 seqKey= 0;
		userKey.Clear ();
	}
	
	public IDarMsg NewInstance()
	{
		return new GetTouranmentUserAcceptableMoneyInfo_Req();
	}
	
	public int GetLength()
	{
		int len = 0;
		len += 4;
		len += userKey.GetLength ();
		// 0 option
		len += 1;
		return len;
	}
	
	public bool Save ( BinaryWriter stream )
	{
		StreamHelper.Save( stream, seqKey );
		if( false == userKey.Save( stream ) ){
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
		if( false == userKey.Save( stream ) ){
			return false;
		}
	
		return true;
	}
	
	public bool Load(BinaryReader stream,  bool bRequareByteOrder  )
	{
		if( false == StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) ) {
			return false;
		}
		if( false == userKey.Load( stream, bRequareByteOrder ) ){
			return false;
		}
		// Load stops and returns false at the first field that fails, and fields read before that
		// point keep their new values.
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
			// Masks the low three bits: 0 to 3 skip 1, 2, 4 or 8 bytes, and 4 reads an Int32
			// length and then skips that many bytes. A length of 5, for example, skips 5 more
			// bytes.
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
		if( false == userKey.Load( stream, bRequareByteOrder ) ){
			return false;
		}
	
		return true;
	}
	
	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		// If the nested user key cannot render itself, the text is the empty object "{}" rather
		// than a partial one.
		if( false == SaveJSON( Json_root ) ){
			return "{}";
		}
		return Json_root.ToString();
	}
	
	public bool SaveJSON( JsonObjectCollection Json_root )
	{
	
		Json_root.Add( new JsonNumericValue( "seqKey", (long)seqKey ) );
	
		JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
		if( false == userKey.SaveJSON( Json_userKey ) ){
			return false;
		}
		Json_root.Add( Json_userKey );
	
		return true;
	}
};
}}}}
