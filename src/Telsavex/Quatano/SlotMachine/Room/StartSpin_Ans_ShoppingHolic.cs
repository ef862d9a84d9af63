/*
 * Two spin-reply messages that implement IDarMsg, each holding flat fields and lists of nested
 * records, convert themselves to and from a fixed-order binary stream and to JSON. Save writes the
 * fields in a fixed order, then each list as an Int32 count followed by its elements, then one
 * trailing optional-entry count byte, which is 0 here. GetLength adds up the same fields in the
 * same order, including that byte. Load reads that order back and skips any optional entries it
 * finds, while the WithoutOptional pair leaves the trailing byte out on both sides. Load appends
 * to the lists, so Clear empties an instance before it is refilled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.SlotMachine;

namespace Telsavex.Quatano.SlotMachine.Room
{
	 /// <summary>
	/// Message(0x4F6FD2C8) : SlotMachine::Room::StartSpin_Ans_ShoppingHolic
	/// </summary>
	public class StartSpin_Ans_ShoppingHolic : IDarMsg
	{
	    /// <summary>
	    /// Field initializers run before this body, so lstStopPosition already exists when Init
	    /// calls Clear on it.
	    /// </summary>
	    public StartSpin_Ans_ShoppingHolic(){
	        Init();
	    }
		/// <summary>
		/// Returns the static msgid_, shared by every instance; the field is public and not
		/// readonly, so assigning it changes the id for all instances.
		/// </summary>
		public uint GetMessageId()
		{
			return msgid_;
		}
		
		public string GetMessageName()
		{
			return msgname_;
		}
		
		/// <summary>
		/// Resets the scalars and lstStopPosition, but leaves lstSpinResult and lstUsingItem as
		/// they are; use Clear when all three lists must be emptied.
		/// </summary>
		public void Init()
		{
			eResult = (int)(0);
			strPlayerId = string.Empty;
			nBetLineCount = ((ushort)(0));
			llBetPerLine = (((long)(0)));
			eJackpotType = Telsavex.Quatano.SlotMachine.Jackpot.Type.NONE;
			llJackpotPrize = (((long)(0)));
			nCurMileage = ((ushort)(0));
			nRemainBurningTimeCount = ((ushort)(0));
			lstStopPosition.Clear();
			

		}
		
		public void Clear()
		{
			eResult = (int)(0);
			strPlayerId = string.Empty;
			nBetLineCount = ((ushort)(0));
			llBetPerLine = (((long)(0)));
			eJackpotType = Telsavex.Quatano.SlotMachine.Jackpot.Type.NONE;
			llJackpotPrize = (((long)(0)));
			nCurMileage = ((ushort)(0));
			nRemainBurningTimeCount = ((ushort)(0));
			lstStopPosition.Clear();
			
			// Unlike Init, Clear also empties the nested-record lists; Load only appends, so a
			// reused instance needs this before reloading.
			lstSpinResult.Clear();
			lstUsingItem.Clear();
		}
		
		/// <summary>
		/// Builds a fresh instance through the constructor, already reset by Init; none of this
		/// instance's field values are carried over.
		/// </summary>
		public IDarMsg NewInstance()
		{
		    return new StartSpin_Ans_ShoppingHolic();
		}
		
		/// <summary>
		/// Sums the per-field sizes in Save's order; lstStopPosition adds one byte per element
		/// because its elements are bytes. With an empty string and all lists empty:
		/// 4+4+0+2+8+4+8+2+2+4+4+4+1 = 47 bytes, and five stop positions make it 52.
		/// </summary>
		public int GetLength()
		{
			int nLen = 0;

			//eResult
			nLen += sizeof(Int32);
			//strPlayerId
			nLen += sizeof(int);
			// Counts the string by its encoded byte count under StreamHelper.defaultEncoder_, not
			// its character count, plus the 4-byte length counted above; a multi-byte encoding
			// makes the two differ.
			nLen += (StreamHelper.defaultEncoder_.GetByteCount(strPlayerId));
			//nBetLineCount
			nLen += sizeof(ushort);
			//llBetPerLine
			nLen += sizeof(Int64);
			//eJackpotType
			nLen += sizeof(Int32);
			//llJackpotPrize
			nLen += sizeof(Int64);
			//nCurMileage
			nLen += sizeof(ushort);
			//nRemainBurningTimeCount
			nLen += sizeof(ushort);
			//lstStopPosition (count size)
			nLen += sizeof(int);
			//lstStopPosition (user size)
			nLen += lstStopPosition.Count; 

			//lstSpinResult (count size)
			nLen += sizeof(int);
			//lstSpinResult (user size)
			for(int i=0;i<lstSpinResult.Count;i++)
			{	
				// Each _SpinResult reports its own size, which must agree with what its Save
				// writes for the total to match the stream.
				nLen += lstSpinResult[i].GetLength();	
			}

			//lstUsingItem (count size)
			nLen += sizeof(int);
			//lstUsingItem (user size)
			for(int i=0;i<lstUsingItem.Count;i++)
			{	
				nLen += lstUsingItem[i].GetLength();	
			}
			// This is the byte Save appends after the lists; SaveWithoutOptional omits it, so on
			// that path the bytes written are one fewer than this result.
			nLen += 1; //	optional member count

			return nLen;
		}
		
		/// <summary>
		/// Writes the fields in the exact order Load and LoadWithoutOptional read them; reordering
		/// either side makes every later field read from the wrong offset.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			//eResult
			StreamHelper.Save( stream, eResult );
			//strPlayerId
			StreamHelper.Save( stream, strPlayerId );
			//nBetLineCount
			StreamHelper.Save( stream, nBetLineCount );
			//llBetPerLine
			StreamHelper.Save( stream, llBetPerLine );
			//eJackpotType
			int eJackpotType_temp = (int)eJackpotType;
			// The enum goes through an int so it is written as 4 bytes, matching sizeof(Int32) in
			// GetLength and the int that Load reads back.
			StreamHelper.Save( stream, eJackpotType_temp );
			//llJackpotPrize
			StreamHelper.Save( stream, llJackpotPrize );
			//nCurMileage
			StreamHelper.Save( stream, nCurMileage );
			//nRemainBurningTimeCount
			StreamHelper.Save( stream, nRemainBurningTimeCount );
			// The element count is written before the elements so Load knows how many single bytes
			// to read.
			StreamHelper.Save( stream, lstStopPosition.Count );
			//lstStopPosition
			for(int i = 0; i < lstStopPosition.Count; i++ )
			{
				StreamHelper.Save( stream, lstStopPosition[i]);
			}
			int nCount_lstSpinResult = lstSpinResult.Count;
			StreamHelper.Save( stream, nCount_lstSpinResult);
			
			//lstSpinResult
			for(int i = 0; i < nCount_lstSpinResult; i++ )
			{	
				// A failing nested Save ends the method at once; bytes already written stay in the
				// stream, so the caller must discard it on false.
				if(!lstSpinResult[i].Save(stream)) 
				   return false;
			}

			//lstUsingItem
			int nCount_lstUsingItem = lstUsingItem.Count;
			StreamHelper.Save( stream, nCount_lstUsingItem);
			//lstUsingItem
			for(int i = 0; i < nCount_lstUsingItem; i++ )
			{	
				if(!lstUsingItem[i].Save(stream)) 
				   return false;
			}

			// The optional count is always 0, so no tagged entries follow; Load still accepts a
			// nonzero count from other writers.
			byte nOptionalCount = 0;
			StreamHelper.Save(stream, nOptionalCount);

			return true;
		}
		/// <summary>
		/// Same layout as Save but without the trailing count byte; pair it with
		/// LoadWithoutOptional, since Load would take the next byte after the message as the
		/// optional count.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			//eResult
			StreamHelper.Save( stream, eResult );
			//strPlayerId
			StreamHelper.Save( stream, strPlayerId );
			//nBetLineCount
			StreamHelper.Save( stream, nBetLineCount );
			//llBetPerLine
			StreamHelper.Save( stream, llBetPerLine );
			//eJackpotType
			int eJackpotType_temp = (int)eJackpotType;
			StreamHelper.Save( stream, eJackpotType_temp );
			//llJackpotPrize
			StreamHelper.Save( stream, llJackpotPrize );
			//nCurMileage
			StreamHelper.Save( stream, nCurMileage );
			//nRemainBurningTimeCount
			StreamHelper.Save( stream, nRemainBurningTimeCount );
			StreamHelper.Save( stream, lstStopPosition.Count );
			//lstStopPosition
			for(int i = 0; i < lstStopPosition.Count; i++ )
			{
				StreamHelper.Save( stream, lstStopPosition[i]);
			}
			int nCount_lstSpinResult = lstSpinResult.Count;
			StreamHelper.Save( stream, nCount_lstSpinResult);
			
			//lstSpinResult
			for(int i = 0; i < nCount_lstSpinResult; i++ )
			{	
				if(!lstSpinResult[i].Save(stream)) 
				   return false;
			}

			//lstUsingItem
			int nCount_lstUsingItem = lstUsingItem.Count;
			StreamHelper.Save( stream, nCount_lstUsingItem);
			//lstUsingItem
			for(int i = 0; i < nCount_lstUsingItem; i++ )
			{	
				if(!lstUsingItem[i].Save(stream)) 
				   return false;
			}

			return true;
		}

		/// <summary>
		/// Fills this instance in Save's order and returns false at the first failed read, leaving
		/// earlier fields set and lists partly appended; bRequareByteOrder is passed unchanged to
		/// every StreamHelper.Load and nested Load.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			//eResult
			if(!StreamHelper.Load( stream, out eResult, bRequareByteOrder)) 
				return false;
			//strPlayerId
			if(!StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder)) 
				return false;
			//nBetLineCount
			if(!StreamHelper.Load( stream, out nBetLineCount, bRequareByteOrder)) 
				return false;
			//llBetPerLine
			if(!StreamHelper.Load( stream, out llBetPerLine, bRequareByteOrder)) 
				return false;
			//eJackpotType
			int eJackpotType_temp = 0;
			if(!StreamHelper.Load( stream, out eJackpotType_temp, bRequareByteOrder)) 
				return false;
			// The cast does no range check, so an int outside the enum's named values is kept as
			// an unnamed enum value.
			eJackpotType = (Telsavex.Quatano.SlotMachine.Jackpot.Type)eJackpotType_temp;
			//llJackpotPrize
			if(!StreamHelper.Load( stream, out llJackpotPrize, bRequareByteOrder)) 
				return false;
			//nCurMileage
			if(!StreamHelper.Load( stream, out nCurMileage, bRequareByteOrder)) 
				return false;
			//nRemainBurningTimeCount
			if(!StreamHelper.Load( stream, out nRemainBurningTimeCount, bRequareByteOrder)) 
				return false;
			
			//lstStopPosition
			//lstStopPosition count
			int nCount_lstStopPosition = 0;
			// The count is a signed int; zero or a negative value makes the loop below run no
			// times and leaves the list unchanged.
			if(!StreamHelper.Load( stream, out nCount_lstStopPosition, bRequareByteOrder)) 
				return false;

			for(int i = 0 ; i < nCount_lstStopPosition ; i++)
			{
				byte lstStopPosition_value = 0;
				if(!StreamHelper.Load( stream, out lstStopPosition_value, bRequareByteOrder)) 
					return false;
				// Add appends to whatever the list already held, so stale entries from an earlier
				// Load remain unless Clear ran first.
				lstStopPosition.Add(lstStopPosition_value);
			}

			//lstSpinResult
			//lstSpinResult count
			int nCount_lstSpinResult = 0;
			if(!StreamHelper.Load( stream, out nCount_lstSpinResult, bRequareByteOrder)) 
				return false;

			for(int i = 0 ; i < nCount_lstSpinResult ; i++)
			{
				// A new record per element keeps entries from sharing state; it is only added
				// after its own Load succeeds.
				_SpinResult lstSpinResult_value = new _SpinResult();
				if(!lstSpinResult_value.Load(stream, bRequareByteOrder)) 
					return false;
				lstSpinResult.Add(lstSpinResult_value);
			}

			//lstUsingItem
			//lstUsingItem count
			int nCount_lstUsingItem = 0;
			if(!StreamHelper.Load( stream, out nCount_lstUsingItem, bRequareByteOrder)) 
				return false;

			for(int i = 0 ; i < nCount_lstUsingItem ; i++)
			{
				Telsavex.Quatano.FBCommon.Room._ItemInfo lstUsingItem_value = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
				if(!lstUsingItem_value.Load(stream, bRequareByteOrder)) 
					return false;
				lstUsingItem.Add(lstUsingItem_value);
			}

			// After the lists comes one count byte, then that many tagged entries, so at most 255
			// entries can be skipped.
			byte TotalOptionalCount = 0;
			if(!StreamHelper.Load( stream, out TotalOptionalCount, bRequareByteOrder)) 
				return false;
            for (UInt32 OptionalCount = 0; OptionalCount < TotalOptionalCount; OptionalCount++)
            {
                ushort Tag;
				if(!StreamHelper.Load( stream, out Tag, bRequareByteOrder)) 
					return false;
                // Only the tag's low three bits are used, and they select the payload size to
                // skip; for example, tag 0x0012 gives 2, so 4 bytes are skipped.
                ushort Type = (ushort)(Tag & 0x07);
                if (Type == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (Type == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (Type == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (Type == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (Type == 4)
                {
                    // Type 4 carries its own Int32 length before the payload; types 5 to 7 match
                    // no branch, skip nothing, and the next tag is read right after this one.
                    int Length;
					if(!StreamHelper.Load( stream, out Length, bRequareByteOrder)) 
						return false;
                    StreamHelper.Skip(stream, Length);
                }
            }
			return true;
		}
		/// <summary>
		/// Stops after lstUsingItem and reads no optional block, matching the layout
		/// SaveWithoutOptional writes.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			//eResult
			if(!StreamHelper.Load( stream, out eResult, bRequareByteOrder)) 
				return false;
			//strPlayerId
			if(!StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder)) 
				return false;
			//nBetLineCount
			if(!StreamHelper.Load( stream, out nBetLineCount, bRequareByteOrder)) 
				return false;
			//llBetPerLine
			if(!StreamHelper.Load( stream, out llBetPerLine, bRequareByteOrder)) 
				return false;
			//eJackpotType
			int eJackpotType_temp = 0;
			if(!StreamHelper.Load( stream, out eJackpotType_temp, bRequareByteOrder)) 
				return false;
			eJackpotType = (Telsavex.Quatano.SlotMachine.Jackpot.Type)eJackpotType_temp;
			//llJackpotPrize
			if(!StreamHelper.Load( stream, out llJackpotPrize, bRequareByteOrder)) 
				return false;
			//nCurMileage
			if(!StreamHelper.Load( stream, out nCurMileage, bRequareByteOrder)) 
				return false;
			//nRemainBurningTimeCount
			if(!StreamHelper.Load( stream, out nRemainBurningTimeCount, bRequareByteOrder)) 
				return false;
			
			//lstStopPosition
			//lstStopPosition count
			int nCount_lstStopPosition = 0;
			if(!StreamHelper.Load( stream, out nCount_lstStopPosition, bRequareByteOrder)) 
				return false;

			for(int i = 0 ; i < nCount_lstStopPosition ; i++)
			{
				byte lstStopPosition_value = 0;
				if(!StreamHelper.Load( stream, out lstStopPosition_value, bRequareByteOrder)) 
					return false;
				lstStopPosition.Add(lstStopPosition_value);
			}

			//lstSpinResult
			//lstSpinResult count
			int nCount_lstSpinResult = 0;
			if(!StreamHelper.Load( stream, out nCount_lstSpinResult, bRequareByteOrder)) 
				return false;

			for(int i = 0 ; i < nCount_lstSpinResult ; i++)
			{
				_SpinResult lstSpinResult_value = new _SpinResult();
				if(!lstSpinResult_value.Load(stream, bRequareByteOrder)) 
					return false;
				lstSpinResult.Add(lstSpinResult_value);
			}

			//lstUsingItem
			//lstUsingItem count
			int nCount_lstUsingItem = 0;
			if(!StreamHelper.Load( stream, out nCount_lstUsingItem, bRequareByteOrder)) 
				return false;

			for(int i = 0 ; i < nCount_lstUsingItem ; i++)
			{
				Telsavex.Quatano.FBCommon.Room._ItemInfo lstUsingItem_value = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
				if(!lstUsingItem_value.Load(stream, bRequareByteOrder)) 
					return false;
				lstUsingItem.Add(lstUsingItem_value);
			}

			return true;
		}

		/// <summary>
		/// If any nested SaveJSON fails, a bare "{}" is returned instead of the partly filled
		/// collection.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();

			if(!SaveJSON(Json_root))
				return "{}";
			return Json_root.ToString();
		}

		/// <summary>
		/// Adds members to the caller's collection in binary field order; on a nested failure it
		/// returns false with the earlier members already added.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			JsonNumericValue eResult_JsonValue = new JsonNumericValue("eResult", eResult); 
			Json_root.Add(eResult_JsonValue);
			JsonStringValue strPlayerId_JsonValue = new JsonStringValue("strPlayerId", strPlayerId); 
			Json_root.Add(strPlayerId_JsonValue);
			JsonNumericValue nBetLineCount_JsonValue = new JsonNumericValue("nBetLineCount", nBetLineCount); 
			Json_root.Add(nBetLineCount_JsonValue);
			// Int64 values are added as strings of digits rather than JsonNumericValue, so all 64
			// bits survive as text; llJackpotPrize below is treated the same way.
			JsonStringValue llBetPerLine_JsonValue = new JsonStringValue("llBetPerLine", llBetPerLine.ToString()); 
			Json_root.Add(llBetPerLine_JsonValue);
			// The enum is stored as its int value, the same number the binary form carries.
			JsonNumericValue eJackpotType_JsonValue = new JsonNumericValue("eJackpotType", (int)eJackpotType); 
			Json_root.Add(eJackpotType_JsonValue);
			JsonStringValue llJackpotPrize_JsonValue = new JsonStringValue("llJackpotPrize", llJackpotPrize.ToString()); 
			Json_root.Add(llJackpotPrize_JsonValue);
			JsonNumericValue nCurMileage_JsonValue = new JsonNumericValue("nCurMileage", nCurMileage); 
			Json_root.Add(nCurMileage_JsonValue);
			JsonNumericValue nRemainBurningTimeCount_JsonValue = new JsonNumericValue("nRemainBurningTimeCount", nRemainBurningTimeCount); 
			Json_root.Add(nRemainBurningTimeCount_JsonValue);
			//lstStopPosition
			JsonArrayCollection lstStopPosition_JsonArray = new JsonArrayCollection("lstStopPosition");
			for(int i = 0; i < lstStopPosition.Count; i++)
			{
				// Each byte position becomes a JSON string, so a stop position of 7 appears as
				// "7", not as the number 7.
				lstStopPosition_JsonArray.Add(new JsonStringValue(lstStopPosition[i].ToString()));
			}
			Json_root.Add(lstStopPosition_JsonArray);
			//lstSpinResult
			JsonArrayCollection lstSpinResult_JsonArray = new JsonArrayCollection("lstSpinResult");
			for(int i = 0; i < lstSpinResult.Count; i++)
			{
				JsonObjectCollection lstSpinResult_JsonRoot = new JsonObjectCollection();
				// Each element writes into its own object collection, which becomes one array
				// entry.
				if(!lstSpinResult[i].SaveJSON(lstSpinResult_JsonRoot))	return false;
				lstSpinResult_JsonArray.Add(lstSpinResult_JsonRoot);
			}
			Json_root.Add(lstSpinResult_JsonArray);
			//lstUsingItem
			JsonArrayCollection lstUsingItem_JsonArray = new JsonArrayCollection("lstUsingItem");
			for(int i = 0; i < lstUsingItem.Count; i++)
			{
				JsonObjectCollection lstUsingItem_JsonRoot = new JsonObjectCollection();
				if(!lstUsingItem[i].SaveJSON(lstUsingItem_JsonRoot))	return false;
				lstUsingItem_JsonArray.Add(lstUsingItem_JsonRoot);
			}
			Json_root.Add(lstUsingItem_JsonArray);

			return true;
		}


	    /// <summary>
	    /// Static, so GetMessageId returns the same value for every instance of this class.
	    /// </summary>
	    public static uint msgid_ = 0x4F6FD2C8;
		
	    public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_ShoppingHolic";


	    public int eResult;
	    public string strPlayerId;
		public ushort nBetLineCount;
		public Int64 llBetPerLine;
		public Telsavex.Quatano.SlotMachine.Jackpot.Type eJackpotType;
		public Int64 llJackpotPrize;
		public ushort nCurMileage;
		public ushort nRemainBurningTimeCount;
		/// <summary>
		/// Byte elements limit each stop position to 0 to 255 and take one byte apiece in the
		/// binary form.
		/// </summary>
		public List<byte> lstStopPosition = new List<byte>(); 
		public List<_SpinResult> lstSpinResult = new List<_SpinResult>();
		public List<Telsavex.Quatano.FBCommon.Room._ItemInfo> lstUsingItem = new List<Telsavex.Quatano.FBCommon.Room._ItemInfo>();
	}
	 /// <summary>
	/// Message(0x77313760) : SlotMachine::Room::StartSpin_Ans_SummerVacation
	/// </summary>
	public class StartSpin_Ans_SummerVacation : IDarMsg
	{
	    /// <summary>
	    /// Field initializers have already created the three lists by the time Init runs.
	    /// </summary>
	    public StartSpin_Ans_SummerVacation(){
	        Init();
	    }
		public uint GetMessageId()
		{
			return msgid_;
		}
		
		public string GetMessageName()
		{
			return msgname_;
		}
		
		/// <summary>
		/// Resets only the four scalars; all three lists are left untouched, so Clear is needed to
		/// empty them.
		/// </summary>
		public void Init()
		{
			eResult = (int)(0);
			strPlayerId = string.Empty;
			nBetLineCount = ((ushort)(0));
			llBetPerLine = (((long)(0)));
			

		}
		
		public void Clear()
		{
			eResult = (int)(0);
			strPlayerId = string.Empty;
			nBetLineCount = ((ushort)(0));
			llBetPerLine = (((long)(0)));
			
			// Empties the lists that Init leaves alone; required before Load on a reused instance
			// because Load appends.
			lstStopPositionList.Clear();
			lstSpinResult.Clear();
			lstUsingItem.Clear();
		}
		
		public IDarMsg NewInstance()
		{
		    return new StartSpin_Ans_SummerVacation();
		}
		
		/// <summary>
		/// Same scheme as the other message but without the jackpot and mileage fields, and stop
		/// positions are nested records sized by their own GetLength. With an empty string and all
		/// lists empty: 4+4+0+2+8+4+4+4+1 = 31 bytes.
		/// </summary>
		public int GetLength()
		{
			int nLen = 0;

			//eResult
			nLen += sizeof(Int32);
			//strPlayerId
			nLen += sizeof(int);
			nLen += (StreamHelper.defaultEncoder_.GetByteCount(strPlayerId));
			//nBetLineCount
			nLen += sizeof(ushort);
			//llBetPerLine
			nLen += sizeof(Int64);

			//lstStopPositionList (count size)
			nLen += sizeof(int);
			//lstStopPositionList (user size)
			for(int i=0;i<lstStopPositionList.Count;i++)
			{	
				// Each _StopPosition reports its own size, which must match what its Save writes.
				nLen += lstStopPositionList[i].GetLength();	
			}

			//lstSpinResult (count size)
			nLen += sizeof(int);
			//lstSpinResult (user size)
			for(int i=0;i<lstSpinResult.Count;i++)
			{	
				nLen += lstSpinResult[i].GetLength();	
			}

			//lstUsingItem (count size)
			nLen += sizeof(int);
			//lstUsingItem (user size)
			for(int i=0;i<lstUsingItem.Count;i++)
			{	
				nLen += lstUsingItem[i].GetLength();	
			}
			// Counts the trailing byte Save writes; SaveWithoutOptional writes one byte fewer than
			// this.
			nLen += 1; //	optional member count

			return nLen;
		}
		
		/// <summary>
		/// Field order here must match both Load methods; stop positions are nested records written
		/// one after another after their count.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			//eResult
			StreamHelper.Save( stream, eResult );
			//strPlayerId
			StreamHelper.Save( stream, strPlayerId );
			//nBetLineCount
			StreamHelper.Save( stream, nBetLineCount );
			//llBetPerLine
			StreamHelper.Save( stream, llBetPerLine );
			int nCount_lstStopPositionList = lstStopPositionList.Count;
			StreamHelper.Save( stream, nCount_lstStopPositionList);

			//lstStopPositionList
			for(int i = 0;i<nCount_lstStopPositionList;i++)
			{
				// A failing record ends the method with the bytes already written left in the
				// stream.
				if(!lstStopPositionList[i].Save(stream)) 
				   return false;	
			}
			int nCount_lstSpinResult = lstSpinResult.Count;
			StreamHelper.Save( stream, nCount_lstSpinResult);
			
			//lstSpinResult
			for(int i = 0; i < nCount_lstSpinResult; i++ )
			{	
				if(!lstSpinResult[i].Save(stream)) 
				   return false;
			}

			//lstUsingItem
			int nCount_lstUsingItem = lstUsingItem.Count;
			StreamHelper.Save( stream, nCount_lstUsingItem);
			//lstUsingItem
			for(int i = 0; i < nCount_lstUsingItem; i++ )
			{	
				if(!lstUsingItem[i].Save(stream)) 
				   return false;
			}

			// Always 0, so no tagged entries are written after the lists.
			byte nOptionalCount = 0;
			StreamHelper.Save(stream, nOptionalCount);

			return true;
		}
		/// <summary>
		/// Identical to Save apart from the missing trailing byte; read it back only with
		/// LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			//eResult
			StreamHelper.Save( stream, eResult );
			//strPlayerId
			StreamHelper.Save( stream, strPlayerId );
			//nBetLineCount
			StreamHelper.Save( stream, nBetLineCount );
			//llBetPerLine
			StreamHelper.Save( stream, llBetPerLine );
			int nCount_lstStopPositionList = lstStopPositionList.Count;
			StreamHelper.Save( stream, nCount_lstStopPositionList);

			//lstStopPositionList
			for(int i = 0;i<nCount_lstStopPositionList;i++)
			{
				if(!lstStopPositionList[i].Save(stream)) 
				   return false;	
			}
			int nCount_lstSpinResult = lstSpinResult.Count;
			StreamHelper.Save( stream, nCount_lstSpinResult);
			
			//lstSpinResult
			for(int i = 0; i < nCount_lstSpinResult; i++ )
			{	
				if(!lstSpinResult[i].Save(stream)) 
				   return false;
			}

			//lstUsingItem
			int nCount_lstUsingItem = lstUsingItem.Count;
			StreamHelper.Save( stream, nCount_lstUsingItem);
			//lstUsingItem
			for(int i = 0; i < nCount_lstUsingItem; i++ )
			{	
				if(!lstUsingItem[i].Save(stream)) 
				   return false;
			}

			return true;
		}

		/// <summary>
		/// Reads in Save's order and returns false at the first failure, leaving earlier fields set
		/// and lists partly appended; bRequareByteOrder is passed unchanged to every read.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			//eResult
			if(!StreamHelper.Load( stream, out eResult, bRequareByteOrder)) 
				return false;
			//strPlayerId
			if(!StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder)) 
				return false;
			//nBetLineCount
			if(!StreamHelper.Load( stream, out nBetLineCount, bRequareByteOrder)) 
				return false;
			//llBetPerLine
			if(!StreamHelper.Load( stream, out llBetPerLine, bRequareByteOrder)) 
				return false;
			//lstStopPositionList
			int nCount_lstStopPositionList = 0;
			if(!StreamHelper.Load( stream, out nCount_lstStopPositionList, bRequareByteOrder)) 
				return false;
			for(int i = 0; i < nCount_lstStopPositionList; i++ )
			{
				// A new record per element, added only once its Load succeeds; a negative or zero
				// count adds none.
				_StopPosition lstStopPositionList_value = new _StopPosition();
				if(!lstStopPositionList_value.Load(stream, bRequareByteOrder)) 
					return false;
				lstStopPositionList.Add(lstStopPositionList_value);
			}

			//lstSpinResult
			//lstSpinResult count
			int nCount_lstSpinResult = 0;
			if(!StreamHelper.Load( stream, out nCount_lstSpinResult, bRequareByteOrder)) 
				return false;

			for(int i = 0 ; i < nCount_lstSpinResult ; i++)
			{
				_SpinResult lstSpinResult_value = new _SpinResult();
				if(!lstSpinResult_value.Load(stream, bRequareByteOrder)) 
					return false;
				lstSpinResult.Add(lstSpinResult_value);
			}

			//lstUsingItem
			//lstUsingItem count
			int nCount_lstUsingItem = 0;
			if(!StreamHelper.Load( stream, out nCount_lstUsingItem, bRequareByteOrder)) 
				return false;

			for(int i = 0 ; i < nCount_lstUsingItem ; i++)
			{
				Telsavex.Quatano.FBCommon.Room._ItemInfo lstUsingItem_value = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
				if(!lstUsingItem_value.Load(stream, bRequareByteOrder)) 
					return false;
				lstUsingItem.Add(lstUsingItem_value);
			}

			// A count byte followed by that many tagged entries, each skipped by the size its
			// tag's low three bits select.
			byte TotalOptionalCount = 0;
			if(!StreamHelper.Load( stream, out TotalOptionalCount, bRequareByteOrder)) 
				return false;
            for (UInt32 OptionalCount = 0; OptionalCount < TotalOptionalCount; OptionalCount++)
            {
                ushort Tag;
				if(!StreamHelper.Load( stream, out Tag, bRequareByteOrder)) 
					return false;
                // For example, tag 0x0003 gives 3, so 8 bytes are skipped; values 5 to 7 skip
                // nothing.
                ushort Type = (ushort)(Tag & 0x07);
                if (Type == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (Type == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (Type == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (Type == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (Type == 4)
                {
                    // Type 4 entries carry an Int32 length that says how many bytes to skip.
                    int Length;
					if(!StreamHelper.Load( stream, out Length, bRequareByteOrder)) 
						return false;
                    StreamHelper.Skip(stream, Length);
                }
            }
			return true;
		}
		/// <summary>
		/// Ends after lstUsingItem and reads no optional block, matching SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			//eResult
			if(!StreamHelper.Load( stream, out eResult, bRequareByteOrder)) 
				return false;
			//strPlayerId
			if(!StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder)) 
				return false;
			//nBetLineCount
			if(!StreamHelper.Load( stream, out nBetLineCount, bRequareByteOrder)) 
				return false;
			//llBetPerLine
			if(!StreamHelper.Load( stream, out llBetPerLine, bRequareByteOrder)) 
				return false;
			//lstStopPositionList
			int nCount_lstStopPositionList = 0;
			if(!StreamHelper.Load( stream, out nCount_lstStopPositionList, bRequareByteOrder)) 
				return false;
			for(int i = 0; i < nCount_lstStopPositionList; i++ )
			{
				_StopPosition lstStopPositionList_value = new _StopPosition();
				if(!lstStopPositionList_value.Load(stream, bRequareByteOrder)) 
					return false;
				lstStopPositionList.Add(lstStopPositionList_value);
			}

			//lstSpinResult
			//lstSpinResult count
			int nCount_lstSpinResult = 0;
			if(!StreamHelper.Load( stream, out nCount_lstSpinResult, bRequareByteOrder)) 
				return false;

			for(int i = 0 ; i < nCount_lstSpinResult ; i++)
			{
				_SpinResult lstSpinResult_value = new _SpinResult();
				if(!lstSpinResult_value.Load(stream, bRequareByteOrder)) 
					return false;
				lstSpinResult.Add(lstSpinResult_value);
			}

			//lstUsingItem
			//lstUsingItem count
			int nCount_lstUsingItem = 0;
			if(!StreamHelper.Load( stream, out nCount_lstUsingItem, bRequareByteOrder)) 
				return false;

			for(int i = 0 ; i < nCount_lstUsingItem ; i++)
			{
				Telsavex.Quatano.FBCommon.Room._ItemInfo lstUsingItem_value = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
				if(!lstUsingItem_value.Load(stream, bRequareByteOrder)) 
					return false;
				lstUsingItem.Add(lstUsingItem_value);
			}

			return true;
		}

		/// <summary>
		/// Returns "{}" when any nested SaveJSON fails, rather than a partial object.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();

			if(!SaveJSON(Json_root))
				return "{}";
			return Json_root.ToString();
		}

		/// <summary>
		/// Members are added in binary field order; a failing nested record returns false with
		/// earlier members already added.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			JsonNumericValue eResult_JsonValue = new JsonNumericValue("eResult", eResult); 
			Json_root.Add(eResult_JsonValue);
			JsonStringValue strPlayerId_JsonValue = new JsonStringValue("strPlayerId", strPlayerId); 
			Json_root.Add(strPlayerId_JsonValue);
			JsonNumericValue nBetLineCount_JsonValue = new JsonNumericValue("nBetLineCount", nBetLineCount); 
			Json_root.Add(nBetLineCount_JsonValue);
			// The Int64 is added as a string of digits rather than a JsonNumericValue.
			JsonStringValue llBetPerLine_JsonValue = new JsonStringValue("llBetPerLine", llBetPerLine.ToString()); 
			Json_root.Add(llBetPerLine_JsonValue);
			//lstStopPositionList
			JsonArrayCollection lstStopPositionList_JsonArray = new JsonArrayCollection("lstStopPositionList");
			for(int i = 0; i < lstStopPositionList.Count; i++)
			{
				JsonObjectCollection lstStopPositionList_JsonRoot = new JsonObjectCollection();
				// Each stop-position record fills its own object collection, which becomes one
				// entry of the array.
				if(!lstStopPositionList[i].SaveJSON(lstStopPositionList_JsonRoot))	return false;
				lstStopPositionList_JsonArray.Add(lstStopPositionList_JsonRoot);
			}
			Json_root.Add(lstStopPositionList_JsonArray);
			//lstSpinResult
			JsonArrayCollection lstSpinResult_JsonArray = new JsonArrayCollection("lstSpinResult");
			for(int i = 0; i < lstSpinResult.Count; i++)
			{
				JsonObjectCollection lstSpinResult_JsonRoot = new JsonObjectCollection();
				if(!lstSpinResult[i].SaveJSON(lstSpinResult_JsonRoot))	return false;
				lstSpinResult_JsonArray.Add(lstSpinResult_JsonRoot);
			}
			Json_root.Add(lstSpinResult_JsonArray);
			//lstUsingItem
			JsonArrayCollection lstUsingItem_JsonArray = new JsonArrayCollection("lstUsingItem");
			for(int i = 0; i < lstUsingItem.Count; i++)
			{
				JsonObjectCollection lstUsingItem_JsonRoot = new JsonObjectCollection();
				if(!lstUsingItem[i].SaveJSON(lstUsingItem_JsonRoot))	return false;
				lstUsingItem_JsonArray.Add(lstUsingItem_JsonRoot);
			}
			Json_root.Add(lstUsingItem_JsonArray);

			return true;
		}


	    /// <summary>
	    /// Static, and returned by GetMessageId for every instance of this class.
	    /// </summary>
	    public static uint msgid_ = 0x77313760;
		
	    public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_SummerVacation";


	    public int eResult;
	    public string strPlayerId;
		public ushort nBetLineCount;
		public Int64 llBetPerLine;
		/// <summary>
		/// Nested _StopPosition records, unlike the byte list in the other message, so each entry's
		/// size comes from its own GetLength.
		/// </summary>
		public List<_StopPosition> lstStopPositionList = new List<_StopPosition>(); 
		public List<_SpinResult> lstSpinResult = new List<_SpinResult>();
		public List<Telsavex.Quatano.FBCommon.Room._ItemInfo> lstUsingItem = new List<Telsavex.Quatano.FBCommon.Room._ItemInfo>();
	}
}
