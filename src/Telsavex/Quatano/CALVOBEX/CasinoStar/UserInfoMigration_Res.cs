/*
 * Response message that mirrors UserInfoMigration_Req. It adds an errorcode right after seqKey and
 * a UserInfoMigrationResult object right after targetUserKey. The constructor runs Init, which
 * resets only seqKey, errorcode, name and code. Clear resets those and also clears the two user
 * keys and result. Save and Load share one fixed field order that ends in an optional-entry count
 * byte. Load reads and throws away any optional entries. The WithoutOptional pair leaves out that
 * trailing byte. GetLength has to stay equal to the number of bytes Save writes.
 */
using Telsavex.Quatano.Odin;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	//!< from CALVOBEX
	public class UserInfoMigration_Res : IDarMsg
	{
		//! constructor
		public UserInfoMigration_Res()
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
			// The nested objects (the two keys and result) are not reset here; they are created
			// when the fields are declared.
			seqKey		= (uint)0;
			errorcode	= (uint)0;
			name		= string.Empty;
			code		= (long)0;
		}
		public void Clear()
		{
			seqKey		= (uint)0;
			errorcode	= (uint)0;
			sourceUserKey.Clear();
			targetUserKey.Clear();
			// Only Clear empties result, so a reused instance needs Clear, not Init, to drop the
			// result from an earlier message.
			result.Clear();
			name		= string.Empty;
			code		= (long)0;
		}
		public IDarMsg NewInstance()
		{
			return new UserInfoMigration_Res();
		}
		public int GetLength()
		{
			// The terms follow Save's order. With an empty name the total is 4 + 4 + source key +
			// target key + result + 4 + 0 + 8 + 1, which is 21 plus the three nested lengths.
			int length = 0;
			length += 4;	// seqKey
			length += 4;	// errorcode
			length += sourceUserKey.GetLength();
			length += targetUserKey.GetLength();
			length += result.GetLength();
			length += 4;	// name.size()
			// This adds the encoded byte count of name after its 4-byte length prefix, not
			// name.Length.
			length += StreamHelper.defaultEncoder_.GetByteCount(name);
			length += 8;	// code
			length += sizeof(byte);		// optional size
			return length;
		}
		public bool Save( System.IO.BinaryWriter stream )
		{
			StreamHelper.Save( stream, seqKey );
			StreamHelper.Save( stream, errorcode );
			if( !sourceUserKey.Save( stream ) )
			{
				return false;
			}
			if( !targetUserKey.Save( stream ) )
			{
				return false;
			}
			// If this fails, seqKey, errorcode and both keys are already in the stream, so the
			// caller gets false and a partly written stream.
			if( !result.Save( stream ) )
			{
				return false;
			}
			StreamHelper.Save( stream, name );
			StreamHelper.Save( stream, code );
			// No optional entries are ever written; the count byte is always zero.
			byte optionalSize = 0;
			{
				StreamHelper.Save( stream, optionalSize );
			}
			return true;
		}
		public bool SaveWithoutOptional( System.IO.BinaryWriter stream )
		{
			StreamHelper.Save( stream, seqKey );
			StreamHelper.Save( stream, errorcode );
			if( !sourceUserKey.Save( stream ) )
			{
				return false;
			}
			if( !targetUserKey.Save( stream ) )
			{
				return false;
			}
			if( !result.Save( stream ) )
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
			if( !StreamHelper.Load( stream, out errorcode, bRequareByteOrder ) )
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
			// Fields must be read in Save's order, because result sits between targetUserKey and
			// name. If one read fails, the fields loaded before it keep their new values.
			if( !result.Load( stream, bRequareByteOrder ) )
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
			byte optionalSize = (byte)0;
			if( !StreamHelper.Load( stream, out optionalSize, bRequareByteOrder ) )
			{
				return false;
			}
			// Each entry begins with a ushort type, and its low three bits set the size to skip.
			// For example, type 20 gives 20 & 7 = 4, which is a blob. Types 5 to 7 consume only
			// the type itself.
			for( uint idx = 0; idx < optionalSize; ++idx )
			{
				ushort optionalType = (ushort)0;
				if( !StreamHelper.Load( stream, out optionalType, bRequareByteOrder ) )
				{
					return false;
				}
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
					// A blob's int length prefix says how many payload bytes to skip.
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
		/// This matches SaveWithoutOptional only; it reads no count byte after code.
		/// </summary>
		public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder )
		{
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) )
			{
				return false;
			}
			if( !StreamHelper.Load( stream, out errorcode, bRequareByteOrder ) )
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
			if( !result.Load( stream, bRequareByteOrder ) )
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
			// If the keys or result fail to produce JSON, the fields added so far are thrown away
			// and "{}" is returned.
			if( SaveJSON(jsonobj) == false )
			{
				return "{}";
			}
			return jsonobj.ToString();
		}
		public bool SaveJSON( System.Net.Json.JsonObjectCollection Json_root )
		{
			Json_root.Add( new System.Net.Json.JsonNumericValue(	"seqKey", seqKey ) );
			Json_root.Add( new System.Net.Json.JsonNumericValue(	"errorcode", errorcode ) );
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
			// result is nested as its own object under the "result" key, in the same way as the
			// two user keys.
			System.Net.Json.JsonObjectCollection Json_result = new System.Net.Json.JsonObjectCollection( "result" );
			if( !result.SaveJSON( Json_result ) )
			{
				return false;
			}
			Json_root.Add( Json_result );
			Json_root.Add( new System.Net.Json.JsonStringValue(	"name", name ) );
			// code is written as a string; for example, -5 becomes "-5".
			Json_root.Add( new System.Net.Json.JsonStringValue(	"code", code.ToString() ) );
			return true;
		}
		//!< [property] from CALVOBEX
		public uint seqKey;
		public uint errorcode;
		public Odin.UserManager.UserKey sourceUserKey = new Odin.UserManager.UserKey();
		public Odin.UserManager.UserKey targetUserKey = new Odin.UserManager.UserKey();
		public UserInfoMigrationResult result = new UserInfoMigrationResult();
		public string name;
		public long code;
		/// <summary>
		/// The id and name are public static fields returned by GetMessageId and GetMessageName,
		/// and they are shared by every instance.
		/// </summary>
		static public uint msgid_ = 4246152588;
		static public string msgname_ = "CALVOBEX::CasinoStar::UserInfoMigration_Res";
	}
}
