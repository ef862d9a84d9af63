/*
 * Defines a tournament ranking entry: a user id, two strings, an account site, a rank, a score, a
 * state and a prize flag. The entry converts to and from a binary stream and a JSON object. Save
 * and Load handle the fields in one fixed order, followed by a count byte for optional fields,
 * while the WithoutOptional pair handles the fields alone. GetLength predicts how many bytes Save
 * produces, and ToString builds its text through SaveJSON.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.SlotTournament
{
	public class UserRankInfo : IDarMsg
	{
		public static uint msgid_ = 3505666358;	// Odin::SlotTournament::UserRankInfo
		public static string msgname_ = "Odin::SlotTournament::UserRankInfo";
		
		public long	uid;
		public string	name;
		public string	fbid;
		public int	accountSite;
		public int	rank;
		public long	score;
		public int	state;
		public bool	isAcceptablePrize;
		
		
		/// <summary>
		/// Runs Init so a new instance starts with empty strings rather than null before GetLength,
		/// Save or SaveJSON read them.
		/// </summary>
		public UserRankInfo()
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
			uid = 0;
			name = string.Empty;
			fbid = string.Empty;
			accountSite = 0;
			rank =  0;
			score = 0;
			state = 0;
			isAcceptablePrize = false;
		}
		
		// Clear member variables
		public void Clear()
		{
			// Scalar type
			uid =  0;
			// Resets every field to the same value Init gives it.
			name = string.Empty;
			fbid = string.Empty;
			accountSite = 0;
			rank =  0;
			score =  0;
			state = 0;
			isAcceptablePrize = false;
		}
		
		// Create new messages
		public IDarMsg NewInstance()
		{
			return new UserRankInfo();
		}
		
		// Get the byte size of this message when saved as a binary file.
		public int GetLength()
		{
			// Sums the sizes in the order Save writes them. For example, with name and fbid
			// encoding to 3 and 5 bytes, 8 + (4+3) + (4+5) + 4 + 4 + 8 + 4 + 1 + 1 gives 46. A
			// field added to Save must also be counted here.
			int retval = 0;

			// uid
			retval += 8;
			// name
			retval += 4;		// Byte size of string message
			retval += StreamHelper.defaultEncoder_.GetByteCount(name);
			// fbid
			retval += 4;		// Byte size of string message
			retval += StreamHelper.defaultEncoder_.GetByteCount(fbid);
			// accountSite
			retval += sizeof(int);
			// rank
			retval += sizeof(int);
			// score
			retval += 8;
			// state
			retval += sizeof(int);
			// isAcceptablePrize
			retval += 1;
			
			// Counts the single optional header byte that Save writes, so SaveWithoutOptional
			// output is one byte shorter than this length.
			retval += 1;	// Byte size of optional field header (0)
			
			return retval;
		}
		
		// Save in binary format
		public bool Save(BinaryWriter stream)
		{
			// This write order is the wire layout, and both Load methods read in the same order,
			// so reordering breaks existing data.
			StreamHelper.Save(stream, this.uid);	// 1
			StreamHelper.Save(stream, this.name);	// 2
			StreamHelper.Save(stream, this.fbid);	// 3
			StreamHelper.Save(stream, this.accountSite);	// 4
			StreamHelper.Save(stream, this.rank);	// 5
			StreamHelper.Save(stream, this.score);	// 6
			StreamHelper.Save(stream, this.state);	// 7
			StreamHelper.Save(stream, this.isAcceptablePrize);	// 8
			
			// Always writes a zero optional count, so Load reads no optional entries back from
			// this output.
			byte optionalHeader = (byte)0;
			StreamHelper.Save(stream, optionalHeader);
			
			return true;
		}
		
		// Save in binary format ignoring Optional
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			// Writes no optional count byte, so this output must be read with LoadWithoutOptional;
			// Load would take the following byte as the count.
			StreamHelper.Save(stream, this.uid);	// 1
			StreamHelper.Save(stream, this.name);	// 2
			StreamHelper.Save(stream, this.fbid);	// 3
			StreamHelper.Save(stream, this.accountSite);	// 4
			StreamHelper.Save(stream, this.rank);	// 5
			StreamHelper.Save(stream, this.score);	// 6
			StreamHelper.Save(stream, this.state);	// 7
			StreamHelper.Save(stream, this.isAcceptablePrize);	// 8
			return true;
		}
		
		// Load in binary format
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Each read stops at the first failure and returns false, leaving earlier fields
			// already overwritten and later ones unchanged.
			if( !StreamHelper.Load( stream, out this.uid, bRequareByteOrder) )
				return false;
			if( !StreamHelper.Load( stream, out this.name, bRequareByteOrder) )
				return false;
			if( !StreamHelper.Load( stream, out this.fbid, bRequareByteOrder) )
				return false;
			if( !StreamHelper.Load( stream, out this.accountSite, bRequareByteOrder) )
				return false;
			if( !StreamHelper.Load( stream, out this.rank, bRequareByteOrder) )
				return false;
			if( !StreamHelper.Load( stream, out this.score, bRequareByteOrder) )
				return false;
			if( !StreamHelper.Load( stream, out this.state, bRequareByteOrder) )
				return false;
			if( !StreamHelper.Load( stream, out this.isAcceptablePrize, bRequareByteOrder) )
				return false;
			
			byte OptionalHeader = 0;
			// The count byte, from 0 to 255, tells how many optional entries follow; this message
			// keeps none of them but must step past each one.
			if( !StreamHelper.Load( stream, out OptionalHeader, bRequareByteOrder) )
				return false;
			for (uint i = 0; i < OptionalHeader; i++)
			{
				ushort index = 0;
				if( !StreamHelper.Load( stream, out index, bRequareByteOrder) )
					return false;
				// The low three bits of the entry index pick the payload width: 0, 1, 2 and 3 skip
				// 1, 2, 4 and 8 bytes, 4 reads an int length and skips that many, and 5 to 7 skip
				// nothing. An index of 0x13 gives 3 and skips 8 bytes.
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
			if( !StreamHelper.Load( stream, out this.uid, bRequareByteOrder) )
				return false;
			if( !StreamHelper.Load( stream, out this.name, bRequareByteOrder) )
				return false;
			if( !StreamHelper.Load( stream, out this.fbid, bRequareByteOrder) )
				return false;
			if( !StreamHelper.Load( stream, out this.accountSite, bRequareByteOrder) )
				return false;
			if( !StreamHelper.Load( stream, out this.rank, bRequareByteOrder) )
				return false;
			if( !StreamHelper.Load( stream, out this.score, bRequareByteOrder) )
				return false;
			if( !StreamHelper.Load( stream, out this.state, bRequareByteOrder) )
				return false;
			if( !StreamHelper.Load( stream, out this.isAcceptablePrize, bRequareByteOrder) )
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
			// uid and score are written as JSON strings from ToString, while accountSite, rank and
			// state are written as JSON numbers.
			Json_root.Add(new JsonStringValue("uid", uid.ToString()));
			Json_root.Add(new JsonStringValue("name", name));
			Json_root.Add(new JsonStringValue("fbid", fbid));
			Json_root.Add(new JsonNumericValue("accountSite", accountSite));
			Json_root.Add(new JsonNumericValue("rank", rank));
			Json_root.Add(new JsonStringValue("score", score.ToString()));
			Json_root.Add(new JsonNumericValue("state", state));
			Json_root.Add(new JsonBooleanValue("isAcceptablePrize", isAcceptablePrize));
			
			return true;
		}
	}
}
