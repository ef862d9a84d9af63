/*
 * Serializes two statistics records, one per slot game and one per subpot, as IDarMsg messages
 * with matching binary and JSON forms. Each class writes its fields through StreamHelper in a
 * fixed order, and Load and LoadWithoutOptional must read them back in exactly that order. The
 * full Save form ends with a one-byte count of extra fields, always zero here. Load reads that
 * count and skips each extra field, so data carrying extra fields can still be read. The
 * WithoutOptional pair leaves that byte out, so each save method must be paired with its matching
 * load method.
 */
using System;

namespace Telsavex.Quatano.Odin.UserManager
{
	/**	
	// 게임 ID별 통계
	*/
	public class SlotGameInfo : IDarMsg
	{
		/// <summary>
		/// GetMessageId and GetMessageName return these static values unchanged.
		/// </summary>
		public static uint msgid_ = 3144179747;
		public static string msgname_ = "Odin::UserManager::SlotGameInfo";

		public SlotGameInfo()
		{
			// Init gives gameId an empty string rather than leaving it null, so the string field
			// has a value before any length, save or JSON call.
			Init();
		}
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
	
		/// <summary>
		/// 전체 필드를 초기화한다.
		/// </summary>
		public void Init() {
			// Init and Clear set the same defaults, so a changed default must be made in both.
			gameId = string.Empty;
			netProfitMoney = 0;
			gameCount = 0;
			winCount = 0;
			loseCount = 0;
			maxWinStreak = 0;
			bonusGameTriggerCount = 0;
			freeSpinTriggerCount = 0;
			jackpotTriggerCount = 0;
			biggestWonMoney = 0;
			biggestJackpotMoney = 0;
		}

		/// <summary>
		/// 전체 필드를 초기화한다.
		/// </summary>
		public void Clear() {
			gameId = string.Empty;
			netProfitMoney = 0;
			gameCount = 0;
			winCount = 0;
			loseCount = 0;
			maxWinStreak = 0;
			bonusGameTriggerCount = 0;
			freeSpinTriggerCount = 0;
			jackpotTriggerCount = 0;
			biggestWonMoney = 0;
			biggestJackpotMoney = 0;
		}

		/// <summary>
		/// 메시지 인스턴스를 생성합니다.
		/// </summary>
		public IDarMsg NewInstance() {
			// Returns a new instance with Init defaults; no field of this instance is copied into
			// it.
			return new SlotGameInfo();
		}

		/// <summary>
		/// 이 메시지의 바이너리 크기를 계산한다.
		/// </summary>
		/// <returns></returns>
		public int GetLength() {
			// The size matches Save, including the trailing field-count byte, so it is one byte
			// more than SaveWithoutOptional writes. Example: if the encoder gives 3 bytes for
			// gameId, the total is 4+3 + 8 + 7*4 + 2*8 + 1 = 60.
			int _len = 0;

			// 게임고유 ID
			_len += sizeof(int);
			// The string is counted as a 4-byte length prefix plus its encoded byte count from
			// StreamHelper.defaultEncoder_. This is a byte count, not a character count, so
			// characters that encode to several bytes add more.
			_len += StreamHelper.defaultEncoder_.GetByteCount(gameId);
			// 순이익 금액
			_len += sizeof(long);
			// 게임횟수
			_len += sizeof(int);
			// 당첨횟수
			_len += sizeof(int);
			// 미당첨 횟수
			_len += sizeof(int);
			// 최대 연승 횟수
			_len += sizeof(int);
			// 보너스게임 당첨 횟수
			_len += sizeof(int);
			// 프리스핀 당첨 횟수
			_len += sizeof(int);
			// 잭팟 당첨 횟수
			_len += sizeof(int);
			// 최대 당첨 금액
			_len += sizeof(long);
			// 최대 잭팟 당첨 금액
			_len += sizeof(long);

			// 필드 숫자
			_len += sizeof(byte);

			return _len;
		}

		/// <summary>
		/// 전체 메시지를 저장한다.
		/// </summary>
		/// <returns></returns>
		public bool Save( System.IO.BinaryWriter stream ) {
			// This order defines the wire layout that Load, LoadWithoutOptional and GetLength all
			// rely on. Adding or reordering a field means updating all of them together.
			StreamHelper.Save( stream, gameId );
			StreamHelper.Save( stream, netProfitMoney );
			StreamHelper.Save( stream, gameCount );
			StreamHelper.Save( stream, winCount );
			StreamHelper.Save( stream, loseCount );
			StreamHelper.Save( stream, maxWinStreak );
			StreamHelper.Save( stream, bonusGameTriggerCount );
			StreamHelper.Save( stream, freeSpinTriggerCount );
			StreamHelper.Save( stream, jackpotTriggerCount );
			StreamHelper.Save( stream, biggestWonMoney );
			StreamHelper.Save( stream, biggestJackpotMoney );

			// No extra fields are written, so the count is zero; Load still handles a nonzero
			// count.
			byte  _fieldcount = 0;
			StreamHelper.Save( stream, _fieldcount );

			// Always reports success; no StreamHelper result is checked here.
			return true;
		}

		/// <summary>
		/// optional 필드를 제외한 메시지를 저장한다.
		/// import/export 용으로 사용된다.
		/// </summary>
		/// <returns></returns>
		public bool SaveWithoutOptional( System.IO.BinaryWriter stream ) {
			// Uses the same field order as Save but writes no trailing count byte; only
			// LoadWithoutOptional reads this layout.
			StreamHelper.Save( stream, gameId );
			StreamHelper.Save( stream, netProfitMoney );
			StreamHelper.Save( stream, gameCount );
			StreamHelper.Save( stream, winCount );
			StreamHelper.Save( stream, loseCount );
			StreamHelper.Save( stream, maxWinStreak );
			StreamHelper.Save( stream, bonusGameTriggerCount );
			StreamHelper.Save( stream, freeSpinTriggerCount );
			StreamHelper.Save( stream, jackpotTriggerCount );
			StreamHelper.Save( stream, biggestWonMoney );
			StreamHelper.Save( stream, biggestJackpotMoney );

			return true;
		}


		/// <summary>
		/// 바이너리로부터 읽어들인다.
		/// </summary>
		/// <returns></returns>
		public bool Load( System.IO.BinaryReader stream, bool bRequareByteOrder ) {
			// Each read returns false at the first failure, and fields read before it already hold
			// new values, so the instance may be partly updated. bRequareByteOrder is passed
			// unchanged to every read.
			if( false == StreamHelper.Load(stream, out gameId, bRequareByteOrder) ) return false;
			if( false == StreamHelper.Load(stream, out netProfitMoney, bRequareByteOrder) ) return false;
			if( false == StreamHelper.Load(stream, out gameCount, bRequareByteOrder) ) return false;
			if( false == StreamHelper.Load(stream, out winCount, bRequareByteOrder) ) return false;
			if( false == StreamHelper.Load(stream, out loseCount, bRequareByteOrder) ) return false;
			if( false == StreamHelper.Load(stream, out maxWinStreak, bRequareByteOrder) ) return false;
			if( false == StreamHelper.Load(stream, out bonusGameTriggerCount, bRequareByteOrder) ) return false;
			if( false == StreamHelper.Load(stream, out freeSpinTriggerCount, bRequareByteOrder) ) return false;
			if( false == StreamHelper.Load(stream, out jackpotTriggerCount, bRequareByteOrder) ) return false;
			if( false == StreamHelper.Load(stream, out biggestWonMoney, bRequareByteOrder) ) return false;
			if( false == StreamHelper.Load(stream, out biggestJackpotMoney, bRequareByteOrder) ) return false;

			System.Byte _fieldcount = 0;
			if( false == StreamHelper.Load(stream, out _fieldcount, bRequareByteOrder) ) return false;
			// Each extra field starts with a 16-bit tag whose low three bits give its type. Types
			// 0, 1, 2 and 3 skip 1, 2, 4 and 8 bytes, and type 4 reads an Int32 length and then
			// skips that many bytes. For example, tag 0x000B has low bits 3 and skips 8 bytes.
			// Tags whose low bits are 5, 6 or 7 skip nothing.
			for( uint i=0; i<_fieldcount; ++i ) {
				System.UInt16 fieldOrder = 0;
				if( false == StreamHelper.Load(stream, out fieldOrder, bRequareByteOrder )) return false;

				var datatype = fieldOrder & 0x7;
				if( datatype == 0 ) StreamHelper.Skip(stream, 1);
				else if( datatype == 1 ) StreamHelper.Skip(stream, 2);
				else if( datatype == 2 ) StreamHelper.Skip(stream, 4);
				else if( datatype == 3 ) StreamHelper.Skip(stream, 8);
				else if( datatype == 4 ) {
					System.Int32 _len = 0;
					if( false == StreamHelper.Load(stream, out _len, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, _len);
				}
			}

			return true;
		}

		/// <summary>
		/// optional 필드를 제외한 메시지를 가져온다.
		/// import/export 용으로 사용된다.
		/// </summary>
		/// <returns></returns>
		public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder ) {
			// Expects the SaveWithoutOptional layout, so no field-count byte is read and any bytes
			// after biggestJackpotMoney stay unread in the stream.
			if( false == StreamHelper.Load(stream, out gameId , bRequareByteOrder) ) return false;
			if( false == StreamHelper.Load(stream, out netProfitMoney , bRequareByteOrder) ) return false;
			if( false == StreamHelper.Load(stream, out gameCount , bRequareByteOrder) ) return false;
			if( false == StreamHelper.Load(stream, out winCount , bRequareByteOrder) ) return false;
			if( false == StreamHelper.Load(stream, out loseCount , bRequareByteOrder) ) return false;
			if( false == StreamHelper.Load(stream, out maxWinStreak , bRequareByteOrder) ) return false;
			if( false == StreamHelper.Load(stream, out bonusGameTriggerCount , bRequareByteOrder) ) return false;
			if( false == StreamHelper.Load(stream, out freeSpinTriggerCount , bRequareByteOrder) ) return false;
			if( false == StreamHelper.Load(stream, out jackpotTriggerCount , bRequareByteOrder) ) return false;
			if( false == StreamHelper.Load(stream, out biggestWonMoney , bRequareByteOrder) ) return false;
			if( false == StreamHelper.Load(stream, out biggestJackpotMoney , bRequareByteOrder) ) return false;

			return true;
		}


		/// <summary>
		/// 모든 필드를 json 문자열로 만듦
		/// </summary>
		/// <returns></returns>
		public override string ToString() {
			// SaveJSON here always returns true, so the "{}" fallback is not reached with these
			// fields.
			var Json_root = new System.Net.Json.JsonObjectCollection();
			if( false == SaveJSON(Json_root) ) return "{}";

			return Json_root.ToString();
		}

		/// <summary>
		/// 모든 필드를 json 문자열로 만듦
		/// </summary>
		/// <returns></returns>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root) {

			// Int64 values are written as JSON strings through ToString, while Int32 counts are
			// written as numbers. Readers must parse netProfitMoney, biggestWonMoney and
			// biggestJackpotMoney from text.
			Json_root.Add(new System.Net.Json.JsonStringValue("gameId", gameId));
			Json_root.Add(new System.Net.Json.JsonStringValue("netProfitMoney", netProfitMoney.ToString()));
			Json_root.Add(new System.Net.Json.JsonNumericValue("gameCount", gameCount));
			Json_root.Add(new System.Net.Json.JsonNumericValue("winCount", winCount));
			Json_root.Add(new System.Net.Json.JsonNumericValue("loseCount", loseCount));
			Json_root.Add(new System.Net.Json.JsonNumericValue("maxWinStreak", maxWinStreak));
			Json_root.Add(new System.Net.Json.JsonNumericValue("bonusGameTriggerCount", bonusGameTriggerCount));
			Json_root.Add(new System.Net.Json.JsonNumericValue("freeSpinTriggerCount", freeSpinTriggerCount));
			Json_root.Add(new System.Net.Json.JsonNumericValue("jackpotTriggerCount", jackpotTriggerCount));
			Json_root.Add(new System.Net.Json.JsonStringValue("biggestWonMoney", biggestWonMoney.ToString()));
			Json_root.Add(new System.Net.Json.JsonStringValue("biggestJackpotMoney", biggestJackpotMoney.ToString()));
	
			return true;
		}

		/** 게임 고유 ID*/
		public System.String gameId;
		/** 순이익 금액*/
		public System.Int64 netProfitMoney;
		/** 게임횟수*/
		public System.Int32 gameCount;
		/** 당첨횟수*/
		public System.Int32 winCount;
		/** 미당첨 횟수*/
		public System.Int32 loseCount;
		/** 최대 연승 횟수*/
		public System.Int32 maxWinStreak;
		/** 보너스게임 당첨 횟수*/
		public System.Int32 bonusGameTriggerCount;
		/** 프리스핀 당첨 횟수*/
		public System.Int32 freeSpinTriggerCount;
		/** 잭팟 당첨 횟수*/
		public System.Int32 jackpotTriggerCount;
		/** 최대 당첨 금액*/
		public System.Int64 biggestWonMoney;
		/** 최대 잭팟 당첨 금액*/
		public System.Int64 biggestJackpotMoney;
	}


	/**	
	// 서브팟별 통계
	*/
	public class SubPotInfo : IDarMsg
	{
		/// <summary>
		/// SubPotInfo follows the same layout rules as SlotGameInfo: three Int64 fields in order,
		/// then a field-count byte in the full form.
		/// </summary>
		public static uint msgid_ = 3590514655;
		public static string msgname_ = "Odin::UserManager::SubPotInfo";

		public SubPotInfo()
		{
			Init();
		}
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
	
		/// <summary>
		/// 전체 필드를 초기화한다.
		/// </summary>
		public void Init() {
			// The constructor calls this, so a new SubPotInfo starts with all three values at
			// zero; Clear sets the same values.
			subPotKey = 0;
			initialSubPotMoney = 0;
			subPotMoney = 0;
		}

		/// <summary>
		/// 전체 필드를 초기화한다.
		/// </summary>
		public void Clear() {
			subPotKey = 0;
			initialSubPotMoney = 0;
			subPotMoney = 0;
		}

		/// <summary>
		/// 메시지 인스턴스를 생성합니다.
		/// </summary>
		public IDarMsg NewInstance() {
			return new SubPotInfo();
		}

		/// <summary>
		/// 이 메시지의 바이너리 크기를 계산한다.
		/// </summary>
		/// <returns></returns>
		public int GetLength() {
			// The size is fixed: three 8-byte longs plus the count byte make 25 bytes, while
			// SaveWithoutOptional writes 24.
			int _len = 0;

			// 서브팟 구분키
			_len += sizeof(long);
			// 서브팟 초기금액
			_len += sizeof(long);
			// 서브팟 잔여금액
			_len += sizeof(long);

			// 필드 숫자
			_len += sizeof(byte);

			return _len;
		}

		/// <summary>
		/// 전체 메시지를 저장한다.
		/// </summary>
		/// <returns></returns>
		public bool Save( System.IO.BinaryWriter stream ) {
			// The order subPotKey, initialSubPotMoney, subPotMoney defines the layout that both
			// load methods read.
			StreamHelper.Save( stream, subPotKey );
			StreamHelper.Save( stream, initialSubPotMoney );
			StreamHelper.Save( stream, subPotMoney );

			byte  _fieldcount = 0;
			// Always zero, matching the single count byte that GetLength includes.
			StreamHelper.Save( stream, _fieldcount );

			return true;
		}

		/// <summary>
		/// optional 필드를 제외한 메시지를 저장한다.
		/// import/export 용으로 사용된다.
		/// </summary>
		/// <returns></returns>
		public bool SaveWithoutOptional( System.IO.BinaryWriter stream ) {
			StreamHelper.Save( stream, subPotKey );
			StreamHelper.Save( stream, initialSubPotMoney );
			StreamHelper.Save( stream, subPotMoney );

			return true;
		}


		/// <summary>
		/// 바이너리로부터 읽어들인다.
		/// </summary>
		/// <returns></returns>
		public bool Load( System.IO.BinaryReader stream, bool bRequareByteOrder ) {
			// Returns false at the first failed read, leaving earlier fields already overwritten.
			if( false == StreamHelper.Load(stream, out subPotKey, bRequareByteOrder) ) return false;
			if( false == StreamHelper.Load(stream, out initialSubPotMoney, bRequareByteOrder) ) return false;
			if( false == StreamHelper.Load(stream, out subPotMoney, bRequareByteOrder) ) return false;

			System.Byte _fieldcount = 0;
			if( false == StreamHelper.Load(stream, out _fieldcount, bRequareByteOrder) ) return false;
			// Skips trailing extra fields by the same tag rule as SlotGameInfo.Load. Low bits 0 to
			// 3 skip 1, 2, 4 or 8 bytes, 4 skips an Int32-prefixed run, and any other value skips
			// nothing.
			for( uint i=0; i<_fieldcount; ++i ) {
				System.UInt16 fieldOrder = 0;
				if( false == StreamHelper.Load(stream, out fieldOrder, bRequareByteOrder )) return false;

				var datatype = fieldOrder & 0x7;
				if( datatype == 0 ) StreamHelper.Skip(stream, 1);
				else if( datatype == 1 ) StreamHelper.Skip(stream, 2);
				else if( datatype == 2 ) StreamHelper.Skip(stream, 4);
				else if( datatype == 3 ) StreamHelper.Skip(stream, 8);
				else if( datatype == 4 ) {
					System.Int32 _len = 0;
					if( false == StreamHelper.Load(stream, out _len, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, _len);
				}
			}

			return true;
		}

		/// <summary>
		/// optional 필드를 제외한 메시지를 가져온다.
		/// import/export 용으로 사용된다.
		/// </summary>
		/// <returns></returns>
		public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder ) {
			// Reads only the three fields, with no count byte expected after them.
			if( false == StreamHelper.Load(stream, out subPotKey , bRequareByteOrder) ) return false;
			if( false == StreamHelper.Load(stream, out initialSubPotMoney , bRequareByteOrder) ) return false;
			if( false == StreamHelper.Load(stream, out subPotMoney , bRequareByteOrder) ) return false;

			return true;
		}


		/// <summary>
		/// 모든 필드를 json 문자열로 만듦
		/// </summary>
		/// <returns></returns>
		public override string ToString() {
			var Json_root = new System.Net.Json.JsonObjectCollection();
			// Same fallback as SlotGameInfo.ToString; SaveJSON here also always returns true.
			if( false == SaveJSON(Json_root) ) return "{}";

			return Json_root.ToString();
		}

		/// <summary>
		/// 모든 필드를 json 문자열로 만듦
		/// </summary>
		/// <returns></returns>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root) {

			// All three fields are 64-bit, so all three appear as JSON strings; for example, a
			// subPotMoney of 1500 becomes "1500".
			Json_root.Add(new System.Net.Json.JsonStringValue("subPotKey", subPotKey.ToString()));
			Json_root.Add(new System.Net.Json.JsonStringValue("initialSubPotMoney", initialSubPotMoney.ToString()));
			Json_root.Add(new System.Net.Json.JsonStringValue("subPotMoney", subPotMoney.ToString()));
	
			return true;
		}

		/** 서브팟 구분키*/
		public System.Int64 subPotKey;
		/** 서브팟 초기금액*/
		public System.Int64 initialSubPotMoney;
		/** 서브팟 잔여금액*/
		public System.Int64 subPotMoney;
	}


}
