/*
 * Encodes and decodes one spin answer of a slot-machine room, both as a binary message and as
 * JSON; it carries stop positions, special-symbol cells, a spin result and used items. GetLength,
 * Save and Load walk the fields in one order: the four scalars, then lstStopPosition,
 * lstSpecialSymbolPosition, clSpinResult and lstUsingItem, then a one-byte optional count. Each
 * list is led by an Int32 count. The WithoutOptional methods keep that order but leave out the
 * trailing count, so they must be paired with each other.
 */
using System;
using Telsavex.Quatano;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room
{
//폼페이 - 스핀에 대한 응답패킷.
	public class StartSpin_Ans_ThePompeii : IDarMsg
	{
	//variables
		/// result of server
		public Int32 eResult;
		/// player identifier in faceb
		public string strPlayerId;
		/// The number of lines the user placed bet.
		public UInt16 nBetLineCount;
		/// The amount of bet for a line.
		public Int64 llBetPerLine;
		/// slot machine's stopped position
		public System.Collections.Generic.List<Byte>	lstStopPosition = new System.Collections.Generic.List<Byte>();
		/// Information for special symbol
		public System.Collections.Generic.List<_CellInfo>	lstSpecialSymbolPosition = new System.Collections.Generic.List<_CellInfo>();
		/// information about spin calculation
		public _SpinResult	clSpinResult = new _SpinResult();
		/// Used Items Info
		public System.Collections.Generic.List<Telsavex.Quatano.FBCommon.Room._ItemInfo>	lstUsingItem = new System.Collections.Generic.List<Telsavex.Quatano.FBCommon.Room._ItemInfo>();
		
		/// <summary>
		/// Init sets strPlayerId to empty, so GetLength can take its encoded byte count on a new
		/// instance.
		/// </summary>
		public StartSpin_Ans_ThePompeii()
		{
			Init();
		}

		public UInt32 GetMessageId(){ return msgid_;}	// message id
		public string GetMessageName(){ return msgname_;}	// message name
		
		/// <summary>
		/// Resets the scalars and lstStopPosition only. lstSpecialSymbolPosition, lstUsingItem and
		/// clSpinResult keep their contents; Clear handles those.
		/// </summary>
		public void Init()
		{
			eResult = (Int32)0;
			strPlayerId = string.Empty;
			nBetLineCount = (UInt16)0;
			llBetPerLine = (Int64)0;
			lstStopPosition.Clear();
		}
		
		/// <summary>
		/// Full reset of all fields and nested parts. It is needed before reusing an instance with
		/// Load, which appends to the lists.
		/// </summary>
		public void Clear()
		{
			eResult = (Int32)0;
			strPlayerId = string.Empty;
			nBetLineCount = (UInt16)0;
			llBetPerLine = (Int64)0;
			lstStopPosition.Clear();
			lstSpecialSymbolPosition.Clear();
			clSpinResult.Clear();
			lstUsingItem.Clear();
		}
		
		public IDarMsg NewInstance()
		{
			return new StartSpin_Ans_ThePompeii();
		}
		
		/// <summary>
		/// Sums the sizes Save writes, in the same order. With strPlayerId encoding to 3 bytes,
		/// five stop positions, both other lists empty and clSpinResult reporting L bytes, the
		/// total is 4+4+3+2+8+4+5+4+L+4+1 = 39+L.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 4;
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			length += 2;
			length += 8;
			length += 4; // array count
			// Stop positions are counted at one byte each, after their four-byte count.
			length += lstStopPosition.Count;
			length += 4; // array count
			for( int _i = 0; _i < lstSpecialSymbolPosition.Count; _i++ )
			{
				length += lstSpecialSymbolPosition[_i].GetLength();
			}
			length += clSpinResult.GetLength();
			length += 4; // array count
			for( int _i = 0; _i < lstUsingItem.Count; _i++ )
			{
				length += lstUsingItem[_i].GetLength();
			}
			// One byte for the optional count, which is written at the end of Save and absent from
			// SaveWithoutOptional.
			length += 1;
			return length;
		}
		
		/// <summary>
		/// Here stop positions follow straight after llBetPerLine, ahead of the other lists.
		/// Returns false on the first failing nested Save, with earlier bytes left in the stream.
		/// </summary>
		public bool Save(BinaryWriter stream)  
		{
			StreamHelper.Save( stream, eResult );
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, nBetLineCount );
			StreamHelper.Save( stream, llBetPerLine );
			// Stop positions are written byte by byte with no per-element failure check, unlike
			// the _CellInfo and item elements below.
			StreamHelper.Save( stream, (Int32)lstStopPosition.Count );
			for( int _i = 0; _i < lstStopPosition.Count; _i++ )
			{
				StreamHelper.Save( stream, lstStopPosition[_i] );
			}
			// save list element count
			{
				Int32 _count =lstSpecialSymbolPosition.Count;;
				StreamHelper.Save( stream, _count );
				// save vector's elements
				for( int _i = 0; _i < _count; _i++ )
				{
					if( !lstSpecialSymbolPosition[_i].Save(stream) )
					{
						return false;
					}
				}
			}
			if( !clSpinResult.Save(stream) )
			{
				return false;
			}
			// save list element count
			{
				Int32 _count =lstUsingItem.Count;;
				StreamHelper.Save( stream, _count );
				// save vector's elements
				for( int _i = 0; _i < _count; _i++ )
				{
					if( !lstUsingItem[_i].Save(stream) )
					{
						return false;
					}
				}
			}
			// optional count
			byte optCount = (byte)0;
			// A zero count means the reader's optional loop never runs.
			StreamHelper.Save(stream, optCount);
			return true;
		}
		
		/// <summary>
		/// Same layout as Save minus the trailing count byte; read it back with
		/// LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream) 
		{
			StreamHelper.Save( stream, eResult );
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, nBetLineCount );
			StreamHelper.Save( stream, llBetPerLine );
			StreamHelper.Save( stream, (Int32)lstStopPosition.Count );
			for( int _i = 0; _i < lstStopPosition.Count; _i++ )
			{
				StreamHelper.Save( stream, lstStopPosition[_i] );
			}
			// save list element count
			{
				Int32 _count =lstSpecialSymbolPosition.Count;;
				StreamHelper.Save( stream, _count );
				// save vector's elements
				for( int _i = 0; _i < _count; _i++ )
				{
					if( !lstSpecialSymbolPosition[_i].Save(stream) )
					{
						return false;
					}
				}
			}
			if( !clSpinResult.Save(stream) )
			{
				return false;
			}
			// save list element count
			{
				Int32 _count =lstUsingItem.Count;;
				StreamHelper.Save( stream, _count );
				// save vector's elements
				for( int _i = 0; _i < _count; _i++ )
				{
					if( !lstUsingItem[_i].Save(stream) )
					{
						return false;
					}
				}
			}
			return true;
		}
		
		/// <summary>
		/// Reads in Save's order and returns false at the first unreadable field, with earlier
		/// fields already filled. bRequareByteOrder goes unchanged to every read, nested ones
		/// included.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder) 
		{
			if( !StreamHelper.Load( stream, out eResult, bRequareByteOrder ) )
			{
				return false;
			}
			if( !StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder ) )
			{
				return false;
			}
			if( !StreamHelper.Load( stream, out nBetLineCount, bRequareByteOrder ) )
			{
				return false;
			}
			if( !StreamHelper.Load( stream, out llBetPerLine, bRequareByteOrder ) )
			{
				return false;
			}
			int tmplstStopPositionCount= 0;
			if( !StreamHelper.Load( stream, out tmplstStopPositionCount, bRequareByteOrder ) )
			{
				return false;
			}
			// A count of zero or below leaves this loop unrun and the list unchanged. Each byte is
			// appended only after it loads.
			for( int _i =0; _i < tmplstStopPositionCount; _i++ )
			{
				Byte _itmp = 0;
				if( !StreamHelper.Load( stream, out _itmp, bRequareByteOrder ) )
				{
					return false;
				}
				lstStopPosition.Add(_itmp);
			}
			int tmplstSpecialSymbolPositionCount= 0;
			if( !StreamHelper.Load( stream, out tmplstSpecialSymbolPositionCount, bRequareByteOrder ) )
			{
				return false;
			}
			for( int _i =0; _i < tmplstSpecialSymbolPositionCount; _i++ )
			{
				// Each _CellInfo is built fresh and added only after its Load succeeds.
				_CellInfo _itmp = new _CellInfo();
				if( !_itmp.Load(stream, bRequareByteOrder) )
				{
					return false;
				}
				lstSpecialSymbolPosition.Add(_itmp);
			}
			if( !clSpinResult.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			int tmplstUsingItemCount= 0;
			if( !StreamHelper.Load( stream, out tmplstUsingItemCount, bRequareByteOrder ) )
			{
				return false;
			}
			for( int _i =0; _i < tmplstUsingItemCount; _i++ )
			{
				Telsavex.Quatano.FBCommon.Room._ItemInfo _itmp = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
				if( !_itmp.Load(stream, bRequareByteOrder) )
				{
					return false;
				}
				lstUsingItem.Add(_itmp);
			}
			Byte optCount = 0;
			if( !StreamHelper.Load( stream, out optCount, bRequareByteOrder ) )
			{
				return false;
			}
			// Loops over the optional entries announced by the count byte and skips each one,
			// since this class has no field to hold them.
			for( byte i = 0; i < optCount;i++ )
			{
				UInt16 opt = 0;
				if( !StreamHelper.Load( stream, out opt, bRequareByteOrder ) )
				{
					return false;
				}
				// The low three bits of each tag pick the value type, so 0x0F and 0x07 both give
				// 7. Fixed types skip 1, 2, 4 or 8 bytes, and the string type reads an Int32
				// length and skips that many bytes. A type outside these branches skips nothing.
				UInt16 real_type = (UInt16)(opt & 0x7);
				if( real_type == (UInt16)eTypeID.eTypeID_None )
				{
					 StreamHelper.Skip( stream, 1 );
				}
				else if( real_type == (UInt16)eTypeID.eTypeID_UInt16 )
				{
					 StreamHelper.Skip( stream, 2 );
				}
				else if( real_type == (UInt16)eTypeID.eTypeID_UInt32 )
				{
					 StreamHelper.Skip( stream, 4 );
				}
				else if( real_type == (UInt16)eTypeID.eTypeID_UInt64 )
				{
					 StreamHelper.Skip( stream, 8 );
				}
				else if( real_type == (UInt16)eTypeID.eTypeID_String )
				{
					Int32 opt_data_len = 0;
					if( !StreamHelper.Load( stream, out opt_data_len, bRequareByteOrder ) )
					{
						return false;
					}
					 StreamHelper.Skip( stream, opt_data_len );
				}
			}
			return true;
		}

		/// <summary>
		/// Same as Load up to lstUsingItem, with no optional count read afterwards.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) 
		{
			if( !StreamHelper.Load( stream, out eResult, bRequareByteOrder ) )
			{
				return false;
			}
			if( !StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder ) )
			{
				return false;
			}
			if( !StreamHelper.Load( stream, out nBetLineCount, bRequareByteOrder ) )
			{
				return false;
			}
			if( !StreamHelper.Load( stream, out llBetPerLine, bRequareByteOrder ) )
			{
				return false;
			}
			int tmplstStopPositionCount= 0;
			if( !StreamHelper.Load( stream, out tmplstStopPositionCount, bRequareByteOrder ) )
			{
				return false;
			}
			for( int _i =0; _i < tmplstStopPositionCount; _i++ )
			{
				Byte _itmp = 0;
				if( !StreamHelper.Load( stream, out _itmp, bRequareByteOrder ) )
				{
					return false;
				}
				lstStopPosition.Add(_itmp);
			}
			int tmplstSpecialSymbolPositionCount= 0;
			if( !StreamHelper.Load( stream, out tmplstSpecialSymbolPositionCount, bRequareByteOrder ) )
			{
				return false;
			}
			for( int _i =0; _i < tmplstSpecialSymbolPositionCount; _i++ )
			{
				_CellInfo _itmp = new _CellInfo();
				if( !_itmp.Load(stream, bRequareByteOrder) )
				{
					return false;
				}
				lstSpecialSymbolPosition.Add(_itmp);
			}
			if( !clSpinResult.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			int tmplstUsingItemCount= 0;
			if( !StreamHelper.Load( stream, out tmplstUsingItemCount, bRequareByteOrder ) )
			{
				return false;
			}
			for( int _i =0; _i < tmplstUsingItemCount; _i++ )
			{
				Telsavex.Quatano.FBCommon.Room._ItemInfo _itmp = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
				if( !_itmp.Load(stream, bRequareByteOrder) )
				{
					return false;
				}
				lstUsingItem.Add(_itmp);
			}
			return true;
		}

		/// <summary>
		/// Returns the SaveJSON text, or "{}" when a nested element fails to write.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();
			if(!SaveJSON(json_root)){
				return "{}";
			}
			return json_root.ToString();
		}

		/// <summary>
		/// Adds the fields under their own names, with lists as JSON arrays and clSpinResult as a
		/// named object. On a nested failure it returns false with Json_root partly filled.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("eResult", eResult));
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			Json_root.Add(new JsonNumericValue("nBetLineCount", nBetLineCount));
			// llBetPerLine goes in as text, while eResult and nBetLineCount go in as numbers.
			Json_root.Add(new JsonStringValue("llBetPerLine", llBetPerLine.ToString()));
			JsonArrayCollection _list_lstStopPosition = new JsonArrayCollection("lstStopPosition");
			for( int _i = 0; _i< lstStopPosition.Count; _i++ )
			{
				// Each stop byte is written as its decimal text, so 12 appears as "12".
				_list_lstStopPosition.Add(new JsonStringValue(lstStopPosition[_i].ToString()));
			}
			Json_root.Add(_list_lstStopPosition);
			JsonArrayCollection _list_lstSpecialSymbolPosition = new JsonArrayCollection("lstSpecialSymbolPosition");
			for( int _i = 0; _i< lstSpecialSymbolPosition.Count; _i++ )
			{
				JsonObjectCollection _e = new JsonObjectCollection();
				if(!lstSpecialSymbolPosition[_i].SaveJSON( _e) ){
					return false;
				}
				_list_lstSpecialSymbolPosition.Add(_e);
			}
			Json_root.Add(_list_lstSpecialSymbolPosition);
			JsonObjectCollection _struct_clSpinResult = new JsonObjectCollection("clSpinResult");
			if(!clSpinResult.SaveJSON( _struct_clSpinResult) )
			{
				return false;
			}
			Json_root.Add(_struct_clSpinResult);
			JsonArrayCollection _list_lstUsingItem = new JsonArrayCollection("lstUsingItem");
			for( int _i = 0; _i< lstUsingItem.Count; _i++ )
			{
				JsonObjectCollection _e = new JsonObjectCollection();
				if(!lstUsingItem[_i].SaveJSON( _e) ){
					return false;
				}
				_list_lstUsingItem.Add(_e);
			}
			Json_root.Add(_list_lstUsingItem);
			return true;
		}
		
		/// <summary>
		/// Static id and name served by GetMessageId and GetMessageName. Being public and writable,
		/// any change to them applies to all instances.
		/// </summary>
		static public UInt32 msgid_ = 0x2E518BE9u;   		// message's id
		static public string msgname_ = "SlotMachine::Room::StartSpin_Ans_ThePompeii";	// message's name
	}
}
