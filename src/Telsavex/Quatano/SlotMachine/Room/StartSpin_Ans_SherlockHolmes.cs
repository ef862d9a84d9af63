/*
 * Defines another spin-answer message with the same binary, size and JSON handling as its sibling
 * messages but a different field set. The order is scalars, a ushort clue list, a 64-bit reward, a
 * byte list of stop positions, one nested spin result with no count prefix, a list of item
 * records, and a trailing option-count byte. Load reads that trailer and discards the entries it
 * announces; the WithoutOptional pair omits it. Load appends to lists and fills clSpinResult in
 * place, so reuse needs Clear first.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room
{
	/// <summary>
	/// Implements IDarMsg; every public field is part of the binary and JSON forms, in the order
	/// the serialization methods use.
	/// </summary>
	public class StartSpin_Ans_SherlockHolmes: IDarMsg
	{
		public int eResult;
		public string strPlayerId;
		public ushort nBetLineCount;
		public long llBetPerLine;
		/// <summary>
		/// Encoded as 2 bytes, like nBetLineCount.
		/// </summary>
		public ushort nIssueNo;
		/// <summary>
		/// Each clue symbol is a ushort, 2 bytes after the list's 4-byte count.
		/// </summary>
		public List<ushort> lstClueSymbols = new List<ushort>();
		public long llRewardForIssue;
		public List<byte> lstStopPosition = new List<byte>();
		/// <summary>
		/// A single nested record, not a list: it is written with no count prefix, and Load fills
		/// this existing object instead of creating a new one.
		/// </summary>
		public _SpinResult clSpinResult = new _SpinResult();
		public List<Telsavex.Quatano.FBCommon.Room._ItemInfo> lstUsingItem = new List<Telsavex.Quatano.FBCommon.Room._ItemInfo>();

		public StartSpin_Ans_SherlockHolmes()
		{
			Init();
		}

		public static uint msgid_ = 3418546372;
		public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_SherlockHolmes";

		public uint GetMessageId()
		{
			return msgid_;
		}
		public string GetMessageName()
		{
			return msgname_;
		}
		
		/// <summary>
		/// Resets the scalars and the two primitive lists but leaves clSpinResult and lstUsingItem
		/// as they are; Clear resets those too.
		/// </summary>
		public void Init()
		{
			eResult = default(int);
			strPlayerId = string.Empty;
			nBetLineCount = default(ushort);
			llBetPerLine = default(long);
			nIssueNo = default(ushort);
			lstClueSymbols.Clear();
			llRewardForIssue = default(long);
			lstStopPosition.Clear();
		}
		/// <summary>
		/// Needed before loading into a used instance, because Load appends to lstClueSymbols,
		/// lstStopPosition and lstUsingItem and loads clSpinResult in place.
		/// </summary>
		public void Clear()
		{
			eResult = default(int);
			strPlayerId = string.Empty;
			nBetLineCount = default(ushort);
			llBetPerLine = default(long);
			nIssueNo = default(ushort);
			lstClueSymbols.Clear();
			llRewardForIssue = default(long);
			lstStopPosition.Clear();
			clSpinResult.Clear();
			lstUsingItem.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new StartSpin_Ans_SherlockHolmes();
		}

		/// <summary>
		/// With an empty player id and empty lists, the fixed part is 4+4+0+2+8+2 for the scalars,
		/// 4 for the clue count, 8 for the reward, 4 for the stop count, 4 for the item count and 1
		/// option byte, 41 bytes, plus whatever clSpinResult.GetLength returns; three clue symbols
		/// would add 6.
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

			// : nIssueNo
			__ret__ += 2;

			// : lstClueSymbols
			__ret__ += 4;
			// Two bytes per clue symbol, matching the ushort element type.
			__ret__ += lstClueSymbols.Count * 2;

			// : llRewardForIssue
			__ret__ += 8;
			// : lstStopPosition
			__ret__ += 4;
			__ret__ += lstStopPosition.Count;
			// : clSpinResult
			__ret__ += clSpinResult.GetLength();

			// : lstUsingItem
			__ret__ += 4; // count
			for (int i = 0; i < lstUsingItem.Count; ++i)
			{
				__ret__ += lstUsingItem[i].GetLength();
			}

			// 1 : option count
			++__ret__;
			// Includes the option byte, which only Save writes.
			return __ret__;
		}

		/// <summary>
		/// Writes the reward between the clue list and the stop positions, and the spin result once
		/// with no count; any change to this order must be repeated in GetLength and both Load
		/// methods. Returns false if the spin result or any item fails, with earlier bytes already
		/// in the stream.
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

			// : nIssueNo
			StreamHelper.Save(stream, nIssueNo);

			// : lstClueSymbols
			StreamHelper.Save(stream, lstClueSymbols.Count); // count
			for (int i = 0; i < lstClueSymbols.Count; ++i)
			{
				StreamHelper.Save(stream, lstClueSymbols[i]);
			}

			// : llRewardForIssue
			StreamHelper.Save(stream, llRewardForIssue);

			// : lstStopPosition
			StreamHelper.Save(stream, lstStopPosition.Count); // count
			for (int i = 0; i < lstStopPosition.Count; ++i)
			{
				StreamHelper.Save(stream, lstStopPosition[i]);
			}

			// : clSpinResult
			if(!clSpinResult.Save(stream))
			{
				return false;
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

			// No optional entries are sent, so the trailer is one zero byte.
			byte optNumber = (byte)(0);
			StreamHelper.Save(stream, optNumber); // option numeber.
			return true;
		}

		/// <summary>
		/// Same as Save without the trailing option byte; its output is meant for
		/// LoadWithoutOptional.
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

			// : nIssueNo
			StreamHelper.Save(stream, nIssueNo);

			// : lstClueSymbols
			StreamHelper.Save(stream, lstClueSymbols.Count); // count
			for (int i = 0; i < lstClueSymbols.Count; ++i)
			{
				StreamHelper.Save(stream, lstClueSymbols[i]);
			}

			// : llRewardForIssue
			StreamHelper.Save(stream, llRewardForIssue);

			// : lstStopPosition
			StreamHelper.Save(stream, lstStopPosition.Count); // count
			for (int i = 0; i < lstStopPosition.Count; ++i)
			{
				StreamHelper.Save(stream, lstStopPosition[i]);
			}

			// : clSpinResult
			if(!clSpinResult.Save(stream))
			{
				return false;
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
		/// Mirrors Save's order exactly; a false return can leave earlier fields and a partly
		/// loaded clSpinResult changed. bRequareByteOrder is forwarded to every read.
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

			// : nIssueNo
			if (!StreamHelper.Load(stream, out nIssueNo, bRequareByteOrder)) return false;

			// A zero or negative count reads no elements; read elements are appended after any
			// already present.
			int lstClueSymbols_cnt = 0;
			if (!StreamHelper.Load(stream, out lstClueSymbols_cnt, bRequareByteOrder)) return false;
			for (int i = 0; i < lstClueSymbols_cnt; ++i)
			{
				ushort __tmp = default(ushort);
				if (!StreamHelper.Load(stream, out __tmp, bRequareByteOrder)) return false;
				lstClueSymbols.Add(__tmp);
			}
			// : llRewardForIssue
			if (!StreamHelper.Load(stream, out llRewardForIssue, bRequareByteOrder)) return false;

			int lstStopPosition_cnt = 0;
			if (!StreamHelper.Load(stream, out lstStopPosition_cnt, bRequareByteOrder)) return false;
			for (int i = 0; i < lstStopPosition_cnt; ++i)
			{
				byte __tmp = default(byte);
				if (!StreamHelper.Load(stream, out __tmp, bRequareByteOrder)) return false;
				lstStopPosition.Add(__tmp);
			}

			// : clSpinResult
			if (!clSpinResult.Load(stream, bRequareByteOrder)) return false;

			// : lstUsingItem
			int lstUsingItem_cnt = 0;
			if (!StreamHelper.Load(stream, out lstUsingItem_cnt, bRequareByteOrder)) return false;
			for (int i = 0; i < lstUsingItem_cnt; ++i)
			{
                Telsavex.Quatano.FBCommon.Room._ItemInfo __tmp = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
				if (!__tmp.Load(stream, bRequareByteOrder)) return false;
				lstUsingItem.Add(__tmp);
			}

			// Reads the option count and discards each entry: a ushort header whose low three bits
			// select 1, 2, 4 or 8 bytes for masked values 0 to 3, or for 4 an int length followed
			// by that many bytes. For example a header of 0x0012 masks to 2, so 4 bytes are
			// skipped.
			byte optNumber = default(byte);
			if (!StreamHelper.Load(stream, out optNumber, bRequareByteOrder)) return false;

			for (uint i=0; i<optNumber; ++i)
			{
				// take metaEnum.
			ushort __mt=default(ushort);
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
		/// Reads everything Load reads except the option trailer; pair it with SaveWithoutOptional.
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

			// : nIssueNo
			if (!StreamHelper.Load(stream, out nIssueNo, bRequareByteOrder)) return false;

			int lstClueSymbols_cnt = 0;
			if (!StreamHelper.Load(stream, out lstClueSymbols_cnt, bRequareByteOrder)) return false;
			for (int i = 0; i < lstClueSymbols_cnt; ++i)
			{
				ushort __tmp = default(ushort);
				if (!StreamHelper.Load(stream, out __tmp, bRequareByteOrder)) return false;
				lstClueSymbols.Add(__tmp);
			}
			// : llRewardForIssue
			if (!StreamHelper.Load(stream, out llRewardForIssue, bRequareByteOrder)) return false;

			int lstStopPosition_cnt = 0;
			if (!StreamHelper.Load(stream, out lstStopPosition_cnt, bRequareByteOrder)) return false;
			for (int i = 0; i < lstStopPosition_cnt; ++i)
			{
				byte __tmp = default(byte);
				if (!StreamHelper.Load(stream, out __tmp, bRequareByteOrder)) return false;
				lstStopPosition.Add(__tmp);
			}

			// : clSpinResult
			if (!clSpinResult.Load(stream, bRequareByteOrder)) return false;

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
		/// Returns "{}" rather than a partial object when any nested record fails to render.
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
		/// The 64-bit values become decimal strings, ushort values are widened to int, and stop
		/// positions become strings. clSpinResult becomes a named child object rather than an array
		/// entry. Returns false on the first nested failure, leaving Json_root partly filled.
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

			// : nIssueNo
			Json_root.Add(new JsonNumericValue ( "nIssueNo", (int)nIssueNo ));

			// : lstClueSymbols
			JsonArrayCollection Json_lstClueSymbols = new JsonArrayCollection("lstClueSymbols");
			for (int i = 0; i < lstClueSymbols.Count; ++i)
			{
				Json_lstClueSymbols.Add(new JsonNumericValue ( (int)lstClueSymbols [ i ] ));
			}
			Json_root.Add(Json_lstClueSymbols);
			// : llRewardForIssue
			Json_root.Add(new JsonStringValue ( "llRewardForIssue", llRewardForIssue.ToString() ));

			// : lstStopPosition
			JsonArrayCollection Json_lstStopPosition = new JsonArrayCollection("lstStopPosition");
			for (int i = 0; i < lstStopPosition.Count; ++i)
			{
				Json_lstStopPosition.Add(new JsonStringValue ( lstStopPosition [ i ].ToString() ));
			}
			Json_root.Add(Json_lstStopPosition);
			// : clSpinResult
			JsonObjectCollection Json_clSpinResult = new JsonObjectCollection("clSpinResult");
			// The named child is passed to the record to fill and is attached to the root only if
			// that succeeds.
			if (false == clSpinResult.SaveJSON(Json_clSpinResult))
			{
				return false;
			}
			Json_root.Add(Json_clSpinResult);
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
