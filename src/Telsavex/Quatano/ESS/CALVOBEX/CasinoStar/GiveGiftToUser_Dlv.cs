/*
 * Serializes a gift message: a user id, a request key string, a gift type enum, a receiver id list
 * and an optional data string. Save emits one optional field: a count of 1, a two-byte header, a
 * size and then the data string. Load recognizes that field by the descriptor packed in its
 * header, reads data from it, and skips any other optional field by its type bits.
 * SaveWithoutOptional and LoadWithoutOptional leave data out, so reading that way keeps whatever
 * data the object already held.
 */
using System;
using System.Net.Json;
using System.IO;
using Telsavex.Quatano.Odin;
using Telsavex.Quatano;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	// 선물하기 
	public class GiveGiftToUser_Dlv : IDarMsg
	{
		// 요청에 대한 유니크 키
		public string requestKey;
		// 선물 타입
		public Telsavex.Quatano.CALVOBEX.CasinoStar.GiveGiftType.Type type;
		// 단일 유저 식별 정보(다중일때 사용 됨)
		public Telsavex.Quatano.Odin.UserManager.UserId userId = new Telsavex.Quatano.Odin.UserManager.UserId();
		// 다중 유저 식별 정보(단일일시 사용 됨)
		public Telsavex.Quatano.Odin.UserManager.UserIdList receiverUserIdList = new Telsavex.Quatano.Odin.UserManager.UserIdList();
		// 선물 데이터(Optional)
		public string data;
		
		
		public static uint msgid_ = 4138037793U;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GiveGiftToUser_Dlv"; // prefix + full struct name
		public GiveGiftToUser_Dlv()
		{
			Init();
		}
		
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
			// Strings start as string.Empty, so GetLength can pass them to Encoding.GetByteCount,
			// which throws on null. type becomes the enum's zero value, and the nested id objects
			// come from their initializers.
			requestKey = string.Empty;
			;
			this.type = 0;
			;
			data = string.Empty;
			;
		}

		public void Clear()
		{
			userId.Clear();
			requestKey = string.Empty;
			this.type = 0;
			receiverUserIdList.Clear();
			data = string.Empty;
		}

		public IDarMsg NewInstance()
		{
			return new GiveGiftToUser_Dlv();
		}

		public int GetLength()
		{
			// Example: with requestKey encoding to 10 bytes and data to 6, the total is userId + 4
			// + 10 + 4 (type) + receiverUserIdList + 1 (count) + 2 (header) + 4 (size) + 4 + 6.
			int iRetLenth = 0;
			iRetLenth += userId.GetLength(); 
			iRetLenth += 4; 
			iRetLenth += StreamHelper.defaultEncoder_.GetByteCount(requestKey); 
			iRetLenth += 4; 
			iRetLenth += receiverUserIdList.GetLength(); 
			iRetLenth += 1; 
			iRetLenth += 2; 
			iRetLenth += 4; 
			iRetLenth += 4; 
			iRetLenth += StreamHelper.defaultEncoder_.GetByteCount(data); 
			return iRetLenth;
		}
		// 호출 시 stream은 msgHeader 바로 다음에 위치해야 함(즉, save_real 호출 전 이미 stream은 msgheader를 기록하고 있어야 함)
		public bool Save(BinaryWriter stream)
		{
			// userId is written first even though requestKey is declared first; GetLength, both
			// Load methods and SaveJSON follow this same wire order.
			if (!userId.Save(stream))
			{
				return false;
			}	
			StreamHelper.Save(stream, requestKey);
	
			// The enum goes on the wire as a 4-byte int; Load casts it back.
			int enumtype = (int)type;
			StreamHelper.Save(stream, enumtype);
	
			if (!receiverUserIdList.Save(stream))
			{
				return false;
			}	
	
			Byte Field_count = 1;
			StreamHelper.Save(stream, Field_count);
			// The header packs descriptor and type: 32436 >> 3 is 4054, the descriptor Load
			// matches, and 32436 & 7 is 4, the length-prefixed type. A reader that does not know
			// this descriptor skips the field by reading its size and skipping that many bytes.
			UInt16 Field_typeanddesc = 32436;
			StreamHelper.Save(stream, Field_typeanddesc);
			// The size covers the string's 4-byte length field plus its encoded bytes; 6 encoded
			// bytes give a size of 10, which is exactly what a type-4 skip consumes.
			UInt32 Field_fixsize = (UInt32)(StreamHelper.defaultEncoder_.GetByteCount(data)+4);
			StreamHelper.Save(stream, Field_fixsize);
			StreamHelper.Save(stream, data);
	
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			if (!userId.Save(stream))
			{
				return false;
			}	
			StreamHelper.Save(stream, requestKey);
	
			int enumtype = (int)type;
			StreamHelper.Save(stream, enumtype);
	
			if (!receiverUserIdList.Save(stream))
			{
				return false;
			}	
	
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!userId.Load(stream, bRequareByteOrder))
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out requestKey, bRequareByteOrder))
			{
				return false;
			}	
			int enumtype = 0;
			if (!StreamHelper.Load(stream, out enumtype, bRequareByteOrder))
			{
				return false;
			}	
			// A C# enum cast accepts any int, so a value outside the defined members is stored as
			// is.
			this.type = (Telsavex.Quatano.CALVOBEX.CasinoStar.GiveGiftType.Type)enumtype;
	
			if (!receiverUserIdList.Load(stream, bRequareByteOrder))
			{
				return false;
			}	
			Byte Field_count = 0;
			if (!StreamHelper.Load(stream, out Field_count, bRequareByteOrder))
			{
				return false;
			}
			for (UInt32 Field_index = 0; Field_index < Field_count; Field_index++	)
			{
				UInt16 Field_typeanddesc = 0;
				if (!StreamHelper.Load(stream, out Field_typeanddesc, bRequareByteOrder))
				{
					return false;
				}
				// The upper thirteen bits are the descriptor that identifies a known field; the
				// low three bits give its size class.
				UInt16 Field_desc = (UInt16)(Field_typeanddesc >> 3);
				UInt16 Field_type = (UInt16)(Field_typeanddesc & 0x7);
				// data is matched by descriptor alone. The stored size is read only to move past
				// it, because the string's own length field tells Load how much to read.
				if (Field_desc == 4054)
				{
					UInt32 Field_fixsize = 0;
					if (!StreamHelper.Load(stream, out Field_fixsize, bRequareByteOrder))
					{
						return false;
					}
					if (!StreamHelper.Load(stream, out data, bRequareByteOrder))
					{
						return false;
					}
					// Continuing skips the generic size-based skip below, which would otherwise
					// move past bytes that were already read.
					continue;
				}
				if (Field_type == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (Field_type == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (Field_type == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (Field_type == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (Field_type == 4)
				{
					int iDynamicSize = 0;
					if (!StreamHelper.Load(stream, out iDynamicSize, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, iDynamicSize);
	
				}
			}
	
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!userId.Load(stream, bRequareByteOrder))
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out requestKey, bRequareByteOrder))
			{
				return false;
			}	
			int enumtype = 0;
			if (!StreamHelper.Load(stream, out enumtype, bRequareByteOrder))
			{
				return false;
			}	
			this.type = (Telsavex.Quatano.CALVOBEX.CasinoStar.GiveGiftType.Type)enumtype;
	
			if (!receiverUserIdList.Load(stream, bRequareByteOrder))
			{
				return false;
			}	
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection tempcollection = new JsonObjectCollection();
			if (!SaveJSON(tempcollection))
				return "{}";
			return tempcollection.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			JsonObjectCollection subCollection_userId = new JsonObjectCollection("userId");
			if (!userId.SaveJSON(subCollection_userId))
				return false;
			Json_root.Add(subCollection_userId);
	
			Json_root.Add(new JsonStringValue("requestKey", requestKey));
	
			// The enum is emitted as its underlying int value, the same number written to the
			// binary stream.
			Json_root.Add(new JsonNumericValue("type", System.Convert.ToInt32(type)));
	
			JsonObjectCollection subCollection_receiverUserIdList = new JsonObjectCollection("receiverUserIdList");
			if (!receiverUserIdList.SaveJSON(subCollection_receiverUserIdList))
				return false;
			Json_root.Add(subCollection_receiverUserIdList);
	
			// data is written to JSON even though it is the optional field, so ToString always
			// shows it.
			Json_root.Add(new JsonStringValue("data", data));
		
			return true;
		}
	}
}
