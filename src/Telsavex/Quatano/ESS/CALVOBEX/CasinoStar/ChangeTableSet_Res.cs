/*
 * Defines a response message with a sequence key, an error code, a user key and an optional
 * boolean, isReserved, sent as tagged optional item 205. Save always writes a count of 1 followed
 * by that single item. Load reads the fixed fields, then walks the tagged items: it reads tag 205
 * into isReserved and skips any other tag by its size code. The WithoutOptional variants carry
 * only the fixed fields, so isReserved is neither written nor read by them.
 */
using System;
using System.IO;
using Telsavex.Quatano.Odin.UserManager;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class ChangeTableSet_Res:IDarMsg
	{
		public UInt32 seqKey;
		public UInt32 errorCode;
		public UserKey userKey=new UserKey();
		/// <summary>
		/// Travels only in the optional section. If a received message lacks tag 205, the field
		/// keeps whatever value it held before Load.
		/// </summary>
		public bool isReserved;

		public static UInt32 msgid_=2953161240;			// hash("ESS::CALVOBEX::CasinoStar::ChangeTableSet_Res")
		public static string msgname_="ESS::CALVOBEX::CasinoStar::ChangeTableSet_Res";

		// constructor
		public ChangeTableSet_Res()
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
			errorCode=0;
			isReserved=false;
		}

		public void Clear()
		{
			seqKey=0;
			errorCode=0;
			userKey.Clear();
			isReserved=false;
		}

		public IDarMsg NewInstance()
		{
			return new ChangeTableSet_Res();
		}
		
		public int GetLength()
		{
			// The total includes the optional item: 4 + 4 + key + 2 for the item type + 1 for the
			// bool + 1 for the count. An 8-byte key gives 20.
			int length=0;
			// 4, seqKey
			length+=sizeof(UInt32);
			// 4, errorCode
			length+=sizeof(UInt32);
			// userKey=userKey;
			length+=(int)userKey.GetLength();
			// 2, optionalType(tag id 205)
			length+=sizeof(short);
			// bool, isReserved
			length+=sizeof(bool);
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
			// optional_start
			byte count=1;
			// In this message the count byte opens the optional section, so nothing comes after
			// the bool. GetLength counts this byte as well.
			StreamHelper.Save(stream,count);
			// tag id 205, bool, isReserved
			ushort tagID_itemType_isReserved=0x0668;
			// 0x0668 packs the tag into the bits above the low 3 and a size code into those 3
			// bits: 205 << 3 = 1640 = 0x0668, and 1640 & 7 = 0, which means a one-byte value. Load
			// recovers both parts with >> 3 and & 0x0007.
			StreamHelper.Save(stream,tagID_itemType_isReserved);
			StreamHelper.Save(stream,isReserved);
			// optional_end
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			// Four bytes shorter than Save: the count, the item type and the bool are all left
			// out.
			StreamHelper.Save(stream,seqKey);
			StreamHelper.Save(stream,errorCode);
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
			// 4, errorCode
			if(StreamHelper.Load(stream, out errorCode, bRequareByteOrder)==false){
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
			for(uint _count=0;_count<count;_count++)
			{
				// optional_type
				ushort itemType=0;
				if(StreamHelper.Load(stream, out itemType, bRequareByteOrder)==false){
					return false;
				}
				ushort tagID=(ushort)(itemType>>3);
				ushort optional_size=(ushort)(itemType & 0x0007);
				// Matching on the tag, not on position, lets items arrive in any order and lets
				// unknown tags be skipped. If tag 205 appears twice, the later value wins.
				switch(tagID){
				// tag id 205, bool, isReserved
				case 205: 
				{
					if(StreamHelper.Load(stream, out isReserved, bRequareByteOrder)==false){
						return false;
					}
				} break;
				default:
				{
					// Unknown tags are skipped by size code: 0 skips 1 byte, 1 skips 2, 2 skips 4,
					// 3 skips 8, and 4 reads an Int32 length and skips that many bytes.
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
				}break;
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
			// 4, seqKey
			Json_root.Add(new JsonNumericValue("seqKey",seqKey));
			// 4, errorCode
			Json_root.Add(new JsonNumericValue("errorCode",errorCode));
			// userKey
			JsonObjectCollection json_userKey=new JsonObjectCollection("userKey");
			// isReserved is added to the JSON only after userKey has succeeded, so a failing key
			// leaves no isReserved entry. On success, isReserved is always emitted, even when
			// false.
			if( userKey.SaveJSON(json_userKey)==false ){
				return false;
			}
			Json_root.Add(json_userKey);
			// optional start
			// tag id 205, bool, isReserved
			Json_root.Add(new JsonBooleanValue("isReserved",isReserved));

			return true;
		}

	}
}
