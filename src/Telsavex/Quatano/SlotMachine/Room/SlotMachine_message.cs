/*
 * Defines two reply messages for a slot machine spin: a grand wheel show and a grand wild show.
 * Each one serializes the same core fields to a binary stream through StreamHelper, in a fixed
 * order. Save and Load add a trailing block of optional tagged fields. The WithoutOptional
 * variants write and read only the core fields. GetLength predicts the byte size that Save
 * produces, and ToString renders the fields as JSON through SaveJSON.
 */
using System.Collections.Generic;
using System.IO;
using Telsavex.Quatano.FBCommon.Room;
using Telsavex.Quatano.SlotMachine.Jackpot;

namespace Telsavex.Quatano.SlotMachine.Room {
	/// <summary>
	/// Spin reply with no jackpot fields. The field order declared here is the wire order that
	/// GetLength, Save and Load all follow, so a new field has to be added to all three at the same
	/// position.
	/// </summary>
	public class StartSpin_Ans_GrandWheelShow : IDarMsg {
		/// <summary>
		/// Returned by GetMessageId. It is a static field, so every instance of the class reports
		/// the same id.
		/// </summary>
		public static uint msgid_ = 2431328843u;
		public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_GrandWheelShow";
		public uint GetMessageId() {
			return msgid_;
		}
		public string GetMessageName() {
			return msgname_;
		}
		///----------------------------------------------
		/// StartSpin_Ans_GrandWheelShow (msgid : 2431328843)
		///----------------------------------------------
		/// comment : StartSpin_Ans_GrandWheelShow
		///----------------------------------------------
		public int eResult;   /// 결과 코드
		public string strPlayerId;   /// 플레이어 아이디
		public ushort nBetLineCount;   /// 베팅 라인 수
		public long llBetPerLine;   /// 라인당 베팅
		/// <summary>
		/// Each element is written as a 4-byte uint after a 4-byte count. The list starts empty and
		/// is never null unless replaced.
		/// </summary>
		public List<uint> lstStopPosition = new List<uint>();   /// 릴 멈춤 위치
		public _SpinResult clSpinResult = new _SpinResult();   /// 스핀 결과
		public _BonusGameInfo clBonusGameInfo = new _BonusGameInfo();   /// 보너스 게임 정보
		public List<_ItemInfo> lstUsingItem = new List<_ItemInfo>();   /// 사용한 아이템
		public StartSpin_Ans_GrandWheelShow() { Init();}
		/// <summary>
		/// Resets the scalar fields and the stop list only; clSpinResult, clBonusGameInfo and
		/// lstUsingItem keep their contents, unlike Clear.
		/// </summary>
		public void Init() {
			eResult = 0;
			strPlayerId = string.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
			lstStopPosition.Clear();
		}
		/// <summary>
		/// Load appends to the lists instead of replacing them, so an instance reused for a second
		/// Load keeps earlier entries unless Clear runs first.
		/// </summary>
		public void Clear() {
			eResult = 0;
			strPlayerId = string.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
			lstStopPosition.Clear();
			clSpinResult.Clear();
			clBonusGameInfo.Clear();
			lstUsingItem.Clear();
		}
		/// <summary>
		/// Returns a fresh object of this class, already reset by the constructor, typed as
		/// IDarMsg.
		/// </summary>
		public IDarMsg NewInstance() {
			return new StartSpin_Ans_GrandWheelShow();
		}
		/// <summary>
		/// Sums the byte widths in the order Save writes them. With an empty player id and empty
		/// lists the total is 4+4+0+2+8+4+4+1 = 27, plus the lengths of clSpinResult and
		/// clBonusGameInfo; five stop positions would add 20 more.
		/// </summary>
		public int GetLength() {
			int size = 0;
			size += 4;
			// These 4 bytes are counted together with the encoded byte count of strPlayerId on the
			// next line. The string's size therefore depends on StreamHelper.defaultEncoder_, not
			// on its character count.
			size += 4;
			size += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);  // encoded string length;
			size += 2;
			size += 8;
			size += 4;
			size += this.lstStopPosition.Count * 4;
			size += this.clSpinResult.GetLength();
			size += this.clBonusGameInfo.GetLength();
			// The 4-byte item count, written before the variable-length items summed in the loop.
			size += 4;
			for (int i = 0; i < this.lstUsingItem.Count; i++)
				size += this.lstUsingItem[i].GetLength();
			// The single optional-count byte that Save appends. A buffer written by
			// SaveWithoutOptional is one byte shorter than this result.
			size += 1;
			return size;
		}
		/// <summary>
		/// Writes the core fields in the declared order, then a zero optional count. If a nested
		/// Save fails it returns false at once, and whatever was already written stays in the
		/// stream.
		/// </summary>
		public bool Save( BinaryWriter stream ) {
			StreamHelper.Save( stream, eResult );
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, nBetLineCount );
			StreamHelper.Save( stream, llBetPerLine );
			// The list count goes out as an int ahead of the elements, so Load knows how many
			// uints to read.
			StreamHelper.Save( stream, this.lstStopPosition.Count );
			for (int i = 0; i < this.lstStopPosition.Count; i++)
				StreamHelper.Save( stream, lstStopPosition[i] );
			if (false == this.clSpinResult.Save( stream )) return false;
			if (false == this.clBonusGameInfo.Save( stream )) return false;
			int cDamageCnt_lstUsingItem = this.lstUsingItem.Count;
			StreamHelper.Save( stream, cDamageCnt_lstUsingItem );
			for (int i = 0; i < cDamageCnt_lstUsingItem; i++) {
				if (false == this.lstUsingItem[i].Save( stream )) return false;
			}
			// No optional fields are ever written, so the trailer is always a single zero byte
			// that Load's tag loop reads and then skips over.
			byte tag_optionalcount = 0;
			StreamHelper.Save( stream, tag_optionalcount );
			return true;
		}
		/// <summary>
		/// Same byte sequence as Save without the trailing count byte. It pairs with
		/// LoadWithoutOptional; mixing it with Load leaves Load short of one byte.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save( stream, eResult );
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, nBetLineCount );
			StreamHelper.Save( stream, llBetPerLine );
			StreamHelper.Save( stream, this.lstStopPosition.Count );
			for (int i = 0; i < this.lstStopPosition.Count; i++)
				StreamHelper.Save( stream, lstStopPosition[i] );
			if (false == this.clSpinResult.Save( stream )) return false;
			if (false == this.clBonusGameInfo.Save( stream )) return false;
			int cDamageCnt_lstUsingItem = this.lstUsingItem.Count;
			StreamHelper.Save( stream, cDamageCnt_lstUsingItem );
			for (int i = 0; i < cDamageCnt_lstUsingItem; i++) {
				if (false == this.lstUsingItem[i].Save( stream )) return false;
			}
			return true;
		}
		/// <summary>
		/// Reads the fields back in the order Save wrote them and stops with false on the first
		/// failed read. Fields already read keep their new values, and list elements already added
		/// stay in place.
		/// </summary>
		public bool Load( BinaryReader stream, bool bRequareByteOrder ) {
			if (false == StreamHelper.Load( stream, out eResult, bRequareByteOrder )) return false;
			if (false == StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder )) return false;
			if (false == StreamHelper.Load( stream, out nBetLineCount, bRequareByteOrder )) return false;
			if (false == StreamHelper.Load( stream, out llBetPerLine, bRequareByteOrder )) return false;
			int cDamageCnt_lstStopPosition = 0;
			if (false == StreamHelper.Load( stream, out cDamageCnt_lstStopPosition, bRequareByteOrder )) return false;
			// A count of zero or a negative count leaves the loop body unrun, so the list stays as
			// it was.
			for (int i=0; i<cDamageCnt_lstStopPosition; ++i) {
				uint val;
				if (false == StreamHelper.Load( stream, out val, bRequareByteOrder )) return false;
				this.lstStopPosition.Add(val);
			}
			if (false == this.clSpinResult.Load( stream, bRequareByteOrder )) return false;
			if (false == this.clBonusGameInfo.Load( stream, bRequareByteOrder )) return false;
			int cDamageCnt_lstUsingItem = 0;
			if (false == StreamHelper.Load( stream, out cDamageCnt_lstUsingItem, bRequareByteOrder )) return false;
			for (int i=0; i<cDamageCnt_lstUsingItem; ++i) {
				_ItemInfo vall = new _ItemInfo();
				if (false == vall.Load( stream, bRequareByteOrder )) return false;
				this.lstUsingItem.Add(vall);
			}
			// Reads the optional count and walks that many tagged entries. This class defines no
			// optional fields, so each entry is skipped, which lets a newer sender add fields
			// without breaking this reader.
			byte tag_optionalcount = 0;
			if (false == StreamHelper.Load( stream, out tag_optionalcount, bRequareByteOrder )) return false;
			for (uint i=0; i<tag_optionalcount; i++) {
				ushort tag;
				if (false == StreamHelper.Load( stream, out tag, bRequareByteOrder )) return false;
				// Only the low three bits of the tag choose the payload width. For example, a tag
				// whose low bits equal DarDataType.INT32 causes 4 bytes to be skipped.
				ushort tag_id = (ushort)(tag & 0x0007);
				if (tag_id == (uint)DarDataType.INT8) {
					StreamHelper.Skip( stream, 1 );
					continue;
				}
				if (tag_id == (uint)DarDataType.INT16) {
					StreamHelper.Skip( stream, 2 );
					continue;
				}
				if (tag_id == (uint)DarDataType.INT32) {
					StreamHelper.Skip( stream, 4 );
					continue;
				}
				if (tag_id == (uint)DarDataType.INT64) {
					StreamHelper.Skip( stream, 8 );
					continue;
				}
				// A BLOB carries its own 4-byte int size, which is read first, and that many bytes
				// are then skipped.
				if (tag_id == (uint)DarDataType.BLOB) {
					int size = 0;
					if (false == StreamHelper.Load( stream, out size, bRequareByteOrder )) return false;
					StreamHelper.Skip( stream, size );
					continue;
				}
			}
			return true;
		}
		/// <summary>
		/// Reads exactly what SaveWithoutOptional writes and consumes no trailer byte, so the
		/// stream is left right after the last item.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if (false == StreamHelper.Load( stream, out eResult, bRequareByteOrder )) return false;
			if (false == StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder )) return false;
			if (false == StreamHelper.Load( stream, out nBetLineCount, bRequareByteOrder )) return false;
			if (false == StreamHelper.Load( stream, out llBetPerLine, bRequareByteOrder )) return false;
			int cDamageCnt_lstStopPosition = 0;
			if (false == StreamHelper.Load( stream, out cDamageCnt_lstStopPosition, bRequareByteOrder )) return false;
			for (int i=0; i<cDamageCnt_lstStopPosition; ++i) {
				uint val;
				if (false == StreamHelper.Load( stream, out val, bRequareByteOrder )) return false;
				this.lstStopPosition.Add(val);
			}
			if (false == this.clSpinResult.Load( stream, bRequareByteOrder )) return false;
			if (false == this.clBonusGameInfo.Load( stream, bRequareByteOrder )) return false;
			int cDamageCnt_lstUsingItem = 0;
			if (false == StreamHelper.Load( stream, out cDamageCnt_lstUsingItem, bRequareByteOrder )) return false;
			for (int i=0; i<cDamageCnt_lstUsingItem; ++i) {
				_ItemInfo vall = new _ItemInfo();
				if (false == vall.Load( stream, bRequareByteOrder )) return false;
				this.lstUsingItem.Add(vall);
			}
			return true;
		}
		/// <summary>
		/// Builds a JSON object through SaveJSON. If any nested SaveJSON fails, the partial object
		/// is dropped and "{}" is returned.
		/// </summary>
		override public string ToString() {
			System.Net.Json.JsonObjectCollection json_root = new System.Net.Json.JsonObjectCollection();
			if(!SaveJSON(json_root)) return "{}";
			return json_root.ToString();
		}
		/// <summary>
		/// Adds each field to the given collection under its own field name. Nested objects and
		/// list items get their own collections, and a nested failure returns false with the root
		/// already partly filled.
		/// </summary>
		public bool SaveJSON( System.Net.Json.JsonObjectCollection Json_root ) {

			Json_root.Add( new System.Net.Json.JsonNumericValue("eResult", eResult) );
			Json_root.Add( new System.Net.Json.JsonStringValue("strPlayerId", strPlayerId) );
			Json_root.Add( new System.Net.Json.JsonNumericValue("nBetLineCount", nBetLineCount) );
			// The long bet is emitted as a JSON string made with ToString, not as a JSON number.
			Json_root.Add( new System.Net.Json.JsonStringValue("llBetPerLine", llBetPerLine.ToString()) );
			var jsonArray_lstStopPosition = new System.Net.Json.JsonArrayCollection("lstStopPosition");
			for (int i = 0; i < this.lstStopPosition.Count; i++) {
				jsonArray_lstStopPosition.Add( new System.Net.Json.JsonNumericValue(lstStopPosition[i]) );
			}
			Json_root.Add( jsonArray_lstStopPosition );
			var clSpinResult_obj = new System.Net.Json.JsonObjectCollection("clSpinResult");
			if(!this.clSpinResult.SaveJSON(clSpinResult_obj)) return false;
			Json_root.Add( clSpinResult_obj );
			var clBonusGameInfo_obj = new System.Net.Json.JsonObjectCollection("clBonusGameInfo");
			if(!this.clBonusGameInfo.SaveJSON(clBonusGameInfo_obj)) return false;
			Json_root.Add( clBonusGameInfo_obj );
			var jsonArray_lstUsingItem = new System.Net.Json.JsonArrayCollection("lstUsingItem");
			for (int i = 0; i < this.lstUsingItem.Count; i++) {
				// List items use unnamed object collections, since they sit inside the named array
				// lstUsingItem.
				var obj = new System.Net.Json.JsonObjectCollection();
				if(!this.lstUsingItem[i].SaveJSON(obj)) return false;
				jsonArray_lstUsingItem.Add( obj );
			}
			Json_root.Add( jsonArray_lstUsingItem );
			return true;
		}
	}
}
namespace Telsavex.Quatano.SlotMachine.Room {
	/// <summary>
	/// Spin reply that also carries a jackpot type and prize. Its wire layout matches
	/// StartSpin_Ans_GrandWheelShow except for three extra fields written between llBetPerLine and
	/// the stop positions.
	/// </summary>
	public class StartSpin_Ans_GrandWildShow : IDarMsg {
		public static uint msgid_ = 2925850846u;
		public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_GrandWildShow";
		public uint GetMessageId() {
			return msgid_;
		}
		public string GetMessageName() {
			return msgname_;
		}
		///----------------------------------------------
		/// StartSpin_Ans_GrandWildShow (msgid : 2925850846)
		///----------------------------------------------
		/// comment : StartSpin_Ans_GrandWildShow
		///----------------------------------------------
		public int eResult;   /// 결과 코드
		public string strPlayerId;   /// 플레이어 아이디
		public ushort nBetLineCount;   /// 베팅 라인 수
		public long llBetPerLine;   /// 라인당 베팅
		/// <summary>
		/// Written as a 4-byte uint directly after llBetPerLine.
		/// </summary>
		public uint nDenominationBetCount;   /// 화폐 단위 베팅 카운트
		/// <summary>
		/// Serialized as a 4-byte int cast from the enum. Init and Clear set it to Type.NONE.
		/// </summary>
		public Type eJackpotType;   /// Jackpot 타입
		public long llJackpotPrize;   /// 잭팟 상금
		public List<uint> lstStopPosition = new List<uint>();   /// 릴 멈춤 위치
		public _SpinResult clSpinResult = new _SpinResult();   /// 스핀 결과
		public _BonusGameInfo clBonusGameInfo = new _BonusGameInfo();   /// 보너스 게임 정보
		public List<_ItemInfo> lstUsingItem = new List<_ItemInfo>();   /// 사용한 아이템
		public StartSpin_Ans_GrandWildShow() { Init();}
		/// <summary>
		/// As in the wheel message, this leaves clSpinResult, clBonusGameInfo and lstUsingItem
		/// untouched; only Clear resets them.
		/// </summary>
		public void Init() {
			eResult = 0;
			strPlayerId = string.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
			nDenominationBetCount = 0;
			eJackpotType = Type.NONE;
			llJackpotPrize = 0;
			lstStopPosition.Clear();
		}
		public void Clear() {
			eResult = 0;
			strPlayerId = string.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
			nDenominationBetCount = 0;
			eJackpotType = Type.NONE;
			llJackpotPrize = 0;
			lstStopPosition.Clear();
			clSpinResult.Clear();
			clBonusGameInfo.Clear();
			lstUsingItem.Clear();
		}
		public IDarMsg NewInstance() {
			return new StartSpin_Ans_GrandWildShow();
		}
		/// <summary>
		/// The three extra fields add 4+4+8 bytes. With an empty player id and empty lists the
		/// total is 43 bytes plus the spin result and bonus info lengths, against 27 for the wheel
		/// message.
		/// </summary>
		public int GetLength() {
			int size = 0;
			size += 4;
			size += 4;
			size += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);  // encoded string length;
			size += 2;
			size += 8;
			size += 4;
			size += 4;
			size += 8;
			size += 4;
			size += this.lstStopPosition.Count * 4;
			size += this.clSpinResult.GetLength();
			size += this.clBonusGameInfo.GetLength();
			size += 4;
			for (int i = 0; i < this.lstUsingItem.Count; i++)
				size += this.lstUsingItem[i].GetLength();
			size += 1;
			return size;
		}
		public bool Save( BinaryWriter stream ) {
			StreamHelper.Save( stream, eResult );
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, nBetLineCount );
			StreamHelper.Save( stream, llBetPerLine );
			StreamHelper.Save( stream, nDenominationBetCount );
			// The enum goes out through an int copy, so its wire width is 4 bytes whatever the
			// enum's underlying values.
			int eJackpotType_cast = (int)eJackpotType;
			StreamHelper.Save( stream, eJackpotType_cast );
			StreamHelper.Save( stream, llJackpotPrize );
			StreamHelper.Save( stream, this.lstStopPosition.Count );
			for (int i = 0; i < this.lstStopPosition.Count; i++)
				StreamHelper.Save( stream, lstStopPosition[i] );
			if (false == this.clSpinResult.Save( stream )) return false;
			if (false == this.clBonusGameInfo.Save( stream )) return false;
			int cDamageCnt_lstUsingItem = this.lstUsingItem.Count;
			StreamHelper.Save( stream, cDamageCnt_lstUsingItem );
			for (int i = 0; i < cDamageCnt_lstUsingItem; i++) {
				if (false == this.lstUsingItem[i].Save( stream )) return false;
			}
			// As in the wheel message, the optional block is just a zero count.
			byte tag_optionalcount = 0;
			StreamHelper.Save( stream, tag_optionalcount );
			return true;
		}
		/// <summary>
		/// Omits only the trailing optional count byte; all core fields, jackpot ones included, are
		/// written in the same order as Save.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save( stream, eResult );
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, nBetLineCount );
			StreamHelper.Save( stream, llBetPerLine );
			StreamHelper.Save( stream, nDenominationBetCount );
			int eJackpotType_cast = (int)eJackpotType;
			StreamHelper.Save( stream, eJackpotType_cast );
			StreamHelper.Save( stream, llJackpotPrize );
			StreamHelper.Save( stream, this.lstStopPosition.Count );
			for (int i = 0; i < this.lstStopPosition.Count; i++)
				StreamHelper.Save( stream, lstStopPosition[i] );
			if (false == this.clSpinResult.Save( stream )) return false;
			if (false == this.clBonusGameInfo.Save( stream )) return false;
			int cDamageCnt_lstUsingItem = this.lstUsingItem.Count;
			StreamHelper.Save( stream, cDamageCnt_lstUsingItem );
			for (int i = 0; i < cDamageCnt_lstUsingItem; i++) {
				if (false == this.lstUsingItem[i].Save( stream )) return false;
			}
			return true;
		}
		/// <summary>
		/// Same reading order and early-false behavior as Save's layout. The jackpot fields are
		/// read between llBetPerLine and the stop count.
		/// </summary>
		public bool Load( BinaryReader stream, bool bRequareByteOrder ) {
			if (false == StreamHelper.Load( stream, out eResult, bRequareByteOrder )) return false;
			if (false == StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder )) return false;
			if (false == StreamHelper.Load( stream, out nBetLineCount, bRequareByteOrder )) return false;
			if (false == StreamHelper.Load( stream, out llBetPerLine, bRequareByteOrder )) return false;
			if (false == StreamHelper.Load( stream, out nDenominationBetCount, bRequareByteOrder )) return false;
			int eJackpotType_cast = 0;
			if (false == StreamHelper.Load(stream, out eJackpotType_cast, bRequareByteOrder)) return false;
			// Any int read is cast straight to Type without a check against the enum's defined
			// members.
			eJackpotType = (Type)eJackpotType_cast;
			if (false == StreamHelper.Load( stream, out llJackpotPrize, bRequareByteOrder )) return false;
			int cDamageCnt_lstStopPosition = 0;
			if (false == StreamHelper.Load( stream, out cDamageCnt_lstStopPosition, bRequareByteOrder )) return false;
			for (int i=0; i<cDamageCnt_lstStopPosition; ++i) {
				uint val;
				if (false == StreamHelper.Load( stream, out val, bRequareByteOrder )) return false;
				this.lstStopPosition.Add(val);
			}
			if (false == this.clSpinResult.Load( stream, bRequareByteOrder )) return false;
			if (false == this.clBonusGameInfo.Load( stream, bRequareByteOrder )) return false;
			int cDamageCnt_lstUsingItem = 0;
			if (false == StreamHelper.Load( stream, out cDamageCnt_lstUsingItem, bRequareByteOrder )) return false;
			for (int i=0; i<cDamageCnt_lstUsingItem; ++i) {
				_ItemInfo vall = new _ItemInfo();
				if (false == vall.Load( stream, bRequareByteOrder )) return false;
				this.lstUsingItem.Add(vall);
			}
			byte tag_optionalcount = 0;
			if (false == StreamHelper.Load( stream, out tag_optionalcount, bRequareByteOrder )) return false;
			// Skips tagged optional entries by payload width, as in the wheel message, since none
			// are defined here.
			for (uint i=0; i<tag_optionalcount; i++) {
				ushort tag;
				if (false == StreamHelper.Load( stream, out tag, bRequareByteOrder )) return false;
				ushort tag_id = (ushort)(tag & 0x0007);
				if (tag_id == (uint)DarDataType.INT8) {
					StreamHelper.Skip( stream, 1 );
					continue;
				}
				if (tag_id == (uint)DarDataType.INT16) {
					StreamHelper.Skip( stream, 2 );
					continue;
				}
				if (tag_id == (uint)DarDataType.INT32) {
					StreamHelper.Skip( stream, 4 );
					continue;
				}
				if (tag_id == (uint)DarDataType.INT64) {
					StreamHelper.Skip( stream, 8 );
					continue;
				}
				if (tag_id == (uint)DarDataType.BLOB) {
					int size = 0;
					if (false == StreamHelper.Load( stream, out size, bRequareByteOrder )) return false;
					StreamHelper.Skip( stream, size );
					continue;
				}
			}
			return true;
		}
		/// <summary>
		/// Counterpart of SaveWithoutOptional. It stops after the item list and reads no optional
		/// count byte.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if (false == StreamHelper.Load( stream, out eResult, bRequareByteOrder )) return false;
			if (false == StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder )) return false;
			if (false == StreamHelper.Load( stream, out nBetLineCount, bRequareByteOrder )) return false;
			if (false == StreamHelper.Load( stream, out llBetPerLine, bRequareByteOrder )) return false;
			if (false == StreamHelper.Load( stream, out nDenominationBetCount, bRequareByteOrder )) return false;
			int eJackpotType_cast = 0;
			if (false == StreamHelper.Load(stream, out eJackpotType_cast, bRequareByteOrder)) return false;
			eJackpotType = (Type)eJackpotType_cast;
			if (false == StreamHelper.Load( stream, out llJackpotPrize, bRequareByteOrder )) return false;
			int cDamageCnt_lstStopPosition = 0;
			if (false == StreamHelper.Load( stream, out cDamageCnt_lstStopPosition, bRequareByteOrder )) return false;
			for (int i=0; i<cDamageCnt_lstStopPosition; ++i) {
				uint val;
				if (false == StreamHelper.Load( stream, out val, bRequareByteOrder )) return false;
				this.lstStopPosition.Add(val);
			}
			if (false == this.clSpinResult.Load( stream, bRequareByteOrder )) return false;
			if (false == this.clBonusGameInfo.Load( stream, bRequareByteOrder )) return false;
			int cDamageCnt_lstUsingItem = 0;
			if (false == StreamHelper.Load( stream, out cDamageCnt_lstUsingItem, bRequareByteOrder )) return false;
			for (int i=0; i<cDamageCnt_lstUsingItem; ++i) {
				_ItemInfo vall = new _ItemInfo();
				if (false == vall.Load( stream, bRequareByteOrder )) return false;
				this.lstUsingItem.Add(vall);
			}
			return true;
		}
		/// <summary>
		/// Returns "{}" if any nested SaveJSON fails, and otherwise the JSON text of every field.
		/// </summary>
		override public string ToString() {
			System.Net.Json.JsonObjectCollection json_root = new System.Net.Json.JsonObjectCollection();
			if(!SaveJSON(json_root)) return "{}";
			return json_root.ToString();
		}
		public bool SaveJSON( System.Net.Json.JsonObjectCollection Json_root ) {

			Json_root.Add( new System.Net.Json.JsonNumericValue("eResult", eResult) );
			Json_root.Add( new System.Net.Json.JsonStringValue("strPlayerId", strPlayerId) );
			Json_root.Add( new System.Net.Json.JsonNumericValue("nBetLineCount", nBetLineCount) );
			Json_root.Add( new System.Net.Json.JsonStringValue("llBetPerLine", llBetPerLine.ToString()) );
			Json_root.Add( new System.Net.Json.JsonNumericValue("nDenominationBetCount", nDenominationBetCount) );
			// The jackpot type appears as its int value, not its enum name.
			Json_root.Add( new System.Net.Json.JsonNumericValue("eJackpotType", (int)eJackpotType) );
			// Like llBetPerLine, the long prize is written as a JSON string rather than a number.
			Json_root.Add( new System.Net.Json.JsonStringValue("llJackpotPrize", llJackpotPrize.ToString()) );
			var jsonArray_lstStopPosition = new System.Net.Json.JsonArrayCollection("lstStopPosition");
			for (int i = 0; i < this.lstStopPosition.Count; i++) {
				jsonArray_lstStopPosition.Add( new System.Net.Json.JsonNumericValue(lstStopPosition[i]) );
			}
			Json_root.Add( jsonArray_lstStopPosition );
			var clSpinResult_obj = new System.Net.Json.JsonObjectCollection("clSpinResult");
			if(!this.clSpinResult.SaveJSON(clSpinResult_obj)) return false;
			Json_root.Add( clSpinResult_obj );
			var clBonusGameInfo_obj = new System.Net.Json.JsonObjectCollection("clBonusGameInfo");
			if(!this.clBonusGameInfo.SaveJSON(clBonusGameInfo_obj)) return false;
			Json_root.Add( clBonusGameInfo_obj );
			var jsonArray_lstUsingItem = new System.Net.Json.JsonArrayCollection("lstUsingItem");
			for (int i = 0; i < this.lstUsingItem.Count; i++) {
				var obj = new System.Net.Json.JsonObjectCollection();
				if(!this.lstUsingItem[i].SaveJSON(obj)) return false;
				jsonArray_lstUsingItem.Add( obj );
			}
			Json_root.Add( jsonArray_lstUsingItem );
			return true;
		}
	}
}
