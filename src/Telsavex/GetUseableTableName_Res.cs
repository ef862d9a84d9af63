/*
 * Carries a response with a sequence key, an error code, a user id and a table-name string, and
 * converts it to and from a binary stream and JSON. Save and Load handle the fields in that order,
 * then a trailing option-count byte that Save writes as zero and Load uses to skip option
 * payloads. The WithoutOptional pair leaves that byte out on both sides. GetLength must track
 * Save, including the encoded size of the string.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.Net.Json;
namespace Telsavex{namespace Quatano{namespace CALVOBEX{namespace CasinoStar{public class GetUseableTableName_Res: IDarMsg{
	
	public static uint  msgid_ =  566960564;
	public static string msgname_ =  "CALVOBEX::CasinoStar::GetUseableTableName_Res";
	
	public uint seqKey;
	public uint errorcode;
	public Telsavex.Quatano.Odin.UserManager.UserId userId = new Telsavex.Quatano.Odin.UserManager.UserId();
	public string useableTableName;
	
	public GetUseableTableName_Res()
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
		 // Starts as string.Empty, so GetLength and SaveJSON see a non-null string on a fresh
		 // instance.
		 useableTableName= string.Empty;
	}
	
	public void Clear()
	{
		 seqKey= 0;
		 errorcode= 0;
		userId.Clear ();
		 useableTableName= string.Empty;
	}
	
	public IDarMsg NewInstance()
	{
		return new GetUseableTableName_Res();
	}
	
	public int GetLength()
	{
		int len = 0;
		len += 4;
		len += 4;
		len += userId.GetLength ();
		// The string is counted as a 4-byte prefix plus its bytes under StreamHelper's default
		// encoder. For example, a name that encodes to 6 bytes adds 10, and an empty name adds 4.
		len += 4;
		len += StreamHelper.defaultEncoder_.GetByteCount( useableTableName );
		// 0 option
		len += 1;
		return len;
	}
	
	public bool Save ( BinaryWriter stream )
	{
		StreamHelper.Save( stream, seqKey );
		StreamHelper.Save( stream, errorcode );
		if( false == userId.Save( stream ) ){
			return false;
		}
		StreamHelper.Save( stream, useableTableName );
		// option 0
		byte option = 0;
		StreamHelper.Save( stream, option );
	
		return true;
	}
	
	public bool SaveWithoutOptional ( BinaryWriter stream )
	{
		StreamHelper.Save( stream, seqKey );
		StreamHelper.Save( stream, errorcode );
		if( false == userId.Save( stream ) ){
			return false;
		}
		StreamHelper.Save( stream, useableTableName );
	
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
		if( false == userId.Load( stream, bRequareByteOrder ) ){
			return false;
		}
		// The string is read after userId and before the option count, matching the order Save
		// uses.
		if( false == StreamHelper.Load( stream, out useableTableName, bRequareByteOrder ) ) {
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
			// Options are skipped according to the payload type in the low three bits of the flag,
			// so their contents are never stored on this object.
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
		if( false == userId.Load( stream, bRequareByteOrder ) ){
			return false;
		}
		if( false == StreamHelper.Load( stream, out useableTableName, bRequareByteOrder ) ) {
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
	
		JsonObjectCollection Json_userId = new JsonObjectCollection("userId");
		if( false == userId.SaveJSON( Json_userId ) ){
			return false;
		}
		Json_root.Add( Json_userId );
	
		// The table name is added as a JSON string value, unchanged.
		Json_root.Add( new JsonStringValue( "useableTableName", useableTableName ) );
	
		return true;
	}
};
}}}}
