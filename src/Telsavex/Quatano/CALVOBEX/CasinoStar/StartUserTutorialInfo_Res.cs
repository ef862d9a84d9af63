/*
 * Carries the reply to a tutorial start request, holding seqKey, errorcode, userKey and
 * userTutorialInfo, and converts it to and from a binary stream and a JSON tree. Save writes these
 * in order and appends a zero optional count. Load reads the same order and then skips whatever
 * optional entries the count announces. GetLength sizes Save's output, and the WithoutOptional
 * methods form a pair with no count byte.
 */
using System;
using System.Xml.Serialization;
using System.Net.Json;
using System.IO;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class StartUserTutorialInfo_Res : IDarMsg
	{
		public static uint msgid_ = 2040321271U;
		public static string msgname_ = "CALVOBEX::CasinoStar::StartUserTutorialInfo_Res";
		public uint seqKey;
		public uint errorcode;
		public UserKey userKey = new UserKey(  );
		public UserTutorialInfo userTutorialInfo = new UserTutorialInfo(  );
		public StartUserTutorialInfo_Res()
		{
			Init(  );
		}

		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		public void Init(  )
		{
			seqKey = 0U;
			errorcode = 0U;
		}

		/// <summary>
		/// Also resets the nested objects, which Init does not touch.
		/// </summary>
		public void Clear(  )
		{
			seqKey = 0U;
			errorcode = 0U;
			userKey.Clear(  );
			userTutorialInfo.Clear(  );
		}

		public IDarMsg NewInstance()
		{
			return new StartUserTutorialInfo_Res();
		}

		/// <summary>
		/// The fixed part is 4+4+1 = 9 bytes, so nested lengths of 12 and 20 would give 41.
		/// </summary>
		public int GetLength(  )
		{
			int total =  0 ;

			total += 4;	// seqKey
			total += 4;	// errorcode
			total += userKey.GetLength();	// userKey
			total += userTutorialInfo.GetLength();	// userTutorialInfo
			total += 1;	// optional value
			return total;
		}

		public bool Save( BinaryWriter stream )
		{
			StreamHelper.Save( stream, seqKey );
			StreamHelper.Save( stream, errorcode );
			if( !userKey.Save( stream ) )
				return false;
			if( !userTutorialInfo.Save( stream ) )
				return false;
			byte optional = 0;
			StreamHelper.Save( stream, optional );
			return true;
		}

		/// <summary>
		/// Writes exactly one byte less than Save, so this output must be read back with
		/// LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional( BinaryWriter stream )
		{
			StreamHelper.Save( stream, seqKey );
			StreamHelper.Save( stream, errorcode );
			if( !userKey.Save( stream ) )
				return false;
			if( !userTutorialInfo.Save( stream ) )
				return false;
			return true;
		}

		public bool Load( BinaryReader stream , bool bRequareByteOrder)
		{
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out errorcode, bRequareByteOrder ) )
				return false;
			if( !userKey.Load( stream, bRequareByteOrder ) )
				return false;
			if( !userTutorialInfo.Load( stream, bRequareByteOrder ) )
				return false;

			// This class's own Save writes zero here, and a nonzero count makes the loop below
			// consume that many extra entries.
			byte optional;
			if(!StreamHelper.Load(stream, out optional, bRequareByteOrder))
				return false;
			for( uint index = 0; index < optional; ++index )
			{
				ushort uid;
				if( !StreamHelper.Load( stream, out uid, bRequareByteOrder ) )
					return false;
				// For example, uid 3 skips 8 bytes, and uid 0x0C masks to 4, which marks a
				// length-prefixed entry.
				ushort realId = (ushort)(uid & 0x7);
				if( realId == 0 ) StreamHelper.Skip( stream, 1);
				else if( realId == 1 ) StreamHelper.Skip( stream, 2);
				else if( realId == 2 ) StreamHelper.Skip( stream, 4);
				else if( realId == 3 ) StreamHelper.Skip( stream, 8);
				else if( realId == 4 ) {
					int length;
					if(!StreamHelper.Load(stream, out length, bRequareByteOrder))
						return false;
					StreamHelper.Skip( stream, length);
				}
			} 
			return true;
		}

		public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
		{
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out errorcode, bRequareByteOrder ) )
				return false;
			if( !userKey.Load( stream, bRequareByteOrder ) )
				return false;
			if( !userTutorialInfo.Load( stream, bRequareByteOrder ) )
				return false;

			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection(  );
			if(!this.SaveJSON( Json_root ))
				return "{}";
			return Json_root.ToString(  );
		}

		public bool SaveJSON( JsonObjectCollection Json_root )
		{
			Json_root.Add(new JsonNumericValue( "seqKey", (Int64)seqKey ));
			// Widened to Int64 so the unsigned value is written unchanged.
			Json_root.Add(new JsonNumericValue( "errorcode", (Int64)errorcode ));
			JsonObjectCollection userKey_col = new JsonObjectCollection("userKey");
			if( !userKey.SaveJSON( userKey_col ) )
				return false;
			Json_root.Add( userKey_col );
			JsonObjectCollection userTutorialInfo_col = new JsonObjectCollection("userTutorialInfo");
			if( !userTutorialInfo.SaveJSON( userTutorialInfo_col ) )
				return false;
			Json_root.Add( userTutorialInfo_col );
			return true;
		}

	}
}
