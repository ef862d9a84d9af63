/*
 * Holds one spin answer for a slot room: a result code, a player id, bet settings, a prince
 * position, byte lists of wild reels and stop positions, a nested spin result, bonus-game info and
 * the items in use. Save and Load walk the fields in one fixed order, with each list preceded by
 * an Int32 count, and GetLength adds up the byte sizes of those same fields. Save and Load also
 * handle a trailing block of optional fields: Save writes it as a zero count and Load skips its
 * entries. The WithoutOptional pair stops before that block. SaveJSON and ToString give the same
 * data as a JSON object.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Json;
using Telsavex.Quatano.FBCommon.Room;
namespace Telsavex.Quatano.SlotMachine.Room
{
	/// <summary>
	/// Implements IDarMsg; GetMessageId and GetMessageName return the static msgid_ and msgname_,
	/// so every instance reports the same id and name.
	/// </summary>
	public class StartSpin_Ans_ChocolateLove : IDarMsg
	{
		public StartSpin_Ans_ChocolateLove()
		{
			// The field initialisers have already created the nested objects and lists, so Init
			// only needs to reset the values it touches.
			Init();
		}

		public UInt32 GetMessageId ()      { return msgid_;   }
		public String GetMessageName ()    { return msgname_; }

		public Int32 eResult;
		public String strPlayerId;
		public UInt16 nBetLineCount;
		public Int64 llBetPerLine;
		public UInt16 nPositionOfPrince;
		/// <summary>
		/// Each entry goes on the wire as one byte, so values are limited to 0–255, and the list's
		/// length is written ahead of them as an Int32.
		/// </summary>
		public List<Byte> lstWildReel = new List<Byte>();
		public List<Byte> lstStopPosition = new List<Byte>();
		public _SpinResult clSpinResult = new _SpinResult();
		public _BonusGameInfo clBonusGameInfo = new _BonusGameInfo();
		public List<_ItemInfo> lstUsingItem = new List<_ItemInfo>();

		public static UInt32 msgid_ = 577630581;  // SlotMachine::Room::StartSpin_Ans_ChocolateLove
		public static String msgname_ = "SlotMachine::Room::StartSpin_Ans_ChocolateLove";

		/// <summary>
		/// Init resets the scalars and the two byte lists but leaves clSpinResult, clBonusGameInfo
		/// and lstUsingItem as they are; Clear resets those as well.
		/// </summary>
		public void Init()
		{
			eResult = 0;
			strPlayerId = String.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
			nPositionOfPrince = 0; 
			lstWildReel.Clear();
			lstStopPosition.Clear(); 
		}

		/// <summary>
		/// The Load methods append to the lists instead of replacing them, so call Clear before
		/// loading into an instance that already holds data.
		/// </summary>
		public void Clear()
		{
			eResult = 0;
			strPlayerId = String.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
			nPositionOfPrince = 0; 
			lstWildReel.Clear();
			lstStopPosition.Clear(); 
			clSpinResult.Clear();
			clBonusGameInfo.Clear();
			lstUsingItem.Clear(); 
		}

		public IDarMsg NewInstance()
		{
			return new StartSpin_Ans_ChocolateLove();
		}

		/// <summary>
		/// Example: with an empty strPlayerId, 5 wild reels and 5 stop positions, the sum is
		/// 4+4+0+2+8+2+4+5+4+5 = 38, then the nested result and bonus lengths, then 4 for the item
		/// count plus each item's length, then 1 for the trailing byte.
		/// </summary>
		public Int32 GetLength()
		{
			Int32 Length = 0;

			Length += sizeof(Int32);
			// This Int32 is counted ahead of strPlayerId's encoded bytes, which are measured with
			// the encoder that StreamHelper holds.
			Length += sizeof(Int32);
			Length += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			Length += sizeof(UInt16);
			Length += sizeof(Int64);
			Length += sizeof(UInt16);
			Length += sizeof(Int32);
			Length += lstWildReel.Count; 
			Length += sizeof(Int32);
			Length += lstStopPosition.Count; 
			Length += clSpinResult.GetLength();
			Length += clBonusGameInfo.GetLength();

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
		/// The write order must match Load exactly. If a nested Save fails, the method returns
		/// false after the earlier fields are already in the stream.
		/// </summary>
		public Boolean Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nBetLineCount);
			StreamHelper.Save(stream, llBetPerLine);
			StreamHelper.Save(stream, nPositionOfPrince);
			StreamHelper.Save(stream, lstWildReel.Count);
			for (int cnt=0; cnt < lstWildReel.Count; cnt++)
			{
				StreamHelper.Save(stream, lstWildReel[cnt]);
			}
			StreamHelper.Save(stream, lstStopPosition.Count);
			for (int cnt=0; cnt < lstStopPosition.Count; cnt++)
			{
				StreamHelper.Save(stream, lstStopPosition[cnt]);
			}
			if(!clSpinResult.Save(stream))
				return false;
			if(!clBonusGameInfo.Save(stream))
				return false;
			int bOptionalCount = lstUsingItem.Count;
			StreamHelper.Save(stream, bOptionalCount);

			for (int cnt=0; cnt < bOptionalCount; cnt++)
			{
				if (!lstUsingItem[cnt].Save(stream))
				{
					return false;
				}
			}
			// The optional count is always written as zero, so this message never sends optional
			// entries.
			Byte bOptionalDataLength = 0;
			StreamHelper.Save(stream, bOptionalDataLength);
			return true;
		}
		
		/// <summary>
		/// Uses the same layout as Save but leaves out the trailing count byte. Read its output
		/// only with LoadWithoutOptional, because Load expects that byte.
		/// </summary>
		public Boolean SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nBetLineCount);
			StreamHelper.Save(stream, llBetPerLine);
			StreamHelper.Save(stream, nPositionOfPrince);
			StreamHelper.Save(stream, lstWildReel.Count);
			for (int cnt=0; cnt < lstWildReel.Count; cnt++)
			{
				StreamHelper.Save(stream, lstWildReel[cnt]);
			}
			StreamHelper.Save(stream, lstStopPosition.Count);
			for (int cnt=0; cnt < lstStopPosition.Count; cnt++)
			{
				StreamHelper.Save(stream, lstStopPosition[cnt]);
			}
			if(!clSpinResult.Save(stream))
				return false;
			if(!clBonusGameInfo.Save(stream))
				return false;
			int bOptionalCount = lstUsingItem.Count;
			StreamHelper.Save(stream, bOptionalCount);

			for (int cnt=0; cnt < bOptionalCount; cnt++)
			{
				if (!lstUsingItem[cnt].Save(stream))
				{
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Reads in the same order Save writes and stops at the first failed read, keeping whatever
		/// fields were set before it. A zero or negative count gives an empty list, because the
		/// loop body never runs.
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
			if(!StreamHelper.Load(stream,out nPositionOfPrince, bRequareByteOrder))
				return false;
			Int32 cnt_lstWildReel = 0;
			if (!StreamHelper.Load(stream, out cnt_lstWildReel, bRequareByteOrder))
				return false;
			for (int cnt2=0; cnt2 < cnt_lstWildReel; cnt2++)
			{
				Byte lstWildReel_element = 0;
				if (!StreamHelper.Load(stream, out lstWildReel_element, bRequareByteOrder))
					return false;
				lstWildReel.Add(lstWildReel_element);
			}
			Int32 cnt_lstStopPosition = 0;
			if (!StreamHelper.Load(stream, out cnt_lstStopPosition, bRequareByteOrder))
				return false;
			for (int cnt2=0; cnt2 < cnt_lstStopPosition; cnt2++)
			{
				Byte lstStopPosition_element = 0;
				if (!StreamHelper.Load(stream, out lstStopPosition_element, bRequareByteOrder))
					return false;
				lstStopPosition.Add(lstStopPosition_element);
			}
			if(!clSpinResult.Load(stream, bRequareByteOrder))
				return false;
			if(!clBonusGameInfo.Load(stream, bRequareByteOrder))
				return false;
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
			// The optional entries written by a sender are consumed and thrown away here; none of
			// them is stored in a field.
			Byte bOptionalDataLength = 0;
			if(!StreamHelper.Load(stream, out bOptionalDataLength, bRequareByteOrder))
				return false;
			for (uint cnt=0; cnt<bOptionalDataLength; cnt++)
			{
				// ID + TYPE (2byte), TYPE(3bit) anyway TYPE + DATA.
				UInt16 OptionalId = 0;
				// Each entry opens with a UInt16 whose low three bits choose how much data
				// follows.
				if(!StreamHelper.Load(stream, out OptionalId, bRequareByteOrder))
					return false;
				// Example: an id of 0x000C gives type 4, so an Int32 length is read and that many
				// bytes are skipped. An id of 0x0013 gives type 3, so 8 bytes are skipped.
				UInt16 OptionalType = (UInt16)(OptionalId & 0x7);
				
				// Types 5 to 7 match no case, so for them only the two-byte id is consumed.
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
		/// Mirrors SaveWithoutOptional: it ends right after the item list and does not read an
		/// optional count byte.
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
			if(!StreamHelper.Load(stream,out nPositionOfPrince, bRequareByteOrder))
				return false;
			Int32 cnt_lstWildReel = 0;
			if (!StreamHelper.Load(stream, out cnt_lstWildReel, bRequareByteOrder))
				return false;
			for (int cnt2=0; cnt2 < cnt_lstWildReel; cnt2++)
			{
				Byte lstWildReel_element = 0;
				if (!StreamHelper.Load(stream, out lstWildReel_element, bRequareByteOrder))
					return false;
				lstWildReel.Add(lstWildReel_element);
			}
			Int32 cnt_lstStopPosition = 0;
			if (!StreamHelper.Load(stream, out cnt_lstStopPosition, bRequareByteOrder))
				return false;
			for (int cnt2=0; cnt2 < cnt_lstStopPosition; cnt2++)
			{
				Byte lstStopPosition_element = 0;
				if (!StreamHelper.Load(stream, out lstStopPosition_element, bRequareByteOrder))
					return false;
				lstStopPosition.Add(lstStopPosition_element);
			}
			if(!clSpinResult.Load(stream, bRequareByteOrder))
				return false;
			if(!clBonusGameInfo.Load(stream, bRequareByteOrder))
				return false;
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
		/// Returns "{}" when any nested SaveJSON reports failure, instead of printing a half-built
		/// object.
		/// </summary>
		public override String ToString()
		{	
			JsonObjectCollection Json_root = new JsonObjectCollection(); 
			if (!SaveJSON(Json_root))	
				return "{}";

			return Json_root.ToString();
		}

		/// <summary>
		/// llBetPerLine and the byte-list entries are added as JSON strings, not numbers. Each
		/// nested object is filled in its own collection and added to the root only after its
		/// SaveJSON succeeds.
		/// </summary>
		public Boolean SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("eResult", eResult)); 
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId)); 
			Json_root.Add(new JsonNumericValue("nBetLineCount", nBetLineCount)); 
			Json_root.Add(new JsonStringValue("llBetPerLine", llBetPerLine.ToString())); 
			Json_root.Add(new JsonNumericValue("nPositionOfPrince", nPositionOfPrince)); 
			JsonArrayCollection Json_lstWildReel = new JsonArrayCollection("lstWildReel");
			for (int cnt=0; cnt<lstWildReel.Count; cnt++)
			{
				Json_lstWildReel.Add( new JsonStringValue(lstWildReel[cnt].ToString()));
			}
			Json_root.Add(Json_lstWildReel); 
			JsonArrayCollection Json_lstStopPosition = new JsonArrayCollection("lstStopPosition");
			for (int cnt=0; cnt<lstStopPosition.Count; cnt++)
			{
				Json_lstStopPosition.Add( new JsonStringValue(lstStopPosition[cnt].ToString()));
			}
			Json_root.Add(Json_lstStopPosition); 
			JsonObjectCollection Json_clSpinResult = new JsonObjectCollection("clSpinResult");
			if(!clSpinResult.SaveJSON(Json_clSpinResult))	
				return false;
			Json_root.Add(Json_clSpinResult); 
			JsonObjectCollection Json_clBonusGameInfo = new JsonObjectCollection("clBonusGameInfo");
			if(!clBonusGameInfo.SaveJSON(Json_clBonusGameInfo))	
				return false;
			Json_root.Add(Json_clBonusGameInfo); 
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
