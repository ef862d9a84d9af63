/*
 * Defines a request message with a sequence key, a user key and a table-change info object,
 * serialized to binary and to JSON in that order. Save ends with a zero count byte for an empty
 * optional section, and Load reads that count and discards any optional items that follow. The
 * WithoutOptional pair drops the count byte on both sides, so the two variants must not be mixed.
 * Every nested failure returns false immediately.
 */
using System;
using System.IO;
using Telsavex.Quatano.Odin.UserManager;
using System.Net.Json;
using Telsavex.Quatano.CALVOBEX.CasinoStar;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class ChangeTableSet_Req:IDarMsg
	{
		public UInt32 seqKey;
		public UserKey userKey=new UserKey();
		/// <summary>
		/// Like userKey, it is built at construction and cleared by Clear but not by Init.
		/// </summary>
		public ChangeTableInfo tableInfo=new ChangeTableInfo();

		public static UInt32 msgid_=1140759808;			// hash("ESS::CALVOBEX::CasinoStar::ChangeTableSet_Req")
		public static string msgname_="ESS::CALVOBEX::CasinoStar::ChangeTableSet_Req";

		// constructor
		public ChangeTableSet_Req()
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
			tableInfo.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new ChangeTableSet_Req();
		}
		
		public int GetLength()
		{
			// A 4-byte seqKey plus both nested lengths plus the 1-byte count. With a 6-byte key
			// and a 12-byte tableInfo, the result is 23.
			int length=0;
			// 4, seqKey
			length+=sizeof(UInt32);
			// userKey=userKey;
			length+=(int)userKey.GetLength();
			// tableInfo=tableInfo;
			length+=(int)tableInfo.GetLength();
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
			if(tableInfo.Save(stream)==false){
				return false;
			}
			// optional_end
			byte count=0;
			StreamHelper.Save(stream,count);
			return true;
		}

		/// <summary>
		/// Output is GetLength() - 1 bytes long, and it is readable only by LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream,seqKey);
			if(userKey.Save(stream)==false){
				return false;
			}
			if(tableInfo.Save(stream)==false){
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
			// tableInfo
			if(tableInfo.Load(stream, bRequareByteOrder)==false){
				return false;
			}
			// optional_end
			byte count=0;
			if(StreamHelper.Load(stream, out count, bRequareByteOrder)==false){
				return false;
			}
			// This message defines no optional tags, so only the low 3 bits of each item type
			// matter, and they choose how far to skip. A type of 0x0011 has code 1 and skips 2
			// bytes.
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
			// tableInfo
			if(tableInfo.Load(stream, bRequareByteOrder)==false){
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
		/// seqKey becomes a numeric value. The two nested objects become child collections named
		/// after their fields, and either one failing returns false with the root only partly
		/// filled.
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
			// tableInfo
			JsonObjectCollection json_tableInfo=new JsonObjectCollection("tableInfo");
			if( tableInfo.SaveJSON(json_tableInfo)==false ){
				return false;
			}
			Json_root.Add(json_tableInfo);

			return true;
		}

	}
}
