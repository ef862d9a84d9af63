/*
 * Defines three IDarMsg messages that share one binary layout. Save writes the required fields
 * through StreamHelper in a fixed order, then a one-byte optional-field count that is always zero.
 * Load reads the fields back in the same order, reads that count, and steps over each optional
 * entry using a size code taken from its tag. The WithoutOptional pair reads and writes only the
 * required fields, with no count byte. GetLength predicts how many bytes Save writes, and ToString
 * renders the fields through SaveJSON.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.FBCommon;

namespace Telsavex.Quatano.FBCommon.Room
{
	/// <summary>
	/// Holds one player's uid, credits and score as three 64-bit values.
	/// </summary>
	public class _TournamentGameResult : IDarMsg {
		public long llPlayerUid;
		public long llCredits;
		public long llScore;
		public _TournamentGameResult() {
			Init();
		}
		public uint GetMessageId(){ return msgid_; }
		public string GetMessageName(){ return msgname_; }

		public void Init()
		{
			llPlayerUid = 0;
			llCredits = 0;
			llScore = 0;
		}

		public void Clear()
		{
			llPlayerUid = 0;
			llCredits = 0;
			llScore = 0;
		}

		public IDarMsg NewInstance()
		{
			return new _TournamentGameResult();
		}
		/// <summary>
		/// Adds up field widths in the order they are written: three 8-byte longs plus the 1-byte
		/// count, 25 in all. This must match Save, and SaveWithoutOptional writes one byte less.
		/// </summary>
		public int GetLength()
		{
			int iLength = 0;

			////////////////// 필수 필드 //////////////////

			// llPlayerUid
			iLength += 8;

			// llCredits
			iLength += 8;

			// llScore
			iLength += 8;

			// 옵셔널 필드 길이
			// 바이트
			iLength += 1;

			return iLength;
		}

		/// <summary>
		/// Writes the fields in the order Load reads them, then a zero count byte, so the reader's
		/// optional loop runs no times. Reordering any write here breaks every reader of this
		/// message.
		/// </summary>
		public bool Save( BinaryWriter stream )
		{
			// llPlayerUid    
			StreamHelper.Save( stream, llPlayerUid );

			// llCredits    
			StreamHelper.Save( stream, llCredits );

			// llScore    
			StreamHelper.Save( stream, llScore );

			// 옵셔널 필드 존재 체크
			// 바이트 0000 0000
			byte	btExist = 0;

			// 옵셔널 필드 존재 여부 저장
			StreamHelper.Save( stream, btExist );

			return true;
		}

		/// <summary>
		/// Writes the same bytes as Save minus the trailing count byte. Pair it only with
		/// LoadWithoutOptional, because Load would take the next byte in the stream as the count.
		/// </summary>
		public bool SaveWithoutOptional( BinaryWriter stream )
		{
			// llPlayerUid    
			StreamHelper.Save( stream, llPlayerUid );

			// llCredits    
			StreamHelper.Save( stream, llCredits );

			// llScore    
			StreamHelper.Save( stream, llScore );

			return true;
		}

		/// <summary>
		/// Returns false at the first failed read. Any fields read before that point have already
		/// been overwritten.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// llPlayerUid	
			if( StreamHelper.Load( stream, out llPlayerUid, bRequareByteOrder ) == false ) { return false; }

			// llCredits	
			if( StreamHelper.Load( stream, out llCredits, bRequareByteOrder ) == false ) { return false; }

			// llScore	
			if( StreamHelper.Load( stream, out llScore, bRequareByteOrder ) == false ) { return false; }

			// 옵셔널 필드 존재 확인
			byte btExist = 0;
			// The count is a byte, so at most 255 optional entries can follow.
			if( StreamHelper.Load( stream, out btExist, bRequareByteOrder ) == false ) { return false; }

			// Optional Field Iteration
			for( uint _i=0; _i < btExist; _i++ )
			{
				// Optional Field Tag
				ushort uTag=0;
				// Each optional entry starts with a 16-bit tag whose low three bits give the size
				// of its payload. For example, tag 0x13 masks to 3, so 8 bytes are skipped.
				if( StreamHelper.Load( stream, out uTag, bRequareByteOrder ) == false ) { return false; }

				// Optional Field Type
				ushort uType = (ushort)(uTag & 0x7);

				// 1 바이트
				if( uType == 0 )
				{
					StreamHelper.Skip( stream, 1 );
				}
				// 2 바이트
				else if( uType == 1 )
				{
					StreamHelper.Skip( stream, 2 );
				}
				// 4 바이트
				else if( uType == 2 )
				{
					StreamHelper.Skip( stream, 4 );
				}
				// 8 바이트
				else if( uType == 3 )
				{
					StreamHelper.Skip( stream, 8 );
				}
				// 가변
				else if( uType == 4 )
				{
					// Code 4 means a variable-length payload: an int length is read and that many
					// bytes are skipped, as for tag 0x0C, which masks to 4. Codes 5 to 7 match no
					// branch, so only the tag is consumed for them.
					int iSkipLen=0;

					if( StreamHelper.Load( stream, out iSkipLen, bRequareByteOrder ) == false )
					{ 
						return false;
					}

					StreamHelper.Skip( stream, iSkipLen );
				}
			}

			return true;
		}

		/// <summary>
		/// Reads only the three longs, matching SaveWithoutOptional; no count byte is expected.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			// llPlayerUid	
			if( StreamHelper.Load( stream, out llPlayerUid, bRequareByteOrder ) == false ) { return false; }

			// llCredits	
			if( StreamHelper.Load( stream, out llCredits, bRequareByteOrder ) == false ) { return false; }

			// llScore	
			if( StreamHelper.Load( stream, out llScore, bRequareByteOrder ) == false ) { return false; }

			return true;
		}

		/// <summary>
		/// The "{}" fallback runs only if SaveJSON returns false, and the SaveJSON shown here
		/// always returns true.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection		json_root = new JsonObjectCollection();
			if( SaveJSON( json_root ) == false )
			{
				return "{}";
			}

			return json_root.ToString();
		}

		/// <summary>
		/// Each long is added as a JSON string of its decimal digits rather than as a number.
		/// </summary>
		public bool	SaveJSON( JsonObjectCollection Json_root )
		{
			Json_root.Add( new JsonStringValue( "llPlayerUid", llPlayerUid.ToString() ) );      
			Json_root.Add( new JsonStringValue( "llCredits", llCredits.ToString() ) );      
			Json_root.Add( new JsonStringValue( "llScore", llScore.ToString() ) );      
			return true;
		}

		/// <summary>
		/// Static id and name returned by GetMessageId and GetMessageName, shared by every
		/// instance.
		/// </summary>
		public static uint msgid_ = 167784460;
		public static string msgname_ = "FBCommon::Room::_TournamentGameResult";
	};

	/// <summary>
	/// Reply carrying a 4-byte result code, a player id string and a total buy-in amount.
	/// </summary>
	public class BuyinMoney_Ans : IDarMsg {
		public int eResult;
		public string strPlayerId;
		public long llTotalBuyinMoney;
		public BuyinMoney_Ans() {
			Init();
		}
		public uint GetMessageId(){ return msgid_; }
		public string GetMessageName(){ return msgname_; }

		/// <summary>
		/// Sets strPlayerId to an empty string rather than null, so GetLength always has a string
		/// to pass to GetByteCount. Clear resets it the same way.
		/// </summary>
		public void Init()
		{
			eResult = 0;
			strPlayerId = string.Empty;
			llTotalBuyinMoney = 0;
		}

		public void Clear()
		{
			eResult = 0;
			strPlayerId = string.Empty;
			llTotalBuyinMoney = 0;
		}

		public IDarMsg NewInstance()
		{
			return new BuyinMoney_Ans();
		}
		/// <summary>
		/// A string costs 4 bytes plus its size under StreamHelper.defaultEncoder_. For an id the
		/// encoder counts as 3 bytes, the total is 4+4+3+8+1 = 20.
		/// </summary>
		public int GetLength()
		{
			int iLength = 0;

			////////////////// 필수 필드 //////////////////

			// eResult
			iLength += 4;

			// strPlayerId
			iLength += 4;
			iLength += StreamHelper.defaultEncoder_.GetByteCount( strPlayerId );

			// llTotalBuyinMoney
			iLength += 8;

			// 옵셔널 필드 길이
			// 바이트
			iLength += 1;

			return iLength;
		}

		/// <summary>
		/// The string goes between the int and the long. Readers walk the same sequence, so moving
		/// it changes where every later field is read from.
		/// </summary>
		public bool Save( BinaryWriter stream )
		{
			// eResult    
			StreamHelper.Save( stream, eResult );

			// strPlayerId    
			StreamHelper.Save( stream, strPlayerId );

			// llTotalBuyinMoney    
			StreamHelper.Save( stream, llTotalBuyinMoney );

			// 옵셔널 필드 존재 체크
			// 바이트 0000 0000
			byte	btExist = 0;

			// 옵셔널 필드 존재 여부 저장
			StreamHelper.Save( stream, btExist );

			return true;
		}

		public bool SaveWithoutOptional( BinaryWriter stream )
		{
			// eResult    
			StreamHelper.Save( stream, eResult );

			// strPlayerId    
			StreamHelper.Save( stream, strPlayerId );

			// llTotalBuyinMoney    
			StreamHelper.Save( stream, llTotalBuyinMoney );

			return true;
		}

		/// <summary>
		/// Reads eResult, strPlayerId and llTotalBuyinMoney in Save's order before the count. A
		/// failure on the string stops reading before the amount is touched.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// eResult	
			if( StreamHelper.Load( stream, out eResult, bRequareByteOrder ) == false ) { return false; }

			// strPlayerId	
			if( StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder ) == false ) { return false; }

			// llTotalBuyinMoney	
			if( StreamHelper.Load( stream, out llTotalBuyinMoney, bRequareByteOrder ) == false ) { return false; }

			// 옵셔널 필드 존재 확인
			byte btExist = 0;
			if( StreamHelper.Load( stream, out btExist, bRequareByteOrder ) == false ) { return false; }

			// Optional Field Iteration
			for( uint _i=0; _i < btExist; _i++ )
			{
				// Optional Field Tag
				ushort uTag=0;
				if( StreamHelper.Load( stream, out uTag, bRequareByteOrder ) == false ) { return false; }

				// Optional Field Type
				ushort uType = (ushort)(uTag & 0x7);

				// 1 바이트
				if( uType == 0 )
				{
					StreamHelper.Skip( stream, 1 );
				}
				// 2 바이트
				else if( uType == 1 )
				{
					StreamHelper.Skip( stream, 2 );
				}
				// 4 바이트
				else if( uType == 2 )
				{
					StreamHelper.Skip( stream, 4 );
				}
				// 8 바이트
				else if( uType == 3 )
				{
					StreamHelper.Skip( stream, 8 );
				}
				// 가변
				else if( uType == 4 )
				{
					int iSkipLen=0;

					if( StreamHelper.Load( stream, out iSkipLen, bRequareByteOrder ) == false )
					{ 
						return false;
					}

					StreamHelper.Skip( stream, iSkipLen );
				}
			}

			return true;
		}

		/// <summary>
		/// Counterpart of SaveWithoutOptional; it stops after the amount and leaves any following
		/// byte unread.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			// eResult	
			if( StreamHelper.Load( stream, out eResult, bRequareByteOrder ) == false ) { return false; }

			// strPlayerId	
			if( StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder ) == false ) { return false; }

			// llTotalBuyinMoney	
			if( StreamHelper.Load( stream, out llTotalBuyinMoney, bRequareByteOrder ) == false ) { return false; }

			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection		json_root = new JsonObjectCollection();
			if( SaveJSON( json_root ) == false )
			{
				return "{}";
			}

			return json_root.ToString();
		}

		/// <summary>
		/// eResult is added as a JSON number, while llTotalBuyinMoney is added as a string of
		/// digits.
		/// </summary>
		public bool	SaveJSON( JsonObjectCollection Json_root )
		{
			Json_root.Add( new JsonNumericValue( "eResult", eResult ) );      
			Json_root.Add( new JsonStringValue( "strPlayerId", strPlayerId ) );      
			Json_root.Add( new JsonStringValue( "llTotalBuyinMoney", llTotalBuyinMoney.ToString() ) );      
			return true;
		}

		/// <summary>
		/// Like the other ids, it identifies this message type through GetMessageId.
		/// </summary>
		public static uint msgid_ = 3063052181;
		public static string msgname_ = "FBCommon::Room::BuyinMoney_Ans";
	};

	/// <summary>
	/// Request that names a player and a game and carries a total buy-in amount. Two strings come
	/// before the long.
	/// </summary>
	public class BuyinMoney_Req : IDarMsg {
		public string strPlayerId;
		public string strGameId;
		public long llTotalBuyinMoney;
		public BuyinMoney_Req() {
			Init();
		}
		public uint GetMessageId(){ return msgid_; }
		public string GetMessageName(){ return msgname_; }

		/// <summary>
		/// Both strings start empty rather than null, so GetLength can count them straight after
		/// construction.
		/// </summary>
		public void Init()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			llTotalBuyinMoney = 0;
		}

		public void Clear()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			llTotalBuyinMoney = 0;
		}

		public IDarMsg NewInstance()
		{
			return new BuyinMoney_Req();
		}
		/// <summary>
		/// With two strings the size is 4+4+8+1 = 17 plus both encoded lengths. For ids the encoder
		/// counts as 5 and 7 bytes, that gives 29.
		/// </summary>
		public int GetLength()
		{
			int iLength = 0;

			////////////////// 필수 필드 //////////////////

			// strPlayerId
			iLength += 4;
			iLength += StreamHelper.defaultEncoder_.GetByteCount( strPlayerId );

			// strGameId
			iLength += 4;
			iLength += StreamHelper.defaultEncoder_.GetByteCount( strGameId );

			// llTotalBuyinMoney
			iLength += 8;

			// 옵셔널 필드 길이
			// 바이트
			iLength += 1;

			return iLength;
		}

		/// <summary>
		/// strPlayerId is written before strGameId. Swapping them would still load without error,
		/// but the reader would get the two values exchanged.
		/// </summary>
		public bool Save( BinaryWriter stream )
		{
			// strPlayerId    
			StreamHelper.Save( stream, strPlayerId );

			// strGameId    
			StreamHelper.Save( stream, strGameId );

			// llTotalBuyinMoney    
			StreamHelper.Save( stream, llTotalBuyinMoney );

			// 옵셔널 필드 존재 체크
			// 바이트 0000 0000
			byte	btExist = 0;

			// 옵셔널 필드 존재 여부 저장
			StreamHelper.Save( stream, btExist );

			return true;
		}

		public bool SaveWithoutOptional( BinaryWriter stream )
		{
			// strPlayerId    
			StreamHelper.Save( stream, strPlayerId );

			// strGameId    
			StreamHelper.Save( stream, strGameId );

			// llTotalBuyinMoney    
			StreamHelper.Save( stream, llTotalBuyinMoney );

			return true;
		}

		/// <summary>
		/// The optional loop below is the same one the other two messages use; an entry with an
		/// unknown size code 5 to 7 costs only its tag.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// strPlayerId	
			if( StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder ) == false ) { return false; }

			// strGameId	
			if( StreamHelper.Load( stream, out strGameId, bRequareByteOrder ) == false ) { return false; }

			// llTotalBuyinMoney	
			if( StreamHelper.Load( stream, out llTotalBuyinMoney, bRequareByteOrder ) == false ) { return false; }

			// 옵셔널 필드 존재 확인
			byte btExist = 0;
			if( StreamHelper.Load( stream, out btExist, bRequareByteOrder ) == false ) { return false; }

			// Optional Field Iteration
			for( uint _i=0; _i < btExist; _i++ )
			{
				// Optional Field Tag
				ushort uTag=0;
				if( StreamHelper.Load( stream, out uTag, bRequareByteOrder ) == false ) { return false; }

				// Optional Field Type
				ushort uType = (ushort)(uTag & 0x7);

				// 1 바이트
				if( uType == 0 )
				{
					StreamHelper.Skip( stream, 1 );
				}
				// 2 바이트
				else if( uType == 1 )
				{
					StreamHelper.Skip( stream, 2 );
				}
				// 4 바이트
				else if( uType == 2 )
				{
					StreamHelper.Skip( stream, 4 );
				}
				// 8 바이트
				else if( uType == 3 )
				{
					StreamHelper.Skip( stream, 8 );
				}
				// 가변
				else if( uType == 4 )
				{
					int iSkipLen=0;

					if( StreamHelper.Load( stream, out iSkipLen, bRequareByteOrder ) == false )
					{ 
						return false;
					}

					StreamHelper.Skip( stream, iSkipLen );
				}
			}

			return true;
		}

		/// <summary>
		/// Reads the two strings and the amount with no count byte, matching SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			// strPlayerId	
			if( StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder ) == false ) { return false; }

			// strGameId	
			if( StreamHelper.Load( stream, out strGameId, bRequareByteOrder ) == false ) { return false; }

			// llTotalBuyinMoney	
			if( StreamHelper.Load( stream, out llTotalBuyinMoney, bRequareByteOrder ) == false ) { return false; }

			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection		json_root = new JsonObjectCollection();
			if( SaveJSON( json_root ) == false )
			{
				return "{}";
			}

			return json_root.ToString();
		}

		/// <summary>
		/// Both ids go in as strings, and the amount goes in as a string of digits like the other
		/// longs.
		/// </summary>
		public bool	SaveJSON( JsonObjectCollection Json_root )
		{
			Json_root.Add( new JsonStringValue( "strPlayerId", strPlayerId ) );      
			Json_root.Add( new JsonStringValue( "strGameId", strGameId ) );      
			Json_root.Add( new JsonStringValue( "llTotalBuyinMoney", llTotalBuyinMoney.ToString() ) );      
			return true;
		}

		public static uint msgid_ = 3528894398;
		public static string msgname_ = "FBCommon::Room::BuyinMoney_Req";
	};
}
