/*
 * Holds one spin answer for a slot room that carries several results: a result code, a player id,
 * bet settings, and three object lists for stop positions, spin results and items in use. Each
 * list is written as an Int32 count followed by the elements' own Save output, and read back in
 * the same order by creating a fresh element for each one. GetLength sums those same sizes plus
 * one trailing byte. Save and Load also handle a trailing block of optional fields, written as a
 * zero count and skipped on read, while the WithoutOptional pair stops before that block. SaveJSON
 * and ToString give the data as a JSON object.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Json;
using Telsavex.Quatano.FBCommon.Room;
namespace Telsavex.Quatano.SlotMachine.Room
{
	/// <summary>
	/// Implements IDarMsg; the static msgid_ and msgname_ give every instance the same id and name.
	/// </summary>
	public class StartSpin_Ans_ChristmasThieves : IDarMsg
	{
		public StartSpin_Ans_ChristmasThieves()
		{
			Init();
		}

		public UInt32 GetMessageId ()      { return msgid_;   }
		public String GetMessageName ()    { return msgname_; }

		public Int32 eResult;
		public String strPlayerId;
		public UInt16 nBetLineCount;
		public Int64 llBetPerLine;
		/// <summary>
		/// Unlike a byte list, each element writes and reads itself, so its size on the wire comes
		/// from its own GetLength.
		/// </summary>
		public List<_StopPosition> lstStopPositionList = new List<_StopPosition>();
		/// <summary>
		/// Can hold several spin results, each written in full one after another behind a single
		/// Int32 count.
		/// </summary>
		public List<_SpinResult> lstSpinResult = new List<_SpinResult>();
		public List<_ItemInfo> lstUsingItem = new List<_ItemInfo>();

		public static UInt32 msgid_ = 930488472;  // SlotMachine::Room::StartSpin_Ans_ChristmasThieves
		public static String msgname_ = "SlotMachine::Room::StartSpin_Ans_ChristmasThieves";

		/// <summary>
		/// Resets only the four scalars and leaves the three lists as they are; Clear empties the
		/// lists too.
		/// </summary>
		public void Init()
		{
			eResult = 0;
			strPlayerId = String.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
		}

		/// <summary>
		/// The Load methods append to the lists, so call Clear before loading into an instance that
		/// already holds data.
		/// </summary>
		public void Clear()
		{
			eResult = 0;
			strPlayerId = String.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
			lstStopPositionList.Clear();
			lstSpinResult.Clear();
			lstUsingItem.Clear(); 
		}

		public IDarMsg NewInstance()
		{
			return new StartSpin_Ans_ChristmasThieves();
		}

		/// <summary>
		/// Example: with an empty strPlayerId and all lists empty, the sum is 4+4+0+2+8+4+4+4+1 =
		/// 31 bytes; every list element then adds its own GetLength.
		/// </summary>
		public Int32 GetLength()
		{
			Int32 Length = 0;

			Length += sizeof(Int32);
			Length += sizeof(Int32);
			// This follows the Int32 counted ahead of strPlayerId's bytes, which are measured with
			// StreamHelper's encoder.
			Length += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			Length += sizeof(UInt16);
			Length += sizeof(Int64);
			Length += sizeof(Int32);
			for (int cnt=0; cnt<lstStopPositionList.Count; cnt++)
			{
				Length +=lstStopPositionList[cnt].GetLength();
			}
			Length += sizeof(Int32);
			for (int cnt=0; cnt<lstSpinResult.Count; cnt++)
			{
				Length +=lstSpinResult[cnt].GetLength();
			}
			Length += sizeof(Int32);
			for (int cnt=0; cnt<lstUsingItem.Count; cnt++)
			{
				Length +=lstUsingItem[cnt].GetLength();
			}

			// The trailing byte is included here, so the result matches Save; SaveWithoutOptional
			// writes one byte less than this.
			Length += sizeof(Byte); // binary data length indicator.
			return Length;
		}
		
		/// <summary>
		/// The order of the lists must match Load exactly. If an element's Save fails, the method
		/// returns false after earlier bytes are already in the stream.
		/// </summary>
		public Boolean Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nBetLineCount);
			StreamHelper.Save(stream, llBetPerLine);

			// Each count is taken once before its loop, so the number written always equals the
			// number of elements that follow it.
			int lstStopPositionListCount = lstStopPositionList.Count;
			StreamHelper.Save(stream, lstStopPositionListCount);

			for (int cnt=0; cnt < lstStopPositionListCount; cnt++)
			{
				if (!lstStopPositionList[cnt].Save(stream))
				{
					return false;
				}
			}
			int lstSpinResultCount = lstSpinResult.Count;
			StreamHelper.Save(stream, lstSpinResultCount);

			for (int cnt=0; cnt < lstSpinResultCount; cnt++)
			{
				if (!lstSpinResult[cnt].Save(stream))
				{
					return false;
				}
			}
			int lstUsingItemCount = lstUsingItem.Count;
			StreamHelper.Save(stream, lstUsingItemCount);

			for (int cnt=0; cnt < lstUsingItemCount; cnt++)
			{
				if (!lstUsingItem[cnt].Save(stream))
				{
					return false;
				}
			}
			// The optional count is always written as zero, so no optional entries are sent.
			Byte bOptionalDataLength = 0;
			StreamHelper.Save(stream, bOptionalDataLength);
			return true;
		}
		
		/// <summary>
		/// Uses the same layout as Save but leaves out the trailing count byte. Read its output
		/// only with LoadWithoutOptional.
		/// </summary>
		public Boolean SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nBetLineCount);
			StreamHelper.Save(stream, llBetPerLine);

			int lstStopPositionListCount = lstStopPositionList.Count;
			StreamHelper.Save(stream, lstStopPositionListCount);

			for (int cnt=0; cnt < lstStopPositionListCount; cnt++)
			{
				if (!lstStopPositionList[cnt].Save(stream))
				{
					return false;
				}
			}
			int lstSpinResultCount = lstSpinResult.Count;
			StreamHelper.Save(stream, lstSpinResultCount);

			for (int cnt=0; cnt < lstSpinResultCount; cnt++)
			{
				if (!lstSpinResult[cnt].Save(stream))
				{
					return false;
				}
			}
			int lstUsingItemCount = lstUsingItem.Count;
			StreamHelper.Save(stream, lstUsingItemCount);

			for (int cnt=0; cnt < lstUsingItemCount; cnt++)
			{
				if (!lstUsingItem[cnt].Save(stream))
				{
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Reads in Save's order and stops at the first failure, keeping the fields and elements
		/// read so far. A negative count gives an empty list, because the loop does not run.
		/// </summary>
		public Boolean Load(BinaryReader stream, Boolean bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream,out eResult, bRequareByteOrder))
				return false;
			if(!StreamHelper.Load(stream,out strPlayerId, bRequareByteOrder))
				return false;
			if(!StreamHelper.Load(stream,out nBetLineCount, bRequareByteOrder))
				return false;
			if(!StreamHelper.Load(stream,out llBetPerLine, bRequareByteOrder))
				return false;
			Int32 lstStopPositionListCount = 0;
			if (!StreamHelper.Load(stream, out lstStopPositionListCount, bRequareByteOrder))
				return false;

			for (int cnt=0; cnt < lstStopPositionListCount; cnt++)
			{
				// A new element is created for every entry, so the loaded objects are never shared
				// between entries.
				_StopPosition element = new _StopPosition();
				if (!element.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				lstStopPositionList.Add(element);
			}
			Int32 lstSpinResultCount = 0;
			if (!StreamHelper.Load(stream, out lstSpinResultCount, bRequareByteOrder))
				return false;

			for (int cnt=0; cnt < lstSpinResultCount; cnt++)
			{
				_SpinResult element = new _SpinResult();
				if (!element.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				lstSpinResult.Add(element);
			}
			Int32 lstUsingItemCount = 0;
			if (!StreamHelper.Load(stream, out lstUsingItemCount, bRequareByteOrder))
				return false;

			for (int cnt=0; cnt < lstUsingItemCount; cnt++)
			{
				_ItemInfo element = new _ItemInfo();
				if (!element.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				lstUsingItem.Add(element);
			}
			// Entries in the optional block are read past and discarded; none of them is stored.
			Byte bOptionalDataLength = 0;
			if(!StreamHelper.Load(stream, out bOptionalDataLength, bRequareByteOrder))
				return false;
			for (uint cnt=0; cnt<bOptionalDataLength; cnt++)
			{
				// ID + TYPE (2byte), TYPE(3bit) anyway TYPE + DATA.
				UInt16 OptionalId = 0;
				if(!StreamHelper.Load(stream, out OptionalId, bRequareByteOrder))
					return false;
				// The low three bits of the id pick the data size. For example, 0x0009 gives type
				// 1, so 2 bytes are skipped, and 0x0004 gives type 4, so an Int32 length is read
				// and that many bytes are skipped.
				UInt16 OptionalType = (UInt16)(OptionalId & 0x7);
				
				// Types 5 to 7 match no case, so only the two-byte id is consumed for them.
				switch(OptionalType)
				{
				case 0:
				{
					StreamHelper.Skip(stream, sizeof(Byte));
					break;
				}
				case 1:
				{
					StreamHelper.Skip(stream, sizeof(UInt16));
					break;
				}
				case 2:
				{
					StreamHelper.Skip(stream, sizeof(UInt32));
					break;
				}
				case 3:
				{
					StreamHelper.Skip(stream, sizeof(UInt64));
					break;
				}
				case 4:
				{
					int len = 0;
					if(!StreamHelper.Load(stream, out len, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, len);
					break;
				}
				}

			}
			return true;
		}

		/// <summary>
		/// Mirrors SaveWithoutOptional: it ends after the item list and does not read an optional
		/// count byte.
		/// </summary>
		public Boolean LoadWithoutOptional(BinaryReader stream, Boolean bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream,out eResult, bRequareByteOrder))
				return false;
			if(!StreamHelper.Load(stream,out strPlayerId, bRequareByteOrder))
				return false;
			if(!StreamHelper.Load(stream,out nBetLineCount, bRequareByteOrder))
				return false;
			if(!StreamHelper.Load(stream,out llBetPerLine, bRequareByteOrder))
				return false;
			Int32 lstStopPositionListCount = 0;
			if (!StreamHelper.Load(stream, out lstStopPositionListCount, bRequareByteOrder))
				return false;

			for (int cnt=0; cnt < lstStopPositionListCount; cnt++)
			{
				_StopPosition element = new _StopPosition();
				if (!element.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				lstStopPositionList.Add(element);
			}
			Int32 lstSpinResultCount = 0;
			if (!StreamHelper.Load(stream, out lstSpinResultCount, bRequareByteOrder))
				return false;

			for (int cnt=0; cnt < lstSpinResultCount; cnt++)
			{
				_SpinResult element = new _SpinResult();
				if (!element.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				lstSpinResult.Add(element);
			}
			Int32 lstUsingItemCount = 0;
			if (!StreamHelper.Load(stream, out lstUsingItemCount, bRequareByteOrder))
				return false;

			for (int cnt=0; cnt < lstUsingItemCount; cnt++)
			{
				_ItemInfo element = new _ItemInfo();
				if (!element.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				lstUsingItem.Add(element);
			}
			return true;
		}
		
		/// <summary>
		/// Returns "{}" if any element's SaveJSON fails.
		/// </summary>
		public override String ToString()
		{	
			JsonObjectCollection Json_root = new JsonObjectCollection(); 
			if (!SaveJSON(Json_root))	
				return "{}";

			return Json_root.ToString();
		}

		/// <summary>
		/// llBetPerLine is added as a JSON string, not a number. Each list becomes a JSON array of
		/// child objects, and the method returns false at the first element whose SaveJSON fails.
		/// </summary>
		public Boolean SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("eResult", eResult)); 
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId)); 
			Json_root.Add(new JsonNumericValue("nBetLineCount", nBetLineCount)); 
			Json_root.Add(new JsonStringValue("llBetPerLine", llBetPerLine.ToString())); 
			JsonArrayCollection Json_lstStopPositionList= new JsonArrayCollection("lstStopPositionList");
			for (int cnt=0; cnt<lstStopPositionList.Count; cnt++)
			{
				JsonObjectCollection Json_lstStopPositionList_Child = new JsonObjectCollection();
				if(!lstStopPositionList[cnt].SaveJSON(Json_lstStopPositionList_Child))	
					return false;
				Json_lstStopPositionList.Add(Json_lstStopPositionList_Child);
			}
			Json_root.Add(Json_lstStopPositionList);
			JsonArrayCollection Json_lstSpinResult= new JsonArrayCollection("lstSpinResult");
			for (int cnt=0; cnt<lstSpinResult.Count; cnt++)
			{
				JsonObjectCollection Json_lstSpinResult_Child = new JsonObjectCollection();
				if(!lstSpinResult[cnt].SaveJSON(Json_lstSpinResult_Child))	
					return false;
				Json_lstSpinResult.Add(Json_lstSpinResult_Child);
			}
			Json_root.Add(Json_lstSpinResult);
			JsonArrayCollection Json_lstUsingItem= new JsonArrayCollection("lstUsingItem");
			for (int cnt=0; cnt<lstUsingItem.Count; cnt++)
			{
				JsonObjectCollection Json_lstUsingItem_Child = new JsonObjectCollection();
				if(!lstUsingItem[cnt].SaveJSON(Json_lstUsingItem_Child))	
					return false;
				Json_lstUsingItem.Add(Json_lstUsingItem_Child);
			}
			Json_root.Add(Json_lstUsingItem);
			return true;
		}
	}
}
