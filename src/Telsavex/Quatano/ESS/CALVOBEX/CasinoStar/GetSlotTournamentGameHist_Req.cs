/*
 * Carries a request made of a sequence key, a user key and a 64-bit game identifier, with no
 * optional fields. Save writes the three fields in order and then a tag count of zero. Load reads
 * the same fields and then skips every tagged field it meets, so tags added by a sender do not
 * break parsing. GetLength mirrors Save, and SaveJSON supplies the text for ToString.
 */
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
using System;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetSlotTournamentGameHist_Req : IDarMsg
	{
		public uint seqKey;
		/// <summary>
		/// Created at construction. Clear empties it in place, but Init leaves it as it is.
		/// </summary>
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public long gameUid;
		
		
		public static uint msgid_ = 1744069124;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetSlotTournamentGameHist_Req";
		
		public GetSlotTournamentGameHist_Req()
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
		/// Resets seqKey and gameUid only. Use Clear on a reused instance to empty userKey too.
		/// </summary>
		public void Init()
		{
			this.seqKey = (UInt32)0;
			this.gameUid = (Int64)0;
		}
		
		public void Clear()
		{
			this.seqKey = (UInt32)0;
			this.userKey.Clear();
			this.gameUid = (Int64)0;
		}
		
		public IDarMsg NewInstance()
		{
			return new GetSlotTournamentGameHist_Req();
		}
		
		// This method returns message size.
		public int GetLength()
		{
			// Counts 4 + userKey + 8 + 1 bytes for the zero tag count. For example, if
			// userKey.GetLength() returns 12, the result is 25.
			int size_ = 0;
			size_ += sizeof(UInt32); // UInt32 seqKey
			size_ += this.userKey.GetLength(); // Telsavex.Quatano.Odin.UserManager.UserKey userKey
			size_ += sizeof(Int64); // Int64 gameUid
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
			StreamHelper.Save(stream, this.gameUid);
			
			// There are no optional fields, but the count byte is still written so that Load's tag
			// loop reads zero and stops.
			byte TagCount_ = 0;
			StreamHelper.Save(stream, TagCount_);
			
			return true;
		}
		
		// This method serializes message(without optional field).
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// Leaves out the tag count byte, so the output must be read with LoadWithoutOptional,
			// not Load.
			StreamHelper.Save(stream, this.seqKey);
			if(!this.userKey.Save(stream))
			{
				return false;
			}
			StreamHelper.Save(stream, this.gameUid);
			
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
			if(!StreamHelper.Load(stream, out this.gameUid, bRequareByteOrder))
			{
				return false;
			}
			
			// No field numbers are known here. Every tag goes to the default branch, and its
			// payload is skipped according to its wire type size.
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
			// Reads only the three required fields and expects no tag count byte after gameUid.
			if(!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			{
				return false;
			}
			if(!this.userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out this.gameUid, bRequareByteOrder))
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
			// gameUid is written as a decimal string, not a JsonNumericValue, so JSON readers
			// receive text for this field.
			Json_root.Add(new JsonStringValue("gameUid", this.gameUid.ToString()));
			
			return true;
		}
	}
}
