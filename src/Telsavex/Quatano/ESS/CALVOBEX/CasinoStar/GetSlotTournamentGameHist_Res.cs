/*
 * Carries the response to a game history request: a sequence key, an error code, the user key, the
 * 64-bit game identifier and a nested result object. Save writes them in that order followed by a
 * zero tag count. Load reads them back in the same order and then skips any tagged fields. The
 * nested userKey and result do their own encoding, length and JSON through Save, Load, GetLength
 * and SaveJSON. A failure in either stops the calling method here with false.
 */
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
using System;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetSlotTournamentGameHist_Res : IDarMsg
	{
		public uint seqKey;
		public uint errorCode;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public long gameUid;
		/// <summary>
		/// Created at construction and never replaced. Clear empties it in place, but Init does not
		/// reset it.
		/// </summary>
		public Telsavex.Quatano.CALVOBEX.CasinoStar.GetSlotTournamentGameHistResult result = new Telsavex.Quatano.CALVOBEX.CasinoStar.GetSlotTournamentGameHistResult();
		
		
		public static uint msgid_ = 2166118792;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetSlotTournamentGameHist_Res";
		
		public GetSlotTournamentGameHist_Res()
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
		/// Resets the scalar fields only. userKey and result keep their contents until Clear is
		/// called.
		/// </summary>
		public void Init()
		{
			this.seqKey = (UInt32)0;
			this.errorCode = (UInt32)0;
			this.gameUid = (Int64)0;
		}
		
		public void Clear()
		{
			this.seqKey = (UInt32)0;
			this.errorCode = (UInt32)0;
			this.userKey.Clear();
			this.gameUid = (Int64)0;
			this.result.Clear();
		}
		
		public IDarMsg NewInstance()
		{
			return new GetSlotTournamentGameHist_Res();
		}
		
		// This method returns message size.
		public int GetLength()
		{
			// Length is 4 + 4 + userKey + 8 + result + 1. The nested lengths come from the objects
			// themselves, so each must match what its own Save writes.
			int size_ = 0;
			size_ += sizeof(UInt32); // UInt32 seqKey
			size_ += sizeof(UInt32); // UInt32 errorCode
			size_ += this.userKey.GetLength(); // Telsavex.Quatano.Odin.UserManager.UserKey userKey
			size_ += sizeof(Int64); // Int64 gameUid
			size_ += this.result.GetLength(); // Telsavex.Quatano.CALVOBEX.CasinoStar.GetSlotTournamentGameHistResult result
			size_ += sizeof(byte); // Tag Count
			return size_;
		}

		// This method saves a message to Binary Stream.
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			if(!this.userKey.Save(stream))
			{
				return false;
			}
			StreamHelper.Save(stream, this.gameUid);
			// result is written after gameUid, and Load reads it from the same position.
			// Reordering either side breaks the other.
			if(!this.result.Save(stream))
			{
				return false;
			}
			
			// No optional fields are defined, so the count is zero. Load still accepts and skips
			// tags that a sender includes.
			byte TagCount_ = 0;
			StreamHelper.Save(stream, TagCount_);
			
			return true;
		}
		
		// This method serializes message(without optional field).
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// Leaves out the tag count byte, so pair this with LoadWithoutOptional.
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			if(!this.userKey.Save(stream))
			{
				return false;
			}
			StreamHelper.Save(stream, this.gameUid);
			if(!this.result.Save(stream))
			{
				return false;
			}
			
			return true;
		}

		// This method loads a message from Binary Stream.
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// If a read fails midway, the method returns false and the object holds a mix of newly
			// loaded and earlier values.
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
			if(!StreamHelper.Load(stream, out this.gameUid, bRequareByteOrder))
			{
				return false;
			}
			if(!this.result.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			
			// Every tag falls into the default branch. Fixed-size payloads are skipped by wire
			// type, and VarInt payloads by an int length read first.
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
			// Reads the same five fields as Load but expects no tag count byte after result.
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
			if(!StreamHelper.Load(stream, out this.gameUid, bRequareByteOrder))
			{
				return false;
			}
			if(!this.result.Load(stream, bRequareByteOrder))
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
			Json_root.Add(new JsonNumericValue("errorCode", this.errorCode));
			{
				JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
				if(!this.userKey.SaveJSON(Json_userKey))
				{
					return false;
				}
				Json_root.Add(Json_userKey);
			}
			// gameUid goes out as a decimal string rather than a JSON number.
			Json_root.Add(new JsonStringValue("gameUid", this.gameUid.ToString()));
			{
				// result becomes a child collection named "result". If its SaveJSON fails, false
				// is returned and the child is not added.
				JsonObjectCollection Json_result = new JsonObjectCollection("result");
				if(!this.result.SaveJSON(Json_result))
				{
					return false;
				}
				Json_root.Add(Json_result);
			}
			
			return true;
		}
	}
}
