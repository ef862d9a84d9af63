/*
 * Holds one slot-spin outcome message that also carries a jackpot type and prize plus bonus-game
 * details, and converts it to and from a binary stream and JSON. Save and Load walk the same fixed
 * field order: result, player id, bet line count, bet per line, jackpot type as a 4-byte int,
 * jackpot prize, stop positions, spin result, bonus-game info, used items. Lists are written as a
 * 4-byte count followed by their elements. Save appends an optional-parameter count byte that Load
 * uses to skip unknown trailing members. GetLength and SaveJSON follow the same order.
 */
using System;
using System.Collections.Generic;

using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room
{
	public class StartSpin_Ans_KangarooSmile : IDarMsg
	{
		public	Int32				eResult;		// 결과
		public	String				strPlayerId;	// 캐릭터 고유 ID
		public	UInt16				nBetLineCount;	// 벳라인 카운트
		public	Int64				llBetPerLine;	// 벳라인 당 배팅액
		/// <summary>
		/// Written and read as a plain Int32 and cast back on load, so any integer from the stream
		/// becomes an enum value, including ones the enum does not name.
		/// </summary>
		public	Jackpot.Type		eJackpotType;	// 획득한 잭팟 타입
		public	Int64				llJackpotPrize;	// 획득한 잭팟 당첨금
		/// <summary>
		/// One Byte per reel, and GetLength counts one byte each, so positions are limited to
		/// 0–255.
		/// </summary>
		public	List<Byte>			lstStopPosition = new  List<Byte>();	// 릴들 스탑 포지션
		public	_SpinResult			clSpinResult = new _SpinResult();
		/// <summary>
		/// Created at declaration and never reassigned here. Only Clear resets it; Init does not.
		/// </summary>
		public	_BonusGameInfo		clBonusGameInfo = new _BonusGameInfo();			// 보너스 관련 정보
		public 	List<Telsavex.Quatano.FBCommon.Room._ItemInfo>	lstUsingItem = new  List<Telsavex.Quatano.FBCommon.Room._ItemInfo>();	// item 리스트


		/// <summary>
		/// Static and shared by every instance. GetMessageId returns it for each object created
		/// through NewInstance.
		/// </summary>
		public static uint msgid_ = 3055525635;				// 메시지 ID
		public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_KangarooSmile";			// 메시지 이름

		public StartSpin_Ans_KangarooSmile()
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
		/// Resets the scalars, the jackpot fields and the stop positions only. The spin result,
		/// bonus-game info and used-item list keep their contents, so a reused instance needs
		/// Clear.
		/// </summary>
		public void Init()
		{
			eResult						= 0;
			strPlayerId					= string.Empty;
			nBetLineCount				= 0;
			llBetPerLine				= 0L;
			eJackpotType				= Telsavex.Quatano.SlotMachine.Jackpot.Type.NONE;
			llJackpotPrize				= 0L;
			lstStopPosition.Clear();
		}

		public void Clear()
		{
			eResult						= 0;
			strPlayerId					= string.Empty;
			nBetLineCount				= 0;
			llBetPerLine				= 0L;
			eJackpotType				= Telsavex.Quatano.SlotMachine.Jackpot.Type.NONE;
			llJackpotPrize				= 0L;
			lstStopPosition.Clear();
			clSpinResult.Clear();
			clBonusGameInfo.Clear();
			lstUsingItem.Clear();
		}

		public IDarMsg NewInstance() { return new StartSpin_Ans_KangarooSmile(); }

		/// <summary>
		/// Sums 4 for eResult, 4 plus the encoded bytes for the id, 2, 8, 4 for the jackpot type, 8
		/// for the prize, then the stop list, both nested objects and the item list. Example: with
		/// an empty id and empty lists, 4+4+0+2+8+4+8+4+4+1 gives 39 bytes plus the spin-result and
		/// bonus-info lengths.
		/// </summary>
		public Int32 GetLength()
		{
			int iLen = 0;
			iLen += 4;
			iLen += 4;
			iLen += StreamHelper.defaultEncoder_.GetByteCount( strPlayerId );
			iLen += 2;
			iLen += 8;
			iLen += 4;
			iLen += 8;
			iLen += 4;
			iLen += lstStopPosition.Count;
			iLen += clSpinResult.GetLength();
			iLen += clBonusGameInfo.GetLength();
			iLen += 4;
			for( int i=0; i<lstUsingItem.Count; i++ )
			{
				iLen += lstUsingItem[i].GetLength();
			}
			// This is the trailing count byte written by Save. SaveWithoutOptional's output is one
			// byte shorter than this total.
			iLen += ( 1 );			// Optional Parameter Cound

			return iLen;
		}

		/// <summary>
		/// On a nested Save failure it returns false with the bytes written so far left in the
		/// stream.
		/// </summary>
		public Boolean Save( System.IO.BinaryWriter stream )
		{
			StreamHelper.Save( stream, eResult );
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, nBetLineCount );
			StreamHelper.Save( stream, llBetPerLine );
			// The enum is widened to Int32 before writing, which is why GetLength counts 4 bytes
			// for it.
			int iEJackpotType = (int)eJackpotType;
			StreamHelper.Save( stream, iEJackpotType );
			StreamHelper.Save( stream, llJackpotPrize );
			StreamHelper.Save( stream, lstStopPosition.Count );
			for( int i=0; i<lstStopPosition.Count; i++ )
			{
				StreamHelper.Save( stream, lstStopPosition[i] );
			}
			if ( !clSpinResult.Save( stream ) ) return false;
			if ( !clBonusGameInfo.Save( stream ) ) return false;
			int iLstUsingItemCnt = lstUsingItem.Count;
			StreamHelper.Save( stream, iLstUsingItemCnt );
			for( int i=0; i<iLstUsingItemCnt; i++ )
			{
				if ( !lstUsingItem[i].Save( stream ) ) return false;
			}

			//	Optional Member 가 추가되면... ( 반드시 마지막 Member 로 추가 )
			byte willSaveOptionalParameterCount = 0;
			// Always 0, so a Load of this output skips no optional parameters.
			StreamHelper.Save( stream, willSaveOptionalParameterCount );

			return true;
		}

		/// <summary>
		/// Matches Save byte for byte except for the trailing count byte, and pairs with
		/// LoadWithoutOptional.
		/// </summary>
		public Boolean SaveWithoutOptional( System.IO.BinaryWriter stream )
		{
			StreamHelper.Save( stream, eResult );
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, nBetLineCount );
			StreamHelper.Save( stream, llBetPerLine );
			int iEJackpotType = (int)eJackpotType;
			StreamHelper.Save( stream, iEJackpotType );
			StreamHelper.Save( stream, llJackpotPrize );
			StreamHelper.Save( stream, lstStopPosition.Count );
			for( int i=0; i<lstStopPosition.Count; i++ )
			{
				StreamHelper.Save( stream, lstStopPosition[i] );
			}
			if ( !clSpinResult.Save( stream ) ) return false;
			if ( !clBonusGameInfo.Save( stream ) ) return false;
			int iLstUsingItemCnt = lstUsingItem.Count;
			StreamHelper.Save( stream, iLstUsingItemCnt );
			for( int i=0; i<iLstUsingItemCnt; i++ )
			{
				if ( !lstUsingItem[i].Save( stream ) ) return false;
			}

			return true;
		}

		/// <summary>
		/// Reads in Save's order and returns false at the first failed read, leaving earlier fields
		/// set. Loaded entries are appended to the lists without clearing them first.
		/// </summary>
		public Boolean Load( System.IO.BinaryReader stream, bool bRequareByteOrder )
		{
			if ( !StreamHelper.Load( stream, out eResult, bRequareByteOrder ) ) return false;
			if ( !StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder ) ) return false;
			if ( !StreamHelper.Load( stream, out nBetLineCount, bRequareByteOrder ) ) return false;
			if ( !StreamHelper.Load( stream, out llBetPerLine, bRequareByteOrder ) ) return false;
			int iEJackpotType = 0;
			if ( !StreamHelper.Load( stream, out iEJackpotType, bRequareByteOrder ) ) return false;
			eJackpotType = (Telsavex.Quatano.SlotMachine.Jackpot.Type)iEJackpotType;
			if ( !StreamHelper.Load( stream, out llJackpotPrize, bRequareByteOrder ) ) return false;
			int iLstStopPositionCnt = 0;
			if ( !StreamHelper.Load( stream, out iLstStopPositionCnt, bRequareByteOrder ) ) return false;
			for( int i=0; i<iLstStopPositionCnt; i++ )
			{
				Byte tmp = 0;
				if ( !StreamHelper.Load( stream, out tmp, bRequareByteOrder ) ) return false;
				lstStopPosition.Add( tmp );
			}
			if ( !clSpinResult.Load( stream, bRequareByteOrder ) ) return false;
			if ( !clBonusGameInfo.Load( stream, bRequareByteOrder ) ) return false;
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

			// The low three bits of each 16-bit header choose the skip. For example, 0x0011 gives
			// 1, so 2 bytes are skipped. 0x0004 gives 4, so a 4-byte length is read and that many
			// bytes are skipped. Values 5–7 consume only the header.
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
		/// Reads a stream without the trailing count byte, as written by SaveWithoutOptional. If
		/// the stream came from Save, that byte and anything after it remain unread.
		/// </summary>
		public Boolean LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder )
		{
			if ( !StreamHelper.Load( stream, out eResult, bRequareByteOrder ) ) return false;
			if ( !StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder ) ) return false;
			if ( !StreamHelper.Load( stream, out nBetLineCount, bRequareByteOrder ) ) return false;
			if ( !StreamHelper.Load( stream, out llBetPerLine, bRequareByteOrder ) ) return false;
			int iEJackpotType = 0;
			if ( !StreamHelper.Load( stream, out iEJackpotType, bRequareByteOrder ) ) return false;
			eJackpotType = (Telsavex.Quatano.SlotMachine.Jackpot.Type)iEJackpotType;
			if ( !StreamHelper.Load( stream, out llJackpotPrize, bRequareByteOrder ) ) return false;
			int iLstStopPositionCnt = 0;
			if ( !StreamHelper.Load( stream, out iLstStopPositionCnt, bRequareByteOrder ) ) return false;
			for( int i=0; i<iLstStopPositionCnt; i++ )
			{
				Byte tmp = 0;
				if ( !StreamHelper.Load( stream, out tmp, bRequareByteOrder ) ) return false;
				lstStopPosition.Add( tmp );
			}
			if ( !clSpinResult.Load( stream, bRequareByteOrder ) ) return false;
			if ( !clBonusGameInfo.Load( stream, bRequareByteOrder ) ) return false;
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
			// Falls back to "{}" when any nested SaveJSON fails, discarding the partly built
			// object.
			JsonObjectCollection Json_root = new JsonObjectCollection();

			if (!SaveJSON(Json_root))
			{
				return "{}";
			}

			return Json_root.ToString();
		}

		/// <summary>
		/// Int32-sized values, including the jackpot type as its integer, become JSON numbers. Both
		/// Int64 amounts become strings, so a prize of 12000 is emitted as "12000". On a nested
		/// failure it returns false with Json_root partly filled.
		/// </summary>
		public Boolean SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("eResult", (Int32)eResult));
			Json_root.Add(new JsonStringValue("strPlayerId", (String)strPlayerId));
			Json_root.Add(new JsonNumericValue("nBetLineCount", (Int32)nBetLineCount));
			Json_root.Add(new JsonStringValue("llBetPerLine", llBetPerLine.ToString()));
			Json_root.Add(new JsonNumericValue("eJackpotType", (Int32)eJackpotType));
			Json_root.Add(new JsonStringValue("llJackpotPrize", llJackpotPrize.ToString()));

			//-----------------------------------
			// JsonArrayCollection lstStopPosition
			JsonArrayCollection JsonArray_lstStopPosition = new JsonArrayCollection("lstStopPosition");
			for (Int32 i_ = 0; i_ < lstStopPosition.Count; i_++)
			{
				// Stop positions are emitted as strings, so byte 3 appears as "3".
				JsonArray_lstStopPosition.Add(new JsonStringValue(lstStopPosition[i_].ToString()));
			}
			Json_root.Add(JsonArray_lstStopPosition);

			//-----------------------------------
			// JsonObjectCollection clSpinResult
			JsonObjectCollection Json_clSpinResult = new JsonObjectCollection("clSpinResult");
			if (!clSpinResult.SaveJSON(Json_clSpinResult)){ return false; }
			Json_root.Add(Json_clSpinResult);

			//-----------------------------------
			// JsonObjectCollection clBonusGameInfo
			JsonObjectCollection Json_clBonusGameInfo = new JsonObjectCollection("clBonusGameInfo");
			if (!clBonusGameInfo.SaveJSON(Json_clBonusGameInfo)){ return false; }
			Json_root.Add(Json_clBonusGameInfo);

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
