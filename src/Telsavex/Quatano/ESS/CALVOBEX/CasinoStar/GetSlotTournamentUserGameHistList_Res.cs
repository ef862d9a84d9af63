/*
 * Carries a response made of a sequence key, an error code, the user key, startIndex, getCnt and a
 * nested result object, with no optional fields. Save writes them in that order and ends with a
 * zero tag count. Load reads the same order and skips any tagged fields that follow. The nested
 * userKey and result do their own binary, length and JSON work, and a failure in either makes this
 * message's method return false at once. GetLength must stay equal to the bytes Save produces.
 */
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
using System;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetSlotTournamentUserGameHistList_Res : IDarMsg
	{
		public uint seqKey;
		public uint errorCode;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public int startIndex;
		public int getCnt;
		/// <summary>
		/// Created at construction and never replaced. Clear empties it in place, but Init does not
		/// reset it.
		/// </summary>
		public Telsavex.Quatano.CALVOBEX.CasinoStar.GetSlotTournamentUserGameHistListResult result = new Telsavex.Quatano.CALVOBEX.CasinoStar.GetSlotTournamentUserGameHistListResult();
		
		
		public static uint msgid_ = 2192260676;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetSlotTournamentUserGameHistList_Res";
		
		public GetSlotTournamentUserGameHistList_Res()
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
			this.startIndex = (Int32)0;
			this.getCnt = (Int32)0;
		}
		
		public void Clear()
		{
			this.seqKey = (UInt32)0;
			this.errorCode = (UInt32)0;
			this.userKey.Clear();
			this.startIndex = (Int32)0;
			this.getCnt = (Int32)0;
			this.result.Clear();
		}
		
		public IDarMsg NewInstance()
		{
			return new GetSlotTournamentUserGameHistList_Res();
		}
		
		// This method returns message size.
		public int GetLength()
		{
			// Length is 4 + 4 + userKey + 4 + 4 + result + 1, with the nested sizes coming from
			// those objects.
			int size_ = 0;
			size_ += sizeof(UInt32); // UInt32 seqKey
			size_ += sizeof(UInt32); // UInt32 errorCode
			size_ += this.userKey.GetLength(); // Telsavex.Quatano.Odin.UserManager.UserKey userKey
			size_ += sizeof(Int32); // Int32 startIndex
			size_ += sizeof(Int32); // Int32 getCnt
			size_ += this.result.GetLength(); // Telsavex.Quatano.CALVOBEX.CasinoStar.GetSlotTournamentUserGameHistListResult result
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
			// startIndex and getCnt sit between userKey and result. Load expects that exact order.
			StreamHelper.Save(stream, this.startIndex);
			StreamHelper.Save(stream, this.getCnt);
			// If result fails to save, this method returns false and the bytes already written
			// stay in the stream.
			if(!this.result.Save(stream))
			{
				return false;
			}
			
			// The count is zero because no optional fields exist. Load still tolerates tags sent
			// by a peer.
			byte TagCount_ = 0;
			StreamHelper.Save(stream, TagCount_);
			
			return true;
		}
		
		// This method serializes message(without optional field).
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// Leaves out the tag count byte, so pair this with LoadWithoutOptional, not Load.
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			if(!this.userKey.Save(stream))
			{
				return false;
			}
			StreamHelper.Save(stream, this.startIndex);
			StreamHelper.Save(stream, this.getCnt);
			if(!this.result.Save(stream))
			{
				return false;
			}
			
			return true;
		}

		// This method loads a message from Binary Stream.
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// Fields are read in Save's order. If any step fails, the method returns false and the
			// fields loaded before it keep their new values.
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
			if(!StreamHelper.Load(stream, out this.startIndex, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out this.getCnt, bRequareByteOrder))
			{
				return false;
			}
			if(!this.result.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			
			// All tags reach the default branch. Payloads are skipped by wire type size, and a
			// VarInt payload by an int length read first.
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
			// Reads the six required fields and stops without reading a tag count byte.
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
			if(!StreamHelper.Load(stream, out this.startIndex, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out this.getCnt, bRequareByteOrder))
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
			
			// If a nested SaveJSON fails, the partly built root is thrown away and "{}" is
			// returned.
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
			Json_root.Add(new JsonNumericValue("startIndex", this.startIndex));
			Json_root.Add(new JsonNumericValue("getCnt", this.getCnt));
			{
				// result is nested as a child collection named "result". If it fails, false is
				// returned before the child is added.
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
