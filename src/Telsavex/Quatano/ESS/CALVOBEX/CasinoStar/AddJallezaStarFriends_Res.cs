/*
 * Defines a response message holding a sequence key, an error code, two user keys and a result
 * object, with conversion to binary and to JSON. Both Save and Load walk the fields in declaration
 * order: seqKey, errorCode, userKey, targetUserKey, result, and then the optional count byte.
 * Nested objects serialize themselves. A false from any of them ends the call at once, which can
 * leave the stream partly written or partly read. ToString is built on SaveJSON and falls back to
 * "{}" when a nested object fails.
 */
using System;
using System.IO;
using Telsavex.Quatano.Odin.UserManager;
using System.Net.Json;
using Telsavex.Quatano.CALVOBEX.CasinoStar;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class AddJallezaStarFriends_Res:IDarMsg
	{
		public UInt32 seqKey;
		public UInt32 errorCode;
		/// <summary>
		/// The three nested objects are allocated up front. Load fills them through their own Load
		/// methods instead of creating new ones.
		/// </summary>
		public UserKey userKey=new UserKey();
		public UserKey targetUserKey=new UserKey();
		public SetFriendsResult result=new SetFriendsResult();

		public static UInt32 msgid_=488424271;			// hash("ESS::CALVOBEX::CasinoStar::AddJallezaStarFriends_Res")
		public static string msgname_="ESS::CALVOBEX::CasinoStar::AddJallezaStarFriends_Res";

		// constructor
		public AddJallezaStarFriends_Res()
		{
			Init();
		}

		// IDarMsg interfaces
		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		public void Init()
		{
			// Only the two numbers are reset here, and the constructor relies on that. Clear also
			// clears the three nested objects, so it is the call to use before reusing an
			// instance.
			seqKey=0;
			errorCode=0;
		}

		public void Clear()
		{
			seqKey=0;
			errorCode=0;
			userKey.Clear();
			targetUserKey.Clear();
			result.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new AddJallezaStarFriends_Res();
		}
		
		public int GetLength()
		{
			// Counted in Save's order: 4 + 4 for the two UInt32 fields, the three nested lengths,
			// and 1 for the empty-optional count byte. Keys of 8 bytes each and a 10-byte result
			// total 35.
			int length=0;
			// 4, seqKey
			length+=sizeof(UInt32);
			// 4, errorCode
			length+=sizeof(UInt32);
			// userKey=userKey;
			length+=(int)userKey.GetLength();
			// targetUserKey=targetUserKey;
			length+=(int)targetUserKey.GetLength();
			// result=result;
			length+=(int)result.GetLength();
			// optional_end 
			++length;

			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream,seqKey);
			StreamHelper.Save(stream,errorCode);
			if(userKey.Save(stream)==false){
				return false;
			}
			if(targetUserKey.Save(stream)==false){
				return false;
			}
			if(result.Save(stream)==false){
				return false;
			}
			// optional_end
			byte count=0;
			StreamHelper.Save(stream,count);
			return true;
		}

		/// <summary>
		/// Writes exactly one byte fewer than Save because the count byte is omitted. Load would
		/// take the next byte as that count, so this output must be read with LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream,seqKey);
			StreamHelper.Save(stream,errorCode);
			if(userKey.Save(stream)==false){
				return false;
			}
			if(targetUserKey.Save(stream)==false){
				return false;
			}
			if(result.Save(stream)==false){
				return false;
			}

			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// 4, seqKey
			if(StreamHelper.Load(stream, out seqKey, bRequareByteOrder)==false){
				return false;
			}
			// 4, errorCode
			if(StreamHelper.Load(stream, out errorCode, bRequareByteOrder)==false){
				return false;
			}
			// userKey
			if(userKey.Load(stream, bRequareByteOrder)==false){
				return false;
			}
			// targetUserKey
			if(targetUserKey.Load(stream, bRequareByteOrder)==false){
				return false;
			}
			// result
			if(result.Load(stream, bRequareByteOrder)==false){
				return false;
			}
			// optional_end
			byte count=0;
			if(StreamHelper.Load(stream, out count, bRequareByteOrder)==false){
				return false;
			}
			// Unknown items are skipped by size code: 0 skips one byte, 1 skips two, 2 skips four,
			// 3 skips eight, and 4 reads an Int32 length and skips that many bytes. Because
			// nothing is kept, trailing data from a newer sender does not break the read.
			for(uint _count=0;_count<count;_count++)
			{
				// optional_type
				ushort itemType=0;
				if(StreamHelper.Load(stream, out itemType, bRequareByteOrder)==false){
					return false;
				}
				ushort optional_size=(ushort)(itemType & 0x0007);
				if(optional_size==0){
					StreamHelper.Skip(stream, sizeof(byte));
				}
				else if(optional_size==1){
					StreamHelper.Skip(stream, sizeof(short));
				}
				else if(optional_size==2){
					StreamHelper.Skip(stream, sizeof(int));
				}
				else if(optional_size==3){
					StreamHelper.Skip(stream, sizeof(long));
				}
				else if(optional_size==4){
					Int32 count2=0;
					if(StreamHelper.Load(stream, out count2, bRequareByteOrder)==false){
						return false;
					}
					StreamHelper.Skip(stream, count2);
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			// 4, seqKey
			if(StreamHelper.Load(stream, out seqKey, bRequareByteOrder)==false){
				return false;
			}
			// 4, errorCode
			if(StreamHelper.Load(stream, out errorCode, bRequareByteOrder)==false){
				return false;
			}
			// userKey
			if(userKey.Load(stream, bRequareByteOrder)==false){
				return false;
			}
			// targetUserKey
			if(targetUserKey.Load(stream, bRequareByteOrder)==false){
				return false;
			}
			// result
			if(result.Load(stream, bRequareByteOrder)==false){
				return false;
			}

			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection json_root=new JsonObjectCollection();
			if(SaveJSON(json_root)==false){
				return "{}";
			}
			return json_root.ToString();
		}

		/// <summary>
		/// JSON keys reuse the field names. Each nested object becomes a named child collection,
		/// and a child is attached to the root only after its SaveJSON succeeds.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// 4, seqKey
			Json_root.Add(new JsonNumericValue("seqKey",seqKey));
			// 4, errorCode
			Json_root.Add(new JsonNumericValue("errorCode",errorCode));
			// userKey
			JsonObjectCollection json_userKey=new JsonObjectCollection("userKey");
			if( userKey.SaveJSON(json_userKey)==false ){
				return false;
			}
			Json_root.Add(json_userKey);
			// targetUserKey
			JsonObjectCollection json_targetUserKey=new JsonObjectCollection("targetUserKey");
			if( targetUserKey.SaveJSON(json_targetUserKey)==false ){
				return false;
			}
			Json_root.Add(json_targetUserKey);
			// result
			JsonObjectCollection json_result=new JsonObjectCollection("result");
			if( result.SaveJSON(json_result)==false ){
				return false;
			}
			Json_root.Add(json_result);

			return true;
		}

	}
}
