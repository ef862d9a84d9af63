/*
 * Defines a key message that pairs an fbid string with an account site number and converts it to
 * and from a binary stream and a JSON object. It uses the same layout as the ranking entry: the
 * fields in fixed order, then an optional-field count byte that Save writes as zero and Load reads
 * and steps past.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.UserManager
{
	public class AccountSiteKey : IDarMsg
	{
		public static uint msgid_ = 1991950538;	// Odin::UserManager::AccountSiteKey
		public static string msgname_ = "Odin::UserManager::AccountSiteKey";
		
		public string	fbid;
		public int	accountSite;
		
		
		/// <summary>
		/// Calls Init so fbid starts empty rather than null.
		/// </summary>
		public AccountSiteKey()
		{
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
		
		
		// Initialize member variables
		public void Init()
		{
			fbid = string.Empty;
			accountSite = 0;
		}
		
		// Clear member variables
		public void Clear()
		{
			// Scalar type
			fbid = string.Empty;
			accountSite = 0;
		}
		
		// Create new messages
		public IDarMsg NewInstance()
		{
			return new AccountSiteKey();
		}
		
		// Get the byte size of this message when saved as a binary file.
		public int GetLength()
		{
			// For an fbid encoding to 6 bytes the length is (4 + 6) + 4 + 1 = 15, and
			// SaveWithoutOptional writes one byte less.
			int retval = 0;

			// fbid
			retval += 4;		// Byte size of string message
			retval += StreamHelper.defaultEncoder_.GetByteCount(fbid);
			// accountSite
			retval += sizeof(int);
			
			retval += 1;	// Byte size of optional field header (0)
			
			return retval;
		}
		
		// Save in binary format
		public bool Save(BinaryWriter stream)
		{
			// fbid followed by accountSite is the wire order that both Load methods expect.
			StreamHelper.Save(stream, this.fbid);	// 1
			StreamHelper.Save(stream, this.accountSite);	// 2
			
			byte optionalHeader = (byte)0;
			StreamHelper.Save(stream, optionalHeader);
			
			return true;
		}
		
		// Save in binary format ignoring Optional
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.fbid);	// 1
			StreamHelper.Save(stream, this.accountSite);	// 2
			return true;
		}
		
		// Load in binary format
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if( !StreamHelper.Load( stream, out this.fbid, bRequareByteOrder) )
				return false;
			if( !StreamHelper.Load( stream, out this.accountSite, bRequareByteOrder) )
				return false;
			
			byte OptionalHeader = 0;
			if( !StreamHelper.Load( stream, out OptionalHeader, bRequareByteOrder) )
				return false;
			// The low three bits of each optional entry's index select how much to skip: 1, 2, 4
			// or 8 bytes, or, for 4, an int length plus that many bytes. Other values skip
			// nothing.
			for (uint i = 0; i < OptionalHeader; i++)
			{
				ushort index = 0;
				if( !StreamHelper.Load( stream, out index, bRequareByteOrder) )
					return false;
				ushort type = (ushort)((index) & 7);
				if ( type == 0 )
					StreamHelper.Skip(stream, 1);
				else if ( type == 1 )
					StreamHelper.Skip(stream, 2);
				else if ( type == 2 )
					StreamHelper.Skip(stream, 4);
				else if ( type == 3 )
					StreamHelper.Skip(stream, 8);
				else if ( type == 4 )
				{
					int tmpLen = 0;
					if( !StreamHelper.Load( stream, out tmpLen, bRequareByteOrder) )
						return false;
					StreamHelper.Skip(stream, tmpLen);
				}
			}	
			
			return true;
		}
		
		// Load in binary format ignoring Optional
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			// Expects input written by SaveWithoutOptional, which has no trailing count byte.
			if( !StreamHelper.Load( stream, out this.fbid, bRequareByteOrder) )
				return false;
			if( !StreamHelper.Load( stream, out this.accountSite, bRequareByteOrder) )
				return false;
			return true;
		}
		
		public override string ToString()
		{
			JsonObjectCollection jsonObject = new JsonObjectCollection();
			
			if( !SaveJSON(jsonObject) ) {
				return "{}";
			}
			return jsonObject.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// fbid is written as a JSON string and accountSite as a JSON number.
			Json_root.Add(new JsonStringValue("fbid", fbid));
			Json_root.Add(new JsonNumericValue("accountSite", accountSite));
			
			return true;
		}
	}
}
