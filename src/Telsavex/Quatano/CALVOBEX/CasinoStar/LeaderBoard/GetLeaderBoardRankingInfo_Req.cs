/*
 * Defines a request message with a sequence key, a user key, the strings category, period and
 * type, and the ints startRankIndex, getCnt and requestType, and converts it to and from a binary
 * stream and to JSON. Unlike the responses, it carries no error code. Save writes the fields in
 * declaration order and then a one-byte optional count. Load reads them in that same order and
 * skips any optional fields it finds. GetLength mirrors Save, and the WithoutOptional pair drops
 * the trailing count byte, so each writer must be matched with its own reader.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
namespace Telsavex.Quatano.CALVOBEX.CasinoStar.LeaderBoard
{
	public class GetLeaderBoardRankingInfo_Req : IDarMsg
	{
		public uint seqKey;
		public UserKey userKey = new UserKey();
		public string category;
		public string period;
		public string type;
		public int startRankIndex;
		public int getCnt;
		public int requestType;
		/// <summary>
		/// This is static and shared by all instances; GetMessageId and GetMessageName return these
		/// values.
		/// </summary>
		public static uint msgid_ = 3675468461;
		public static string msgname_ = "CALVOBEX::CasinoStar::LeaderBoard::GetLeaderBoardRankingInfo_Req";
		public GetLeaderBoardRankingInfo_Req()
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
		/// Leaves userKey untouched; Clear is the method that also resets the user key.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			category = string.Empty;
			period = string.Empty;
			type = string.Empty;
			startRankIndex = 0;
			getCnt = 0;
			requestType = 0;
		}
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			category = string.Empty;
			period = string.Empty;
			type = string.Empty;
			startRankIndex = 0;
			getCnt = 0;
			requestType = 0;
		}
		/// <summary>
		/// Returns a blank instance built by the constructor, which runs Init, and not a copy of
		/// this request.
		/// </summary>
		public IDarMsg NewInstance()
		{
			IDarMsg pMessage = new GetLeaderBoardRankingInfo_Req();
			return pMessage;
		}
		/// <summary>
		/// With all three strings empty the total is 4 + userKey + 3 × 4 + 3 × 4 + 1, which is 29
		/// bytes plus userKey.GetLength().
		/// </summary>
		public int GetLength()
		{
			int Length = 0;
			Length += sizeof( uint );
			Length += userKey.GetLength();
			// Each string takes a four-byte length prefix followed by its encoded bytes.
			Length += sizeof( int );
			Length += StreamHelper.defaultEncoder_.GetByteCount( category );
			Length += sizeof( int );
			Length += StreamHelper.defaultEncoder_.GetByteCount( period );
			Length += sizeof( int );
			Length += StreamHelper.defaultEncoder_.GetByteCount( type );
			// These three ints are startRankIndex, getCnt and requestType, at four bytes each.
			Length += sizeof( int );
			Length += sizeof( int );
			Length += sizeof( int );
			Length += sizeof( byte );
			return Length;
		}
		/// <summary>
		/// Returns false only when userKey.Save fails, and anything written before that point stays
		/// in the stream.
		/// </summary>
		public bool Save( BinaryWriter stream )
		{
			StreamHelper.Save( stream, seqKey );
			if( userKey.Save( stream ) == false )
			{
				return false;
			}
			StreamHelper.Save( stream, category );
			StreamHelper.Save( stream, period );
			StreamHelper.Save( stream, type );
			// No range check is made here, so zero or negative values of startRankIndex and getCnt
			// are written as they are.
			StreamHelper.Save( stream, startRankIndex );
			StreamHelper.Save( stream, getCnt );
			StreamHelper.Save( stream, requestType );
			// The request defines no optional fields, so a zero count is always written.
			byte optionalCount = 0;
			StreamHelper.Save( stream, optionalCount );
			return true;
		}
		public bool SaveWithoutOptional( BinaryWriter stream )
		{
			StreamHelper.Save( stream, seqKey );
			if( userKey.Save( stream ) == false )
			{
				return false;
			}
			StreamHelper.Save( stream, category );
			StreamHelper.Save( stream, period );
			StreamHelper.Save( stream, type );
			StreamHelper.Save( stream, startRankIndex );
			StreamHelper.Save( stream, getCnt );
			StreamHelper.Save( stream, requestType );
			return true;
		}
		/// <summary>
		/// The read order must match Save exactly, because the fields carry no tags and one field
		/// out of place shifts every later field.
		/// </summary>
		public bool Load( BinaryReader stream, bool bRequareByteOrder )
		{
			if( StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) == false )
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
			if( StreamHelper.Load( stream, out period, bRequareByteOrder ) == false )
			{
				return false;
			}
			if( StreamHelper.Load( stream, out type, bRequareByteOrder ) == false )
			{
				return false;
			}
			if( StreamHelper.Load( stream, out startRankIndex, bRequareByteOrder ) == false )
			{
				return false;
			}
			if( StreamHelper.Load( stream, out getCnt, bRequareByteOrder ) == false )
			{
				return false;
			}
			if( StreamHelper.Load( stream, out requestType, bRequareByteOrder ) == false )
			{
				return false;
			}
			byte optionalCount = 0;
			if( StreamHelper.Load( stream, out optionalCount, bRequareByteOrder ) == false )
			{
				return false;
			}
			// Each optional field is read past and dropped; none of them changes this request's
			// fields.
			for( uint i=0; i < optionalCount; ++i )
			{
				ushort tempHeader = 0;
				if( StreamHelper.Load( stream, out tempHeader, bRequareByteOrder ) == false )
				{
					return false;
				}
				// The low three bits choose the payload size. For example, a header of 0x0013
				// masks to 3, so eight bytes are skipped.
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
					// For type 4, an int length is read first and that many bytes are then
					// skipped.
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
		/// Pairs with SaveWithoutOptional; it never reads the optional count byte.
		/// </summary>
		public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
		{
			if( StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) == false )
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
			if( StreamHelper.Load( stream, out period, bRequareByteOrder ) == false )
			{
				return false;
			}
			if( StreamHelper.Load( stream, out type, bRequareByteOrder ) == false )
			{
				return false;
			}
			if( StreamHelper.Load( stream, out startRankIndex, bRequareByteOrder ) == false )
			{
				return false;
			}
			if( StreamHelper.Load( stream, out getCnt, bRequareByteOrder ) == false )
			{
				return false;
			}
			if( StreamHelper.Load( stream, out requestType, bRequareByteOrder ) == false )
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Falls back to "{}" if building the JSON object fails part way.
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
			JsonObjectCollection Json_userKey = new JsonObjectCollection( "userKey" );
			if( userKey.SaveJSON( Json_userKey ) == false )
			{
				return false;
			}
			Json_root.Add( Json_userKey );
			Json_root.Add( new JsonStringValue( "category", category ) );
			Json_root.Add( new JsonStringValue( "period", period ) );
			Json_root.Add( new JsonStringValue( "type", type ) );
			// The ints are written as JSON numbers under their own field names.
			Json_root.Add( new JsonNumericValue( "startRankIndex", startRankIndex ) );
			Json_root.Add( new JsonNumericValue( "getCnt", getCnt ) );
			Json_root.Add( new JsonNumericValue( "requestType", requestType ) );
			return true;
		}
	}
}
