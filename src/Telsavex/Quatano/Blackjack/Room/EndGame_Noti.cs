/*
 * Carries the end-of-game notification: a result code and two flags, winner strings, two lists of
 * nested player records of different types, the dealer's card ids and ranking, and three 64-bit
 * tournament values. Save and Load move these through a BinaryWriter and BinaryReader in one fixed
 * order, handing each nested record to its own Save, Load, GetLength and SaveJSON. The
 * WithoutOptional pair does the same without the trailing optional section. GetLength adds up the
 * bytes Save is expected to produce, counting 4 for each list's element count, and ToString
 * renders what SaveJSON builds.
 */
using System.IO;
using System.Net.Json;
using System.Collections.Generic;
using Telsavex.Quatano.FBCommon;

namespace Telsavex.Quatano.Blackjack.Room
{
	/// <summary>
	/// Implements IDarMsg; GetMessageId, GetMessageName and NewInstance let a caller identify the
	/// message and create a fresh empty one of the same type.
	/// </summary>
	public class EndGame_Noti : IDarMsg
	{
	
	
		public int					eResult;
		public bool					bIsAbstentionWin;
		public bool					bIsLastResult;
		public List<string>			lstWinners = new List<string>();
		public List<_EndGamePlayerInfo>	lstEndGameInfo = new List<_EndGamePlayerInfo>(); // 전체 플레이어 정보
		public List<FBCommon.Room._EndGamePlayerInfo>	lstEndGameFBInfo = new List<FBCommon.Room._EndGamePlayerInfo>(); // 페이스북 전체 플레이어 정보
		public List<uint>			lstDealerCardId = new List<uint>(); // 딜러 카드 id
		public int					nDealerRanking; // 딜러 핸드랭킹
		public long					llTotalMegaTournamentScore;
		public long					llChangedMegaTournamentScore;
		public long					llTotalMegaTournamentMoney;

		/// <summary>
		/// Shared by every instance and returned unchanged by GetMessageId and GetMessageName.
		/// </summary>
		public static uint msgid_ = 3031132265;
		public static string msgname_ = "Blackjack::Room::EndGame_Noti";
	
		public EndGame_Noti() { Init(); }
	
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
	
		/// <summary>
		/// Resets the scalar fields and empties lstWinners and lstDealerCardId, but leaves
		/// lstEndGameInfo and lstEndGameFBInfo as they are. On a new instance those two lists are
		/// already empty from their initializers.
		/// </summary>
		public void Init()
		{
			eResult = default;
			bIsAbstentionWin = default;
			bIsLastResult = default;
			lstWinners.Clear();
			lstDealerCardId.Clear();
			nDealerRanking = default;
			llTotalMegaTournamentScore = default;
			llChangedMegaTournamentScore = default;
			llTotalMegaTournamentMoney = default;
		}

		/// <summary>
		/// Resets every field and empties all four lists, including the two player-record lists
		/// that Init does not touch. Call it before reusing an instance for Load, since Load
		/// appends to the lists.
		/// </summary>
		public void Clear()
		{
			eResult = default;
			bIsAbstentionWin = default;
			bIsLastResult = default;
			lstWinners.Clear();
			lstEndGameInfo.Clear();
			lstEndGameFBInfo.Clear();
			lstDealerCardId.Clear();
			nDealerRanking = default;
			llTotalMegaTournamentScore = default;
			llChangedMegaTournamentScore = default;
			llTotalMegaTournamentMoney = default;
		}
	
		public IDarMsg NewInstance() { return new EndGame_Noti(); }
	
		/// <summary>
		/// Sizes follow the field types: 4 for each int, 1 for each bool, 8 for each long, and 4
		/// for each list count. With every list empty the total is 4+1+1+4+4+4+4+4+8+8+8+1 = 51
		/// bytes.
		/// </summary>
		public int GetLength()
		{
			int nStreamLength = 0;
			nStreamLength += 4;
			nStreamLength += 1;
			nStreamLength += 1;
			nStreamLength += 4;
			// Each string adds 4 bytes plus its byte count under StreamHelper.defaultEncoder_. Two
			// names encoding to 2 and 1 bytes therefore add 4+2+4+1 = 11 bytes after the list
			// count.
			for( int i = 0; i < lstWinners.Count; ++i )
			{
				nStreamLength += 4;
				nStreamLength += StreamHelper.defaultEncoder_.GetByteCount( lstWinners[i] );
			}
			nStreamLength += 4;
			// Nested records report their own size, so this total is only right if their GetLength
			// agrees with what their Save writes.
			for( int i = 0; i < lstEndGameInfo.Count; ++i )
			{
				nStreamLength += lstEndGameInfo[i].GetLength();
			}
			nStreamLength += 4;
			for( int i = 0; i < lstEndGameFBInfo.Count; ++i )
			{
				nStreamLength += lstEndGameFBInfo[i].GetLength();
			}
			nStreamLength += 4;
			nStreamLength += lstDealerCardId.Count * 4;	// item
			nStreamLength += 4;
			nStreamLength += 8;
			nStreamLength += 8;
			nStreamLength += 8;
			nStreamLength += 1; //optional bytecode
			return nStreamLength;
		}
	
		/// <summary>
		/// Writes the fields in the order GetLength counts them. If a nested record's Save returns
		/// false, this returns false at once, and the stream keeps whatever was already written.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, bIsAbstentionWin);
			StreamHelper.Save(stream, bIsLastResult);
			int lstWinners_size = lstWinners.Count;
			StreamHelper.Save(stream, lstWinners_size);
			for( int i = 0; i < lstWinners_size; ++i )
			{
				StreamHelper.Save(stream, lstWinners[i]);
			}
			int lstEndGameInfo_size = lstEndGameInfo.Count;
			StreamHelper.Save(stream, lstEndGameInfo_size);
			for( int i = 0; i < lstEndGameInfo_size; ++i)
			{
				if(lstEndGameInfo[i].Save(stream) == false) return false;
			}
			int lstEndGameFBInfo_size = lstEndGameFBInfo.Count;
			StreamHelper.Save(stream, lstEndGameFBInfo_size);
			for( int i = 0; i < lstEndGameFBInfo_size; ++i)
			{
				if(lstEndGameFBInfo[i].Save(stream) == false) return false;
			}
			int lstDealerCardId_size = lstDealerCardId.Count;
			StreamHelper.Save(stream, lstDealerCardId_size);
			for( int i = 0; i < lstDealerCardId_size; ++i )
			{
				StreamHelper.Save(stream, lstDealerCardId[i]);
			}
			StreamHelper.Save(stream, nDealerRanking);
			StreamHelper.Save(stream, llTotalMegaTournamentScore);
			StreamHelper.Save(stream, llChangedMegaTournamentScore);
			StreamHelper.Save(stream, llTotalMegaTournamentMoney);
	
			byte optional = 0x00;
			StreamHelper.Save(stream, optional);//변수가 늘어날것을 대비해서 기본 바이트 0 으로 세팅
	
			return true;
		}
	
		/// <summary>
		/// Same as Save without the final optional-count byte. Its output is one byte shorter than
		/// GetLength and pairs only with LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, bIsAbstentionWin);
			StreamHelper.Save(stream, bIsLastResult);
			int lstWinners_size = lstWinners.Count;
			StreamHelper.Save(stream, lstWinners_size);
			for( int i = 0; i < lstWinners_size; ++i )
			{
				StreamHelper.Save(stream, lstWinners[i]);
			}
			int lstEndGameInfo_size = lstEndGameInfo.Count;
			StreamHelper.Save(stream, lstEndGameInfo_size);
			for( int i = 0; i < lstEndGameInfo_size; ++i)
			{
				if(lstEndGameInfo[i].Save(stream) == false) return false;
			}
			int lstEndGameFBInfo_size = lstEndGameFBInfo.Count;
			StreamHelper.Save(stream, lstEndGameFBInfo_size);
			for( int i = 0; i < lstEndGameFBInfo_size; ++i)
			{
				if(lstEndGameFBInfo[i].Save(stream) == false) return false;
			}
			int lstDealerCardId_size = lstDealerCardId.Count;
			StreamHelper.Save(stream, lstDealerCardId_size);
			for( int i = 0; i < lstDealerCardId_size; ++i )
			{
				StreamHelper.Save(stream, lstDealerCardId[i]);
			}
			StreamHelper.Save(stream, nDealerRanking);
			StreamHelper.Save(stream, llTotalMegaTournamentScore);
			StreamHelper.Save(stream, llChangedMegaTournamentScore);
			StreamHelper.Save(stream, llTotalMegaTournamentMoney);
	
			return true;
		}
	
		/// <summary>
		/// Mirrors Save's order. Each nested record is created fresh and loaded before being
		/// appended. Any failed read returns false, keeping earlier fields and list items.
		/// bRequareByteOrder is passed unchanged to every read, nested ones included, and a count
		/// of zero or less reads no items.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false) return false;
			if(StreamHelper.Load(stream, out bIsAbstentionWin, bRequareByteOrder) == false) return false;
			if(StreamHelper.Load(stream, out bIsLastResult, bRequareByteOrder) == false) return false;
			int lstWinners_size = 0;
			if(StreamHelper.Load(stream, out lstWinners_size, bRequareByteOrder) == false) return false;
			for( int i = 0; i < lstWinners_size; ++i )
			{
				string lstWinners_item;
				if(StreamHelper.Load(stream, out lstWinners_item, bRequareByteOrder) == false) return false;
				lstWinners.Add(lstWinners_item);
			}
			int lstEndGameInfo_size = 0;
			if(StreamHelper.Load(stream, out lstEndGameInfo_size, bRequareByteOrder) == false) return false;
			for(int i = 0; i < lstEndGameInfo_size; ++i)
			{
				_EndGamePlayerInfo lstEndGameInfo_item = new _EndGamePlayerInfo();
				if(lstEndGameInfo_item.Load(stream, bRequareByteOrder) == false) return false;
				lstEndGameInfo.Add(lstEndGameInfo_item);
			}
			int lstEndGameFBInfo_size = 0;
			if(StreamHelper.Load(stream, out lstEndGameFBInfo_size, bRequareByteOrder) == false) return false;
			for(int i = 0; i < lstEndGameFBInfo_size; ++i)
			{
				FBCommon.Room._EndGamePlayerInfo lstEndGameFBInfo_item = new FBCommon.Room._EndGamePlayerInfo();
				if(lstEndGameFBInfo_item.Load(stream, bRequareByteOrder) == false) return false;
				lstEndGameFBInfo.Add(lstEndGameFBInfo_item);
			}
			int lstDealerCardId_size = 0;
			if(StreamHelper.Load(stream, out lstDealerCardId_size, bRequareByteOrder) == false) return false;
			for( int i = 0; i < lstDealerCardId_size; ++i )
			{
				uint lstDealerCardId_item;
				if(StreamHelper.Load(stream, out lstDealerCardId_item, bRequareByteOrder) == false) return false;
				lstDealerCardId.Add(lstDealerCardId_item);
			}
			if(StreamHelper.Load(stream, out nDealerRanking, bRequareByteOrder) == false) return false;
			if(StreamHelper.Load(stream, out llTotalMegaTournamentScore, bRequareByteOrder) == false) return false;
			if(StreamHelper.Load(stream, out llChangedMegaTournamentScore, bRequareByteOrder) == false) return false;
			if(StreamHelper.Load(stream, out llTotalMegaTournamentMoney, bRequareByteOrder) == false) return false;
	
			// Extras announced by the count byte are skipped according to the low three bits of
			// each tag. Types 0 to 3 skip 1, 2, 4 and 8 bytes, type 4 reads an int length and
			// skips that many, and other types skip nothing more. For example, tag 0x000B is type
			// 3 and skips 8 bytes.
			byte optional = 0x00;
			if(StreamHelper.Load(stream, out optional, bRequareByteOrder) == false) return false;
			for( uint i=0 ; i<optional ; ++i )
			{
				ushort tag = 0x00;
				if(StreamHelper.Load(stream, out tag, bRequareByteOrder) == false) return false;
				ushort type = (ushort)(tag & 0x0007);
				if(type == 0x00) StreamHelper.Skip(stream, 0x01);
				else if(type == 0x01) StreamHelper.Skip(stream, 0x02);
				else if(type == 0x02) StreamHelper.Skip(stream, 0x04);
				else if(type == 0x03) StreamHelper.Skip(stream, 0x08);
				else if(type == 0x04)
				{
					int length = 0;
					if(StreamHelper.Load(stream, out length, bRequareByteOrder) == false) return false;
					StreamHelper.Skip(stream, length);
				}
			}
	
			return true;
		}
	
		/// <summary>
		/// Reads the same fields as Load but stops after llTotalMegaTournamentMoney with no
		/// optional-count byte, matching SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false) return false;
			if(StreamHelper.Load(stream, out bIsAbstentionWin, bRequareByteOrder) == false) return false;
			if(StreamHelper.Load(stream, out bIsLastResult, bRequareByteOrder) == false) return false;
			int lstWinners_size = 0;
			if(StreamHelper.Load(stream, out lstWinners_size, bRequareByteOrder) == false) return false;
			for( int i = 0; i < lstWinners_size; ++i )
			{
				string lstWinners_item;
				if(StreamHelper.Load(stream, out lstWinners_item, bRequareByteOrder) == false) return false;
				lstWinners.Add(lstWinners_item);
			}
			int lstEndGameInfo_size = 0;
			if(StreamHelper.Load(stream, out lstEndGameInfo_size, bRequareByteOrder) == false) return false;
			for(int i = 0; i < lstEndGameInfo_size; ++i)
			{
				_EndGamePlayerInfo lstEndGameInfo_item = new _EndGamePlayerInfo();
				if(lstEndGameInfo_item.Load(stream, bRequareByteOrder) == false) return false;
				lstEndGameInfo.Add(lstEndGameInfo_item);
			}
			int lstEndGameFBInfo_size = 0;
			if(StreamHelper.Load(stream, out lstEndGameFBInfo_size, bRequareByteOrder) == false) return false;
			for(int i = 0; i < lstEndGameFBInfo_size; ++i)
			{
				FBCommon.Room._EndGamePlayerInfo lstEndGameFBInfo_item = new FBCommon.Room._EndGamePlayerInfo();
				if(lstEndGameFBInfo_item.Load(stream, bRequareByteOrder) == false) return false;
				lstEndGameFBInfo.Add(lstEndGameFBInfo_item);
			}
			int lstDealerCardId_size = 0;
			if(StreamHelper.Load(stream, out lstDealerCardId_size, bRequareByteOrder) == false) return false;
			for( int i = 0; i < lstDealerCardId_size; ++i )
			{
				uint lstDealerCardId_item;
				if(StreamHelper.Load(stream, out lstDealerCardId_item, bRequareByteOrder) == false) return false;
				lstDealerCardId.Add(lstDealerCardId_item);
			}
			if(StreamHelper.Load(stream, out nDealerRanking, bRequareByteOrder) == false) return false;
			if(StreamHelper.Load(stream, out llTotalMegaTournamentScore, bRequareByteOrder) == false) return false;
			if(StreamHelper.Load(stream, out llChangedMegaTournamentScore, bRequareByteOrder) == false) return false;
			if(StreamHelper.Load(stream, out llTotalMegaTournamentMoney, bRequareByteOrder) == false) return false;
	
			return true;
		}
	
		/// <summary>
		/// Returns "{}" when SaveJSON fails, which happens only if a nested record's SaveJSON
		/// returns false; any partly built object is discarded.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(SaveJSON(Json_root) == false) return "{}";
			return Json_root.ToString();
		}
	
		/// <summary>
		/// Builds one JSON object with each list as an array. Each nested record becomes its own
		/// object through its SaveJSON, and the method stops with false at the first one that
		/// fails.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("eResult", eResult));
			Json_root.Add(new JsonBooleanValue("bIsAbstentionWin", bIsAbstentionWin));
			Json_root.Add(new JsonBooleanValue("bIsLastResult", bIsLastResult));
			JsonArrayCollection lstWinners_Json = new JsonArrayCollection("lstWinners");
			for( int i = 0; i < lstWinners.Count; ++i )
			{
				// Every array element is given the same name, "lstWinners".
				lstWinners_Json.Add(new JsonStringValue("lstWinners", lstWinners[i]));
			}
			Json_root.Add(lstWinners_Json);
			JsonArrayCollection lstEndGameInfo_Json = new JsonArrayCollection("lstEndGameInfo");
			for( int i = 0; i < lstEndGameInfo.Count; ++i )
			{
				JsonObjectCollection lstEndGameInfo_item = new JsonObjectCollection();
				if(lstEndGameInfo[i].SaveJSON(lstEndGameInfo_item) == false) return false;
				lstEndGameInfo_Json.Add(lstEndGameInfo_item);
			}
			Json_root.Add(lstEndGameInfo_Json);
			JsonArrayCollection lstEndGameFBInfo_Json = new JsonArrayCollection("lstEndGameFBInfo");
			for( int i = 0; i < lstEndGameFBInfo.Count; ++i )
			{
				JsonObjectCollection lstEndGameFBInfo_item = new JsonObjectCollection();
				if(lstEndGameFBInfo[i].SaveJSON(lstEndGameFBInfo_item) == false) return false;
				lstEndGameFBInfo_Json.Add(lstEndGameFBInfo_item);
			}
			Json_root.Add(lstEndGameFBInfo_Json);
			JsonArrayCollection lstDealerCardId_Json = new JsonArrayCollection("lstDealerCardId");
			for( int i = 0; i < lstDealerCardId.Count; ++i )
			{
				// Dealer card ids are uint and are widened to long for JsonNumericValue, which can
				// hold any uint value.
				lstDealerCardId_Json.Add(new JsonNumericValue((long)lstDealerCardId[i]));
			}
			Json_root.Add(lstDealerCardId_Json);
			Json_root.Add(new JsonNumericValue("nDealerRanking", nDealerRanking));
		// The three long values are emitted as JSON strings of their decimal text rather than as
		// numbers, so a reader has to parse them back.
		Json_root.Add(new JsonStringValue("llTotalMegaTournamentScore", llTotalMegaTournamentScore.ToString()));
		Json_root.Add(new JsonStringValue("llChangedMegaTournamentScore", llChangedMegaTournamentScore.ToString()));
		Json_root.Add(new JsonStringValue("llTotalMegaTournamentMoney", llTotalMegaTournamentMoney.ToString()));
			return true;
		}
	
	}
	
}
