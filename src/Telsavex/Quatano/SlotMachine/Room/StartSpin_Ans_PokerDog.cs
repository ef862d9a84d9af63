/*
 * Defines a spin-answer message and converts it to and from a binary stream, measures its encoded
 * size, and renders it as JSON. Save, GetLength and Load all walk one fixed order: the scalars,
 * then three primitive lists each led by an int count, then three lists of nested records that
 * encode themselves, then a trailing option-count byte. Load reads that trailer and steps over any
 * option entries it announces without keeping them. The WithoutOptional pair drops the trailer
 * entirely. Load appends to lists, so a reused instance needs Clear first.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room
{
	/// <summary>
	/// Implements IDarMsg; all fields are public and make up the whole binary and JSON content, in
	/// the order the serialization methods use.
	/// </summary>
	public class StartSpin_Ans_PokerDog: IDarMsg
	{
		public int eResult;
		public string strPlayerId;
		public ushort nBetLineCount;
		public long llBetPerLine;
		public int nRankingMultiplier;
		public int nHandRanking;
		/// <summary>
		/// Card ids are 32-bit unsigned values, so each costs 4 bytes after the list's 4-byte
		/// count.
		/// </summary>
		public List<uint> lstCardId = new List<uint>();
		public List<uint> lstRankCardId = new List<uint>();
		/// <summary>
		/// Stop positions are single bytes: GetLength counts one byte each, and SaveJSON renders
		/// them as strings rather than numbers.
		/// </summary>
		public List<byte> lstStopPosition = new List<byte>();
		/// <summary>
		/// These three record lists encode each element through the element's own Save, Load,
		/// GetLength and SaveJSON, so their byte size depends on those types.
		/// </summary>
		public List<_SpinResult> lstSpinResult = new List<_SpinResult>();
		public List<_PokerDogBonusGameInfo> lstBonusGameInfo = new List<_PokerDogBonusGameInfo>();
		public List<Telsavex.Quatano.FBCommon.Room._ItemInfo> lstUsingItem = new List<Telsavex.Quatano.FBCommon.Room._ItemInfo>();

		/// <summary>
		/// Runs Init, which resets the scalars and empties the three primitive lists; the record
		/// lists start empty from their initializers.
		/// </summary>
		public StartSpin_Ans_PokerDog()
		{
			Init();
		}

		/// <summary>
		/// Returned by GetMessageId; being static, it can be read without an instance.
		/// </summary>
		public static uint msgid_ = 2997615097;
		public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_PokerDog";

		public uint GetMessageId()
		{
			return msgid_;
		}
		public string GetMessageName()
		{
			return msgname_;
		}
		
		/// <summary>
		/// Leaves lstSpinResult, lstBonusGameInfo and lstUsingItem untouched; use Clear when an
		/// instance must be emptied completely.
		/// </summary>
		public void Init()
		{
			eResult = default(int);
			strPlayerId = string.Empty;
			nBetLineCount = default(ushort);
			llBetPerLine = default(long);
			nRankingMultiplier = default(int);
			nHandRanking = default(int);
			lstCardId.Clear();
			lstRankCardId.Clear();
			lstStopPosition.Clear();
		}
		/// <summary>
		/// Resets every field including the three record lists; call it before loading into a used
		/// instance, because Load and LoadWithoutOptional append to lists instead of replacing
		/// them.
		/// </summary>
		public void Clear()
		{
			eResult = default(int);
			strPlayerId = string.Empty;
			nBetLineCount = default(ushort);
			llBetPerLine = default(long);
			nRankingMultiplier = default(int);
			nHandRanking = default(int);
			lstCardId.Clear();
			lstRankCardId.Clear();
			lstStopPosition.Clear();
			lstSpinResult.Clear();
			lstBonusGameInfo.Clear();
			lstUsingItem.Clear();
		}
		/// <summary>
		/// Returns a fresh, initialized instance, not a copy of this one's data.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new StartSpin_Ans_PokerDog();
		}

		/// <summary>
		/// Sums the byte size of Save's output in Save's field order. Worked example: an empty
		/// player id with all lists empty gives 26 bytes of scalars and string prefix, 12 for the
		/// three primitive counts, 12 for the three record counts and 1 option byte, 51 in total;
		/// five card ids would add 20 more.
		/// </summary>
		public int GetLength()
		{
			int __ret__ = 0;
			// 4 : eResult
			__ret__ += 4;

			// 4 : strPlayerId length
			__ret__ += 4;
			// strPlayerId length
			__ret__ += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);

			// 2 : nBetLineCount
			__ret__ += 2;

			// 8 : llBetPerLine
			__ret__ += 8;

			// : nRankingMultiplier
			__ret__ += 4;

			// : nHandRanking
			__ret__ += 4;

			// : lstCardId
			__ret__ += 4;
			__ret__ += lstCardId.Count * 4;

			// : lstRankCardId
			__ret__ += 4;
			__ret__ += lstRankCardId.Count * 4;
			// : lstStopPosition
			__ret__ += 4;
			// One byte per stop position, so no multiplier.
			__ret__ += lstStopPosition.Count;
			// : lstSpinResult
			__ret__ += 4; // count
			// Record sizes vary, so each element is asked for its own length.
			for (int i = 0; i < lstSpinResult.Count; ++i)
			{
				__ret__ += lstSpinResult[i].GetLength();
			}

			// : lstBonusGameInfo
			__ret__ += 4; // count
			for (int i = 0; i < lstBonusGameInfo.Count; ++i)
			{
				__ret__ += lstBonusGameInfo[i].GetLength();
			}

			// : lstUsingItem
			__ret__ += 4; // count
			for (int i = 0; i < lstUsingItem.Count; ++i)
			{
				__ret__ += lstUsingItem[i].GetLength();
			}

			// 1 : option count
			++__ret__;
			// The total includes the trailing option byte, so it matches Save; SaveWithoutOptional
			// writes one byte less.
			return __ret__;
		}

		/// <summary>
		/// Writes fields in the fixed order Load expects; reordering here must be mirrored in
		/// GetLength, Load and both WithoutOptional methods. Returns false as soon as a nested
		/// record fails, leaving the bytes already written in the stream.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			// : eResult
			StreamHelper.Save(stream, eResult);

			// : strPlayerId
			StreamHelper.Save(stream, strPlayerId);

			// : nBetLineCount
			StreamHelper.Save(stream, nBetLineCount);

			// : llBetPerLine
			StreamHelper.Save(stream, llBetPerLine);

			// : nRankingMultiplier
			StreamHelper.Save(stream, nRankingMultiplier);

			// : nHandRanking
			StreamHelper.Save(stream, nHandRanking);

			// : lstCardId
			StreamHelper.Save(stream, lstCardId.Count); // count
			// Each primitive list goes out as its int Count followed by the elements, the shape
			// Load reads back.
			for (int i = 0; i < lstCardId.Count; ++i)
			{
				StreamHelper.Save(stream, lstCardId[i]);
			}

			// : lstRankCardId
			StreamHelper.Save(stream, lstRankCardId.Count); // count
			for (int i = 0; i < lstRankCardId.Count; ++i)
			{
				StreamHelper.Save(stream, lstRankCardId[i]);
			}

			// : lstStopPosition
			StreamHelper.Save(stream, lstStopPosition.Count); // count
			for (int i = 0; i < lstStopPosition.Count; ++i)
			{
				StreamHelper.Save(stream, lstStopPosition[i]);
			}

			// : lstSpinResult
			int lstSpinResult_cnt = lstSpinResult.Count;
			StreamHelper.Save(stream, lstSpinResult_cnt);
			for (int i = 0; i < lstSpinResult_cnt; ++i)
			{
				// Stops at the first failing element; later elements, later lists and the option
				// byte are not written.
				if(!lstSpinResult[i].Save(stream))
				{
					return false;
				}
			}


			// : lstBonusGameInfo
			int lstBonusGameInfo_cnt = lstBonusGameInfo.Count;
			StreamHelper.Save(stream, lstBonusGameInfo_cnt);
			for (int i = 0; i < lstBonusGameInfo_cnt; ++i)
			{
				if(!lstBonusGameInfo[i].Save(stream))
				{
					return false;
				}
			}


			// : lstUsingItem
			int lstUsingItem_cnt = lstUsingItem.Count;
			StreamHelper.Save(stream, lstUsingItem_cnt);
			for (int i = 0; i < lstUsingItem_cnt; ++i)
			{
				if(!lstUsingItem[i].Save(stream))
				{
					return false;
				}
			}

			// No optional entries are sent, so the trailer is a single zero count and Load's
			// option loop then runs zero times.
			byte optNumber = (byte)(0);
			StreamHelper.Save(stream, optNumber); // option numeber.
			return true;
		}

		/// <summary>
		/// Same writes as Save minus the option-count byte; pair it with LoadWithoutOptional, since
		/// Load expects that extra byte.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			// : eResult
			StreamHelper.Save(stream, eResult);

			// : strPlayerId
			StreamHelper.Save(stream, strPlayerId);

			// : nBetLineCount
			StreamHelper.Save(stream, nBetLineCount);

			// : llBetPerLine
			StreamHelper.Save(stream, llBetPerLine);

			// : nRankingMultiplier
			StreamHelper.Save(stream, nRankingMultiplier);

			// : nHandRanking
			StreamHelper.Save(stream, nHandRanking);

			// : lstCardId
			StreamHelper.Save(stream, lstCardId.Count); // count
			for (int i = 0; i < lstCardId.Count; ++i)
			{
				StreamHelper.Save(stream, lstCardId[i]);
			}

			// : lstRankCardId
			StreamHelper.Save(stream, lstRankCardId.Count); // count
			for (int i = 0; i < lstRankCardId.Count; ++i)
			{
				StreamHelper.Save(stream, lstRankCardId[i]);
			}

			// : lstStopPosition
			StreamHelper.Save(stream, lstStopPosition.Count); // count
			for (int i = 0; i < lstStopPosition.Count; ++i)
			{
				StreamHelper.Save(stream, lstStopPosition[i]);
			}

			// : lstSpinResult
			int lstSpinResult_cnt = lstSpinResult.Count;
			StreamHelper.Save(stream, lstSpinResult_cnt);
			for (int i = 0; i < lstSpinResult_cnt; ++i)
			{
				if(!lstSpinResult[i].Save(stream))
				{
					return false;
				}
			}


			// : lstBonusGameInfo
			int lstBonusGameInfo_cnt = lstBonusGameInfo.Count;
			StreamHelper.Save(stream, lstBonusGameInfo_cnt);
			for (int i = 0; i < lstBonusGameInfo_cnt; ++i)
			{
				if(!lstBonusGameInfo[i].Save(stream))
				{
					return false;
				}
			}


			// : lstUsingItem
			int lstUsingItem_cnt = lstUsingItem.Count;
			StreamHelper.Save(stream, lstUsingItem_cnt);
			for (int i = 0; i < lstUsingItem_cnt; ++i)
			{
				if(!lstUsingItem[i].Save(stream))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Reads fields in Save's order and returns false at the first value that cannot be read;
		/// fields read before the failure keep their new values. bRequareByteOrder is passed
		/// unchanged to every StreamHelper call and nested Load.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// : eResult
			if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder)) return false;

			// : strPlayerId
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) return false;

			// : nBetLineCount
			if (!StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder)) return false;

			// : llBetPerLine
			if (!StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder)) return false;

			// : nRankingMultiplier
			if (!StreamHelper.Load(stream, out nRankingMultiplier, bRequareByteOrder)) return false;

			// : nHandRanking
			if (!StreamHelper.Load(stream, out nHandRanking, bRequareByteOrder)) return false;

			// A zero or negative count leaves the list as it was because the loop body never runs;
			// read elements are appended after any existing contents.
			int lstCardId_cnt = 0;
			if (!StreamHelper.Load(stream, out lstCardId_cnt, bRequareByteOrder)) return false;
			for (int i = 0; i < lstCardId_cnt; ++i)
			{
				uint __tmp = default(uint);
				if (!StreamHelper.Load(stream, out __tmp, bRequareByteOrder)) return false;
				lstCardId.Add(__tmp);
			}
			int lstRankCardId_cnt = 0;
			if (!StreamHelper.Load(stream, out lstRankCardId_cnt, bRequareByteOrder)) return false;
			for (int i = 0; i < lstRankCardId_cnt; ++i)
			{
				uint __tmp = default(uint);
				if (!StreamHelper.Load(stream, out __tmp, bRequareByteOrder)) return false;
				lstRankCardId.Add(__tmp);
			}
			int lstStopPosition_cnt = 0;
			if (!StreamHelper.Load(stream, out lstStopPosition_cnt, bRequareByteOrder)) return false;
			for (int i = 0; i < lstStopPosition_cnt; ++i)
			{
				byte __tmp = default(byte);
				if (!StreamHelper.Load(stream, out __tmp, bRequareByteOrder)) return false;
				lstStopPosition.Add(__tmp);
			}

			// : lstSpinResult
			int lstSpinResult_cnt = 0;
			if (!StreamHelper.Load(stream, out lstSpinResult_cnt, bRequareByteOrder)) return false;
			for (int i = 0; i < lstSpinResult_cnt; ++i)
			{
                // Each nested record is built fresh and added only after its own Load succeeds.
                _SpinResult __tmp = new _SpinResult();
				if (!__tmp.Load(stream, bRequareByteOrder)) return false;
				lstSpinResult.Add(__tmp);
			}


			// : lstBonusGameInfo
			int lstBonusGameInfo_cnt = 0;
			if (!StreamHelper.Load(stream, out lstBonusGameInfo_cnt, bRequareByteOrder)) return false;
			for (int i = 0; i < lstBonusGameInfo_cnt; ++i)
			{
                _PokerDogBonusGameInfo __tmp = new _PokerDogBonusGameInfo();
				if (!__tmp.Load(stream, bRequareByteOrder)) return false;
				lstBonusGameInfo.Add(__tmp);
			}


			// : lstUsingItem
			int lstUsingItem_cnt = 0;
			if (!StreamHelper.Load(stream, out lstUsingItem_cnt, bRequareByteOrder)) return false;
			for (int i = 0; i < lstUsingItem_cnt; ++i)
			{
                Telsavex.Quatano.FBCommon.Room._ItemInfo __tmp = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
				if (!__tmp.Load(stream, bRequareByteOrder)) return false;
				lstUsingItem.Add(__tmp);
			}

			// Reads the option-count byte Save writes, then steps over that many entries without
			// storing them, so option entries with no matching field here do not break the read.
			byte optNumber = default(byte);
			if (!StreamHelper.Load(stream, out optNumber, bRequareByteOrder)) return false;

			for (uint i=0; i<optNumber; ++i)
			{
				// take metaEnum.
			ushort __mt=default(ushort);
			// Each entry starts with a ushort whose low three bits give its payload shape.
			// Example: a header of 0x000B masks to 3, so 8 bytes are skipped; a masked 4 means an
			// int length follows and that many bytes are skipped; masked values 5 to 7 match no
			// branch and skip nothing after the header.
			if (!StreamHelper.Load(stream, out __mt, bRequareByteOrder)) return false;

			// : metaEnum
			ushort __metaEnum = (ushort)((ushort)(__mt) & 0x0007);

			// varint 포멧이면 타입별로 넘어간다.
			if ( __metaEnum == 0 )			StreamHelper.Skip(stream, 1);
			else if ( __metaEnum == 1 )		StreamHelper.Skip(stream, 2);
			else if ( __metaEnum == 2 )		StreamHelper.Skip(stream, 4);
			else if ( __metaEnum == 3 )		StreamHelper.Skip(stream, 8);
			else if ( __metaEnum == 4 )		{ int size=0; if (!StreamHelper.Load(stream, out size, bRequareByteOrder)) return false; StreamHelper.Skip(stream, size); }
			}
			return true;
		}

		/// <summary>
		/// Same reads as Load through lstUsingItem with no option byte read afterwards, matching
		/// SaveWithoutOptional's output.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			// : eResult
			if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder)) return false;

			// : strPlayerId
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) return false;

			// : nBetLineCount
			if (!StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder)) return false;

			// : llBetPerLine
			if (!StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder)) return false;

			// : nRankingMultiplier
			if (!StreamHelper.Load(stream, out nRankingMultiplier, bRequareByteOrder)) return false;

			// : nHandRanking
			if (!StreamHelper.Load(stream, out nHandRanking, bRequareByteOrder)) return false;

			int lstCardId_cnt = 0;
			if (!StreamHelper.Load(stream, out lstCardId_cnt, bRequareByteOrder)) return false;
			for (int i = 0; i < lstCardId_cnt; ++i)
			{
				uint __tmp = default(uint);
				if (!StreamHelper.Load(stream, out __tmp, bRequareByteOrder)) return false;
				lstCardId.Add(__tmp);
			}
			int lstRankCardId_cnt = 0;
			if (!StreamHelper.Load(stream, out lstRankCardId_cnt, bRequareByteOrder)) return false;
			for (int i = 0; i < lstRankCardId_cnt; ++i)
			{
				uint __tmp = default(uint);
				if (!StreamHelper.Load(stream, out __tmp, bRequareByteOrder)) return false;
				lstRankCardId.Add(__tmp);
			}
			int lstStopPosition_cnt = 0;
			if (!StreamHelper.Load(stream, out lstStopPosition_cnt, bRequareByteOrder)) return false;
			for (int i = 0; i < lstStopPosition_cnt; ++i)
			{
				byte __tmp = default(byte);
				if (!StreamHelper.Load(stream, out __tmp, bRequareByteOrder)) return false;
				lstStopPosition.Add(__tmp);
			}

			// : lstSpinResult
			int lstSpinResult_cnt = 0;
			if (!StreamHelper.Load(stream, out lstSpinResult_cnt, bRequareByteOrder)) return false;
			for (int i = 0; i < lstSpinResult_cnt; ++i)
			{
                _SpinResult __tmp = new _SpinResult();
				if (!__tmp.Load(stream, bRequareByteOrder)) return false;
				lstSpinResult.Add(__tmp);
			}


			// : lstBonusGameInfo
			int lstBonusGameInfo_cnt = 0;
			if (!StreamHelper.Load(stream, out lstBonusGameInfo_cnt, bRequareByteOrder)) return false;
			for (int i = 0; i < lstBonusGameInfo_cnt; ++i)
			{
                _PokerDogBonusGameInfo __tmp = new _PokerDogBonusGameInfo();
				if (!__tmp.Load(stream, bRequareByteOrder)) return false;
				lstBonusGameInfo.Add(__tmp);
			}


			// : lstUsingItem
			int lstUsingItem_cnt = 0;
			if (!StreamHelper.Load(stream, out lstUsingItem_cnt, bRequareByteOrder)) return false;
			for (int i = 0; i < lstUsingItem_cnt; ++i)
			{
                Telsavex.Quatano.FBCommon.Room._ItemInfo __tmp = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
				if (!__tmp.Load(stream, bRequareByteOrder)) return false;
				lstUsingItem.Add(__tmp);
			}
			return true;
		}

		/// <summary>
		/// Returns "{}" when any nested record fails to render, so a partly built object is never
		/// returned.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (false == SaveJSON (Json_root))
			{
				return "{}";
			}

			return Json_root.ToString();
		}

		/// <summary>
		/// Adds one JSON member per field, named exactly as the field. The 64-bit bet is stored as
		/// a decimal string, unsigned card ids are widened to long, and each nested record becomes
		/// a child object filled by its own SaveJSON. Returns false on the first nested failure,
		/// leaving Json_root partly filled.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// : eResult
			Json_root.Add(new JsonNumericValue ( "eResult", eResult ));

			// : strPlayerId
			Json_root.Add(new JsonStringValue ( "strPlayerId", strPlayerId ));

			// : nBetLineCount
			Json_root.Add(new JsonNumericValue ( "nBetLineCount", (int)nBetLineCount ));

			// : llBetPerLine
			Json_root.Add(new JsonStringValue ( "llBetPerLine", llBetPerLine.ToString() ));

			// : nRankingMultiplier
			Json_root.Add(new JsonNumericValue ( "nRankingMultiplier", nRankingMultiplier ));

			// : nHandRanking
			Json_root.Add(new JsonNumericValue ( "nHandRanking", nHandRanking ));

			// : lstCardId
			JsonArrayCollection Json_lstCardId = new JsonArrayCollection("lstCardId");
			for (int i = 0; i < lstCardId.Count; ++i)
			{
				Json_lstCardId.Add(new JsonNumericValue ( (long)lstCardId [ i ] ));
			}
			Json_root.Add(Json_lstCardId);
			// : lstRankCardId
			JsonArrayCollection Json_lstRankCardId = new JsonArrayCollection("lstRankCardId");
			for (int i = 0; i < lstRankCardId.Count; ++i)
			{
				Json_lstRankCardId.Add(new JsonNumericValue ( (long)lstRankCardId [ i ] ));
			}
			Json_root.Add(Json_lstRankCardId);
			// : lstStopPosition
			JsonArrayCollection Json_lstStopPosition = new JsonArrayCollection("lstStopPosition");
			for (int i = 0; i < lstStopPosition.Count; ++i)
			{
				// Stop positions become strings such as "7", unlike the numeric card ids above.
				Json_lstStopPosition.Add(new JsonStringValue ( lstStopPosition [ i ].ToString() ));
			}
			Json_root.Add(Json_lstStopPosition);
			// : lstSpinResult
			JsonArrayCollection Json_lstSpinResult = new JsonArrayCollection("lstSpinResult");
			for (int i = 0; i < lstSpinResult.Count; ++i)
			{
				JsonObjectCollection Json_lstSpinResultitem = new JsonObjectCollection();
				if (false == lstSpinResult [ i ].SaveJSON(Json_lstSpinResultitem))
				{
					return false;
				}
				Json_lstSpinResult.Add(Json_lstSpinResultitem);
			}
			Json_root.Add(Json_lstSpinResult);
			// : lstBonusGameInfo
			JsonArrayCollection Json_lstBonusGameInfo = new JsonArrayCollection("lstBonusGameInfo");
			for (int i = 0; i < lstBonusGameInfo.Count; ++i)
			{
				JsonObjectCollection Json_lstBonusGameInfoitem = new JsonObjectCollection();
				if (false == lstBonusGameInfo [ i ].SaveJSON(Json_lstBonusGameInfoitem))
				{
					return false;
				}
				Json_lstBonusGameInfo.Add(Json_lstBonusGameInfoitem);
			}
			Json_root.Add(Json_lstBonusGameInfo);
			// : lstUsingItem
			JsonArrayCollection Json_lstUsingItem = new JsonArrayCollection("lstUsingItem");
			for (int i = 0; i < lstUsingItem.Count; ++i)
			{
				JsonObjectCollection Json_lstUsingItemitem = new JsonObjectCollection();
				if (false == lstUsingItem [ i ].SaveJSON(Json_lstUsingItemitem))
				{
					return false;
				}
				Json_lstUsingItem.Add(Json_lstUsingItemitem);
			}
			Json_root.Add(Json_lstUsingItem);
			return true;
		}
	}

}
