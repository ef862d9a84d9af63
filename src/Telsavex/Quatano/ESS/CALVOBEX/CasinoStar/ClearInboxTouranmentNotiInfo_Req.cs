/*
 * Defines a request message carrying only a sequence key and a user key, serialized to binary and
 * to JSON. Save writes seqKey, the key, and then a zero count byte for the empty optional section.
 * Load reads those back and steps over any optional items found after them. SaveWithoutOptional
 * and LoadWithoutOptional omit the count byte, so each must be used with its counterpart.
 */
using System;
using System.IO;
using Telsavex.Quatano.Odin.UserManager;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class ClearInboxTouranmentNotiInfo_Req:IDarMsg
	{
		public UInt32 seqKey;
		/// <summary>
		/// Allocated with the instance. Clear resets it, while Init, run by the constructor, resets
		/// only seqKey.
		/// </summary>
		public UserKey userKey=new UserKey();

		public static UInt32 msgid_=3035727728;			// hash("ESS::CALVOBEX::CasinoStar::ClearInboxTouranmentNotiInfo_Req")
		public static string msgname_="ESS::CALVOBEX::CasinoStar::ClearInboxTouranmentNotiInfo_Req";

		// constructor
		public ClearInboxTouranmentNotiInfo_Req()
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
			seqKey=0;
		}

		public void Clear()
		{
			seqKey=0;
			userKey.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new ClearInboxTouranmentNotiInfo_Req();
		}
		
		public int GetLength()
		{
			// Four bytes for seqKey, the key's own length, and one for the count. A 10-byte key
			// gives 15.
			int length=0;
			// 4, seqKey
			length+=sizeof(UInt32);
			// userKey=userKey;
			length+=(int)userKey.GetLength();
			// optional_end 
			++length;

			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream,seqKey);
			if(userKey.Save(stream)==false){
				return false;
			}
			// optional_end
			byte count=0;
			StreamHelper.Save(stream,count);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			// Its output is GetLength() - 1 bytes long, since the count byte is left out.
			StreamHelper.Save(stream,seqKey);
			if(userKey.Save(stream)==false){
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
			// userKey
			if(userKey.Load(stream, bRequareByteOrder)==false){
				return false;
			}
			// optional_end
			byte count=0;
			if(StreamHelper.Load(stream, out count, bRequareByteOrder)==false){
				return false;
			}
			// No optional tags belong to this message, so each item is skipped by the size code in
			// the low 3 bits of its type. For example, 0x0008 has code 0 and skips a single byte.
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
			// userKey
			if(userKey.Load(stream, bRequareByteOrder)==false){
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
		/// seqKey is added first, then a child collection named userKey. If the key fails, the root
		/// keeps seqKey alone and false is returned.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// 4, seqKey
			Json_root.Add(new JsonNumericValue("seqKey",seqKey));
			// userKey
			JsonObjectCollection json_userKey=new JsonObjectCollection("userKey");
			if( userKey.SaveJSON(json_userKey)==false ){
				return false;
			}
			Json_root.Add(json_userKey);

			return true;
		}

	}
}
