/*
 * Three message types carry seat, hand, card, ranking and bet data, and each converts between its
 * public fields and a binary stream or a JSON object. The binary form is the fields in declared
 * order, with every list written as an int count followed by its elements. Save ends with a byte
 * counting optional entries, which it always writes as zero. Load reads the same order and then
 * steps over any optional entries it finds, so a stream with extra tagged data still parses. The
 * WithoutOptional pair writes and reads the same bytes minus that trailing count, GetLength
 * predicts the size Save produces, and ToString renders what SaveJSON builds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Blackjack.Room
{
	/// <summary>
	/// Holds a seat id, a hand id, two int lists and a list of nested _BettingPlayerInfo records;
	/// it saves, loads and renders those records by calling each record's own Save, Load and
	/// SaveJSON in list order.
	/// </summary>
	public class _HandsInfo : IDarMsg
	{
		/// <summary>
		/// GetMessageId returns this identifier and GetMessageName returns the name below; both are
		/// public mutable statics, so assigning them changes what every instance reports.
		/// </summary>
		public static uint msgid_ = 111782537;
		public static string msgname_ = "Blackjack::Room::_HandsInfo";
		public uint nSeatId;
		public uint nHandsId;
		public List<int> lstCards = new List<int>();
		public List<int> lstHandRanking = new List<int>();
		public List<_BettingPlayerInfo> lstBettingPlayerInfo = new List<_BettingPlayerInfo>();

		/// <summary>
		/// Running Init here gives a new instance zero ids and empty lists.
		/// </summary>
		public _HandsInfo()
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
		/// Resets the ids and the two int lists but leaves lstBettingPlayerInfo untouched; in the
		/// constructor that list is already empty from its initializer.
		/// </summary>
		public void Init()
		{
			nSeatId = 0;
			nHandsId = 0;
			lstCards.Clear();
			lstHandRanking.Clear();
		}
		/// <summary>
		/// Unlike Init, this also empties lstBettingPlayerInfo; Load appends to every list, so
		/// clear an instance before loading into it a second time.
		/// </summary>
		public void Clear()
		{
			nSeatId = 0;
			nHandsId = 0;
			lstCards.Clear();
			lstHandRanking.Clear();
			lstBettingPlayerInfo.Clear();
		}
		/// <summary>
		/// The new instance comes from the constructor, so it starts from Init's defaults rather
		/// than copying this one.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new _HandsInfo();
		}
		/// <summary>
		/// Sums the bytes Save writes; for example, 2 cards, 1 ranking and no player records give 4
		/// + 4 + (4 + 8) + (4 + 4) + 4 + 1 = 33.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += sizeof( uint );
			length += sizeof( uint );
			length += sizeof( int );
			length += (int)( lstCards.Count *  sizeof( int ) );
			length += sizeof( int );
			length += (int)( lstHandRanking.Count *  sizeof( int ) );
			length += sizeof( int );
			// Each nested record reports its own size, so this total is only as accurate as
			// _BettingPlayerInfo.GetLength.
			for( int n = 0; n < lstBettingPlayerInfo.Count; ++n )
			{
				length += lstBettingPlayerInfo[n].GetLength();
			}
			// The trailing optional-count byte is counted here, so the result matches Save;
			// SaveWithoutOptional writes one byte fewer.
			length += sizeof( byte );
			return length;
		}
		/// <summary>
		/// Writes fields in the fixed order Load expects; it returns false only when a nested
		/// record's Save fails, and by then the earlier fields are already in the stream.
		/// </summary>
		public bool Save( BinaryWriter stream )
		{
			StreamHelper.Save( stream, nSeatId );
			StreamHelper.Save( stream, nHandsId );
			StreamHelper.Save( stream, lstCards.Count );
			for( int n = 0; n < lstCards.Count; ++n )
			{
				StreamHelper.Save( stream, lstCards[n] );
			}
			StreamHelper.Save( stream, lstHandRanking.Count );
			for( int n = 0; n < lstHandRanking.Count; ++n )
			{
				StreamHelper.Save( stream, lstHandRanking[n] );
			}
			int lstBettingPlayerInfoCount = lstBettingPlayerInfo.Count;
			// The count is written before the records so Load knows how many nested records to
			// read back.
			StreamHelper.Save( stream, lstBettingPlayerInfoCount );
			for( int n = 0; n < lstBettingPlayerInfoCount; ++n )
			{
				if( !lstBettingPlayerInfo[n].Save( stream ) ) return false;
			}
			// No optional entries are ever written, but the zero count must still be present
			// because Load always reads this byte.
			byte opt_num = 0;
			StreamHelper.Save( stream, opt_num );
			return true;
		}
		/// <summary>
		/// Produces the same layout as Save without the trailing count byte, and must be read back
		/// with LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional( BinaryWriter stream )
		{
			StreamHelper.Save( stream, nSeatId );
			StreamHelper.Save( stream, nHandsId );
			StreamHelper.Save( stream, lstCards.Count );
			for( int n = 0; n < lstCards.Count; ++n )
			{
				StreamHelper.Save( stream, lstCards[n] );
			}
			StreamHelper.Save( stream, lstHandRanking.Count );
			for( int n = 0; n < lstHandRanking.Count; ++n )
			{
				StreamHelper.Save( stream, lstHandRanking[n] );
			}
			int lstBettingPlayerInfoCount = lstBettingPlayerInfo.Count;
			StreamHelper.Save( stream, lstBettingPlayerInfoCount );
			for( int n = 0; n < lstBettingPlayerInfoCount; ++n )
			{
				if( !lstBettingPlayerInfo[n].Save( stream ) ) return false;
			}
			return true;
		}
		/// <summary>
		/// Reads fields in Save's order, passing bRequareByteOrder to every read and nested Load;
		/// the first failed read returns false and leaves the fields and list items read so far in
		/// place.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load( stream, out nSeatId, bRequareByteOrder)) return false;
			if(!StreamHelper.Load( stream, out nHandsId, bRequareByteOrder)) return false;
			int lstCardsCount = 0;
			// A count of zero or a negative count adds no items, because the loop below does not
			// run.
			if( !StreamHelper.Load( stream, out lstCardsCount, bRequareByteOrder ) ) return false;
			for( int n = 0; n < lstCardsCount; ++n )
			{
				int temp_value = 0;
				if( !StreamHelper.Load( stream, out temp_value, bRequareByteOrder ) ) return false;
				lstCards.Add( temp_value );
			}
			int lstHandRankingCount = 0;
			if( !StreamHelper.Load( stream, out lstHandRankingCount, bRequareByteOrder ) ) return false;
			for( int n = 0; n < lstHandRankingCount; ++n )
			{
				int temp_value = 0;
				if( !StreamHelper.Load( stream, out temp_value, bRequareByteOrder ) ) return false;
				lstHandRanking.Add( temp_value );
			}
			int lstBettingPlayerInfo_count = 0;
			if(!StreamHelper.Load( stream, out lstBettingPlayerInfo_count, bRequareByteOrder ) ) return false;
			for( int n = 0; n < lstBettingPlayerInfo_count; ++n )
			{
				// Each record is a fresh instance loaded straight from the stream, so it consumes
				// exactly the bytes its own Save wrote before the next record starts.
				_BettingPlayerInfo temp_value = new _BettingPlayerInfo();
				if(!temp_value.Load( stream, bRequareByteOrder ) ) return false;
				lstBettingPlayerInfo.Add( temp_value );
			}
			// One byte caps the optional entries at 255; each entry begins with a ushort header.
			byte opt_num;
			if(!StreamHelper.Load( stream, out opt_num, bRequareByteOrder ) ) return false;
			for(uint n = 0; n < opt_num; ++n)
			{
				ushort opt_header;
				if(!StreamHelper.Load( stream, out opt_header, bRequareByteOrder ) ) return false;
				// The low three bits of the header choose the payload size. For example, header
				// 0x0014 masked with 0x0007 gives 4, so an int length is read and that many bytes
				// are skipped.
				ushort nIndex = (ushort)(opt_header&0x0007);
				// Indexes 0 through 3 are fixed payloads of 1, 2, 4 and 8 bytes that are skipped
				// unread.
				if(nIndex==0)
				{
					StreamHelper.Skip(stream, sizeof( byte ) );
				}else if(nIndex==1)
				{
					StreamHelper.Skip(stream, sizeof( ushort ) );
				}else if(nIndex == 2)
				{
					StreamHelper.Skip(stream, sizeof( uint ) );
				}else if(nIndex == 3)
				{
					StreamHelper.Skip(stream, sizeof( ulong ) );
				}else if(nIndex == 4)
				{
					// Index 4 is variable length: an int prefix gives the byte count to step over.
					int length;
					if(!StreamHelper.Load( stream, out length, bRequareByteOrder ) ) return false;
					StreamHelper.Skip(stream, length);
				}
			}
			return true;
		}
		/// <summary>
		/// Meant for bytes from SaveWithoutOptional: it reads no trailing count, so on output from
		/// Save it leaves that byte unread, and Load on this format would instead consume the first
		/// byte of whatever follows.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load( stream, out nSeatId, bRequareByteOrder)) return false;
			if(!StreamHelper.Load( stream, out nHandsId, bRequareByteOrder)) return false;
			int lstCardsCount = 0;
			if( !StreamHelper.Load( stream, out lstCardsCount, bRequareByteOrder ) ) return false;
			for( int n = 0; n < lstCardsCount; ++n )
			{
				int temp_value = 0;
				if( !StreamHelper.Load( stream, out temp_value, bRequareByteOrder ) ) return false;
				lstCards.Add( temp_value );
			}
			int lstHandRankingCount = 0;
			if( !StreamHelper.Load( stream, out lstHandRankingCount, bRequareByteOrder ) ) return false;
			for( int n = 0; n < lstHandRankingCount; ++n )
			{
				int temp_value = 0;
				if( !StreamHelper.Load( stream, out temp_value, bRequareByteOrder ) ) return false;
				lstHandRanking.Add( temp_value );
			}
			int lstBettingPlayerInfo_count = 0;
			if(!StreamHelper.Load( stream, out lstBettingPlayerInfo_count, bRequareByteOrder ) ) return false;
			for( int n = 0; n < lstBettingPlayerInfo_count; ++n )
			{
				_BettingPlayerInfo temp_value = new _BettingPlayerInfo();
				if(!temp_value.Load( stream, bRequareByteOrder ) ) return false;
				lstBettingPlayerInfo.Add( temp_value );
			}
			return true;
		}

		/// <summary>
		/// Returns "{}" when SaveJSON fails, which for this type happens only if a nested record's
		/// SaveJSON fails.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();
			if (!SaveJSON(json_root)) return "{}";
			return json_root.ToString();
		}
		/// <summary>
		/// Adds entries to the caller's collection; on failure, the entries already added stay
		/// there.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("nSeatId", nSeatId));
			Json_root.Add(new JsonNumericValue("nHandsId", nHandsId));
			JsonArrayCollection Json_lstCards = new JsonArrayCollection("lstCards");
			for( int n = 0; n < lstCards.Count; ++n )
			{
				Json_lstCards.Add(new JsonNumericValue(lstCards[n]));
			}
			Json_root.Add(Json_lstCards);
			JsonArrayCollection Json_lstHandRanking = new JsonArrayCollection("lstHandRanking");
			for( int n = 0; n < lstHandRanking.Count; ++n )
			{
				Json_lstHandRanking.Add(new JsonNumericValue(lstHandRanking[n]));
			}
			Json_root.Add(Json_lstHandRanking);
			JsonArrayCollection Json_lstBettingPlayerInfo = new JsonArrayCollection("lstBettingPlayerInfo");
			// Each player record becomes its own JSON object inside the lstBettingPlayerInfo
			// array, in list order.
			for( int n = 0; n < lstBettingPlayerInfo.Count; ++n )
			{
				JsonObjectCollection Json_lstBettingPlayerInfo_n = new JsonObjectCollection();
				if( !lstBettingPlayerInfo[n].SaveJSON(Json_lstBettingPlayerInfo_n) ) return false;
				Json_lstBettingPlayerInfo.Add(Json_lstBettingPlayerInfo_n);
			}
			Json_root.Add(Json_lstBettingPlayerInfo);
			return true;
		}

	};

	/// <summary>
	/// Holds one player's end-of-game entry: a string id, seat and hand ids, a uint card list, a
	/// one-byte result, a ranking and six long amounts, all written and read in that order.
	/// </summary>
	public class _EndGamePlayerInfo : IDarMsg
	{
		public static uint msgid_ = 649405068;
		public static string msgname_ = "Blackjack::Room::_EndGamePlayerInfo";
		/// <summary>
		/// Init sets this to string.Empty, so a freshly built instance never saves a null id.
		/// </summary>
		public string strPlayerId;
		public uint nSeatId;
		public uint nHandsId;
		public List<uint> lstCardId = new List<uint>();
		public byte cGameResult = 0;
		public int nRanking;
		public long llInitBetMoney;
		public long llPairBetMoney;
		public long llInsuranceBetMoney;
		public long llMoreBetMoney;
		public long llChangedMoney;
		public long llPairBetResultMoney;

		public _EndGamePlayerInfo()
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
		/// Init and Clear reset exactly the same fields here, so either one prepares an instance
		/// for reuse.
		/// </summary>
		public void Init()
		{
			strPlayerId = string.Empty;
			nSeatId = 0;
			nHandsId = 0;
			lstCardId.Clear();
			cGameResult = 0;
			nRanking = 0;
			llInitBetMoney = 0;
			llPairBetMoney = 0;
			llInsuranceBetMoney = 0;
			llMoreBetMoney = 0;
			llChangedMoney = 0;
			llPairBetResultMoney = 0;
		}
		public void Clear()
		{
			strPlayerId = string.Empty;
			nSeatId = 0;
			nHandsId = 0;
			lstCardId.Clear();
			cGameResult = 0;
			nRanking = 0;
			llInitBetMoney = 0;
			llPairBetMoney = 0;
			llInsuranceBetMoney = 0;
			llMoreBetMoney = 0;
			llChangedMoney = 0;
			llPairBetResultMoney = 0;
		}
		public IDarMsg NewInstance()
		{
			return new _EndGamePlayerInfo();
		}
		/// <summary>
		/// For a player id that encodes to k bytes and 3 card ids, the total is (4 + k) + 4 + 4 +
		/// (4 + 12) + 1 + 4 + 6 × 8 + 1 = 82 + k.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += sizeof( int );
			// The string counts as a four-byte prefix plus its byte count under
			// StreamHelper.defaultEncoder_, not its character count, so multi-byte characters add
			// more than one byte each.
			length += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			length += sizeof( uint );
			length += sizeof( uint );
			length += sizeof( int );
			length += (int)( lstCardId.Count *  sizeof( uint ) );
			length += sizeof( byte );
			length += sizeof( int );
			length += sizeof( long );
			length += sizeof( long );
			length += sizeof( long );
			length += sizeof( long );
			length += sizeof( long );
			length += sizeof( long );
			length += sizeof( byte );
			return length;
		}
		/// <summary>
		/// No nested records are written, so this always returns true.
		/// </summary>
		public bool Save( BinaryWriter stream )
		{
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, nSeatId );
			StreamHelper.Save( stream, nHandsId );
			StreamHelper.Save( stream, lstCardId.Count );
			for( int n = 0; n < lstCardId.Count; ++n )
			{
				StreamHelper.Save( stream, lstCardId[n] );
			}
			StreamHelper.Save( stream, cGameResult );
			StreamHelper.Save( stream, nRanking );
			StreamHelper.Save( stream, llInitBetMoney );
			StreamHelper.Save( stream, llPairBetMoney );
			StreamHelper.Save( stream, llInsuranceBetMoney );
			StreamHelper.Save( stream, llMoreBetMoney );
			StreamHelper.Save( stream, llChangedMoney );
			StreamHelper.Save( stream, llPairBetResultMoney );
			// The zero optional count keeps the layout aligned with Load, which always reads this
			// byte.
			byte opt_num = 0;
			StreamHelper.Save( stream, opt_num );
			return true;
		}
		public bool SaveWithoutOptional( BinaryWriter stream )
		{
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, nSeatId );
			StreamHelper.Save( stream, nHandsId );
			StreamHelper.Save( stream, lstCardId.Count );
			for( int n = 0; n < lstCardId.Count; ++n )
			{
				StreamHelper.Save( stream, lstCardId[n] );
			}
			StreamHelper.Save( stream, cGameResult );
			StreamHelper.Save( stream, nRanking );
			StreamHelper.Save( stream, llInitBetMoney );
			StreamHelper.Save( stream, llPairBetMoney );
			StreamHelper.Save( stream, llInsuranceBetMoney );
			StreamHelper.Save( stream, llMoreBetMoney );
			StreamHelper.Save( stream, llChangedMoney );
			StreamHelper.Save( stream, llPairBetResultMoney );
			return true;
		}
		/// <summary>
		/// Reads the string first, then the ids, the card list, the result byte, the ranking and
		/// the six amounts, in exactly Save's order; any failed read stops with false.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder)) return false;
			if(!StreamHelper.Load( stream, out nSeatId, bRequareByteOrder)) return false;
			if(!StreamHelper.Load( stream, out nHandsId, bRequareByteOrder)) return false;
			int lstCardIdCount = 0;
			if( !StreamHelper.Load( stream, out lstCardIdCount, bRequareByteOrder ) ) return false;
			// Card ids are appended to whatever lstCardId already holds, so clear the instance
			// before reusing it for a Load.
			for( int n = 0; n < lstCardIdCount; ++n )
			{
				uint temp_value = 0;
				if( !StreamHelper.Load( stream, out temp_value, bRequareByteOrder ) ) return false;
				lstCardId.Add( temp_value );
			}
			if(!StreamHelper.Load( stream, out cGameResult, bRequareByteOrder)) return false;
			if(!StreamHelper.Load( stream, out nRanking, bRequareByteOrder)) return false;
			if(!StreamHelper.Load( stream, out llInitBetMoney, bRequareByteOrder)) return false;
			if(!StreamHelper.Load( stream, out llPairBetMoney, bRequareByteOrder)) return false;
			if(!StreamHelper.Load( stream, out llInsuranceBetMoney, bRequareByteOrder)) return false;
			if(!StreamHelper.Load( stream, out llMoreBetMoney, bRequareByteOrder)) return false;
			if(!StreamHelper.Load( stream, out llChangedMoney, bRequareByteOrder)) return false;
			if(!StreamHelper.Load( stream, out llPairBetResultMoney, bRequareByteOrder)) return false;
			byte opt_num;
			if(!StreamHelper.Load( stream, out opt_num, bRequareByteOrder ) ) return false;
			// Optional entries are stepped over with the same header rule as in _HandsInfo, so
			// none of their contents reach any field.
			for(uint n = 0; n < opt_num; ++n)
			{
				ushort opt_header;
				if(!StreamHelper.Load( stream, out opt_header, bRequareByteOrder ) ) return false;
				ushort nIndex = (ushort)(opt_header&0x0007);
				if(nIndex==0)
				{
					StreamHelper.Skip(stream, sizeof( byte ) );
				}else if(nIndex==1)
				{
					StreamHelper.Skip(stream, sizeof( ushort ) );
				}else if(nIndex == 2)
				{
					StreamHelper.Skip(stream, sizeof( uint ) );
				}else if(nIndex == 3)
				{
					StreamHelper.Skip(stream, sizeof( ulong ) );
				}else if(nIndex == 4)
				{
					int length;
					if(!StreamHelper.Load( stream, out length, bRequareByteOrder ) ) return false;
					StreamHelper.Skip(stream, length);
				}
			}
			return true;
		}
		/// <summary>
		/// Pairs with SaveWithoutOptional; it stops after the last amount and reads no optional
		/// count.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder)) return false;
			if(!StreamHelper.Load( stream, out nSeatId, bRequareByteOrder)) return false;
			if(!StreamHelper.Load( stream, out nHandsId, bRequareByteOrder)) return false;
			int lstCardIdCount = 0;
			if( !StreamHelper.Load( stream, out lstCardIdCount, bRequareByteOrder ) ) return false;
			for( int n = 0; n < lstCardIdCount; ++n )
			{
				uint temp_value = 0;
				if( !StreamHelper.Load( stream, out temp_value, bRequareByteOrder ) ) return false;
				lstCardId.Add( temp_value );
			}
			if(!StreamHelper.Load( stream, out cGameResult, bRequareByteOrder)) return false;
			if(!StreamHelper.Load( stream, out nRanking, bRequareByteOrder)) return false;
			if(!StreamHelper.Load( stream, out llInitBetMoney, bRequareByteOrder)) return false;
			if(!StreamHelper.Load( stream, out llPairBetMoney, bRequareByteOrder)) return false;
			if(!StreamHelper.Load( stream, out llInsuranceBetMoney, bRequareByteOrder)) return false;
			if(!StreamHelper.Load( stream, out llMoreBetMoney, bRequareByteOrder)) return false;
			if(!StreamHelper.Load( stream, out llChangedMoney, bRequareByteOrder)) return false;
			if(!StreamHelper.Load( stream, out llPairBetResultMoney, bRequareByteOrder)) return false;
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();
			if (!SaveJSON(json_root)) return "{}";
			return json_root.ToString();
		}
		/// <summary>
		/// Always returns true, so ToString for this type never falls back to "{}".
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			Json_root.Add(new JsonNumericValue("nSeatId", nSeatId));
			Json_root.Add(new JsonNumericValue("nHandsId", nHandsId));
			JsonArrayCollection Json_lstCardId = new JsonArrayCollection("lstCardId");
			for( int n = 0; n < lstCardId.Count; ++n )
			{
				Json_lstCardId.Add(new JsonNumericValue(lstCardId[n]));
			}
			Json_root.Add(Json_lstCardId);
			// The result byte and the six long amounts below are written as JSON strings of their
			// decimal text, while the ids, ranking and card ids are JSON numbers, so readers must
			// parse these values from text.
			Json_root.Add(new JsonStringValue("cGameResult", cGameResult.ToString()));
			Json_root.Add(new JsonNumericValue("nRanking", nRanking));
			Json_root.Add(new JsonStringValue("llInitBetMoney", llInitBetMoney.ToString()));
			Json_root.Add(new JsonStringValue("llPairBetMoney", llPairBetMoney.ToString()));
			Json_root.Add(new JsonStringValue("llInsuranceBetMoney", llInsuranceBetMoney.ToString()));
			Json_root.Add(new JsonStringValue("llMoreBetMoney", llMoreBetMoney.ToString()));
			Json_root.Add(new JsonStringValue("llChangedMoney", llChangedMoney.ToString()));
			Json_root.Add(new JsonStringValue("llPairBetResultMoney", llPairBetResultMoney.ToString()));
			return true;
		}

	};

	/// <summary>
	/// Holds a seat id, a hand id, an int ranking list and a uint card-id list; here the ranking
	/// list comes before the card ids on the wire, whereas _HandsInfo writes its cards first.
	/// </summary>
	public class _CardsInfo : IDarMsg
	{
		public static uint msgid_ = 565221890;
		public static string msgname_ = "Blackjack::Room::_CardsInfo";
		public uint nSeatId;
		public uint nHandsId;
		public List<int> lstHandRanking = new List<int>();
		public List<uint> lstCardId = new List<uint>();

		public _CardsInfo()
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
		/// Init and Clear reset the same four fields, so either one prepares an instance for reuse.
		/// </summary>
		public void Init()
		{
			nSeatId = 0;
			nHandsId = 0;
			lstHandRanking.Clear();
			lstCardId.Clear();
		}
		public void Clear()
		{
			nSeatId = 0;
			nHandsId = 0;
			lstHandRanking.Clear();
			lstCardId.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new _CardsInfo();
		}
		/// <summary>
		/// With 2 rankings and 5 card ids the total is 4 + 4 + (4 + 8) + (4 + 20) + 1 = 45,
		/// including the trailing optional-count byte Save writes.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += sizeof( uint );
			length += sizeof( uint );
			length += sizeof( int );
			length += (int)( lstHandRanking.Count *  sizeof( int ) );
			length += sizeof( int );
			length += (int)( lstCardId.Count *  sizeof( uint ) );
			length += sizeof( byte );
			return length;
		}
		/// <summary>
		/// Writes no nested records, so it always returns true; the final zero byte says no
		/// optional entries follow.
		/// </summary>
		public bool Save( BinaryWriter stream )
		{
			StreamHelper.Save( stream, nSeatId );
			StreamHelper.Save( stream, nHandsId );
			StreamHelper.Save( stream, lstHandRanking.Count );
			for( int n = 0; n < lstHandRanking.Count; ++n )
			{
				StreamHelper.Save( stream, lstHandRanking[n] );
			}
			StreamHelper.Save( stream, lstCardId.Count );
			for( int n = 0; n < lstCardId.Count; ++n )
			{
				StreamHelper.Save( stream, lstCardId[n] );
			}
			byte opt_num = 0;
			StreamHelper.Save( stream, opt_num );
			return true;
		}
		/// <summary>
		/// Identical to Save except for the missing trailing byte; read its output only with
		/// LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional( BinaryWriter stream )
		{
			StreamHelper.Save( stream, nSeatId );
			StreamHelper.Save( stream, nHandsId );
			StreamHelper.Save( stream, lstHandRanking.Count );
			for( int n = 0; n < lstHandRanking.Count; ++n )
			{
				StreamHelper.Save( stream, lstHandRanking[n] );
			}
			StreamHelper.Save( stream, lstCardId.Count );
			for( int n = 0; n < lstCardId.Count; ++n )
			{
				StreamHelper.Save( stream, lstCardId[n] );
			}
			return true;
		}
		/// <summary>
		/// Reads in Save's order, ranking list before card ids; swapping these two blocks here or
		/// in Save alone would misread every message.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load( stream, out nSeatId, bRequareByteOrder)) return false;
			if(!StreamHelper.Load( stream, out nHandsId, bRequareByteOrder)) return false;
			int lstHandRankingCount = 0;
			if( !StreamHelper.Load( stream, out lstHandRankingCount, bRequareByteOrder ) ) return false;
			for( int n = 0; n < lstHandRankingCount; ++n )
			{
				int temp_value = 0;
				if( !StreamHelper.Load( stream, out temp_value, bRequareByteOrder ) ) return false;
				lstHandRanking.Add( temp_value );
			}
			int lstCardIdCount = 0;
			if( !StreamHelper.Load( stream, out lstCardIdCount, bRequareByteOrder ) ) return false;
			for( int n = 0; n < lstCardIdCount; ++n )
			{
				uint temp_value = 0;
				if( !StreamHelper.Load( stream, out temp_value, bRequareByteOrder ) ) return false;
				lstCardId.Add( temp_value );
			}
			byte opt_num;
			if(!StreamHelper.Load( stream, out opt_num, bRequareByteOrder ) ) return false;
			// Optional entries are skipped by the same three-bit header rule used in the other two
			// types.
			for(uint n = 0; n < opt_num; ++n)
			{
				ushort opt_header;
				if(!StreamHelper.Load( stream, out opt_header, bRequareByteOrder ) ) return false;
				ushort nIndex = (ushort)(opt_header&0x0007);
				if(nIndex==0)
				{
					StreamHelper.Skip(stream, sizeof( byte ) );
				}else if(nIndex==1)
				{
					StreamHelper.Skip(stream, sizeof( ushort ) );
				}else if(nIndex == 2)
				{
					StreamHelper.Skip(stream, sizeof( uint ) );
				}else if(nIndex == 3)
				{
					StreamHelper.Skip(stream, sizeof( ulong ) );
				}else if(nIndex == 4)
				{
					int length;
					if(!StreamHelper.Load( stream, out length, bRequareByteOrder ) ) return false;
					StreamHelper.Skip(stream, length);
				}
			}
			return true;
		}
		/// <summary>
		/// Stops after the card-id list and reads no optional count, matching SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load( stream, out nSeatId, bRequareByteOrder)) return false;
			if(!StreamHelper.Load( stream, out nHandsId, bRequareByteOrder)) return false;
			int lstHandRankingCount = 0;
			if( !StreamHelper.Load( stream, out lstHandRankingCount, bRequareByteOrder ) ) return false;
			for( int n = 0; n < lstHandRankingCount; ++n )
			{
				int temp_value = 0;
				if( !StreamHelper.Load( stream, out temp_value, bRequareByteOrder ) ) return false;
				lstHandRanking.Add( temp_value );
			}
			int lstCardIdCount = 0;
			if( !StreamHelper.Load( stream, out lstCardIdCount, bRequareByteOrder ) ) return false;
			for( int n = 0; n < lstCardIdCount; ++n )
			{
				uint temp_value = 0;
				if( !StreamHelper.Load( stream, out temp_value, bRequareByteOrder ) ) return false;
				lstCardId.Add( temp_value );
			}
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();
			if (!SaveJSON(json_root)) return "{}";
			return json_root.ToString();
		}
		/// <summary>
		/// Both lists become JSON arrays of numbers; it always returns true, so ToString never
		/// falls back to "{}" for this type.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("nSeatId", nSeatId));
			Json_root.Add(new JsonNumericValue("nHandsId", nHandsId));
			JsonArrayCollection Json_lstHandRanking = new JsonArrayCollection("lstHandRanking");
			for( int n = 0; n < lstHandRanking.Count; ++n )
			{
				Json_lstHandRanking.Add(new JsonNumericValue(lstHandRanking[n]));
			}
			Json_root.Add(Json_lstHandRanking);
			JsonArrayCollection Json_lstCardId = new JsonArrayCollection("lstCardId");
			for( int n = 0; n < lstCardId.Count; ++n )
			{
				Json_lstCardId.Add(new JsonNumericValue(lstCardId[n]));
			}
			Json_root.Add(Json_lstCardId);
			return true;
		}

	};

};
