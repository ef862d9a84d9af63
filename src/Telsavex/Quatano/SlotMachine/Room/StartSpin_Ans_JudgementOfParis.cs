/*
 * Holds one slot-spin outcome message (result code, player id, bet, bonus prizes, reel stop
 * positions, spin result and used items) and converts it to and from a binary stream and JSON.
 * Save writes the fields in a fixed order and Load reads them back in that same order, so the two
 * must always change together. Each list is written as a 4-byte count followed by its elements.
 * Save ends with an optional-parameter count byte, which Load uses to skip members it does not
 * know. GetLength adds up a byte size for the same fields in the same order, and SaveJSON feeds
 * ToString.
 */
using System;
using System.Collections.Generic;

using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room
{
	public class StartSpin_Ans_JudgementOfParis : IDarMsg
	{
		public	Int32				eResult;					// 결과
		public	String				strPlayerId;				// 캐릭터 고유 ID
		public	UInt16				nBetLineCount;				// 벳라인 카운트
		public	Int64				llBetPerLine;				// 벳라인 당 배팅액
		/// <summary>
		/// Each entry is written through its own Save and read back by loading into a new
		/// _SpecialWildSymbolInfo, so that type's Save and Load must agree.
		/// </summary>
		public	List<_SpecialWildSymbolInfo>	lstSpecialBonusPrize = new  List<_SpecialWildSymbolInfo>();	// 보너스: 얻은 특별상금
		/// <summary>
		/// Stored one Byte per reel, and GetLength counts exactly one byte per entry, so every stop
		/// position has to fit in 0–255.
		/// </summary>
		public	List<Byte>			lstStopPosition = new  List<Byte>();	// 릴들 스탑 포지션
		/// <summary>
		/// Created at declaration, so it is never null here. Init leaves its contents alone and
		/// only Clear resets it.
		/// </summary>
		public	_SpinResult			clSpinResult = new _SpinResult();
		public 	List<Telsavex.Quatano.FBCommon.Room._ItemInfo>	lstUsingItem = new  List<Telsavex.Quatano.FBCommon.Room._ItemInfo>();	// item 리스트


		/// <summary>
		/// Static and shared by all instances. GetMessageId returns it, and NewInstance produces
		/// objects reporting the same id.
		/// </summary>
		public static uint msgid_ = 2782708791;				// 메시지 ID
		public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_JudgementOfParis";			// 메시지 이름

		public StartSpin_Ans_JudgementOfParis()
		{
			Init();
		}

		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		public String GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// Resets only the scalars and the stop positions. The bonus-prize list, spin result and
		/// used-item list keep any contents, which is harmless in the constructor because they were
		/// just created. Call Clear before reusing an instance.
		/// </summary>
		public void Init()
		{
			eResult						= 0;
			strPlayerId					= string.Empty;
			nBetLineCount				= 0;
			llBetPerLine				= 0L;
			lstStopPosition.Clear();
		}

		public void Clear()
		{
			eResult						= 0;
			strPlayerId					= string.Empty;
			nBetLineCount				= 0;
			llBetPerLine				= 0L;
			lstSpecialBonusPrize.Clear();
			lstStopPosition.Clear();
			clSpinResult.Clear();
			lstUsingItem.Clear();
		}

		public IDarMsg NewInstance() { return new StartSpin_Ans_JudgementOfParis(); }

		/// <summary>
		/// Sums 4 for eResult, 4 plus the encoded byte count for the string, 2, 8, then a 4-byte
		/// count plus the elements for each list, plus the nested spin result. Example: with an
		/// empty id and empty lists, 4+4+0+2+8+4+4+4+1 gives 31 bytes plus
		/// clSpinResult.GetLength().
		/// </summary>
		public Int32 GetLength()
		{
			int iLen = 0;
			iLen += 4;
			iLen += 4;
			// The string is counted as the 4 bytes added just above plus its encoded length from
			// StreamHelper's default encoder, not its character count.
			iLen += StreamHelper.defaultEncoder_.GetByteCount( strPlayerId );
			iLen += 2;
			iLen += 8;
			iLen += 4;
			for( int i=0; i<lstSpecialBonusPrize.Count; i++ )
			{
				iLen += lstSpecialBonusPrize[i].GetLength();
			}
			iLen += 4;
			iLen += lstStopPosition.Count;
			iLen += clSpinResult.GetLength();
			iLen += 4;
			for( int i=0; i<lstUsingItem.Count; i++ )
			{
				iLen += lstUsingItem[i].GetLength();
			}
			// This is the optional-parameter count byte that Save appends. SaveWithoutOptional
			// does not write it, so its output is one byte shorter than this total.
			iLen += ( 1 );			// Optional Parameter Cound

			return iLen;
		}

		/// <summary>
		/// Returns false as soon as a nested Save fails. Bytes already written stay in the stream,
		/// so the caller must discard it on failure.
		/// </summary>
		public Boolean Save( System.IO.BinaryWriter stream )
		{
			StreamHelper.Save( stream, eResult );
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, nBetLineCount );
			StreamHelper.Save( stream, llBetPerLine );
			int iLstSpecialBonusPrizeCnt = lstSpecialBonusPrize.Count;
			StreamHelper.Save( stream, iLstSpecialBonusPrizeCnt );
			for( int i=0; i<iLstSpecialBonusPrizeCnt; i++ )
			{
				if ( !lstSpecialBonusPrize[i].Save( stream ) ) return false;
			}
			// The stop-position count goes out as the Int32 List.Count, the same 4-byte width as
			// the other list counts.
			StreamHelper.Save( stream, lstStopPosition.Count );
			for( int i=0; i<lstStopPosition.Count; i++ )
			{
				StreamHelper.Save( stream, lstStopPosition[i] );
			}
			if ( !clSpinResult.Save( stream ) ) return false;
			int iLstUsingItemCnt = lstUsingItem.Count;
			StreamHelper.Save( stream, iLstUsingItemCnt );
			for( int i=0; i<iLstUsingItemCnt; i++ )
			{
				if ( !lstUsingItem[i].Save( stream ) ) return false;
			}

			//	Optional Member 가 추가되면... ( 반드시 마지막 Member 로 추가 )
			byte willSaveOptionalParameterCount = 0;
			// Always 0 here, so Load's skip loop runs zero times on data produced by this Save.
			StreamHelper.Save( stream, willSaveOptionalParameterCount );

			return true;
		}

		/// <summary>
		/// Same byte layout as Save minus the trailing count byte. Its output should be read with
		/// LoadWithoutOptional, since Load would expect one more byte.
		/// </summary>
		public Boolean SaveWithoutOptional( System.IO.BinaryWriter stream )
		{
			StreamHelper.Save( stream, eResult );
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, nBetLineCount );
			StreamHelper.Save( stream, llBetPerLine );
			int iLstSpecialBonusPrizeCnt = lstSpecialBonusPrize.Count;
			StreamHelper.Save( stream, iLstSpecialBonusPrizeCnt );
			for( int i=0; i<iLstSpecialBonusPrizeCnt; i++ )
			{
				if ( !lstSpecialBonusPrize[i].Save( stream ) ) return false;
			}
			StreamHelper.Save( stream, lstStopPosition.Count );
			for( int i=0; i<lstStopPosition.Count; i++ )
			{
				StreamHelper.Save( stream, lstStopPosition[i] );
			}
			if ( !clSpinResult.Save( stream ) ) return false;
			int iLstUsingItemCnt = lstUsingItem.Count;
			StreamHelper.Save( stream, iLstUsingItemCnt );
			for( int i=0; i<iLstUsingItemCnt; i++ )
			{
				if ( !lstUsingItem[i].Save( stream ) ) return false;
			}

			return true;
		}

		/// <summary>
		/// Reads each field in Save's order, passing bRequareByteOrder to every read, and stops
		/// with false at the first failed read. Fields and list entries read before that point
		/// remain set. The lists are appended to, not cleared, so earlier contents stay ahead of
		/// the loaded entries.
		/// </summary>
		public Boolean Load( System.IO.BinaryReader stream, bool bRequareByteOrder )
		{
			if ( !StreamHelper.Load( stream, out eResult, bRequareByteOrder ) ) return false;
			if ( !StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder ) ) return false;
			if ( !StreamHelper.Load( stream, out nBetLineCount, bRequareByteOrder ) ) return false;
			if ( !StreamHelper.Load( stream, out llBetPerLine, bRequareByteOrder ) ) return false;
			int iLstSpecialBonusPrizeCnt = 0;
			if ( !StreamHelper.Load( stream, out iLstSpecialBonusPrizeCnt, bRequareByteOrder ) ) return false;
			// A zero or negative count read from the stream makes this loop run no times, leaving
			// the list unchanged.
			for( int i=0; i<iLstSpecialBonusPrizeCnt; i++ )
			{
				_SpecialWildSymbolInfo tmp = new _SpecialWildSymbolInfo();
				if ( !tmp.Load( stream, bRequareByteOrder ) ) return false;
				lstSpecialBonusPrize.Add( tmp );
			}
			int iLstStopPositionCnt = 0;
			if ( !StreamHelper.Load( stream, out iLstStopPositionCnt, bRequareByteOrder ) ) return false;
			for( int i=0; i<iLstStopPositionCnt; i++ )
			{
				Byte tmp = 0;
				if ( !StreamHelper.Load( stream, out tmp, bRequareByteOrder ) ) return false;
				lstStopPosition.Add( tmp );
			}
			if ( !clSpinResult.Load( stream, bRequareByteOrder ) ) return false;
			int iLstUsingItemCnt = 0;
			if ( !StreamHelper.Load( stream, out iLstUsingItemCnt, bRequareByteOrder ) ) return false;
			for( int i=0; i<iLstUsingItemCnt; i++ )
			{
				Telsavex.Quatano.FBCommon.Room._ItemInfo tmp = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
				if ( !tmp.Load( stream, bRequareByteOrder ) ) return false;
				lstUsingItem.Add( tmp );
			}

			byte ucOptionalParameterCount_ =0;
			if ( !StreamHelper.Load( stream, out ucOptionalParameterCount_, bRequareByteOrder ) ) return false;

			// Each optional parameter starts with a 16-bit header whose low three bits select how
			// many bytes to skip. For example, header 0x0013 gives 3, so 8 bytes are skipped.
			// Header 0x000C gives 4, so a 4-byte length is read and that many bytes are skipped.
			// Values 5–7 consume only the header.
			for ( uint i=0; i<ucOptionalParameterCount_; i++ )
			{
				UInt16	usParameterHeader;
				if ( !StreamHelper.Load( stream, out usParameterHeader, bRequareByteOrder ) ) return false;

				// Type ( 하위 3비트 )
				UInt16	usTypeFlag = (UInt16)( usParameterHeader & 0x07 );

				if ( usTypeFlag == 0 )		// Fixed 1byte
				{
					StreamHelper.Skip( stream, 1 );
				}
				else if ( usTypeFlag == 1 )	// Fixed 2byte
				{
					StreamHelper.Skip( stream, 2 );
				}
				else if ( usTypeFlag == 2 )	// Fixed 4byte
				{
					StreamHelper.Skip( stream, 4 );
				}
				else if ( usTypeFlag == 3 )	// Fixed 8byte
				{
					StreamHelper.Skip( stream, 8 );
				}
				else if ( usTypeFlag == 4 )	// 가변길이(4byte 길이헤더 + 데이터)
				{
					Int32	iVarSize = 0;
					if ( !StreamHelper.Load( stream, out iVarSize, bRequareByteOrder ) ) return false;
					StreamHelper.Skip( stream, iVarSize );
				}
			}

			return true;
		}

		/// <summary>
		/// Expects a stream from SaveWithoutOptional, which has no trailing count byte. On a stream
		/// from Save, the count byte and any optional parameters are left unread.
		/// </summary>
		public Boolean LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder )
		{
			if ( !StreamHelper.Load( stream, out eResult, bRequareByteOrder ) ) return false;
			if ( !StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder ) ) return false;
			if ( !StreamHelper.Load( stream, out nBetLineCount, bRequareByteOrder ) ) return false;
			if ( !StreamHelper.Load( stream, out llBetPerLine, bRequareByteOrder ) ) return false;
			int iLstSpecialBonusPrizeCnt = 0;
			if ( !StreamHelper.Load( stream, out iLstSpecialBonusPrizeCnt, bRequareByteOrder ) ) return false;
			for( int i=0; i<iLstSpecialBonusPrizeCnt; i++ )
			{
				_SpecialWildSymbolInfo tmp = new _SpecialWildSymbolInfo();
				if ( !tmp.Load( stream, bRequareByteOrder ) ) return false;
				lstSpecialBonusPrize.Add( tmp );
			}
			int iLstStopPositionCnt = 0;
			if ( !StreamHelper.Load( stream, out iLstStopPositionCnt, bRequareByteOrder ) ) return false;
			for( int i=0; i<iLstStopPositionCnt; i++ )
			{
				Byte tmp = 0;
				if ( !StreamHelper.Load( stream, out tmp, bRequareByteOrder ) ) return false;
				lstStopPosition.Add( tmp );
			}
			if ( !clSpinResult.Load( stream, bRequareByteOrder ) ) return false;
			int iLstUsingItemCnt = 0;
			if ( !StreamHelper.Load( stream, out iLstUsingItemCnt, bRequareByteOrder ) ) return false;
			for( int i=0; i<iLstUsingItemCnt; i++ )
			{
				Telsavex.Quatano.FBCommon.Room._ItemInfo tmp = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
				if ( !tmp.Load( stream, bRequareByteOrder ) ) return false;
				lstUsingItem.Add( tmp );
			}

			return true;
		}

		//-----------------------------------------------------------------------------
		// 메시지 정보를 JSON 형식의 문자열로 출력함.
		public override String ToString()
		{
			// If any nested SaveJSON fails, this returns "{}" and discards what was already built.
			JsonObjectCollection Json_root = new JsonObjectCollection();

			if (!SaveJSON(Json_root))
			{
				return "{}";
			}

			return Json_root.ToString();
		}

		/// <summary>
		/// Values of Int32 size or smaller become JSON numbers, while the Int64 bet per line
		/// becomes a string, so 500 is emitted as "500". Returns false when a nested SaveJSON
		/// fails, leaving Json_root partly filled.
		/// </summary>
		public Boolean SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("eResult", (Int32)eResult));
			Json_root.Add(new JsonStringValue("strPlayerId", (String)strPlayerId));
			Json_root.Add(new JsonNumericValue("nBetLineCount", (Int32)nBetLineCount));
			Json_root.Add(new JsonStringValue("llBetPerLine", llBetPerLine.ToString()));

			//-----------------------------------
			// JsonArrayCollection lstSpecialBonusPrize
			JsonArrayCollection JsonArray_lstSpecialBonusPrize = new JsonArrayCollection("lstSpecialBonusPrize");
			for (Int32 i_ = 0; i_ < lstSpecialBonusPrize.Count; i_++)
			{
				JsonObjectCollection Json_lstSpecialBonusPrize1 = new JsonObjectCollection();

				if (!lstSpecialBonusPrize[i_].SaveJSON(Json_lstSpecialBonusPrize1)){ return false; }

				JsonArray_lstSpecialBonusPrize.Add(Json_lstSpecialBonusPrize1);
			}
			Json_root.Add(JsonArray_lstSpecialBonusPrize);

			//-----------------------------------
			// JsonArrayCollection lstStopPosition
			JsonArrayCollection JsonArray_lstStopPosition = new JsonArrayCollection("lstStopPosition");
			for (Int32 i_ = 0; i_ < lstStopPosition.Count; i_++)
			{
				// Each stop position is emitted as a JSON string, so a byte 7 appears as "7"
				// rather than a number.
				JsonArray_lstStopPosition.Add(new JsonStringValue(lstStopPosition[i_].ToString()));
			}
			Json_root.Add(JsonArray_lstStopPosition);

			//-----------------------------------
			// JsonObjectCollection clSpinResult
			JsonObjectCollection Json_clSpinResult = new JsonObjectCollection("clSpinResult");
			if (!clSpinResult.SaveJSON(Json_clSpinResult)){ return false; }
			Json_root.Add(Json_clSpinResult);

			//-----------------------------------
			// JsonArrayCollection lstUsingItem
			JsonArrayCollection JsonArray_lstUsingItem = new JsonArrayCollection("lstUsingItem");
			for (Int32 i_ = 0; i_ < lstUsingItem.Count; i_++)
			{
				JsonObjectCollection Json_lstUsingItem1 = new JsonObjectCollection();

				if (!lstUsingItem[i_].SaveJSON(Json_lstUsingItem1)){ return false; }

				JsonArray_lstUsingItem.Add(Json_lstUsingItem1);
			}
			Json_root.Add(JsonArray_lstUsingItem);

			return true;
		}
	}
}
