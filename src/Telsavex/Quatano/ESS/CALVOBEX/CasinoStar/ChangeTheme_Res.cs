/*
 * Defines a response message with a sequence key, an error code, a user key and a theme info
 * object, and converts it to binary and to JSON. Binary order is seqKey, errorCode, userKey,
 * themeInfo, then a zero optional count in Save and Load. Load skips any optional items a sender
 * adds, while the WithoutOptional pair leaves out the count byte entirely. Nested Save, Load and
 * SaveJSON failures propagate as false without further work.
 */
using System;
using System.IO;
using Telsavex.Quatano.Odin.UserManager;
using System.Net.Json;
using Telsavex.Quatano.CALVOBEX.CasinoStar;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class ChangeTheme_Res:IDarMsg
	{
		public UInt32 seqKey;
		public UInt32 errorCode;
		public UserKey userKey=new UserKey();
		/// <summary>
		/// Filled in place by Load through its own Load method. Init does not reset it, but Clear
		/// does.
		/// </summary>
		public ThemeInfo themeInfo=new ThemeInfo();

		public static UInt32 msgid_=1354696834;			// hash("ESS::CALVOBEX::CasinoStar::ChangeTheme_Res")
		public static string msgname_="ESS::CALVOBEX::CasinoStar::ChangeTheme_Res";

		// constructor
		public ChangeTheme_Res()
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
			// The constructor calls this, so a new instance starts with both numbers at 0. The
			// nested objects are left to their own constructors.
			seqKey=0;
			errorCode=0;
		}

		public void Clear()
		{
			seqKey=0;
			errorCode=0;
			userKey.Clear();
			themeInfo.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new ChangeTheme_Res();
		}
		
		public int GetLength()
		{
			// 4 + 4 for the two UInt32 fields, then the two nested lengths, then 1 for the count
			// byte. An 8-byte key and a 20-byte themeInfo total 37.
			int length=0;
			// 4, seqKey
			length+=sizeof(UInt32);
			// 4, errorCode
			length+=sizeof(UInt32);
			// userKey=userKey;
			length+=(int)userKey.GetLength();
			// themeInfo=themeInfo;
			length+=(int)themeInfo.GetLength();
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
			if(themeInfo.Save(stream)==false){
				return false;
			}
			// optional_end
			byte count=0;
			StreamHelper.Save(stream,count);
			return true;
		}

		/// <summary>
		/// One byte shorter than Save, because no count byte is written. It pairs only with
		/// LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream,seqKey);
			StreamHelper.Save(stream,errorCode);
			if(userKey.Save(stream)==false){
				return false;
			}
			if(themeInfo.Save(stream)==false){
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
			// themeInfo
			if(themeInfo.Load(stream, bRequareByteOrder)==false){
				return false;
			}
			// optional_end
			byte count=0;
			if(StreamHelper.Load(stream, out count, bRequareByteOrder)==false){
				return false;
			}
			// Walks as many items as the count byte says, up to 255. Each item is skipped
			// according to the size code in the low 3 bits of its type. Code 4 first reads an
			// Int32 byte length, so a value of 12 skips 12 more bytes.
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
			// themeInfo
			if(themeInfo.Load(stream, bRequareByteOrder)==false){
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
		/// seqKey and errorCode become numeric values, and the two nested objects become named
		/// child collections. A failure partway leaves the earlier entries already in the root.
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
			// themeInfo
			JsonObjectCollection json_themeInfo=new JsonObjectCollection("themeInfo");
			if( themeInfo.SaveJSON(json_themeInfo)==false ){
				return false;
			}
			Json_root.Add(json_themeInfo);

			return true;
		}

	}
}
