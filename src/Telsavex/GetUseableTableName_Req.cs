/*
 * Carries a request of a sequence key and a user id, and converts it to and from a binary stream
 * and JSON. Both fields are written and read in that order. Save and Load then handle a one-byte
 * option count, which is written as zero and, on reading, drives a loop that skips each option's
 * payload. The WithoutOptional pair handles only the two fields, with no count byte.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.Net.Json;
namespace Telsavex{namespace Quatano{namespace CALVOBEX{namespace CasinoStar{public class GetUseableTableName_Req: IDarMsg{
	
	public static uint  msgid_ =  1163754127;
	public static string msgname_ =  "CALVOBEX::CasinoStar::GetUseableTableName_Req";
	
	public uint seqKey;
	public Telsavex.Quatano.Odin.UserManager.UserId userId = new Telsavex.Quatano.Odin.UserManager.UserId();
	
	public GetUseableTableName_Req()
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
	/// Sets only seqKey. userId already exists from its initializer and is emptied by Clear
	/// instead.
	/// </summary>
	public void Init()
	{
		 seqKey= 0;
	}
	
	public void Clear()
	{
		 seqKey= 0;
		userId.Clear ();
	}
	
	public IDarMsg NewInstance()
	{
		return new GetUseableTableName_Req();
	}
	
	/// <summary>
	/// Counts 4 for seqKey, userId's own length, and 1 for the option byte, which
	/// SaveWithoutOptional does not write.
	/// </summary>
	public int GetLength()
	{
		int len = 0;
		len += 4;
		len += userId.GetLength ();
		// 0 option
		len += 1;
		return len;
	}
	
	public bool Save ( BinaryWriter stream )
	{
		StreamHelper.Save( stream, seqKey );
		if( false == userId.Save( stream ) ){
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
		if( false == userId.Save( stream ) ){
			return false;
		}
	
		return true;
	}
	
	public bool Load(BinaryReader stream,  bool bRequareByteOrder  )
	{
		if( false == StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) ) {
			return false;
		}
		if( false == userId.Load( stream, bRequareByteOrder ) ){
			return false;
		}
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
			// The low three bits select how many bytes to skip. Type 4 reads an Int32 length
			// first, and types 5 to 7 skip nothing past the flag.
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
		if( false == userId.Load( stream, bRequareByteOrder ) ){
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
	
	/// <summary>
	/// Adds seqKey as a number and userId as a nested object named "userId". If userId fails to
	/// render, it returns false without adding it.
	/// </summary>
	public bool SaveJSON( JsonObjectCollection Json_root )
	{
	
		Json_root.Add( new JsonNumericValue( "seqKey", (long)seqKey ) );
	
		JsonObjectCollection Json_userId = new JsonObjectCollection("userId");
		if( false == userId.SaveJSON( Json_userId ) ){
			return false;
		}
		Json_root.Add( Json_userId );
	
		return true;
	}
};
}}}}
