/*
 * Two answer messages for a slot-machine room spin. Each one carries result, player, bet and
 * per-spin data, and turns it into a binary stream, back out of one, or into a JSON object. Save
 * writes the fields in a fixed order and ends with a one-byte optional-element count of zero.
 * GetLength predicts the size of what Save writes. Load reads the same order, then reads that
 * count and skips any optional elements it does not know. The WithoutOptional pair leaves out the
 * trailing count, so output from one pair must be read back with the matching method of the same
 * pair.
 */
using System;
using System.Collections.Generic;
using System.Net.Json;
using Telsavex.Quatano.SlotMachine; using Telsavex.Quatano.SlotMachine.Jackpot;

namespace Telsavex.Quatano.SlotMachine { 
    namespace Room { 
/// <summary>
/// Spin answer with a single spin result, a jackpot type with its prize and bonus, and byte lists
/// for wild reels and stop positions. Callers can obtain a fresh empty copy through NewInstance.
/// </summary>
public class StartSpin_Ans_LetsGo : IDarMsg {
		/// <summary>
		/// Public static and writable: GetMessageId returns whatever value this field holds at call
		/// time.
		/// </summary>
		public static uint msgid_ = 2406514402u;
		public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_LetsGo";
		public int eResult;
		public string strPlayerId;
		public ushort nBetLineCount;
		public long llBetPerLine;
		/// <summary>
		/// Written to the stream and to JSON as its int value, not as a name.
		/// </summary>
		public Jackpot.Type eJackpotType;
		public long llJackpotPrize;
		public long llJackpotGameBonus;
		/// <summary>
		/// Each element is one byte on the wire, so each entry must fit in 0 to 255.
		/// </summary>
		public List<byte> lstWildReel = new List<byte>();
		public List<byte> lstStopPosition = new List<byte>();
		/// <summary>
		/// Created once with the message and reused; Clear empties it, and Load fills it in place
		/// instead of replacing it.
		/// </summary>
		public _SpinResult clSpinResult = new _SpinResult();
		public List<Quatano.FBCommon.Room._ItemInfo> lstUsingItem = new List<Quatano.FBCommon.Room._ItemInfo>();

		public StartSpin_Ans_LetsGo() {
			Init();
		}
		public uint GetMessageId() {
			return msgid_;
		}
		public string GetMessageName() {
			return msgname_;
		}

		/// <summary>
		/// Called by the constructor. Resets the scalars and the two byte lists but leaves
		/// clSpinResult and lstUsingItem untouched. Use Clear when the nested result and the item
		/// list must be emptied as well.
		/// </summary>
		public void Init() {
			eResult = 0;
			strPlayerId = string.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
			eJackpotType = Jackpot.Type.NONE;
			llJackpotPrize = 0;
			llJackpotGameBonus = 0;
			lstWildReel.Clear();
			lstStopPosition.Clear();
		}
		/// <summary>
		/// Empties every field, including the nested spin result and the item list. Load appends to
		/// the lists, so an instance being reused for another Load needs this call first. Otherwise
		/// the lists would hold entries from both messages.
		/// </summary>
		public void Clear() {
			eResult = 0;
			strPlayerId = string.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
			eJackpotType = Jackpot.Type.NONE;
			llJackpotPrize = 0;
			llJackpotGameBonus = 0;
			lstWildReel.Clear();
			lstStopPosition.Clear();
			clSpinResult.Clear();
			lstUsingItem.Clear();
		}

		/// <summary>
		/// Returns a new object built by the constructor, not a copy of this one's contents.
		/// </summary>
		public IDarMsg NewInstance() {
			return new StartSpin_Ans_LetsGo();
		}
		/// <summary>
		/// Sums the size of each field in the order Save writes them, so the result equals the byte
		/// count Save produces. SaveWithoutOptional writes one byte less. Any change to Save's
		/// layout must be mirrored here.
		/// </summary>
		public int GetLength() {
			int nLength = 0;
			nLength += StreamHelper.UINT_SIZE_; // int eResult
			nLength += StreamHelper.UINT_SIZE_; // string strPlayerId
			// The string counts as its prefix plus its encoded bytes under the shared default
			// encoder, not its character count.
			nLength += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			nLength += StreamHelper.USHORT_SIZE_; // ushort nBetLineCount
			nLength += StreamHelper.ULONG_SIZE_; // long llBetPerLine
			nLength += StreamHelper.UINT_SIZE_; // enum eJackpotType
			nLength += StreamHelper.ULONG_SIZE_; // long llJackpotPrize
			nLength += StreamHelper.ULONG_SIZE_; // long llJackpotGameBonus
			nLength += StreamHelper.UINT_SIZE_; // short list lstWildReel
			// Byte elements add one each. For example, five wild reels add UINT_SIZE_ plus 5.
			nLength += lstWildReel.Count; // list
			nLength += StreamHelper.UINT_SIZE_; // short list lstStopPosition
			nLength += lstStopPosition.Count; // list
			nLength += clSpinResult.GetLength();
			nLength += StreamHelper.UINT_SIZE_; // short list lstUsingItem
			for(int z=0; z<lstUsingItem.Count; ++z) {
				nLength += lstUsingItem[z].GetLength();
			}
			// The single byte Save writes for the optional-element count.
			++nLength; // optinal header
			return nLength;
		}
		/// <summary>
		/// Writes fields in declaration order, with each list preceded by its int count. Returns
		/// false only when the nested spin result or an item fails to save. Bytes written before
		/// such a failure stay in the stream.
		/// </summary>
		public bool Save(System.IO.BinaryWriter stream) {
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nBetLineCount);
			StreamHelper.Save(stream, llBetPerLine);
			// The enum is widened to int so it takes the same width Load reads back.
			int _eJackpotType = (int)eJackpotType;
			StreamHelper.Save(stream, _eJackpotType);
			StreamHelper.Save(stream, llJackpotPrize);
			StreamHelper.Save(stream, llJackpotGameBonus);
			StreamHelper.Save(stream, lstWildReel.Count);
			for(int i=0; i<lstWildReel.Count; ++i) {
				StreamHelper.Save(stream, lstWildReel[i]);
			}
			StreamHelper.Save(stream, lstStopPosition.Count);
			for(int i=0; i<lstStopPosition.Count; ++i) {
				StreamHelper.Save(stream, lstStopPosition[i]);
			}
			// Nested objects write their own layout here, between the stop positions and the item
			// count.
			if(clSpinResult.Save(stream) == false) {
				return false;
			}
			int nLstUsingItemSize = lstUsingItem.Count;
			StreamHelper.Save(stream, nLstUsingItemSize);
			for(int z=0; z<nLstUsingItemSize; ++z) {
				if(lstUsingItem[z].Save(stream) == false) {
					return false;
				}
			}
			// Always zero, so this class never emits optional elements itself. Readers using Load
			// will read this byte and skip nothing.
			byte nNOptional = 0;
			StreamHelper.Save(stream, nNOptional);
			return true;
		}
		/// <summary>
		/// Same layout as Save without the trailing optional count. Its output must be read with
		/// LoadWithoutOptional. Load would take the next byte in the stream as the optional count.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nBetLineCount);
			StreamHelper.Save(stream, llBetPerLine);
			int _eJackpotType = (int)eJackpotType;
			StreamHelper.Save(stream, _eJackpotType);
			StreamHelper.Save(stream, llJackpotPrize);
			StreamHelper.Save(stream, llJackpotGameBonus);
			StreamHelper.Save(stream, lstWildReel.Count);
			for(int i=0; i<lstWildReel.Count; ++i) {
				StreamHelper.Save(stream, lstWildReel[i]);
			}
			StreamHelper.Save(stream, lstStopPosition.Count);
			for(int i=0; i<lstStopPosition.Count; ++i) {
				StreamHelper.Save(stream, lstStopPosition[i]);
			}
			if(clSpinResult.Save(stream) == false) {
				return false;
			}
			int nLstUsingItemSize = lstUsingItem.Count;
			StreamHelper.Save(stream, nLstUsingItemSize);
			for(int z=0; z<nLstUsingItemSize; ++z) {
				if(lstUsingItem[z].Save(stream) == false) {
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Reads fields in exactly the order Save writes them and stops at the first read that
		/// fails, leaving earlier fields already set. The byte-order flag is passed unchanged to
		/// every helper and nested load.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
			if(StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false) {
				return false;
			}
			if(StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) {
				return false;
			}
			if(StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder) == false) {
				return false;
			}
			if(StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder) == false) {
				return false;
			}
			int _eJackpotType = 0;
			if(StreamHelper.Load(stream, out _eJackpotType, bRequareByteOrder) == false) {
				return false;
			}
			// The cast has no range check, so an int that matches no Jackpot.Type member is kept
			// as that raw value.
			eJackpotType = (Jackpot.Type)_eJackpotType;
			if(StreamHelper.Load(stream, out llJackpotPrize, bRequareByteOrder) == false) {
				return false;
			}
			if(StreamHelper.Load(stream, out llJackpotGameBonus, bRequareByteOrder) == false) {
				return false;
			}
			int nLstWildReelSize = 0;
			if(StreamHelper.Load(stream, out nLstWildReelSize, bRequareByteOrder) == false) {
				return false;
			}
			// The count read from the stream decides how many bytes are read. Elements are
			// appended, so earlier contents stay in front of them.
			for(int i=0; i<nLstWildReelSize; ++i) {
				byte nWildReel_Element = 0;
				if(StreamHelper.Load(stream, out nWildReel_Element, bRequareByteOrder) == false) {
					return false;
				}
				lstWildReel.Add(nWildReel_Element);
			}
			int nLstStopPositionSize = 0;
			if(StreamHelper.Load(stream, out nLstStopPositionSize, bRequareByteOrder) == false) {
				return false;
			}
			for(int i=0; i<nLstStopPositionSize; ++i) {
				byte nStopPosition_Element = 0;
				if(StreamHelper.Load(stream, out nStopPosition_Element, bRequareByteOrder) == false) {
					return false;
				}
				lstStopPosition.Add(nStopPosition_Element);
			}
			if(clSpinResult.Load(stream, bRequareByteOrder) == false) {
				return false;
			}
			int nLstUsingItemSize = 0;
			if(StreamHelper.Load(stream, out nLstUsingItemSize, bRequareByteOrder) == false) {
				return false;
			}
			for(int i=0; i<nLstUsingItemSize; ++i) {
				Quatano.FBCommon.Room._ItemInfo _part = new Quatano.FBCommon.Room._ItemInfo();
				if(_part.Load(stream, bRequareByteOrder) == false) {
					return false;
				}
				lstUsingItem.Add(_part);
			}
			// Optional elements come after all fixed fields. Their values are skipped rather than
			// stored, so extra fields in the stream do not break this reader.
			byte nOptionalElementCount = 0;
			if(StreamHelper.Load(stream, out nOptionalElementCount, bRequareByteOrder) == false) {
				return false;
			}
			for(uint i=0; i<nOptionalElementCount; ++i) {
				ushort nHeader = 0;
				if(StreamHelper.Load(stream, out nHeader, bRequareByteOrder) == false) {
					return false;
				}
				// The low three bits of each header give the payload size. 0 to 3 mean a byte,
				// ushort, uint or ulong. For example, header 0x0013 has low bits 3, so ULONG_SIZE_
				// bytes are skipped. Values 5 to 7 skip nothing.
				ushort nLength = (ushort)(nHeader & 0x0007);
				if(nLength == 0) {
					StreamHelper.Skip(stream, StreamHelper.BYTE_SIZE_);
				} else if(nLength == 1) {
					StreamHelper.Skip(stream, StreamHelper.USHORT_SIZE_);
				} else if(nLength == 2) {
					StreamHelper.Skip(stream, StreamHelper.UINT_SIZE_);
				} else if(nLength == 3) {
					StreamHelper.Skip(stream, StreamHelper.ULONG_SIZE_);
				} else if(nLength == 4) {
					// Size code 4 means an int length followed by that many bytes, so the length
					// is read first and then that many bytes are skipped.
					int nLengthSize = 0;
					if(StreamHelper.Load(stream, out nLengthSize, bRequareByteOrder) == false) {
						return false;
					}
					StreamHelper.Skip(stream, nLengthSize);
				}
			}
			return true;
		}
		/// <summary>
		/// Mirror of SaveWithoutOptional. It ends after the item list and reads no optional count,
		/// so any bytes after that stay unread in the stream.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
			if(StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false) {
				return false;
			}
			if(StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) {
				return false;
			}
			if(StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder) == false) {
				return false;
			}
			if(StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder) == false) {
				return false;
			}
			int _eJackpotType = 0;
			if(StreamHelper.Load(stream, out _eJackpotType, bRequareByteOrder) == false) {
				return false;
			}
			eJackpotType = (Jackpot.Type)_eJackpotType;
			if(StreamHelper.Load(stream, out llJackpotPrize, bRequareByteOrder) == false) {
				return false;
			}
			if(StreamHelper.Load(stream, out llJackpotGameBonus, bRequareByteOrder) == false) {
				return false;
			}
			int nLstWildReelSize = 0;
			if(StreamHelper.Load(stream, out nLstWildReelSize, bRequareByteOrder) == false) {
				return false;
			}
			for(int i=0; i<nLstWildReelSize; ++i) {
				byte nWildReel_Element = 0;
				if(StreamHelper.Load(stream, out nWildReel_Element, bRequareByteOrder) == false) {
					return false;
				}
				lstWildReel.Add(nWildReel_Element);
			}
			int nLstStopPositionSize = 0;
			if(StreamHelper.Load(stream, out nLstStopPositionSize, bRequareByteOrder) == false) {
				return false;
			}
			for(int i=0; i<nLstStopPositionSize; ++i) {
				byte nStopPosition_Element = 0;
				if(StreamHelper.Load(stream, out nStopPosition_Element, bRequareByteOrder) == false) {
					return false;
				}
				lstStopPosition.Add(nStopPosition_Element);
			}
			if(clSpinResult.Load(stream, bRequareByteOrder) == false) {
				return false;
			}
			int nLstUsingItemSize = 0;
			if(StreamHelper.Load(stream, out nLstUsingItemSize, bRequareByteOrder) == false) {
				return false;
			}
			for(int i=0; i<nLstUsingItemSize; ++i) {
				Quatano.FBCommon.Room._ItemInfo _part = new Quatano.FBCommon.Room._ItemInfo();
				if(_part.Load(stream, bRequareByteOrder) == false) {
					return false;
				}
				lstUsingItem.Add(_part);
			}
			return true;
		}
		/// <summary>
		/// Builds the JSON through SaveJSON. If any nested object fails, the partial tree is
		/// dropped and "{}" is returned.
		/// </summary>
		public override string ToString() {
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(SaveJSON(Json_root) == false) {
				return "{}";
			}
			return Json_root.ToString();
		}
		/// <summary>
		/// Adds each field as a named member of the given collection, in the same order as the
		/// binary layout. It returns false at the first nested failure, so members added before
		/// that stay in the caller's collection.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root) {
			Json_root.Add(new JsonNumericValue("eResult", eResult));
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			Json_root.Add(new JsonNumericValue("nBetLineCount", nBetLineCount));
			// The long values go out as strings and the int-sized values as numbers, so readers of
			// this JSON must parse these three members from text.
			Json_root.Add(new JsonStringValue("llBetPerLine", llBetPerLine.ToString()));
			Json_root.Add(new JsonNumericValue("eJackpotType", (int)eJackpotType));
			Json_root.Add(new JsonStringValue("llJackpotPrize", llJackpotPrize.ToString()));
			Json_root.Add(new JsonStringValue("llJackpotGameBonus", llJackpotGameBonus.ToString()));
			JsonArrayCollection lstWildReel_collection = new JsonArrayCollection("lstWildReel");
			for(int i=0; i<lstWildReel.Count; ++i) {
				// Each byte becomes a JSON string of its decimal value. For example, 7 is written
				// as "7", not as a number.
				lstWildReel_collection.Add(new JsonStringValue(lstWildReel[i].ToString()));
			}
			Json_root.Add(lstWildReel_collection);
			JsonArrayCollection lstStopPosition_collection = new JsonArrayCollection("lstStopPosition");
			for(int i=0; i<lstStopPosition.Count; ++i) {
				lstStopPosition_collection.Add(new JsonStringValue(lstStopPosition[i].ToString()));
			}
			Json_root.Add(lstStopPosition_collection);
			// The spin result is written as a named sub-object, while each item becomes an unnamed
			// object inside the lstUsingItem array.
			JsonObjectCollection clSpinResult_collection = new JsonObjectCollection("clSpinResult");
			if(clSpinResult.SaveJSON(clSpinResult_collection) == false) {
				return false;
			}
			Json_root.Add(clSpinResult_collection);
			JsonArrayCollection lstUsingItem_collection = new JsonArrayCollection("lstUsingItem");
			for(int z=0; z<lstUsingItem.Count; ++z) {
				JsonObjectCollection uo3;
				uo3 = new JsonObjectCollection();
				if(lstUsingItem[z].SaveJSON(uo3) == false) {
					return false;
				}
				lstUsingItem_collection.Add(uo3);
			}
			Json_root.Add(lstUsingItem_collection);
			return true;
		}
	}; // end of StartSpin_Ans_LetsGo
/// <summary>
/// Spin answer in which stop positions and spin results are lists of nested structures rather than
/// single values. It uses the same binary framing, optional-count trailer and JSON pattern as the
/// message above.
/// </summary>
public class StartSpin_Ans_LionKing : IDarMsg {
		public static uint msgid_ = 511431437u;
		public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_LionKing";
		public int eResult;
		public string strPlayerId;
		public ushort nBetLineCount;
		public long llBetPerLine;
		/// <summary>
		/// Each entry writes and reads its own layout through its Save and Load methods, preceded
		/// on the wire by the list's int count.
		/// </summary>
		public List<_StopPosition> lstStopPositionList = new List<_StopPosition>();
		public List<_SpinResult> lstSpinResult = new List<_SpinResult>();
		public List<Quatano.FBCommon.Room._ItemInfo> lstUsingItem = new List<Quatano.FBCommon.Room._ItemInfo>();

		public StartSpin_Ans_LionKing() {
			Init();
		}
		public uint GetMessageId() {
			return msgid_;
		}
		public string GetMessageName() {
			return msgname_;
		}

		/// <summary>
		/// Resets only the scalars and leaves all three lists as they are, so a reused instance
		/// needs Clear before Load.
		/// </summary>
		public void Init() {
			eResult = 0;
			strPlayerId = string.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
		}
		public void Clear() {
			eResult = 0;
			strPlayerId = string.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
			lstStopPositionList.Clear();
			lstSpinResult.Clear();
			lstUsingItem.Clear();
		}

		public IDarMsg NewInstance() {
			return new StartSpin_Ans_LionKing();
		}
		/// <summary>
		/// Each list adds UINT_SIZE_ for its count plus the sum of its entries' own GetLength
		/// values. An empty list therefore adds just UINT_SIZE_. The final increment covers the
		/// trailing optional-count byte.
		/// </summary>
		public int GetLength() {
			int nLength = 0;
			nLength += StreamHelper.UINT_SIZE_; // int eResult
			nLength += StreamHelper.UINT_SIZE_; // string strPlayerId
			nLength += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			nLength += StreamHelper.USHORT_SIZE_; // ushort nBetLineCount
			nLength += StreamHelper.ULONG_SIZE_; // long llBetPerLine
			nLength += StreamHelper.UINT_SIZE_; // short list lstStopPositionList
			for(int z=0; z<lstStopPositionList.Count; ++z) {
				nLength += lstStopPositionList[z].GetLength();
			}
			nLength += StreamHelper.UINT_SIZE_; // short list lstSpinResult
			for(int z=0; z<lstSpinResult.Count; ++z) {
				nLength += lstSpinResult[z].GetLength();
			}
			nLength += StreamHelper.UINT_SIZE_; // short list lstUsingItem
			for(int z=0; z<lstUsingItem.Count; ++z) {
				nLength += lstUsingItem[z].GetLength();
			}
			++nLength; // optinal header
			return nLength;
		}
		/// <summary>
		/// Writes the scalars, then the three lists in the order stop positions, spin results,
		/// items, and finally a zero optional count. Returns false if any nested entry fails, with
		/// earlier bytes already written.
		/// </summary>
		public bool Save(System.IO.BinaryWriter stream) {
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nBetLineCount);
			StreamHelper.Save(stream, llBetPerLine);
			int nLstStopPositionListSize = lstStopPositionList.Count;
			StreamHelper.Save(stream, nLstStopPositionListSize);
			for(int z=0; z<nLstStopPositionListSize; ++z) {
				if(lstStopPositionList[z].Save(stream) == false) {
					return false;
				}
			}
			int nLstSpinResultSize = lstSpinResult.Count;
			StreamHelper.Save(stream, nLstSpinResultSize);
			for(int z=0; z<nLstSpinResultSize; ++z) {
				if(lstSpinResult[z].Save(stream) == false) {
					return false;
				}
			}
			int nLstUsingItemSize = lstUsingItem.Count;
			StreamHelper.Save(stream, nLstUsingItemSize);
			for(int z=0; z<nLstUsingItemSize; ++z) {
				if(lstUsingItem[z].Save(stream) == false) {
					return false;
				}
			}
			byte nNOptional = 0;
			StreamHelper.Save(stream, nNOptional);
			return true;
		}
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nBetLineCount);
			StreamHelper.Save(stream, llBetPerLine);
			int nLstStopPositionListSize = lstStopPositionList.Count;
			StreamHelper.Save(stream, nLstStopPositionListSize);
			for(int z=0; z<nLstStopPositionListSize; ++z) {
				if(lstStopPositionList[z].Save(stream) == false) {
					return false;
				}
			}
			int nLstSpinResultSize = lstSpinResult.Count;
			StreamHelper.Save(stream, nLstSpinResultSize);
			for(int z=0; z<nLstSpinResultSize; ++z) {
				if(lstSpinResult[z].Save(stream) == false) {
					return false;
				}
			}
			int nLstUsingItemSize = lstUsingItem.Count;
			StreamHelper.Save(stream, nLstUsingItemSize);
			for(int z=0; z<nLstUsingItemSize; ++z) {
				if(lstUsingItem[z].Save(stream) == false) {
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Each list is rebuilt by creating a new element per count read and appending it once it
		/// loads. A failed element is not added, and loading stops there.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
			if(StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false) {
				return false;
			}
			if(StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) {
				return false;
			}
			if(StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder) == false) {
				return false;
			}
			if(StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder) == false) {
				return false;
			}
			int nLstStopPositionListSize = 0;
			if(StreamHelper.Load(stream, out nLstStopPositionListSize, bRequareByteOrder) == false) {
				return false;
			}
			for(int i=0; i<nLstStopPositionListSize; ++i) {
				_StopPosition _part = new _StopPosition();
				if(_part.Load(stream, bRequareByteOrder) == false) {
					return false;
				}
				lstStopPositionList.Add(_part);
			}
			int nLstSpinResultSize = 0;
			if(StreamHelper.Load(stream, out nLstSpinResultSize, bRequareByteOrder) == false) {
				return false;
			}
			for(int i=0; i<nLstSpinResultSize; ++i) {
				_SpinResult _part = new _SpinResult();
				if(_part.Load(stream, bRequareByteOrder) == false) {
					return false;
				}
				lstSpinResult.Add(_part);
			}
			int nLstUsingItemSize = 0;
			if(StreamHelper.Load(stream, out nLstUsingItemSize, bRequareByteOrder) == false) {
				return false;
			}
			for(int i=0; i<nLstUsingItemSize; ++i) {
				Quatano.FBCommon.Room._ItemInfo _part = new Quatano.FBCommon.Room._ItemInfo();
				if(_part.Load(stream, bRequareByteOrder) == false) {
					return false;
				}
				lstUsingItem.Add(_part);
			}
			byte nOptionalElementCount = 0;
			if(StreamHelper.Load(stream, out nOptionalElementCount, bRequareByteOrder) == false) {
				return false;
			}
			// Same skipping rule as the other message. Each header's low three bits choose a fixed
			// width, or code 4 an int-prefixed length, and unknown codes skip nothing.
			for(uint i=0; i<nOptionalElementCount; ++i) {
				ushort nHeader = 0;
				if(StreamHelper.Load(stream, out nHeader, bRequareByteOrder) == false) {
					return false;
				}
				ushort nLength = (ushort)(nHeader & 0x0007);
				if(nLength == 0) {
					StreamHelper.Skip(stream, StreamHelper.BYTE_SIZE_);
				} else if(nLength == 1) {
					StreamHelper.Skip(stream, StreamHelper.USHORT_SIZE_);
				} else if(nLength == 2) {
					StreamHelper.Skip(stream, StreamHelper.UINT_SIZE_);
				} else if(nLength == 3) {
					StreamHelper.Skip(stream, StreamHelper.ULONG_SIZE_);
				} else if(nLength == 4) {
					int nLengthSize = 0;
					if(StreamHelper.Load(stream, out nLengthSize, bRequareByteOrder) == false) {
						return false;
					}
					StreamHelper.Skip(stream, nLengthSize);
				}
			}
			return true;
		}
		/// <summary>
		/// Stops after the item list without reading an optional count. It pairs only with
		/// SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
			if(StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false) {
				return false;
			}
			if(StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) {
				return false;
			}
			if(StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder) == false) {
				return false;
			}
			if(StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder) == false) {
				return false;
			}
			int nLstStopPositionListSize = 0;
			if(StreamHelper.Load(stream, out nLstStopPositionListSize, bRequareByteOrder) == false) {
				return false;
			}
			for(int i=0; i<nLstStopPositionListSize; ++i) {
				_StopPosition _part = new _StopPosition();
				if(_part.Load(stream, bRequareByteOrder) == false) {
					return false;
				}
				lstStopPositionList.Add(_part);
			}
			int nLstSpinResultSize = 0;
			if(StreamHelper.Load(stream, out nLstSpinResultSize, bRequareByteOrder) == false) {
				return false;
			}
			for(int i=0; i<nLstSpinResultSize; ++i) {
				_SpinResult _part = new _SpinResult();
				if(_part.Load(stream, bRequareByteOrder) == false) {
					return false;
				}
				lstSpinResult.Add(_part);
			}
			int nLstUsingItemSize = 0;
			if(StreamHelper.Load(stream, out nLstUsingItemSize, bRequareByteOrder) == false) {
				return false;
			}
			for(int i=0; i<nLstUsingItemSize; ++i) {
				Quatano.FBCommon.Room._ItemInfo _part = new Quatano.FBCommon.Room._ItemInfo();
				if(_part.Load(stream, bRequareByteOrder) == false) {
					return false;
				}
				lstUsingItem.Add(_part);
			}
			return true;
		}
		public override string ToString() {
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(SaveJSON(Json_root) == false) {
				return "{}";
			}
			return Json_root.ToString();
		}
		/// <summary>
		/// Each nested list becomes a JSON array of unnamed objects, filled by the element's own
		/// SaveJSON. The first failing element ends the call with false.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root) {
			Json_root.Add(new JsonNumericValue("eResult", eResult));
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			Json_root.Add(new JsonNumericValue("nBetLineCount", nBetLineCount));
			Json_root.Add(new JsonStringValue("llBetPerLine", llBetPerLine.ToString()));
			JsonArrayCollection lstStopPositionList_collection = new JsonArrayCollection("lstStopPositionList");
			for(int z=0; z<lstStopPositionList.Count; ++z) {
				JsonObjectCollection uo2;
				uo2 = new JsonObjectCollection();
				if(lstStopPositionList[z].SaveJSON(uo2) == false) {
					return false;
				}
				lstStopPositionList_collection.Add(uo2);
			}
			Json_root.Add(lstStopPositionList_collection);
			JsonArrayCollection lstSpinResult_collection = new JsonArrayCollection("lstSpinResult");
			for(int z=0; z<lstSpinResult.Count; ++z) {
				JsonObjectCollection uo2;
				uo2 = new JsonObjectCollection();
				if(lstSpinResult[z].SaveJSON(uo2) == false) {
					return false;
				}
				lstSpinResult_collection.Add(uo2);
			}
			Json_root.Add(lstSpinResult_collection);
			JsonArrayCollection lstUsingItem_collection = new JsonArrayCollection("lstUsingItem");
			for(int z=0; z<lstUsingItem.Count; ++z) {
				JsonObjectCollection uo3;
				uo3 = new JsonObjectCollection();
				if(lstUsingItem[z].SaveJSON(uo3) == false) {
					return false;
				}
				lstUsingItem_collection.Add(uo3);
			}
			Json_root.Add(lstUsingItem_collection);
			return true;
		}
	}; // end of StartSpin_Ans_LionKing
} // end of namespace Room
} // end of namespace Telsavex.Quatano.SlotMachine
