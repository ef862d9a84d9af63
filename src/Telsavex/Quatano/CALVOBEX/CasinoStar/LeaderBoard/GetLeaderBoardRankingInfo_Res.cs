/*
 * Defines a response message with a sequence key, an error code, a user key, the strings category,
 * period and type, a nested rankerInfo and a nested promotionInfoList, and converts it to and from
 * a binary stream and to JSON. Save writes the scalars and strings, then asks each nested object
 * to write itself, then adds a zero optional count. Load reads the data back in the same order and
 * skips optional fields using their size headers. GetLength adds the nested lengths to the fixed
 * sizes, and the WithoutOptional methods use the same layout minus the final count byte.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
namespace Telsavex.Quatano.CALVOBEX.CasinoStar.LeaderBoard
{
	public class GetLeaderBoardRankingInfo_Res : IDarMsg
	{
		public uint seqKey;
		public uint errorcode;
		public UserKey userKey = new UserKey();
		public string category;
		public string period;
		public string type;
		public Info rankerInfo = new Info();
		public PromotionInfoList promotionInfoList = new PromotionInfoList();
		/// <summary>
		/// This is static, so every instance gives the same message id and name.
		/// </summary>
		public static uint msgid_ = 812954428;
		public static string msgname_ = "CALVOBEX::CasinoStar::LeaderBoard::GetLeaderBoardRankingInfo_Res";
		public GetLeaderBoardRankingInfo_Res()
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
		/// Resets the scalars and strings only; userKey, rankerInfo and promotionInfoList are reset
		/// by Clear.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorcode = 0;
			category = string.Empty;
			period = string.Empty;
			type = string.Empty;
		}
		/// <summary>
		/// Empties the nested objects through their own Clear methods, so a reused message starts
		/// empty before Load.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			category = string.Empty;
			period = string.Empty;
			type = string.Empty;
			rankerInfo.Clear();
			promotionInfoList.Clear();
		}
		/// <summary>
		/// Gives a newly built, initialised message rather than a copy of this one.
		/// </summary>
		public IDarMsg NewInstance()
		{
			IDarMsg pMessage = new GetLeaderBoardRankingInfo_Res();
			return pMessage;
		}
		/// <summary>
		/// With empty strings the total is 4 + 4 + userKey + 3 × 4 + rankerInfo + promotionInfoList
		/// + 1, which is 21 bytes plus the three nested lengths.
		/// </summary>
		public int GetLength()
		{
			int Length = 0;
			Length += sizeof( uint );
			Length += sizeof( uint );
			Length += userKey.GetLength();
			// Each string is counted as a four-byte length prefix plus its encoded bytes.
			Length += sizeof( int );
			Length += StreamHelper.defaultEncoder_.GetByteCount( category );
			Length += sizeof( int );
			Length += StreamHelper.defaultEncoder_.GetByteCount( period );
			Length += sizeof( int );
			Length += StreamHelper.defaultEncoder_.GetByteCount( type );
			// The nested lengths come from the nested types, so a change to their layout changes
			// this total too.
			Length += rankerInfo.GetLength();
			Length += promotionInfoList.GetLength();
			Length += sizeof( byte );
			return Length;
		}
		/// <summary>
		/// Stops at the first nested Save that fails and returns false, and the bytes already
		/// written stay in the stream.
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
			StreamHelper.Save( stream, period );
			StreamHelper.Save( stream, type );
			if( rankerInfo.Save( stream ) == false )
			{
				return false;
			}
			if( promotionInfoList.Save( stream ) == false )
			{
				return false;
			}
			// This message declares no optional fields, so the count is always zero.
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
			StreamHelper.Save( stream, period );
			StreamHelper.Save( stream, type );
			if( rankerInfo.Save( stream ) == false )
			{
				return false;
			}
			if( promotionInfoList.Save( stream ) == false )
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// The nested objects are loaded in place into the existing instances, so call Clear first
		/// when reusing a message.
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
			if( StreamHelper.Load( stream, out period, bRequareByteOrder ) == false )
			{
				return false;
			}
			if( StreamHelper.Load( stream, out type, bRequareByteOrder ) == false )
			{
				return false;
			}
			if( rankerInfo.Load( stream, bRequareByteOrder ) == false )
			{
				return false;
			}
			if( promotionInfoList.Load( stream, bRequareByteOrder ) == false )
			{
				return false;
			}
			byte optionalCount = 0;
			if( StreamHelper.Load( stream, out optionalCount, bRequareByteOrder ) == false )
			{
				return false;
			}
			// Optional fields are read past and dropped, so a sender can append fields that this
			// reader does not know about.
			for( uint i=0; i < optionalCount; ++i )
			{
				ushort tempHeader = 0;
				if( StreamHelper.Load( stream, out tempHeader, bRequareByteOrder ) == false )
				{
					return false;
				}
				// The low three bits of the header select the payload size. For example, 0x0009
				// masks to 1, so two bytes are skipped.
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
					// Type 4 stores its payload length as an int just before the payload.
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
		/// Reads only what SaveWithoutOptional writes, with no trailing optional count.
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
			if( StreamHelper.Load( stream, out period, bRequareByteOrder ) == false )
			{
				return false;
			}
			if( StreamHelper.Load( stream, out type, bRequareByteOrder ) == false )
			{
				return false;
			}
			if( rankerInfo.Load( stream, bRequareByteOrder ) == false )
			{
				return false;
			}
			if( promotionInfoList.Load( stream, bRequareByteOrder ) == false )
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Returns "{}" if the user key or either nested object fails to produce JSON.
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
			Json_root.Add( new JsonStringValue( "period", period ) );
			Json_root.Add( new JsonStringValue( "type", type ) );
			// Each nested object becomes a named JSON object under its field name.
			JsonObjectCollection Json_rankerInfo = new JsonObjectCollection( "rankerInfo" );
			if( rankerInfo.SaveJSON( Json_rankerInfo ) == false )
			{
				return false;
			}
			Json_root.Add( Json_rankerInfo );
			JsonObjectCollection Json_promotionInfoList = new JsonObjectCollection( "promotionInfoList" );
			if( promotionInfoList.SaveJSON( Json_promotionInfoList ) == false )
			{
				return false;
			}
			Json_root.Add( Json_promotionInfoList );
			return true;
		}
	}
}
