/*
 * Defines a message that carries a user key and a 16-bit ad type, and converts it to and from a
 * binary stream and a JSON object. Save writes userKey, then adType, then a zero count byte that
 * closes an empty optional section, so the bytes written match GetLength. SaveWithoutOptional
 * stops before that byte and must be paired with LoadWithoutOptional. Load reads the same order,
 * then steps over any optional items a sender appended.
 */
using System;
using System.IO;
using Telsavex.Quatano.Odin.UserManager;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class AdWatchCompleted_dlv:IDarMsg
	{
		public Int16 adType;
		/// <summary>
		/// Created with the object so that Save, Load and Clear can call it directly. The
		/// constructor's Init leaves it alone, while Clear resets it.
		/// </summary>
		public UserKey userKey=new UserKey();

		public static UInt32 msgid_=3766197071;			// hash("ESS::CALVOBEX::CasinoStar::AdWatchCompleted_dlv")
		public static string msgname_="ESS::CALVOBEX::CasinoStar::AdWatchCompleted_dlv";

		// constructor
		public AdWatchCompleted_dlv()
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
			adType=0;
		}

		public void Clear()
		{
			userKey.Clear();
			adType=0;
		}

		public IDarMsg NewInstance()
		{
			return new AdWatchCompleted_dlv();
		}
		
		public int GetLength()
		{
			// The sum follows Save field by field: the key's own length, 2 bytes for adType, and 1
			// byte for the count. A key of 8 bytes therefore gives 11.
			int length=0;
			// userKey=userKey;
			length+=(int)userKey.GetLength();
			// 2, adType
			length+=sizeof(Int16);
			// optional_end 
			++length;

			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			if(userKey.Save(stream)==false){
				return false;
			}
			StreamHelper.Save(stream,adType);
			// optional_end
			byte count=0;
			StreamHelper.Save(stream,count);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			if(userKey.Save(stream)==false){
				return false;
			}
			StreamHelper.Save(stream,adType);

			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// userKey
			if(userKey.Load(stream, bRequareByteOrder)==false){
				return false;
			}
			// 2, adType
			if(StreamHelper.Load(stream, out adType, bRequareByteOrder)==false){
				return false;
			}
			// optional_end
			byte count=0;
			if(StreamHelper.Load(stream, out count, bRequareByteOrder)==false){
				return false;
			}
			// Each optional item begins with a 16-bit type whose low 3 bits are a size code. No
			// tag is known here, so every item is skipped. For example, 0x0003 gives code 3 and
			// skips 8 bytes, and code 4 reads an Int32 length and skips that many bytes. A count
			// of 0, which is what Save writes, never enters the loop.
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
			// userKey
			if(userKey.Load(stream, bRequareByteOrder)==false){
				return false;
			}
			// 2, adType
			if(StreamHelper.Load(stream, out adType, bRequareByteOrder)==false){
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

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// userKey
			JsonObjectCollection json_userKey=new JsonObjectCollection("userKey");
			if( userKey.SaveJSON(json_userKey)==false ){
				return false;
			}
			Json_root.Add(json_userKey);
			// 2, adType
			Json_root.Add(new JsonNumericValue("adType",adType));

			return true;
		}

	}
}
