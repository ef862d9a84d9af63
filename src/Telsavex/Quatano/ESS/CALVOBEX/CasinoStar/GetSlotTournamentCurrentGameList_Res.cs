/*
 * Carries a response made of a sequence key, an error code, a user key, a slot mode string, a list
 * of slot tournament game entries and two optional tagged Int32 values, tournamentState and
 * acceptablePrizeCnt. Save writes the required fields in a fixed order, then a one-byte tag count,
 * then each optional value behind a UInt16 tag. Load reads the fields back in that same order and
 * matches the tags by field number. GetLength must agree with Save byte for byte, and SaveJSON
 * builds the JSON text that ToString returns.
 */
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
using System;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetSlotTournamentCurrentGameList_Res : IDarMsg
	{
		public uint seqKey;
		public uint errorCode;
		/// <summary>
		/// Created at construction and never replaced. Clear empties it in place, but Init does not
		/// touch it.
		/// </summary>
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public string slotMode;
		public SlotTournamentGameInfoList currentGameList = new SlotTournamentGameInfoList();
		public int tournamentState;
		public int acceptablePrizeCnt;
		
		
		/// <summary>
		/// Static values that every instance shares through GetMessageId and GetMessageName.
		/// </summary>
		public static uint msgid_ = 1011266842;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetSlotTournamentCurrentGameList_Res";
		
		public GetSlotTournamentCurrentGameList_Res()
		{
			Init();
		}
		
		// The method returns message ID.
		public uint GetMessageId()
		{
			return msgid_;
		}
		
		// This method returns the message name(Json).
		public string GetMessageName()
		{
			return msgname_;
		}
		
		/// <summary>
		/// Resets only the scalar and string fields. The nested userKey and currentGameList keep
		/// their contents, so a reused instance needs Clear to empty them as well.
		/// </summary>
		public void Init()
		{
			this.seqKey = (UInt32)0;
			this.errorCode = (UInt32)0;
			this.slotMode = string.Empty;
			this.tournamentState = (Int32)0;
			this.acceptablePrizeCnt = (Int32)0;
		}
		
		public void Clear()
		{
			this.seqKey = (UInt32)0;
			this.errorCode = (UInt32)0;
			this.userKey.Clear();
			this.slotMode = string.Empty;
			this.currentGameList.Clear();
			this.tournamentState = (Int32)0;
			this.acceptablePrizeCnt = (Int32)0;
		}
		
		/// <summary>
		/// Returns a new object of this type with default values. No field values are carried over
		/// from this instance.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new GetSlotTournamentCurrentGameList_Res();
		}
		
		// This method returns message size.
		public int GetLength()
		{
			// The sum must match what Save writes. The string adds a 4-byte length plus the byte
			// count reported by defaultEncoder_, for example 4 + 3 = 7 if it counts 3 bytes for
			// "abc". The optional section always adds 1 + 2 + 4 + 2 + 4 = 13 bytes, because Save
			// writes both tagged values even when they are zero.
			int size_ = 0;
			size_ += sizeof(UInt32); // UInt32 seqKey
			size_ += sizeof(UInt32); // UInt32 errorCode
			size_ += this.userKey.GetLength(); // Telsavex.Quatano.Odin.UserManager.UserKey userKey
			size_ += sizeof(UInt32); // String Length : slotMode
			size_ += StreamHelper.defaultEncoder_.GetByteCount(this.slotMode); // UTF8 string slotMode
			size_ += this.currentGameList.GetLength(); // SlotTournamentGameInfoList currentGameList
			size_ += sizeof(byte); // Tag Count
			size_ += sizeof(UInt16); // Tag
			size_ += sizeof(Int32);
			size_ += sizeof(UInt16); // Tag
			size_ += sizeof(Int32);
			return size_;
		}

		// This method saves a message to Binary Stream.
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			// If a nested Save fails, this method returns false at once, and the bytes already
			// written stay in the stream.
			if(!this.userKey.Save(stream))
			{
				return false;
			}
			StreamHelper.Save(stream, this.slotMode);
			if(!this.currentGameList.Save(stream))
			{
				return false;
			}
			
			// Both optional values are always written, so the count is fixed at 2. Adding or
			// removing a tagged field means changing this count, the writes below and the
			// GetLength terms together.
			byte TagCount_ = 2;
			StreamHelper.Save(stream, TagCount_);
			
			// A tag packs the field number above the low three bits and the wire type into them.
			// Here 3843 << 3 is 30744, and the Int32 wire type is ORed in. Load gets 3843 back
			// with tag >> 3.
			UInt16 t_tournamentState_ = (3843 << 3) | (UInt16) StreamHelper.WireFormat.Int32;
			StreamHelper.Save(stream, t_tournamentState_);
			StreamHelper.Save(stream, this.tournamentState);
			
			UInt16 t_acceptablePrizeCnt_ = (2248 << 3) | (UInt16) StreamHelper.WireFormat.Int32;
			StreamHelper.Save(stream, t_acceptablePrizeCnt_);
			StreamHelper.Save(stream, this.acceptablePrizeCnt);
			
			return true;
		}
		
		// This method serializes message(without optional field).
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// Writes no tag count byte at all. Its output therefore matches LoadWithoutOptional
			// and not Load, which expects that byte after the list.
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			if(!this.userKey.Save(stream))
			{
				return false;
			}
			StreamHelper.Save(stream, this.slotMode);
			if(!this.currentGameList.Save(stream))
			{
				return false;
			}
			
			return true;
		}

		// This method loads a message from Binary Stream.
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// These must equal the field numbers that Save shifts into its tags. If they differ,
			// the values fall through to the default branch and are skipped.
			const UInt16 t_tournamentState_FieldNumber = 3843;
			const UInt16 t_acceptablePrizeCnt_FieldNumber = 2248;
			
			// Required fields are read in Save's order. On a failure the method returns false, and
			// the fields read so far keep their new values.
			if(!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder))
			{
				return false;
			}
			if(!this.userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out this.slotMode, bRequareByteOrder))
			{
				return false;
			}
			if(!this.currentGameList.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			
			// Optional section, which can hold up to 255 tags. A tag absent from the stream leaves
			// its field at its current value, and a repeated tag overwrites the earlier value.
			byte TagCount_ = 0;
			if (!StreamHelper.Load(stream, out TagCount_, bRequareByteOrder))
			{
				return false;
			}
			for(uint i = 0; i < TagCount_; ++i)
			{

				UInt16 tag = 0;
				if (!StreamHelper.Load(stream, out tag, bRequareByteOrder))
				{
					return false;
				}
				
				UInt16 tag_FieldNumber = (UInt16) (tag >> 3);
				// The known cases below read an Int32 whatever wire type the tag carries. The wire
				// type is consulted only for unknown fields.
				UInt16 tag_WireType = (UInt16) (tag & (UInt16)WireFormatMask.TagTypeMask);
				switch(tag_FieldNumber)
				{
				case t_tournamentState_FieldNumber:
					if (!StreamHelper.Load(stream, out this.tournamentState, bRequareByteOrder))
					{
						return false;
					}
					break;
				case t_acceptablePrizeCnt_FieldNumber:
					if (!StreamHelper.Load(stream, out this.acceptablePrizeCnt, bRequareByteOrder))
					{
						return false;
					}
					break;
				default:
					{
						// Unknown fields are skipped by the size their wire type implies: 1, 2, 4
						// or 8 bytes. For VarInt, an int length is read first and then that many
						// bytes are skipped.
						if (tag_WireType == (UInt16)StreamHelper.WireFormat.Int8)
						{
							StreamHelper.Skip(stream, 1);
						}
						else if (tag_WireType == (UInt16)StreamHelper.WireFormat.Int16)
						{
							StreamHelper.Skip(stream, 2);
						}
						else if (tag_WireType == (UInt16)StreamHelper.WireFormat.Int32)
						{
							StreamHelper.Skip(stream, 4);
						}
						else if (tag_WireType == (UInt16)StreamHelper.WireFormat.Int64)
						{
							StreamHelper.Skip(stream, 8);
						}
						else if (tag_WireType == (UInt16)StreamHelper.WireFormat.VarInt)
						{
							int val = 0;
							if (!StreamHelper.Load(stream, out val, bRequareByteOrder))
							{
								return false;
							}
							StreamHelper.Skip(stream, val);
						}
					}
					break;
				}
			}
			
			return true;
		}
		
		//This method parses message(without optional field).
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// Reads only the required fields, so tournamentState and acceptablePrizeCnt keep
			// whatever values they already had.
			if(!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder))
			{
				return false;
			}
			if(!this.userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out this.slotMode, bRequareByteOrder))
			{
				return false;
			}
			if(!this.currentGameList.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			
			return true;
		}

		// This method returns Json string of message.
		public override string ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();
			
			// If any nested SaveJSON fails, the partly filled root is dropped and the literal "{}"
			// is returned.
			if(!this.SaveJSON(json_root))
			{
				return "{}";
			}
			
			return json_root.ToString();
		}
		
		// This method saves a message to Json.
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			// Every field is written under its own name, the optional ones included. Nested
			// objects become named child collections.
			Json_root.Add(new JsonNumericValue("seqKey", this.seqKey));
			Json_root.Add(new JsonNumericValue("errorCode", this.errorCode));
			{
				JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
				if(!this.userKey.SaveJSON(Json_userKey))
				{
					return false;
				}
				Json_root.Add(Json_userKey);
			}
			Json_root.Add(new JsonStringValue("slotMode", this.slotMode));
			{
				JsonObjectCollection Json_currentGameList = new JsonObjectCollection("currentGameList");
				if(!this.currentGameList.SaveJSON(Json_currentGameList))
				{
					return false;
				}
				Json_root.Add(Json_currentGameList);
			}
			Json_root.Add(new JsonNumericValue("tournamentState", this.tournamentState));
			Json_root.Add(new JsonNumericValue("acceptablePrizeCnt", this.acceptablePrizeCnt));
			
			return true;
		}
	}
}
