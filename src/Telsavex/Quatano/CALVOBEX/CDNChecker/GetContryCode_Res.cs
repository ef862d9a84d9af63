/*
 * Holds a reply with a sequence key, an error code, an IP string and a country code string, and
 * moves it between the object, a binary stream and JSON text. Save writes the four fields in a
 * fixed order and then a zero optional-member count. Load reads the fields back in that order,
 * then reads the count and skips any optional members it finds. The WithoutOptional pair reads and
 * writes only the four fields, with no trailing count, so data written by one pair must be read
 * back by the same pair. GetLength predicts the size of Save's output, and ToString renders the
 * fields through SaveJSON.
 */
using System;
using System.IO;
using System.Net.Json;

using Telsavex.Quatano.CALVOBEX.CDNChecker;
namespace Telsavex.Quatano.CALVOBEX.CDNChecker
{
	//==================================================================================================
	// GetContryCode_Res
	//--------------------------------------------------------------------------------------------------
	public class GetContryCode_Res : IDarMsg	
	{
		/// <summary>
		/// Save, Load, GetLength and both WithoutOptional methods all use the order seqKey,
		/// errorcode, ip, countryCode. Reordering the fields in one method but not the others
		/// breaks the reading of data written by the rest.
		/// </summary>
		public UInt32 seqKey ;
		public UInt32 errorcode ;
		public string ip ;
		public string countryCode ;

		//==========================================================================================
		// GetContryCode_Res()
		//------------------------------------------------------------------------------------------
		// Desc : constructor 
		//------------------------------------------------------------------------------------------
		public GetContryCode_Res()
		{
			// Init sets both numbers to 0 and both strings to string.Empty, so a new instance
			// starts with empty strings rather than null ones.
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
			// Clear sets exactly these same values, so either method resets an instance to its
			// state after construction.
			seqKey = (uint)0;
			errorcode = (uint)0;
			ip = string.Empty;
			countryCode = string.Empty;
		}

		//==========================================================================================
		// Clear()
		//------------------------------------------------------------------------------------------
		public void Clear()
		{
			seqKey = (uint)0;
			errorcode = (uint)0;
			ip = string.Empty;
			countryCode = string.Empty;
		}
		
		//==========================================================================================
		// NewInstance()
		//------------------------------------------------------------------------------------------
		public IDarMsg NewInstance()
		{
			// Returns a fresh instance with default values, not a copy, so no field of this
			// instance carries over.
			return new GetContryCode_Res() ;
		}

		//==========================================================================================
		// GetLength()
		//------------------------------------------------------------------------------------------
		public int GetLength()
		{
			// Counts a 4-byte length prefix before each string plus that string's encoded bytes.
			// Example: if the encoder gives 7 bytes for ip and 2 for countryCode, the total is 4 +
			// 4 + 4 + 7 + 4 + 2 + 1 = 26.
			int length = 0 ;
			length += sizeof(System.UInt32) ;
			length += sizeof(System.UInt32) ;
			length += sizeof(int) ;
			length += StreamHelper.defaultEncoder_.GetByteCount(ip) ;
			length += sizeof(int) ;
			length += StreamHelper.defaultEncoder_.GetByteCount(countryCode) ;
			// This byte stands for the count that Save writes, so the total fits Save's output.
			// SaveWithoutOptional writes one byte less.
			length += sizeof(byte) ; // optional flag
			return length ;
		}

		//==========================================================================================
		// Save()
		//------------------------------------------------------------------------------------------
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey) ;
			StreamHelper.Save(stream, this.errorcode) ;
			StreamHelper.Save(stream, this.ip) ;
			StreamHelper.Save(stream, this.countryCode) ;
			// optional flag
			byte optionalFlag = 0 ;
			// A count of 0 means that Load, reading this output, finds no optional members and
			// runs its skip loop zero times.
			StreamHelper.Save(stream, optionalFlag) ; // optional flag
			return true ;
		}

		//==========================================================================================
		// SaveWithoutOptional()
		//------------------------------------------------------------------------------------------
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey) ;
			StreamHelper.Save(stream, this.errorcode) ;
			StreamHelper.Save(stream, this.ip) ;
			StreamHelper.Save(stream, this.countryCode) ;
			return true ;
		}

		//==========================================================================================
		// Load()
		//------------------------------------------------------------------------------------------
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// Each read stops at the first failure and returns false. Fields read before the
			// failure keep their new values, and later fields keep what they held before.
			if(!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
				return false ;
			if(!StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder))
				return false ;
			if(!StreamHelper.Load(stream, out this.ip, bRequareByteOrder))
				return false ;
			if(!StreamHelper.Load(stream, out this.countryCode, bRequareByteOrder))
				return false ;
			// optional members
			byte optionalMemberCount ;
			// Up to 255 optional members can follow. Each one is skipped, not stored, so a stream
			// that carries extra members still loads its four fixed fields.
			if(!StreamHelper.Load(stream, out optionalMemberCount, bRequareByteOrder))
				return false;
			for (UInt32 i = 0; i < optionalMemberCount; i++)
			{
				UInt16 header ;
				if(!StreamHelper.Load(stream, out header, bRequareByteOrder))
					return false;
				// The low three bits of the header set the payload size. Example: header 0x0012
				// gives 0x12 & 0x07 = 2, so 4 bytes are skipped. Values 5 to 7 match no branch,
				// and nothing after the header is skipped for them.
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
					// A string or blob member carries its own 4-byte length, read with the same
					// byte-order flag, and then that many bytes are skipped.
					Int32 length ;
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
			// Reads the four fixed fields and no trailing count, which matches
			// SaveWithoutOptional.
			if(!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
				return false ;
			if(!StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder))
				return false ;
			if(!StreamHelper.Load(stream, out this.ip, bRequareByteOrder))
				return false ;
			if(!StreamHelper.Load(stream, out this.countryCode, bRequareByteOrder))
				return false ;
			return true ;
		}

		public override string ToString()
		{
			// Builds a JSON object through SaveJSON and returns "{}" if SaveJSON reports failure.
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if ( false == SaveJSON(Json_root) )
				return "{}";
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", this.seqKey));
			Json_root.Add(new JsonNumericValue("errorcode", this.errorcode));
			Json_root.Add(new JsonStringValue("ip", this.ip));
			Json_root.Add(new JsonStringValue("countryCode", this.countryCode));
			return true ;
		}

		/// <summary>
		/// The id and qualified name are shared by all instances and are the values GetMessageId
		/// and GetMessageName return.
		/// </summary>
		public static UInt32 msgid_  = (uint)3316801175;
		public static string msgname_ = "CALVOBEX::CDNChecker::GetContryCode_Res";
	} // end of class
} // end of namespace
