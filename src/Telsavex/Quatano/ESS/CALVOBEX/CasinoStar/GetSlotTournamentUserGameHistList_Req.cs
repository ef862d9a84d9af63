/*
 * Carries a request made of a sequence key, a user key and two Int32 values, startIndex and
 * getCnt, with no optional fields. Save writes these in order and then a zero tag count. Load
 * reads them back in the same order and then skips any tagged fields. The integers are copied as
 * they are in both directions, with no range check. GetLength mirrors Save, and SaveJSON supplies
 * ToString.
 */
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
using System;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetSlotTournamentUserGameHistList_Req : IDarMsg
	{
		public uint seqKey;
		/// <summary>
		/// Created at construction. Init does not reset it, but Clear does.
		/// </summary>
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public int startIndex;
		public int getCnt;
		
		
		public static uint msgid_ = 3008910453;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetSlotTournamentUserGameHistList_Req";
		
		public GetSlotTournamentUserGameHistList_Req()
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
		/// Resets the three scalars only, and userKey keeps its contents.
		/// </summary>
		public void Init()
		{
			this.seqKey = (UInt32)0;
			this.startIndex = (Int32)0;
			this.getCnt = (Int32)0;
		}
		
		public void Clear()
		{
			this.seqKey = (UInt32)0;
			this.userKey.Clear();
			this.startIndex = (Int32)0;
			this.getCnt = (Int32)0;
		}
		
		public IDarMsg NewInstance()
		{
			return new GetSlotTournamentUserGameHistList_Req();
		}
		
		// This method returns message size.
		public int GetLength()
		{
			// Counts 4 + userKey + 4 + 4 + 1 bytes. For example, a 12-byte user key gives 25.
			int size_ = 0;
			size_ += sizeof(UInt32); // UInt32 seqKey
			size_ += this.userKey.GetLength(); // Telsavex.Quatano.Odin.UserManager.UserKey userKey
			size_ += sizeof(Int32); // Int32 startIndex
			size_ += sizeof(Int32); // Int32 getCnt
			size_ += sizeof(byte); // Tag Count
			return size_;
		}

		// This method saves a message to Binary Stream.
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			if(!this.userKey.Save(stream))
			{
				return false;
			}
			// Both values are written as given. Negative or zero values pass through unchanged,
			// and Load returns them exactly.
			StreamHelper.Save(stream, this.startIndex);
			StreamHelper.Save(stream, this.getCnt);
			
			// A zero count is still written so that Load's tag loop has a byte to read.
			byte TagCount_ = 0;
			StreamHelper.Save(stream, TagCount_);
			
			return true;
		}
		
		// This method serializes message(without optional field).
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// Leaves out the tag count byte, so only LoadWithoutOptional reads this output
			// correctly.
			StreamHelper.Save(stream, this.seqKey);
			if(!this.userKey.Save(stream))
			{
				return false;
			}
			StreamHelper.Save(stream, this.startIndex);
			StreamHelper.Save(stream, this.getCnt);
			
			return true;
		}

		// This method loads a message from Binary Stream.
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			{
				return false;
			}
			if(!this.userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out this.startIndex, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out this.getCnt, bRequareByteOrder))
			{
				return false;
			}
			
			// No tags are known for this message. Each tag's payload is skipped by the size its
			// wire type implies, and VarInt payloads by a length read first.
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
				UInt16 tag_WireType = (UInt16) (tag & (UInt16)WireFormatMask.TagTypeMask);
				switch(tag_FieldNumber)
				{
				default:
					{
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
			// Reads the four required fields only, with no tag count byte expected.
			if(!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			{
				return false;
			}
			if(!this.userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out this.startIndex, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out this.getCnt, bRequareByteOrder))
			{
				return false;
			}
			
			return true;
		}

		// This method returns Json string of message.
		public override string ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();
			
			if(!this.SaveJSON(json_root))
			{
				return "{}";
			}
			
			return json_root.ToString();
		}
		
		// This method saves a message to Json.
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", this.seqKey));
			{
				JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
				if(!this.userKey.SaveJSON(Json_userKey))
				{
					return false;
				}
				Json_root.Add(Json_userKey);
			}
			// Both values are written as JSON numbers.
			Json_root.Add(new JsonNumericValue("startIndex", this.startIndex));
			Json_root.Add(new JsonNumericValue("getCnt", this.getCnt));
			
			return true;
		}
	}
}
