/*
 * Request message that carries a sequence key, a source and a target user key, a name and a long
 * code, and turns them into bytes or JSON. The constructor runs Init to reset the scalar fields,
 * while Clear also clears both user keys. Save writes the fields in a fixed order and ends with an
 * optional-entry count byte. Load reads the same order, then reads and throws away any optional
 * entries. GetLength must add up to exactly what Save writes. The WithoutOptional pair leaves out
 * the trailing count byte, so data written by one pair cannot be read by the other.
 */
using Telsavex.Quatano.Odin;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	//!< to CALVOBEX
	public class UserInfoMigration_Req : IDarMsg
	{
		//! constructor
		public UserInfoMigration_Req()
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
			// Init leaves sourceUserKey and targetUserKey as they are; they are built where the
			// fields are declared, and only Clear resets them.
			seqKey		= (uint)0;
			name		= string.Empty;
			code		= (long)0;
		}
		public void Clear()
		{
			seqKey		= (uint)0;
			sourceUserKey.Clear();
			targetUserKey.Clear();
			name		= string.Empty;
			code		= (long)0;
		}
		public IDarMsg NewInstance()
		{
			return new UserInfoMigration_Req();
		}
		public int GetLength()
		{
			// Each term matches one write in Save, in the same order. For an empty name the total
			// is 4 + source key + target key + 4 + 0 + 8 + 1, that is 17 plus the two key lengths.
			int length = 0;
			length += 4;	// seqKey
			length += sourceUserKey.GetLength();
			length += targetUserKey.GetLength();
			length += 4;	// name.size()
			// This adds the encoded byte count from the shared encoder, not the character count,
			// after the 4-byte length prefix.
			length += StreamHelper.defaultEncoder_.GetByteCount(name);
			length += 8;	// code
			length += sizeof(byte);		// optional size
			return length;
		}
		public bool Save( System.IO.BinaryWriter stream )
		{
			StreamHelper.Save( stream, seqKey );
			// If a key fails to save, the method returns false, but seqKey has already been
			// written to the stream.
			if( !sourceUserKey.Save( stream ) )
			{
				return false;
			}
			if( !targetUserKey.Save( stream ) )
			{
				return false;
			}
			StreamHelper.Save( stream, name );
			StreamHelper.Save( stream, code );
			// The count is always zero, so Save never writes any optional entries; only the count
			// byte goes out.
			byte optionalSize = 0;
			{
				StreamHelper.Save( stream, optionalSize );
			}
			return true;
		}
		public bool SaveWithoutOptional( System.IO.BinaryWriter stream )
		{
			StreamHelper.Save( stream, seqKey );
			if( !sourceUserKey.Save( stream ) )
			{
				return false;
			}
			if( !targetUserKey.Save( stream ) )
			{
				return false;
			}
			StreamHelper.Save( stream, name );
			StreamHelper.Save( stream, code );
			return true;
		}
		public bool Load( System.IO.BinaryReader stream, bool bRequareByteOrder )
		{
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) )
			{
				return false;
			}
			if( !sourceUserKey.Load( stream, bRequareByteOrder ) )
			{
				return false;
			}
			if( !targetUserKey.Load( stream, bRequareByteOrder ) )
			{
				return false;
			}
			if( !StreamHelper.Load( stream, out name, bRequareByteOrder ) )
			{
				return false;
			}
			if( !StreamHelper.Load( stream, out code, bRequareByteOrder ) )
			{
				return false;
			}
			// Optional entries are read only so they can be skipped, and none of their values are
			// stored. This lets older readers get past trailing data that a newer writer has
			// added.
			byte optionalSize = (byte)0;
			if( !StreamHelper.Load( stream, out optionalSize, bRequareByteOrder ) )
			{
				return false;
			}
			for( uint idx = 0; idx < optionalSize; ++idx )
			{
				ushort optionalType = (ushort)0;
				if( !StreamHelper.Load( stream, out optionalType, bRequareByteOrder ) )
				{
					return false;
				}
				// The low three bits choose how many payload bytes to skip. For example, type 10
				// gives 10 & 7 = 2, so 4 bytes are skipped. Types 5 to 7 match no case, so only
				// the 2-byte type is consumed.
				ushort itemType = (ushort)( optionalType & 7 );
				switch ( itemType )
				{
				case 0:	// 1 byte
					StreamHelper.Skip( stream, sizeof(byte) );
					break;
				case 1:	// 2 bytes
					StreamHelper.Skip( stream, sizeof(ushort) );
					break;
				case 2:	// 4 bytes
					StreamHelper.Skip( stream, sizeof(uint) );
					break;
				case 3:	// 8 bytes
					StreamHelper.Skip( stream, sizeof(double) );
					break;
				case 4:	// blob
				{
					// A blob entry has an int length before its payload, and that many bytes are
					// skipped.
					int length = 0;
					if( !StreamHelper.Load( stream, out length, bRequareByteOrder ) )
					{
						return false;
					}
					StreamHelper.Skip( stream, length );
				}
				break;
				}
			}
			return true;
		}
		/// <summary>
		/// This expects the stream to end after code, with no count byte, as SaveWithoutOptional
		/// writes it.
		/// </summary>
		public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder )
		{
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) )
			{
				return false;
			}
			if( !sourceUserKey.Load( stream, bRequareByteOrder ) )
			{
				return false;
			}
			if( !targetUserKey.Load( stream, bRequareByteOrder ) )
			{
				return false;
			}
			if( !StreamHelper.Load( stream, out name, bRequareByteOrder ) )
			{
				return false;
			}
			if( !StreamHelper.Load( stream, out code, bRequareByteOrder ) )
			{
				return false;
			}
			return true;
		}
		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection jsonobj = new System.Net.Json.JsonObjectCollection();
			// If a nested key fails to produce JSON, the partly filled collection is dropped and
			// "{}" is returned.
			if( SaveJSON(jsonobj) == false )
			{
				return "{}";
			}
			return jsonobj.ToString();
		}
		public bool SaveJSON( System.Net.Json.JsonObjectCollection Json_root )
		{
			Json_root.Add( new System.Net.Json.JsonNumericValue(	"seqKey", seqKey ) );
			System.Net.Json.JsonObjectCollection Json_sourceUserKey = new System.Net.Json.JsonObjectCollection( "sourceUserKey" );
			if( !sourceUserKey.SaveJSON( Json_sourceUserKey ) )
			{
				return false;
			}
			Json_root.Add( Json_sourceUserKey );
			System.Net.Json.JsonObjectCollection Json_targetUserKey = new System.Net.Json.JsonObjectCollection( "targetUserKey" );
			if( !targetUserKey.SaveJSON( Json_targetUserKey ) )
			{
				return false;
			}
			Json_root.Add( Json_targetUserKey );
			Json_root.Add( new System.Net.Json.JsonStringValue(	"name", name ) );
			// code is written as a JSON string rather than a number; for example, 42 becomes "42".
			Json_root.Add( new System.Net.Json.JsonStringValue(	"code", code.ToString() ) );
			return true;
		}
		//!< [property] from client
		public uint seqKey;
		public Odin.UserManager.UserKey sourceUserKey = new Odin.UserManager.UserKey();
		public Odin.UserManager.UserKey targetUserKey = new Odin.UserManager.UserKey();
		public string name;
		public long code;
		/// <summary>
		/// GetMessageId and GetMessageName return these public static fields, so if they are
		/// reassigned, every instance reports the new values.
		/// </summary>
		static public uint msgid_ = 1061747439;
		static public string msgname_ = "CALVOBEX::CasinoStar::UserInfoMigration_Req";
	}
}
