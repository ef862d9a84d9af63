/*
 * Holds one avatar record: a sequence number, code, name, expiry text, active flag, count,
 * remaining days and gender. It converts this record to and from a binary stream and JSON. Save
 * writes the eight fields in declaration order and then a zero optional-member count. Load reads
 * the same eight fields, then that count, and skips each optional member by the size coded in its
 * header. SaveWithoutOptional and LoadWithoutOptional use the same field order without the count
 * byte, so a stream must be read by the method that matches its writer. GetLength sizes Save's
 * output, and ToString goes through SaveJSON.
 */
using System;
using System.IO;
using System.Net.Json;

using Telsavex.Quatano.CALVOBEX.Selbelor;
namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
	//==================================================================================================
	// AvatarInfo
	//--------------------------------------------------------------------------------------------------
	public class AvatarInfo : IDarMsg	
	{
		/// <summary>
		/// All Save, Load and GetLength methods follow the order of these eight fields. The four
		/// Int32 fields take 4 bytes each, and each string is written with a length prefix. The
		/// fields must stay in step across those methods.
		/// </summary>
		public Int32 seq ;
		public string avatarCode ;
		public string avatarName ;
		public string expireDate ;
		public Int32 active ;
		public Int32 count ;
		public Int32 remainDay ;
		public string gender ;

		//==========================================================================================
		// AvatarInfo()
		//------------------------------------------------------------------------------------------
		// Desc : constructor 
		//------------------------------------------------------------------------------------------
		public AvatarInfo()
		{
			// Init gives every number 0 and every string string.Empty, so a new record holds no
			// null strings.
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
			// The same defaults appear in Clear, so Init and Clear leave an instance in the same
			// state.
			seq = (Int32)0;
			avatarCode = string.Empty;
			avatarName = string.Empty;
			expireDate = string.Empty;
			active = (Int32)0;
			count = (Int32)0;
			remainDay = (Int32)0;
			gender = string.Empty;
		}

		//==========================================================================================
		// Clear()
		//------------------------------------------------------------------------------------------
		public void Clear()
		{
			// int and Int32 name the same type, so these casts match the Int32 casts in Init.
			seq = (int)0;
			avatarCode = string.Empty;
			avatarName = string.Empty;
			expireDate = string.Empty;
			active = (int)0;
			count = (int)0;
			remainDay = (int)0;
			gender = string.Empty;
		}
		
		//==========================================================================================
		// NewInstance()
		//------------------------------------------------------------------------------------------
		public IDarMsg NewInstance()
		{
			// Creates a record with default values, not a copy of this one.
			return new AvatarInfo() ;
		}

		//==========================================================================================
		// GetLength()
		//------------------------------------------------------------------------------------------
		public int GetLength()
		{
			// Counts 4 bytes for each Int32 and, for each string, a 4-byte prefix plus its encoded
			// bytes. Example: with all four strings empty, the total is 4 + 4 + 4 + 4 + 4 + 4 + 4
			// + 4 + 1 = 33 bytes.
			int length = 0 ;
			length += sizeof(System.Int32) ;
			length += sizeof(System.Int32) ;
			length += StreamHelper.defaultEncoder_.GetByteCount(avatarCode) ;
			length += sizeof(System.Int32) ;
			length += StreamHelper.defaultEncoder_.GetByteCount(avatarName) ;
			length += sizeof(System.Int32) ;
			length += StreamHelper.defaultEncoder_.GetByteCount(expireDate) ;
			length += sizeof(System.Int32) ;
			length += sizeof(System.Int32) ;
			length += sizeof(System.Int32) ;
			// This literal 4 is gender's length prefix and plays the same part as
			// sizeof(System.Int32) before the other strings.
			length += 4 ;
			length += StreamHelper.defaultEncoder_.GetByteCount(gender) ;
			// This counts the count byte that Save appends, so the size fits Save's output, not
			// SaveWithoutOptional's.
			length += sizeof(byte) ; // optional flag
			return length ;
		}

		//==========================================================================================
		// Save()
		//------------------------------------------------------------------------------------------
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seq) ;
			StreamHelper.Save(stream, this.avatarCode) ;
			StreamHelper.Save(stream, this.avatarName) ;
			StreamHelper.Save(stream, this.expireDate) ;
			StreamHelper.Save(stream, this.active) ;
			StreamHelper.Save(stream, this.count) ;
			StreamHelper.Save(stream, this.remainDay) ;
			StreamHelper.Save(stream, this.gender) ;
			// optional flag
			byte optionalFlag = 0 ;
			// Writing 0 here tells Load that no optional members follow, so its loop never runs
			// for this output.
			StreamHelper.Save(stream, optionalFlag) ; // optional flag
			return true ;
		}

		//==========================================================================================
		// SaveWithoutOptional()
		//------------------------------------------------------------------------------------------
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// Same bytes as Save minus the final count byte. Only LoadWithoutOptional reads this
			// form back correctly.
			StreamHelper.Save(stream, this.seq) ;
			StreamHelper.Save(stream, this.avatarCode) ;
			StreamHelper.Save(stream, this.avatarName) ;
			StreamHelper.Save(stream, this.expireDate) ;
			StreamHelper.Save(stream, this.active) ;
			StreamHelper.Save(stream, this.count) ;
			StreamHelper.Save(stream, this.remainDay) ;
			StreamHelper.Save(stream, this.gender) ;
			return true ;
		}

		//==========================================================================================
		// Load()
		//------------------------------------------------------------------------------------------
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// The bRequareByteOrder flag is passed to every read, including the optional-member
			// headers and lengths. A failed read returns false right away and leaves the later
			// fields unchanged.
			if(!StreamHelper.Load(stream, out this.seq, bRequareByteOrder))
				return false ;
			if(!StreamHelper.Load(stream, out this.avatarCode, bRequareByteOrder))
				return false ;
			if(!StreamHelper.Load(stream, out this.avatarName, bRequareByteOrder))
				return false ;
			if(!StreamHelper.Load(stream, out this.expireDate, bRequareByteOrder))
				return false ;
			if(!StreamHelper.Load(stream, out this.active, bRequareByteOrder))
				return false ;
			if(!StreamHelper.Load(stream, out this.count, bRequareByteOrder))
				return false ;
			if(!StreamHelper.Load(stream, out this.remainDay, bRequareByteOrder))
				return false ;
			if(!StreamHelper.Load(stream, out this.gender, bRequareByteOrder))
				return false ;
			// optional members
			byte optionalMemberCount ;
			// Optional members are read only to get past them. Their values are discarded, and the
			// eight fixed fields are all the record keeps.
			if(!StreamHelper.Load(stream, out optionalMemberCount, bRequareByteOrder))
				return false;
			for (UInt32 i = 0; i < optionalMemberCount; i++)
			{
				UInt16 header ;
				if(!StreamHelper.Load(stream, out header, bRequareByteOrder))
					return false;
				// Header bits 0 to 2 choose how much to skip: 0→1, 1→2, 2→4, 3→8 bytes, and 4→a
				// length-prefixed block. Example: header 0x0023 gives 3, so 8 bytes are skipped.
				// Codes 5 to 7 skip nothing after the header.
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
					// For code 4 the block length is read as a 4-byte Int32 before the skip, and a
					// failed read ends the load with false.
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
			// Expects no trailing count byte, which matches SaveWithoutOptional.
			if(!StreamHelper.Load(stream, out this.seq, bRequareByteOrder))
				return false ;
			if(!StreamHelper.Load(stream, out this.avatarCode, bRequareByteOrder))
				return false ;
			if(!StreamHelper.Load(stream, out this.avatarName, bRequareByteOrder))
				return false ;
			if(!StreamHelper.Load(stream, out this.expireDate, bRequareByteOrder))
				return false ;
			if(!StreamHelper.Load(stream, out this.active, bRequareByteOrder))
				return false ;
			if(!StreamHelper.Load(stream, out this.count, bRequareByteOrder))
				return false ;
			if(!StreamHelper.Load(stream, out this.remainDay, bRequareByteOrder))
				return false ;
			if(!StreamHelper.Load(stream, out this.gender, bRequareByteOrder))
				return false ;
			return true ;
		}

		public override string ToString()
		{
			// The JSON text is built fresh on each call. If SaveJSON returns false, the result is
			// "{}".
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if ( false == SaveJSON(Json_root) )
				return "{}";
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// Numbers go out as JSON numbers and strings as JSON strings, with field names equal
			// to the member names.
			Json_root.Add(new JsonNumericValue("seq", this.seq));
			Json_root.Add(new JsonStringValue("avatarCode", this.avatarCode));
			Json_root.Add(new JsonStringValue("avatarName", this.avatarName));
			Json_root.Add(new JsonStringValue("expireDate", this.expireDate));
			Json_root.Add(new JsonNumericValue("active", this.active));
			Json_root.Add(new JsonNumericValue("count", this.count));
			Json_root.Add(new JsonNumericValue("remainDay", this.remainDay));
			Json_root.Add(new JsonStringValue("gender", this.gender));
			return true ;
		}

		/// <summary>
		/// These statics identify the message type and are what GetMessageId and GetMessageName
		/// return.
		/// </summary>
		public static UInt32 msgid_  = (uint)2465885232;
		public static string msgname_ = "CALVOBEX::Selbelor::AvatarInfo";
	} // end of class
} // end of namespace
