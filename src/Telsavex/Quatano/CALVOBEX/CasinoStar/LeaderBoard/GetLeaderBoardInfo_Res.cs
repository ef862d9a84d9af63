/*
 * Defines a response message with a sequence key, an error code, a user key, two strings and a
 * list of PromotionInfo entries, and converts it to and from a binary stream and to JSON. Save and
 * Load handle the fields in one fixed order, writing the list as an int count followed by each
 * entry, then a one-byte count of optional trailing fields. GetLength adds up the same fields in
 * the same order, so it gives the size of what Save writes. The WithoutOptional pair uses the same
 * layout without that trailing byte, and each side must be used only with its matching
 * counterpart.
 */
using System.IO;
using System.Collections.Generic;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
namespace Telsavex.Quatano.CALVOBEX.CasinoStar.LeaderBoard
{
	public class GetLeaderBoardInfo_Res : IDarMsg
	{
		public uint seqKey;
		public uint errorcode;
		public UserKey userKey = new UserKey();
		public string category;
		public string type;
		public List< PromotionInfo > rewardInfo = new List< PromotionInfo >();
		/// <summary>
		/// This is static, so every instance reports the same id through GetMessageId and the same
		/// name through GetMessageName.
		/// </summary>
		public static uint msgid_ = 2738221000;
		public static string msgname_ = "CALVOBEX::CasinoStar::LeaderBoard::GetLeaderBoardInfo_Res";
		public GetLeaderBoardInfo_Res()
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
		/// <summary>
		/// Resets only the scalar and string fields and leaves userKey and rewardInfo as they are,
		/// so use Clear to empty a message that is being reused.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorcode = 0;
			category = string.Empty;
			type = string.Empty;
		}
		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			category = string.Empty;
			type = string.Empty;
			rewardInfo.Clear();
		}
		/// <summary>
		/// Returns a fresh, initialised message rather than a copy, so none of this instance's
		/// field values carry over.
		/// </summary>
		public IDarMsg NewInstance()
		{
			IDarMsg pMessage = new GetLeaderBoardInfo_Res();
			return pMessage;
		}
		/// <summary>
		/// With empty strings and no rewards the total is 4 + 4 + userKey + 4 + 4 + 4 + 1, which is
		/// 21 bytes plus userKey.GetLength().
		/// </summary>
		public int GetLength()
		{
			int Length = 0;
			Length += sizeof( uint );
			Length += sizeof( uint );
			Length += userKey.GetLength();
			// Each string costs a four-byte length prefix plus its encoded byte count.
			Length += sizeof( int );
			Length += StreamHelper.defaultEncoder_.GetByteCount( category );
			Length += sizeof( int );
			Length += StreamHelper.defaultEncoder_.GetByteCount( type );
			// The list costs its four-byte count plus the length of every entry.
			Length += sizeof( int );
			for( int i0=0; i0 < rewardInfo.Count; ++i0 )
			{
				Length += rewardInfo[ i0 ].GetLength();
			}
			// The final byte is the optional-field count that Save writes; SaveWithoutOptional
			// leaves it out.
			Length += sizeof( byte );
			return Length;
		}
		/// <summary>
		/// If a nested Save returns false, the bytes already written stay in the stream, so the
		/// caller should throw away the partial output.
		/// </summary>
		public bool Save( BinaryWriter stream )
		{
			StreamHelper.Save( stream, seqKey );
			StreamHelper.Save( stream, errorcode );
			if( userKey.Save( stream ) == false )
			{
				return false;
			}
			StreamHelper.Save( stream, category );
			StreamHelper.Save( stream, type );
			int i0Count = rewardInfo.Count;
			StreamHelper.Save( stream, i0Count );
			for( int i0=0; i0 < i0Count; ++i0 )
			{
				if( rewardInfo[ i0 ].Save( stream ) == false )
				{
					return false;
				}
			}
			// This message has no optional fields, so the count written is always zero.
			byte optionalCount = 0;
			StreamHelper.Save( stream, optionalCount );
			return true;
		}
		public bool SaveWithoutOptional( BinaryWriter stream )
		{
			StreamHelper.Save( stream, seqKey );
			StreamHelper.Save( stream, errorcode );
			if( userKey.Save( stream ) == false )
			{
				return false;
			}
			StreamHelper.Save( stream, category );
			StreamHelper.Save( stream, type );
			int i0Count = rewardInfo.Count;
			StreamHelper.Save( stream, i0Count );
			for( int i0=0; i0 < i0Count; ++i0 )
			{
				if( rewardInfo[ i0 ].Save( stream ) == false )
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Decoded entries are appended to rewardInfo without emptying it first, so call Clear
		/// before loading into an instance that is being reused.
		/// </summary>
		public bool Load( BinaryReader stream, bool bRequareByteOrder )
		{
			if( StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) == false )
			{
				return false;
			}
			if( StreamHelper.Load( stream, out errorcode, bRequareByteOrder ) == false )
			{
				return false;
			}
			if( userKey.Load( stream, bRequareByteOrder ) == false )
			{
				return false;
			}
			if( StreamHelper.Load( stream, out category, bRequareByteOrder ) == false )
			{
				return false;
			}
			if( StreamHelper.Load( stream, out type, bRequareByteOrder ) == false )
			{
				return false;
			}
			int rewardInfoCount = 0;
			if( StreamHelper.Load( stream, out rewardInfoCount, bRequareByteOrder ) == false )
			{
				return false;
			}
			// A count of zero or less loads no entries.
			for( int i0=0; i0 < rewardInfoCount; ++i0 )
			{
				PromotionInfo _PromotionInfo = new PromotionInfo();
				if( _PromotionInfo.Load( stream, bRequareByteOrder ) == false )
				{
					return false;
				}
				rewardInfo.Add( _PromotionInfo );
			}
			byte optionalCount = 0;
			if( StreamHelper.Load( stream, out optionalCount, bRequareByteOrder ) == false )
			{
				return false;
			}
			// Optional fields are skipped, not stored. Each one starts with a ushort header whose
			// low three bits give the size of its payload.
			for( uint i=0; i < optionalCount; ++i )
			{
				ushort tempHeader = 0;
				if( StreamHelper.Load( stream, out tempHeader, bRequareByteOrder ) == false )
				{
					return false;
				}
				// For example, a header of 0x000A masks to 2, so four bytes are skipped.
				ushort HeaderType = (ushort)( ( tempHeader >> 0 ) & 0x0007 );
				if( HeaderType == 0x0000 )
				{
					StreamHelper.Skip( stream, 1 );
				}
				else if( HeaderType == 0x0001 )
				{
					StreamHelper.Skip( stream, 2 );
				}
				else if( HeaderType == 0x0002 )
				{
					StreamHelper.Skip( stream, 4 );
				}
				else if( HeaderType == 0x0003 )
				{
					StreamHelper.Skip( stream, 8 );
				}
				else if( HeaderType == 0x0004 )
				{
					// Type 4 has a variable length, and an int size comes before its payload.
					int sizeToSkip = 0;
					if( StreamHelper.Load( stream, out sizeToSkip, bRequareByteOrder ) == false )
					{
						return false;
					}
					StreamHelper.Skip( stream, sizeToSkip );
				}
			}
			return true;
		}
		/// <summary>
		/// Use this only on output from SaveWithoutOptional; reading Save output with it leaves the
		/// optional count byte unread in the stream.
		/// </summary>
		public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
		{
			if( StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) == false )
			{
				return false;
			}
			if( StreamHelper.Load( stream, out errorcode, bRequareByteOrder ) == false )
			{
				return false;
			}
			if( userKey.Load( stream, bRequareByteOrder ) == false )
			{
				return false;
			}
			if( StreamHelper.Load( stream, out category, bRequareByteOrder ) == false )
			{
				return false;
			}
			if( StreamHelper.Load( stream, out type, bRequareByteOrder ) == false )
			{
				return false;
			}
			int rewardInfoCount = 0;
			if( StreamHelper.Load( stream, out rewardInfoCount, bRequareByteOrder ) == false )
			{
				return false;
			}
			for( int i0=0; i0 < rewardInfoCount; ++i0 )
			{
				PromotionInfo _PromotionInfo = new PromotionInfo();
				if( _PromotionInfo.Load( stream, bRequareByteOrder ) == false )
				{
					return false;
				}
				rewardInfo.Add( _PromotionInfo );
			}
			return true;
		}
		/// <summary>
		/// Returns "{}" when any nested SaveJSON fails, which discards any entries SaveJSON had
		/// already added.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();
			if( SaveJSON( json_root ) == false )
			{
				return "{}";
			}
			return json_root.ToString();
		}
		public bool SaveJSON( JsonObjectCollection Json_root )
		{
			Json_root.Add( new JsonNumericValue( "seqKey", seqKey ) );
			Json_root.Add( new JsonNumericValue( "errorcode", errorcode ) );
			JsonObjectCollection Json_userKey = new JsonObjectCollection( "userKey" );
			if( userKey.SaveJSON( Json_userKey ) == false )
			{
				return false;
			}
			Json_root.Add( Json_userKey );
			Json_root.Add( new JsonStringValue( "category", category ) );
			Json_root.Add( new JsonStringValue( "type", type ) );
			// The rewards become a JSON array with one object per entry, in list order.
			JsonArrayCollection Json_rewardInfo = new JsonArrayCollection( "rewardInfo" );
			for( int i=0; i<rewardInfo.Count; ++i )
			{
				JsonObjectCollection Json_PromotionInfo = new JsonObjectCollection();
				if( rewardInfo[ i ].SaveJSON( Json_PromotionInfo ) == false )
				{
					return false;
				}
				Json_rewardInfo.Add( Json_PromotionInfo );
			}
			Json_root.Add( Json_rewardInfo );
			return true;
		}
	}
}
