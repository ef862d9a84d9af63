/*
 * Defines three binary messages for a slot machine room. One is a spin request carrying the
 * player, game and sub-game ids, the bet and the items in use. The other two are spin answers that
 * return a result code, reel stop positions, a nested _SpinResult and the item list; one of them
 * adds jackpot type, jackpot prize and a symbol count. Each class follows the same pattern:
 * GetLength predicts the byte size, and Save and Load write and read the fields in one fixed order
 * through StreamHelper. SaveJSON and ToString render the same fields as JSON. Save ends with an
 * option-count byte that is zero here, and Load reads any options present and skips them by size
 * class; the WithoutOptional pair has no such trailer.
 */
using System;
using System.Collections.Generic;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.SlotMachine.Room
{
	/// <summary>
	/// Spin answer carrying a result code, the bet echoed back, reel stop positions, a nested spin
	/// result and the items in use. The field order below is the order Save and Load use on the
	/// wire.
	/// </summary>
	public class StartSpin_Ans_WannaBell : IDarMsg
	{
		/// <summary>
		/// Static and writable, so every instance reports the same id and name, and assigning
		/// either changes it for all instances. GetMessageId and GetMessageName just return these.
		/// </summary>
		public static uint msgid_ = 3371263498;
		public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_WannaBell";
		public int eResult;
		public string strPlayerId ;
		public ushort nBetLineCount;
		public Int64 llBetPerLine;
		/// <summary>
		/// Kept in list order; Save writes the count first and then each value as a 4-byte uint.
		/// </summary>
		public List<uint> lstStopPosition ;
		/// <summary>
		/// Nested message that handles its own GetLength, Save, Load, Clear and SaveJSON; each
		/// method here calls it at the same point in the field order.
		/// </summary>
		public _SpinResult clSpinResult ;
		public List<Telsavex.Quatano.FBCommon.Room._ItemInfo> lstUsingItem ;
		/// <summary>
		/// The lists and clSpinResult are created before Init runs, because Init calls
		/// lstStopPosition.Clear() and would throw NullReferenceException on a null list.
		/// </summary>
		public StartSpin_Ans_WannaBell()
		{
			lstStopPosition  = new List<uint>();
			clSpinResult = new _SpinResult();
			lstUsingItem = new List<Telsavex.Quatano.FBCommon.Room._ItemInfo>();
			Init();
		}
		public uint		GetMessageId()
		{
			return msgid_;
		}
		public string	GetMessageName()
		{
			return msgname_;
		}
		/// <summary>
		/// Resets the scalars and stop positions only. clSpinResult and lstUsingItem keep what they
		/// hold, which is nothing on a freshly built object; Clear empties them too.
		/// </summary>
		public void Init()
		{
			eResult = 0;
			strPlayerId = string.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
			lstStopPosition.Clear();
		}
		/// <summary>
		/// Full reset, including the nested spin result and the item list. Call it before reusing
		/// an instance for Load, because Load appends to the lists instead of replacing them.
		/// </summary>
		public void Clear()
		{
			eResult = 0;
			strPlayerId = string.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
			lstStopPosition.Clear();
			clSpinResult.Clear();
			lstUsingItem.Clear();
		}
		/// <summary>
		/// Returns a fresh empty message of the same type, so code that holds only an IDarMsg can
		/// make another one to load into.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new StartSpin_Ans_WannaBell();
		}
		/// <summary>
		/// Adds up the bytes Save writes, field by field in the same order. Example: strPlayerId
		/// encoding to 3 bytes, 5 stop positions and no items gives 4+4+3+2+8+4+20+4+1 = 50 bytes
		/// plus clSpinResult.GetLength().
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += sizeof(System.Int32);		//	eResult
			// A string takes a 4-byte length prefix plus its encoded byte count, which is not
			// necessarily its character count.
			len += sizeof(System.Int32);		//	strPlayerId
			len += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			len += sizeof(System.UInt16);		//	nBetLineCount
			len += sizeof(System.Int64);		//	llBetPerLine
			// A 4-byte count prefix, then 4 bytes per stop position.
			len += sizeof(System.UInt32);
			len += (int)((uint)lstStopPosition.Count * sizeof(System.UInt32));
			len += clSpinResult.GetLength();
			// A 4-byte item count; each item reports its own size, so items of differing length
			// are summed one by one.
			len += sizeof(System.Int32);
			for( int clSpinResult_index =0 ; clSpinResult_index < lstUsingItem.Count ; ++clSpinResult_index )
				len += lstUsingItem[clSpinResult_index].GetLength();
			// The option-count byte that Save writes. SaveWithoutOptional leaves it out, so by
			// this count its output is one byte shorter.
			++len; // option size
			return len;
		}
		/// <summary>
		/// Writes the fields in the fixed order Load expects; changing the order or a field's type
		/// changes the format for every reader. Returns false only when the nested spin result or
		/// an item fails to save, and by then the bytes before it are already in the stream.
		/// </summary>
		public bool	Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId );
			StreamHelper.Save(stream, nBetLineCount );
			StreamHelper.Save(stream, llBetPerLine );
			// The count goes first so that Load knows how many uint values to read.
			StreamHelper.Save(stream, lstStopPosition.Count);
			for (int lstStopPosition_index = 0 ; lstStopPosition_index < lstStopPosition.Count ; ++lstStopPosition_index)
				StreamHelper.Save(stream, lstStopPosition[lstStopPosition_index]);
			if (!clSpinResult.Save(stream))
				return	false;
			int eventlst_count =  lstUsingItem.Count;
			// Item count prefix; Load reads it and then builds that many _ItemInfo objects.
			StreamHelper.Save(stream, eventlst_count );
			for (int eventlst_index=0 ; eventlst_index < eventlst_count ; ++eventlst_index)
				if (!lstUsingItem[eventlst_index].Save(stream) )
					return	false;
			// No optional fields are defined, so the trailer is a zero count and the reader's
			// option loop runs no times.
			byte	optionCount = 0;
			StreamHelper.Save(stream, optionCount);
			return	true;
		}
		/// <summary>
		/// Same output as Save without the trailing option-count byte. Read it with
		/// LoadWithoutOptional, because Load expects one more byte after the items.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId );
			StreamHelper.Save(stream, nBetLineCount );
			StreamHelper.Save(stream, llBetPerLine );
			StreamHelper.Save(stream, lstStopPosition.Count);
			for (int lstStopPosition_index = 0 ; lstStopPosition_index < lstStopPosition.Count ; ++lstStopPosition_index)
				StreamHelper.Save(stream, lstStopPosition[lstStopPosition_index]);
			if (!clSpinResult.Save(stream))
				return	false;
			int eventlst_count =  lstUsingItem.Count;
			StreamHelper.Save(stream, eventlst_count );
			for (int eventlst_index=0 ; eventlst_index < eventlst_count ; ++eventlst_index)
				if (!lstUsingItem[eventlst_index].Save(stream) )
					return	false;
			return	true;
		}
		/// <summary>
		/// Reads the fields in Save's order and returns false at the first one that fails, leaving
		/// earlier fields already overwritten and the lists partly filled. bRequareByteOrder is
		/// passed unchanged to every StreamHelper call and nested Load.
		/// </summary>
		public bool	Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out eResult,  bRequareByteOrder) )
				return	false;
			if (!StreamHelper.Load(stream, out strPlayerId , bRequareByteOrder) )
				return	false;
			if (!StreamHelper.Load(stream, out nBetLineCount , bRequareByteOrder) )
				return	false;
			if (!StreamHelper.Load(stream, out llBetPerLine , bRequareByteOrder) )
				return	false;
			// A count of zero or less makes the loop run no times, leaving the list as it was.
			int lstStopPosition_count = 0;
			if (!StreamHelper.Load(stream, out lstStopPosition_count, bRequareByteOrder))
				return	false;
			for (int lstStopPosition_index = 0 ; lstStopPosition_index < lstStopPosition_count ; ++lstStopPosition_index)
			{
				uint lstStopPosition_value = 0;
				if (!StreamHelper.Load(stream, out lstStopPosition_value, bRequareByteOrder))
					return	false;
				// Appends, so stop positions from an earlier Load stay unless Clear was called.
				lstStopPosition.Add(lstStopPosition_value);
			}
			if (!clSpinResult.Load(stream, bRequareByteOrder))
				return	false;
			int eventlst_count = 0;
			if (!StreamHelper.Load(stream, out eventlst_count, bRequareByteOrder))
				return	false;
			for (int eventlst_index=0 ; eventlst_index < eventlst_count ; ++eventlst_index)
			{
				// Each item is a new object, so the list never shares instances with an earlier
				// load.
				Telsavex.Quatano.FBCommon.Room._ItemInfo tmp_event = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
				if (!tmp_event.Load(stream, bRequareByteOrder) )
					return	false;
				lstUsingItem.Add(tmp_event);
			}
			//optinal loading Start
			byte	optionCount = 0;
			// Option trailer: a byte count, then for each option a 16-bit header whose low three
			// bits give the payload size class.
			if (!StreamHelper.Load(stream, out optionCount, bRequareByteOrder))
				return	false;
			for (uint optionLoop = 0; optionLoop < optionCount; ++optionLoop)
			{
				ushort	optionStart = 0;
				if (!StreamHelper.Load(stream, out optionStart, bRequareByteOrder) )
					return	false;
				// The mask 0x0007 keeps bits 0 to 2; for example, header 0x002B gives type 3. The
				// upper bits are not read here.
				ushort	optionType = (ushort)(optionStart & 0x0007);
				//	Skip unknown option
				if (optionType == (ushort)FBCommon.OPTIONAL_TYPE.ot1byte)
				{
					// This message defines no options, so each one is skipped by its size. A type
					// that matches none of these cases skips no payload, and the loop goes on to
					// the next header.
					StreamHelper.Skip(stream, 1);
				}
				else if (optionType == (ushort)FBCommon.OPTIONAL_TYPE.ot2byte)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (optionType == (ushort)FBCommon.OPTIONAL_TYPE.ot4byte)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (optionType == (ushort)FBCommon.OPTIONAL_TYPE.ot8byte)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (optionType == (ushort)FBCommon.OPTIONAL_TYPE.otNByte)
				{
					// A variable-size option carries a 4-byte int length before its payload; that
					// length is read, then that many bytes are skipped.
					int otNByte_len = 0;
					if (!StreamHelper.Load(stream, out otNByte_len, bRequareByteOrder))
						return	false;
					StreamHelper.Skip(stream, otNByte_len);
				}
			}
			//optinal loading End
			return	true;
		}
		/// <summary>
		/// Counterpart of Load for data written by SaveWithoutOptional. It stops after the item
		/// list and reads no option trailer, so data written by Save leaves its trailer unread in
		/// the stream.
		/// </summary>
		public bool	LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out eResult,  bRequareByteOrder) )
				return	false;
			if (!StreamHelper.Load(stream, out strPlayerId , bRequareByteOrder) )
				return	false;
			if (!StreamHelper.Load(stream, out nBetLineCount , bRequareByteOrder) )
				return	false;
			if (!StreamHelper.Load(stream, out llBetPerLine , bRequareByteOrder) )
				return	false;
			int lstStopPosition_count = 0;
			if (!StreamHelper.Load(stream, out lstStopPosition_count, bRequareByteOrder))
				return	false;
			for (int lstStopPosition_index = 0 ; lstStopPosition_index < lstStopPosition_count ; ++lstStopPosition_index)
			{
				uint lstStopPosition_value = 0;
				if (!StreamHelper.Load(stream, out lstStopPosition_value, bRequareByteOrder))
					return	false;
				lstStopPosition.Add(lstStopPosition_value);
			}
			if (!clSpinResult.Load(stream, bRequareByteOrder))
				return	false;
			int eventlst_count = 0;
			if (!StreamHelper.Load(stream, out eventlst_count, bRequareByteOrder))
				return	false;
			for (int eventlst_index=0 ; eventlst_index < eventlst_count ; ++eventlst_index)
			{
				Telsavex.Quatano.FBCommon.Room._ItemInfo tmp_event = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
				if (!tmp_event.Load(stream, bRequareByteOrder) )
					return	false;
				lstUsingItem.Add(tmp_event);
			}
			return	true;
		}
		/// <summary>
		/// Builds JSON text through SaveJSON. If that fails, the result is "{}" rather than a
		/// partial object.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!this.SaveJSON(Json_root))
				return	"{}";
			return Json_root.ToString();
		}
		/// <summary>
		/// Adds each field to the caller's collection under its field name, nesting the spin result
		/// as an object and both lists as arrays. Returns false only when a nested SaveJSON does,
		/// and Json_root then holds the fields added so far.
		/// </summary>
		public bool SaveJSON( JsonObjectCollection Json_root )
		{
			Json_root.Add(new JsonNumericValue("eResult", eResult));
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			Json_root.Add(new JsonNumericValue("nBetLineCount", nBetLineCount));
			// The Int64 goes in as a decimal string, not a number. JSON readers that parse numbers
			// as doubles are exact only up to 2^53, so the string keeps every digit.
			Json_root.Add(new JsonStringValue("llBetPerLine", llBetPerLine.ToString()));
			JsonArrayCollection lstStopPosition_Json = new JsonArrayCollection("lstStopPosition");
			for (int lstStopPosition_index = 0 ; lstStopPosition_index < lstStopPosition.Count ; ++lstStopPosition_index)
				lstStopPosition_Json.Add(new JsonNumericValue(lstStopPosition[lstStopPosition_index]));
			Json_root.Add( lstStopPosition_Json );
			JsonObjectCollection clSpinResult_Json = new JsonObjectCollection("clSpinResult");
			if (!clSpinResult.SaveJSON(clSpinResult_Json))
				return	false;
			Json_root.Add( clSpinResult_Json );
			JsonArrayCollection lstUsingItem_Json = new JsonArrayCollection("lstUsingItem");
			for (int lstUsingItem_index = 0 ; lstUsingItem_index < lstUsingItem.Count; ++lstUsingItem_index)
			{
				// Each item is written into its own unnamed object before it is added to the
				// array.
				JsonObjectCollection  tmpObject = new JsonObjectCollection();
				if (!lstUsingItem[lstUsingItem_index].SaveJSON(tmpObject))
					return	false;
				lstUsingItem_Json.Add(tmpObject);
			}
			Json_root.Add( lstUsingItem_Json );
			return	true;
		}
	};
	/// <summary>
	/// Spin answer with the same layout as StartSpin_Ans_WannaBell plus jackpot type, jackpot prize
	/// and a symbol count. On the wire these three sit between llBetPerLine and the stop positions.
	/// </summary>
	public class StartSpin_Ans_ZeusVsHades : IDarMsg
	{
		public static uint msgid_ = 3473304670;
		public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_ZeusVsHades";
		public int eResult;
		public string strPlayerId ;
		public ushort nBetLineCount;
		public Int64 llBetPerLine;
		public SlotMachine.Jackpot.Type eJackpotType;
		public Int64 llJackpotPrize;
		public int nGodSymbolCount;
		public List<uint> lstStopPosition ;
		public _SpinResult clSpinResult ;
		public List<Telsavex.Quatano.FBCommon.Room._ItemInfo> lstUsingItem ;
		/// <summary>
		/// As in the other answer, the lists and clSpinResult must exist before Init clears
		/// lstStopPosition.
		/// </summary>
		public StartSpin_Ans_ZeusVsHades()
		{
			lstStopPosition  = new List<uint>();
			clSpinResult = new _SpinResult();
			lstUsingItem = new List<Telsavex.Quatano.FBCommon.Room._ItemInfo>();
			Init();
		}
		public uint		GetMessageId()
		{
			return msgid_;
		}
		public string	GetMessageName()
		{
			return msgname_;
		}
		/// <summary>
		/// Also sets eJackpotType to NONE. As in the other answer, clSpinResult and lstUsingItem
		/// are left for Clear to empty.
		/// </summary>
		public void Init()
		{
			eResult = 0;
			strPlayerId = string.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
			eJackpotType = SlotMachine.Jackpot.Type.NONE;
			llJackpotPrize = 0;
			nGodSymbolCount = 0;
			lstStopPosition.Clear();
		}
		public void Clear()
		{
			eResult = 0;
			strPlayerId = string.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
			eJackpotType = SlotMachine.Jackpot.Type.NONE;
			llJackpotPrize = 0;
			nGodSymbolCount = 0;
			lstStopPosition.Clear();
			clSpinResult.Clear();
			lstUsingItem.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new StartSpin_Ans_ZeusVsHades();
		}
		/// <summary>
		/// The same sum as the other answer plus 4+8+4 for jackpot type, prize and symbol count.
		/// With a 3-byte player id, 5 stop positions and no items it gives 66 bytes plus
		/// clSpinResult.GetLength().
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += sizeof(System.Int32);		//	eResult
			len += sizeof(System.Int32);		//	strPlayerId
			len += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			len += sizeof(System.UInt16);		//	nBetLineCount
			len += sizeof(System.Int64);		//	llBetPerLine
			// The enum counts as 4 bytes because Save writes it cast to int.
			len += sizeof(System.Int32);		//	eJackpotType
			len += sizeof(System.Int64);		//	llJackpotPrize
			len += sizeof(System.Int32);		//	nGodSymbolCount
			len += sizeof(System.UInt32);
			len += (int)((uint)lstStopPosition.Count * sizeof(System.UInt32));
			len += clSpinResult.GetLength();
			len += sizeof(System.Int32);
			for( int clSpinResult_index =0 ; clSpinResult_index < lstUsingItem.Count ; ++clSpinResult_index )
				len += lstUsingItem[clSpinResult_index].GetLength();
			++len; // option size
			return len;
		}
		public bool	Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId );
			StreamHelper.Save(stream, nBetLineCount );
			StreamHelper.Save(stream, llBetPerLine );
			// Cast to int so the enum goes through the int overload and takes 4 bytes.
			int eJackpotType_Value = (int)eJackpotType;
			StreamHelper.Save(stream, eJackpotType_Value);
			StreamHelper.Save(stream, llJackpotPrize );
			StreamHelper.Save(stream, nGodSymbolCount );
			StreamHelper.Save(stream, lstStopPosition.Count);
			for (int lstStopPosition_index = 0 ; lstStopPosition_index < lstStopPosition.Count ; ++lstStopPosition_index)
				StreamHelper.Save(stream, lstStopPosition[lstStopPosition_index]);
			if (!clSpinResult.Save(stream))
				return	false;
			int eventlst_count =  lstUsingItem.Count;
			StreamHelper.Save(stream, eventlst_count );
			for (int eventlst_index=0 ; eventlst_index < eventlst_count ; ++eventlst_index)
				if (!lstUsingItem[eventlst_index].Save(stream) )
					return	false;
			// Zero options, as in the other messages.
			byte	optionCount = 0;
			StreamHelper.Save(stream, optionCount);
			return	true;
		}
		/// <summary>
		/// Save without the option-count byte; pair it with LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId );
			StreamHelper.Save(stream, nBetLineCount );
			StreamHelper.Save(stream, llBetPerLine );
			int eJackpotType_Value = (int)eJackpotType;
			StreamHelper.Save(stream, eJackpotType_Value);
			StreamHelper.Save(stream, llJackpotPrize );
			StreamHelper.Save(stream, nGodSymbolCount );
			StreamHelper.Save(stream, lstStopPosition.Count);
			for (int lstStopPosition_index = 0 ; lstStopPosition_index < lstStopPosition.Count ; ++lstStopPosition_index)
				StreamHelper.Save(stream, lstStopPosition[lstStopPosition_index]);
			if (!clSpinResult.Save(stream))
				return	false;
			int eventlst_count =  lstUsingItem.Count;
			StreamHelper.Save(stream, eventlst_count );
			for (int eventlst_index=0 ; eventlst_index < eventlst_count ; ++eventlst_index)
				if (!lstUsingItem[eventlst_index].Save(stream) )
					return	false;
			return	true;
		}
		/// <summary>
		/// Same read order and failure handling as the other answer, with the three extra fields
		/// read right after llBetPerLine.
		/// </summary>
		public bool	Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out eResult,  bRequareByteOrder) )
				return	false;
			if (!StreamHelper.Load(stream, out strPlayerId , bRequareByteOrder) )
				return	false;
			if (!StreamHelper.Load(stream, out nBetLineCount , bRequareByteOrder) )
				return	false;
			if (!StreamHelper.Load(stream, out llBetPerLine , bRequareByteOrder) )
				return	false;
			int eJackpotType_Value = 0;
			if (!StreamHelper.Load(stream, out eJackpotType_Value, bRequareByteOrder) )
				return	false;
			// Any int is cast back with no range check, so a value outside the declared members
			// stays in the enum as a bare number.
			eJackpotType = (SlotMachine.Jackpot.Type)eJackpotType_Value;
			if (!StreamHelper.Load(stream, out llJackpotPrize , bRequareByteOrder) )
				return	false;
			if (!StreamHelper.Load(stream, out nGodSymbolCount , bRequareByteOrder) )
				return	false;
			// The lists are appended to here as well, so call Clear first when reusing the object.
			int lstStopPosition_count = 0;
			if (!StreamHelper.Load(stream, out lstStopPosition_count, bRequareByteOrder))
				return	false;
			for (int lstStopPosition_index = 0 ; lstStopPosition_index < lstStopPosition_count ; ++lstStopPosition_index)
			{
				uint lstStopPosition_value = 0;
				if (!StreamHelper.Load(stream, out lstStopPosition_value, bRequareByteOrder))
					return	false;
				lstStopPosition.Add(lstStopPosition_value);
			}
			if (!clSpinResult.Load(stream, bRequareByteOrder))
				return	false;
			int eventlst_count = 0;
			if (!StreamHelper.Load(stream, out eventlst_count, bRequareByteOrder))
				return	false;
			for (int eventlst_index=0 ; eventlst_index < eventlst_count ; ++eventlst_index)
			{
				Telsavex.Quatano.FBCommon.Room._ItemInfo tmp_event = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
				if (!tmp_event.Load(stream, bRequareByteOrder) )
					return	false;
				lstUsingItem.Add(tmp_event);
			}
			//optinal loading Start
			byte	optionCount = 0;
			if (!StreamHelper.Load(stream, out optionCount, bRequareByteOrder))
				return	false;
			// Options are only skipped, using the same size rules as the other messages.
			for (uint optionLoop = 0; optionLoop < optionCount; ++optionLoop)
			{
				ushort	optionStart = 0;
				if (!StreamHelper.Load(stream, out optionStart, bRequareByteOrder) )
					return	false;
				ushort	optionType = (ushort)(optionStart & 0x0007);
				//	Skip unknown option
				if (optionType == (ushort)FBCommon.OPTIONAL_TYPE.ot1byte)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (optionType == (ushort)FBCommon.OPTIONAL_TYPE.ot2byte)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (optionType == (ushort)FBCommon.OPTIONAL_TYPE.ot4byte)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (optionType == (ushort)FBCommon.OPTIONAL_TYPE.ot8byte)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (optionType == (ushort)FBCommon.OPTIONAL_TYPE.otNByte)
				{
					int otNByte_len = 0;
					if (!StreamHelper.Load(stream, out otNByte_len, bRequareByteOrder))
						return	false;
					StreamHelper.Skip(stream, otNByte_len);
				}
			}
			//optinal loading End
			return	true;
		}
		/// <summary>
		/// Reads the layout SaveWithoutOptional writes and stops before any option trailer.
		/// </summary>
		public bool	LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out eResult,  bRequareByteOrder) )
				return	false;
			if (!StreamHelper.Load(stream, out strPlayerId , bRequareByteOrder) )
				return	false;
			if (!StreamHelper.Load(stream, out nBetLineCount , bRequareByteOrder) )
				return	false;
			if (!StreamHelper.Load(stream, out llBetPerLine , bRequareByteOrder) )
				return	false;
			int eJackpotType_Value = 0;
			if (!StreamHelper.Load(stream, out eJackpotType_Value, bRequareByteOrder) )
				return	false;
			eJackpotType = (SlotMachine.Jackpot.Type)eJackpotType_Value;
			if (!StreamHelper.Load(stream, out llJackpotPrize , bRequareByteOrder) )
				return	false;
			if (!StreamHelper.Load(stream, out nGodSymbolCount , bRequareByteOrder) )
				return	false;
			int lstStopPosition_count = 0;
			if (!StreamHelper.Load(stream, out lstStopPosition_count, bRequareByteOrder))
				return	false;
			for (int lstStopPosition_index = 0 ; lstStopPosition_index < lstStopPosition_count ; ++lstStopPosition_index)
			{
				uint lstStopPosition_value = 0;
				if (!StreamHelper.Load(stream, out lstStopPosition_value, bRequareByteOrder))
					return	false;
				lstStopPosition.Add(lstStopPosition_value);
			}
			if (!clSpinResult.Load(stream, bRequareByteOrder))
				return	false;
			int eventlst_count = 0;
			if (!StreamHelper.Load(stream, out eventlst_count, bRequareByteOrder))
				return	false;
			for (int eventlst_index=0 ; eventlst_index < eventlst_count ; ++eventlst_index)
			{
				Telsavex.Quatano.FBCommon.Room._ItemInfo tmp_event = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
				if (!tmp_event.Load(stream, bRequareByteOrder) )
					return	false;
				lstUsingItem.Add(tmp_event);
			}
			return	true;
		}
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!this.SaveJSON(Json_root))
				return	"{}";
			return Json_root.ToString();
		}
		public bool SaveJSON( JsonObjectCollection Json_root )
		{
			Json_root.Add(new JsonNumericValue("eResult", eResult));
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			Json_root.Add(new JsonNumericValue("nBetLineCount", nBetLineCount));
			Json_root.Add(new JsonStringValue("llBetPerLine", llBetPerLine.ToString()));
			// The enum is written as its int value, matching the binary form.
			Json_root.Add(new JsonNumericValue("eJackpotType", (int)eJackpotType));
			// The prize is also an Int64, so it goes out as a string like llBetPerLine.
			Json_root.Add(new JsonStringValue("llJackpotPrize", llJackpotPrize.ToString()));
			Json_root.Add(new JsonNumericValue("nGodSymbolCount", nGodSymbolCount));
			JsonArrayCollection lstStopPosition_Json = new JsonArrayCollection("lstStopPosition");
			for (int lstStopPosition_index = 0 ; lstStopPosition_index < lstStopPosition.Count ; ++lstStopPosition_index)
				lstStopPosition_Json.Add(new JsonNumericValue(lstStopPosition[lstStopPosition_index]));
			Json_root.Add( lstStopPosition_Json );
			JsonObjectCollection clSpinResult_Json = new JsonObjectCollection("clSpinResult");
			if (!clSpinResult.SaveJSON(clSpinResult_Json))
				return	false;
			Json_root.Add( clSpinResult_Json );
			JsonArrayCollection lstUsingItem_Json = new JsonArrayCollection("lstUsingItem");
			for (int lstUsingItem_index = 0 ; lstUsingItem_index < lstUsingItem.Count; ++lstUsingItem_index)
			{
				JsonObjectCollection  tmpObject = new JsonObjectCollection();
				if (!lstUsingItem[lstUsingItem_index].SaveJSON(tmpObject))
					return	false;
				lstUsingItem_Json.Add(tmpObject);
			}
			Json_root.Add( lstUsingItem_Json );
			return	true;
		}
	};
	/// <summary>
	/// Spin request carrying player, game and sub-game ids, bet line count, bet per line and the
	/// items to use. It has no stop positions or spin result. Its nBetLineCount is a uint, 4 bytes
	/// on the wire, where the answers use a 2-byte ushort.
	/// </summary>
	public class StartSpin_Req : IDarMsg
	{
		public static uint msgid_ = 3066244636;
		public static string msgname_ = "SlotMachine::Room::StartSpin_Req";
		public string strPlayerId ;
		public string strGameId ;
		public string strSubGameId ;
		public uint nBetLineCount;
		public Int64 llBetPerLine;
		public List<Telsavex.Quatano.FBCommon.Room._ItemInfo> lstUsingItem ;
		/// <summary>
		/// Only the item list needs creating before Init, because Init does not touch it.
		/// </summary>
		public StartSpin_Req()
		{
			lstUsingItem = new List<Telsavex.Quatano.FBCommon.Room._ItemInfo>();
			Init();
		}
		public uint		GetMessageId()
		{
			return msgid_;
		}
		public string	GetMessageName()
		{
			return msgname_;
		}
		/// <summary>
		/// Resets the strings and bet values; only Clear empties lstUsingItem.
		/// </summary>
		public void Init()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			strSubGameId = string.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
		}
		public void Clear()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			strSubGameId = string.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
			lstUsingItem.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new StartSpin_Req();
		}
		/// <summary>
		/// Three length-prefixed strings, a 4-byte line count, an 8-byte bet, the item list and the
		/// option byte. Example: ids encoding to 3, 4 and 0 bytes with no items give
		/// 4+3+4+4+4+0+4+8+4+1 = 36.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += sizeof(System.Int32);		//	strPlayerId
			len += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			len += sizeof(System.Int32);		//	strGameId
			len += StreamHelper.defaultEncoder_.GetByteCount(strGameId);
			len += sizeof(System.Int32);		//	strSubGameId
			len += StreamHelper.defaultEncoder_.GetByteCount(strSubGameId);
			len += sizeof(System.UInt32);		//	nBetLineCount
			len += sizeof(System.Int64);		//	llBetPerLine
			len += sizeof(System.Int32);
			// Adds each item's own reported size.
			for( int clSpinResult_index =0 ; clSpinResult_index < lstUsingItem.Count ; ++clSpinResult_index )
				len += lstUsingItem[clSpinResult_index].GetLength();
			++len; // option size
			return len;
		}
		/// <summary>
		/// Same write pattern as the answers. The three strings must stay in this order, because
		/// Load reads them by position with nothing else to tell them apart.
		/// </summary>
		public bool	Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId );
			StreamHelper.Save(stream, strGameId );
			StreamHelper.Save(stream, strSubGameId );
			StreamHelper.Save(stream, nBetLineCount );
			StreamHelper.Save(stream, llBetPerLine );
			int eventlst_count =  lstUsingItem.Count;
			StreamHelper.Save(stream, eventlst_count );
			for (int eventlst_index=0 ; eventlst_index < eventlst_count ; ++eventlst_index)
				if (!lstUsingItem[eventlst_index].Save(stream) )
					return	false;
			byte	optionCount = 0;
			StreamHelper.Save(stream, optionCount);
			return	true;
		}
		/// <summary>
		/// No trailing option byte; read the output with LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId );
			StreamHelper.Save(stream, strGameId );
			StreamHelper.Save(stream, strSubGameId );
			StreamHelper.Save(stream, nBetLineCount );
			StreamHelper.Save(stream, llBetPerLine );
			int eventlst_count =  lstUsingItem.Count;
			StreamHelper.Save(stream, eventlst_count );
			for (int eventlst_index=0 ; eventlst_index < eventlst_count ; ++eventlst_index)
				if (!lstUsingItem[eventlst_index].Save(stream) )
					return	false;
			return	true;
		}
		/// <summary>
		/// Reads the request in Save's order. A false return can leave some strings already
		/// replaced and items partly appended.
		/// </summary>
		public bool	Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out strPlayerId , bRequareByteOrder) )
				return	false;
			if (!StreamHelper.Load(stream, out strGameId , bRequareByteOrder) )
				return	false;
			if (!StreamHelper.Load(stream, out strSubGameId , bRequareByteOrder) )
				return	false;
			if (!StreamHelper.Load(stream, out nBetLineCount , bRequareByteOrder) )
				return	false;
			if (!StreamHelper.Load(stream, out llBetPerLine , bRequareByteOrder) )
				return	false;
			// A count of zero or less adds no items.
			int eventlst_count = 0;
			if (!StreamHelper.Load(stream, out eventlst_count, bRequareByteOrder))
				return	false;
			for (int eventlst_index=0 ; eventlst_index < eventlst_count ; ++eventlst_index)
			{
				Telsavex.Quatano.FBCommon.Room._ItemInfo tmp_event = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
				if (!tmp_event.Load(stream, bRequareByteOrder) )
					return	false;
				lstUsingItem.Add(tmp_event);
			}
			//optinal loading Start
			byte	optionCount = 0;
			if (!StreamHelper.Load(stream, out optionCount, bRequareByteOrder))
				return	false;
			for (uint optionLoop = 0; optionLoop < optionCount; ++optionLoop)
			{
				ushort	optionStart = 0;
				if (!StreamHelper.Load(stream, out optionStart, bRequareByteOrder) )
					return	false;
				// Same 3-bit type mask and skip rules as in the answers.
				ushort	optionType = (ushort)(optionStart & 0x0007);
				//	Skip unknown option
				if (optionType == (ushort)FBCommon.OPTIONAL_TYPE.ot1byte)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (optionType == (ushort)FBCommon.OPTIONAL_TYPE.ot2byte)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (optionType == (ushort)FBCommon.OPTIONAL_TYPE.ot4byte)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (optionType == (ushort)FBCommon.OPTIONAL_TYPE.ot8byte)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (optionType == (ushort)FBCommon.OPTIONAL_TYPE.otNByte)
				{
					int otNByte_len = 0;
					if (!StreamHelper.Load(stream, out otNByte_len, bRequareByteOrder))
						return	false;
					StreamHelper.Skip(stream, otNByte_len);
				}
			}
			//optinal loading End
			return	true;
		}
		/// <summary>
		/// Stops after the item list without reading an option trailer.
		/// </summary>
		public bool	LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out strPlayerId , bRequareByteOrder) )
				return	false;
			if (!StreamHelper.Load(stream, out strGameId , bRequareByteOrder) )
				return	false;
			if (!StreamHelper.Load(stream, out strSubGameId , bRequareByteOrder) )
				return	false;
			if (!StreamHelper.Load(stream, out nBetLineCount , bRequareByteOrder) )
				return	false;
			if (!StreamHelper.Load(stream, out llBetPerLine , bRequareByteOrder) )
				return	false;
			int eventlst_count = 0;
			if (!StreamHelper.Load(stream, out eventlst_count, bRequareByteOrder))
				return	false;
			for (int eventlst_index=0 ; eventlst_index < eventlst_count ; ++eventlst_index)
			{
				Telsavex.Quatano.FBCommon.Room._ItemInfo tmp_event = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
				if (!tmp_event.Load(stream, bRequareByteOrder) )
					return	false;
				lstUsingItem.Add(tmp_event);
			}
			return	true;
		}
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!this.SaveJSON(Json_root))
				return	"{}";
			return Json_root.ToString();
		}
		/// <summary>
		/// The ids go out as JSON strings, the line count as a number and the Int64 bet as a
		/// string; the items are nested objects.
		/// </summary>
		public bool SaveJSON( JsonObjectCollection Json_root )
		{
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			Json_root.Add(new JsonStringValue("strGameId", strGameId));
			Json_root.Add(new JsonStringValue("strSubGameId", strSubGameId));
			Json_root.Add(new JsonNumericValue("nBetLineCount", nBetLineCount));
			Json_root.Add(new JsonStringValue("llBetPerLine", llBetPerLine.ToString()));
			JsonArrayCollection lstUsingItem_Json = new JsonArrayCollection("lstUsingItem");
			for (int lstUsingItem_index = 0 ; lstUsingItem_index < lstUsingItem.Count; ++lstUsingItem_index)
			{
				JsonObjectCollection  tmpObject = new JsonObjectCollection();
				if (!lstUsingItem[lstUsingItem_index].SaveJSON(tmpObject))
					return	false;
				lstUsingItem_Json.Add(tmpObject);
			}
			Json_root.Add( lstUsingItem_Json );
			return	true;
		}
	};
}
