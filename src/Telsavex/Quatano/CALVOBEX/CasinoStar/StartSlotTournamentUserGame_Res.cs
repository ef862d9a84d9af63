/*
 * Holds the reply to starting a slot tournament game and converts it between fields, a binary
 * stream and a JSON tree. Save writes seqKey, errorcode, userKey, gameUid, credits and result in
 * that order, then a zero count of optional entries. Load reads in the same order, so the two must
 * change together. GetLength predicts the size of Save's output, and the WithoutOptional pair both
 * leave out the trailing count byte.
 */
using System;
using System.Xml.Serialization;
using System.Net.Json;
using System.IO;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class StartSlotTournamentUserGame_Res : IDarMsg
	{
		/// <summary>
		/// Per-type id and name returned by GetMessageId and GetMessageName, so every instance
		/// reports the same values.
		/// </summary>
		public static uint msgid_ = 774039479U;
		public static string msgname_ = "CALVOBEX::CasinoStar::StartSlotTournamentUserGame_Res";
		public uint seqKey;
		public uint errorcode;
		public long gameUid;
		public long credits;
		/// <summary>
		/// Nested objects are built here rather than in Init, so Init leaves them untouched while
		/// Clear resets them too.
		/// </summary>
		public UserKey userKey = new UserKey(  );
		public StartSlotTournamentUserGameResult result = new StartSlotTournamentUserGameResult(  );
		public StartSlotTournamentUserGame_Res()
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
			gameUid = 0;
			credits = 0;
		}

		public void Clear(  )
		{
			seqKey = 0U;
			errorcode = 0U;
			userKey.Clear(  );
			gameUid = 0;
			credits = 0;
			result.Clear(  );
		}

		public IDarMsg NewInstance()
		{
			return new StartSlotTournamentUserGame_Res();
		}

		/// <summary>
		/// Sums the widths Save writes: 4+4+8+8 fixed bytes plus the count byte make 25, plus what
		/// userKey and result report. It is one byte more than SaveWithoutOptional writes.
		/// </summary>
		public int GetLength(  )
		{
			int total =  0 ;

			total += 4;	// seqKey
			total += 4;	// errorcode
			total += userKey.GetLength();	// userKey
			total += 8;	// gameUid
			total += 8;	// credits
			total += result.GetLength(  );
		
			total += 1;	// optional value
			return total;
		}

		public bool Save( BinaryWriter stream )
		{
			StreamHelper.Save( stream, seqKey );
			StreamHelper.Save( stream, errorcode );
			if( !userKey.Save( stream ) )
				return false;
			StreamHelper.Save( stream, gameUid );
			StreamHelper.Save( stream, credits );
			if( !result.Save( stream ) )
				return false;
			// The count is always zero here, so Load's skip loop never runs on data this class
			// wrote.
			byte optional = 0;
			StreamHelper.Save( stream, optional );
			return true;
		}

		public bool SaveWithoutOptional( BinaryWriter stream )
		{
			StreamHelper.Save( stream, seqKey );
			StreamHelper.Save( stream, errorcode );
			if( !userKey.Save( stream ) )
				return false;
			StreamHelper.Save( stream, gameUid );
			StreamHelper.Save( stream, credits );
			if( !result.Save( stream ) )
				return false;
			return true;
		}

		/// <summary>
		/// Fields are read in Save's order, and the first failed read returns false, leaving
		/// earlier fields already overwritten.
		/// </summary>
		public bool Load( BinaryReader stream , bool bRequareByteOrder)
		{
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out errorcode, bRequareByteOrder ) )
				return false;
			if( !userKey.Load( stream, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out gameUid, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out credits, bRequareByteOrder ) )
				return false;
			if( !result.Load( stream, bRequareByteOrder ) )
				return false;

			byte optional;
			if(!StreamHelper.Load(stream, out optional, bRequareByteOrder))
				return false;
			// Passes over optional entries this class does not read. The low three bits of each
			// ushort id pick the payload width, so uid 0x0A masks to 2 and skips 4 bytes, while 4
			// reads an int length and skips that many.
			for( uint index = 0; index < optional; ++index )
			{
				ushort uid;
				if( !StreamHelper.Load( stream, out uid, bRequareByteOrder ) )
					return false;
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
			if( !StreamHelper.Load( stream, out gameUid, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out credits, bRequareByteOrder ) )
				return false;
			if( !result.Load( stream, bRequareByteOrder ) )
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
			// The uint fields widen to Int64 so values above int.MaxValue stay positive.
			Json_root.Add(new JsonNumericValue( "seqKey", (Int64)seqKey ));
			Json_root.Add(new JsonNumericValue( "errorcode", (Int64)errorcode ));
			JsonObjectCollection userKey_col = new JsonObjectCollection("userKey");
			if( !userKey.SaveJSON( userKey_col ) )
				return false;
			Json_root.Add( userKey_col );
			// 64-bit fields go in as decimal strings, which keeps them exact for JSON readers that
			// hold numbers as doubles.
			Json_root.Add(new JsonStringValue( "gameUid", gameUid.ToString() ));
			Json_root.Add(new JsonStringValue( "credits", credits.ToString() ));
			JsonObjectCollection result_col = new JsonObjectCollection("result");
			if( !result.SaveJSON( result_col ) )
				return false;
			Json_root.Add( result_col );
			return true;
		}

	}
}
