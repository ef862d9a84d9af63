/*
 * Carries a request to start a user's tutorial, made up of a seqKey, the user's key and the
 * tutorial info, and moves it between fields, a binary stream and JSON. Save and Load share one
 * field order and end with the optional-entry count byte, which Save always writes as zero.
 * SaveWithoutOptional and LoadWithoutOptional stop before that byte and must be paired with each
 * other. ToString renders the SaveJSON tree.
 */
using System;
using System.Xml.Serialization;
using System.Net.Json;
using System.IO;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class StartUserTutorialInfo_Req : IDarMsg
	{
		public static uint msgid_ = 2202665391U;
		public static string msgname_ = "CALVOBEX::CasinoStar::StartUserTutorialInfo_Req";
		public uint seqKey;
		/// <summary>
		/// Created once with the object, and Init resets only seqKey, so Clear is the method that
		/// empties these too.
		/// </summary>
		public UserKey userKey = new UserKey(  );
		public UserTutorialInfo userTutorialInfo = new UserTutorialInfo(  );
		public StartUserTutorialInfo_Req()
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
		}

		public void Clear(  )
		{
			seqKey = 0U;
			userKey.Clear(  );
			userTutorialInfo.Clear(  );
		}

		public IDarMsg NewInstance()
		{
			return new StartUserTutorialInfo_Req();
		}

		/// <summary>
		/// Four bytes for seqKey and one for the optional count give 5 plus the two nested lengths.
		/// This measures Save, not SaveWithoutOptional.
		/// </summary>
		public int GetLength(  )
		{
			int total =  0 ;

			total += 4;	// seqKey
			total += userKey.GetLength();	// userKey
			total += userTutorialInfo.GetLength();	// userTutorialInfo
			total += 1;	// optional value
			return total;
		}

		public bool Save( BinaryWriter stream )
		{
			StreamHelper.Save( stream, seqKey );
			if( !userKey.Save( stream ) )
				return false;
			if( !userTutorialInfo.Save( stream ) )
				return false;
			byte optional = 0;
			StreamHelper.Save( stream, optional );
			return true;
		}

		public bool SaveWithoutOptional( BinaryWriter stream )
		{
			StreamHelper.Save( stream, seqKey );
			if( !userKey.Save( stream ) )
				return false;
			if( !userTutorialInfo.Save( stream ) )
				return false;
			return true;
		}

		/// <summary>
		/// bRequareByteOrder is passed unchanged to every field and nested Load, so the whole
		/// message is read under one setting.
		/// </summary>
		public bool Load( BinaryReader stream , bool bRequareByteOrder)
		{
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) )
				return false;
			if( !userKey.Load( stream, bRequareByteOrder ) )
				return false;
			if( !userTutorialInfo.Load( stream, bRequareByteOrder ) )
				return false;

			byte optional;
			if(!StreamHelper.Load(stream, out optional, bRequareByteOrder))
				return false;
			for( uint index = 0; index < optional; ++index )
			{
				ushort uid;
				if( !StreamHelper.Load( stream, out uid, bRequareByteOrder ) )
					return false;
				// Only the low three bits choose the payload width, and the higher bits of uid do
				// not change how much is skipped.
				ushort realId = (ushort)(uid & 0x7);
				if( realId == 0 ) StreamHelper.Skip( stream, 1);
				else if( realId == 1 ) StreamHelper.Skip( stream, 2);
				else if( realId == 2 ) StreamHelper.Skip( stream, 4);
				else if( realId == 3 ) StreamHelper.Skip( stream, 8);
				else if( realId == 4 ) {
					int length;
					if(!StreamHelper.Load(stream, out length, bRequareByteOrder))
						return false;
					// A length-prefixed entry, where the int just read sets how many bytes Skip
					// passes over.
					StreamHelper.Skip( stream, length);
				}
			} 
			return true;
		}

		public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
		{
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) )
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
			// If a nested SaveJSON fails, the partial tree is dropped and the text is just an
			// empty object.
			if(!this.SaveJSON( Json_root ))
				return "{}";
			return Json_root.ToString(  );
		}

		public bool SaveJSON( JsonObjectCollection Json_root )
		{
			Json_root.Add(new JsonNumericValue( "seqKey", (Int64)seqKey ));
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
