/*
 * Holds a money change made of three 64-bit amounts (before, charged and after) and moves it
 * between the object, a binary stream and JSON. Save writes the three amounts in order and then a
 * zero optional-member count. Load reads them back, then reads the count and skips any optional
 * members by their header-coded sizes. The WithoutOptional pair leaves out that count byte, so
 * each stream must be read by the matching method. GetLength gives Save's byte size, and SaveJSON
 * writes the amounts as decimal strings that ToString returns as JSON text.
 */
using System;
using System.IO;
using System.Net.Json;

using Telsavex.Quatano.CALVOBEX.Selbelor;
namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
	//==================================================================================================
	// ChargeInfo
	//--------------------------------------------------------------------------------------------------
	public class ChargeInfo : IDarMsg	
	{
		/// <summary>
		/// The three amounts are written and read in this order, 8 bytes each. The code stores them
		/// as given and does not check that afterMoney equals beforeMoney plus chargeMoney.
		/// </summary>
		public Int64 beforeMoney ;
		public Int64 chargeMoney ;
		public Int64 afterMoney ;

		//==========================================================================================
		// ChargeInfo()
		//------------------------------------------------------------------------------------------
		// Desc : constructor 
		//------------------------------------------------------------------------------------------
		public ChargeInfo()
		{
			// Init sets all three amounts to 0.
			Init() ;
		}

		//==========================================================================================
		// GetMessageId()
		//------------------------------------------------------------------------------------------
		// Desc : get message id
		//------------------------------------------------------------------------------------------
		public UInt32 GetMessageId()
		{
			return msgid_ ;
		}

		//==========================================================================================
		// GetMessageName()
		//------------------------------------------------------------------------------------------
		// Desc : get message name
		//------------------------------------------------------------------------------------------
		public string GetMessageName()
		{
			return msgname_ ;
		}

		//==========================================================================================
		// Init()
		//------------------------------------------------------------------------------------------
		public void Init()
		{
			beforeMoney = (Int64)0;
			chargeMoney = (Int64)0;
			afterMoney = (Int64)0;
		}

		//==========================================================================================
		// Clear()
		//------------------------------------------------------------------------------------------
		public void Clear()
		{
			// Clear repeats Init's zeroing, and long is the same type as Int64.
			beforeMoney = (long)0;
			chargeMoney = (long)0;
			afterMoney = (long)0;
		}
		
		//==========================================================================================
		// NewInstance()
		//------------------------------------------------------------------------------------------
		public IDarMsg NewInstance()
		{
			// Returns a new zeroed instance, not a copy.
			return new ChargeInfo() ;
		}

		//==========================================================================================
		// GetLength()
		//------------------------------------------------------------------------------------------
		public int GetLength()
		{
			// The size is fixed because there are no strings: 8 + 8 + 8 + 1 = 25 bytes, where the
			// last byte is the count Save appends.
			int length = 0 ;
			length += sizeof(System.Int64) ;
			length += sizeof(System.Int64) ;
			length += sizeof(System.Int64) ;
			length += sizeof(byte) ; // optional flag
			return length ;
		}

		//==========================================================================================
		// Save()
		//------------------------------------------------------------------------------------------
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.beforeMoney) ;
			StreamHelper.Save(stream, this.chargeMoney) ;
			StreamHelper.Save(stream, this.afterMoney) ;
			// optional flag
			byte optionalFlag = 0 ;
			// A count of 0 lets Load read this output without entering its skip loop.
			StreamHelper.Save(stream, optionalFlag) ; // optional flag
			return true ;
		}

		//==========================================================================================
		// SaveWithoutOptional()
		//------------------------------------------------------------------------------------------
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// Writes 24 bytes, one fewer than GetLength reports, because no count byte follows.
			StreamHelper.Save(stream, this.beforeMoney) ;
			StreamHelper.Save(stream, this.chargeMoney) ;
			StreamHelper.Save(stream, this.afterMoney) ;
			return true ;
		}

		//==========================================================================================
		// Load()
		//------------------------------------------------------------------------------------------
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// Each amount is read with the byte-order flag, and the first failed read returns
			// false, leaving the remaining amounts unchanged.
			if(!StreamHelper.Load(stream, out this.beforeMoney, bRequareByteOrder))
				return false ;
			if(!StreamHelper.Load(stream, out this.chargeMoney, bRequareByteOrder))
				return false ;
			if(!StreamHelper.Load(stream, out this.afterMoney, bRequareByteOrder))
				return false ;
			// optional members
			byte optionalMemberCount ;
			// The count byte allows up to 255 optional members. Each one is skipped rather than
			// stored.
			if(!StreamHelper.Load(stream, out optionalMemberCount, bRequareByteOrder))
				return false;
			for (UInt32 i = 0; i < optionalMemberCount; i++)
			{
				UInt16 header ;
				if(!StreamHelper.Load(stream, out header, bRequareByteOrder))
					return false;
				// The low three header bits set the skip size. Example: header 0x000A gives 0x0A &
				// 0x07 = 2, so 4 bytes are skipped. Codes 5 to 7 skip nothing after the header.
				UInt16 fieldType = (UInt16)(header & 0x07);
				if (fieldType == 0) // 1 byte
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (fieldType == 1) // 2 byte
				{
					StreamHelper.Skip(stream, 2) ;
				}
				else if (fieldType == 2) // 4 byte
				{
					StreamHelper.Skip(stream, 4) ;
				}
				else if (fieldType == 3) // 8 byte
				{
					StreamHelper.Skip(stream, 8) ;
				}
				else if (fieldType == 4) // string, blob
				{
					Int32 length ;
					// For a string or blob, a 4-byte length is read first and that many bytes are
					// then skipped.
					if(!StreamHelper.Load(stream, out length, bRequareByteOrder))
						return false ;
					StreamHelper.Skip(stream, length) ;
				}
			}
			return true ;
		}

		//==========================================================================================
		// LoadWithoutOptional()
		//------------------------------------------------------------------------------------------
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// Reads the 24 bytes written by SaveWithoutOptional and no count byte.
			if(!StreamHelper.Load(stream, out this.beforeMoney, bRequareByteOrder))
				return false ;
			if(!StreamHelper.Load(stream, out this.chargeMoney, bRequareByteOrder))
				return false ;
			if(!StreamHelper.Load(stream, out this.afterMoney, bRequareByteOrder))
				return false ;
			return true ;
		}

		public override string ToString()
		{
			// Returns "{}" only if SaveJSON reports failure. Otherwise it returns the object text.
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if ( false == SaveJSON(Json_root) )
				return "{}";
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// The Int64 amounts go out as JSON strings made by ToString, so the text carries the
			// exact decimal digits, for example "1500", not a JSON number.
			Json_root.Add(new JsonStringValue("beforeMoney", this.beforeMoney.ToString()));
			Json_root.Add(new JsonStringValue("chargeMoney", this.chargeMoney.ToString()));
			Json_root.Add(new JsonStringValue("afterMoney", this.afterMoney.ToString()));
			return true ;
		}

		/// <summary>
		/// These statics identify the message type through GetMessageId and GetMessageName.
		/// </summary>
		public static UInt32 msgid_  = (uint)675249143;
		public static string msgname_ = "CALVOBEX::Selbelor::ChargeInfo";
	} // end of class
} // end of namespace
