/*
 * Carries a sequence key, an error code, a user key and a nested UserTutorialInfos block,
 * serialized in that fixed order to a binary stream and as JSON for ToString. Save and Load add a
 * trailing optional-field section, written with a zero count and read by skipping whatever fields
 * the sender included. SaveWithoutOptional and LoadWithoutOptional stop after the nested block.
 * Nested objects serialize themselves, and a false from any of them ends the whole call at once,
 * leaving the stream partly written or read.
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
	// 유저테이블정보 요청Res
	public class GetUserTutorialInfo_Res : IDarMsg
	{
		public UInt32 seqKey;
		public UInt32 errorCode;
		// 유저 키
		public Odin.UserManager.UserKey userKey = new Odin.UserManager.UserKey();
		// 유저 튜토리얼 정보
		public Telsavex.Quatano.CALVOBEX.CasinoStar.UserTutorialInfos userTutorialInfos = new Telsavex.Quatano.CALVOBEX.CasinoStar.UserTutorialInfos();
		
		
		public static uint msgid_ = 3738318379U;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetUserTutorialInfo_Res"; // prefix + full struct name
		public GetUserTutorialInfo_Res()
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

		/// <summary>
		/// Init zeroes only the two scalars, because the nested objects are created by their field
		/// initializers; Clear is what resets all four fields when an instance is reused.
		/// </summary>
		public void Init()
		{
			this.seqKey = 0;
			;
			this.errorCode = 0;
			;
		}

		public void Clear()
		{
			this.seqKey = 0;
			this.errorCode = 0;
			userKey.Clear();
			userTutorialInfos.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GetUserTutorialInfo_Res();
		}

		public int GetLength()
		{
			// Sums the pieces in Save's order. For example, if userKey took 8 bytes and
			// userTutorialInfos took 20, the total would be 4 + 4 + 8 + 20 + 1 = 37.
			int iRetLenth = 0;
			iRetLenth += 4; 
			iRetLenth += 4; 
			iRetLenth += userKey.GetLength(); 
			iRetLenth += userTutorialInfos.GetLength(); 
			iRetLenth += 1; 
			return iRetLenth;
		}
		// 호출 시 stream은 msgHeader 바로 다음에 위치해야 함(즉, save_real 호출 전 이미 stream은 msgheader를 기록하고 있어야 함)
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
	
			StreamHelper.Save(stream, errorCode);
	
			if (!userKey.Save(stream))
			{
				return false;
			}	
	
			// The nested tutorial block follows the user key; Load and LoadWithoutOptional read
			// the two in this same order, so swapping them changes the wire layout.
			if (!userTutorialInfos.Save(stream))
			{
				return false;
			}	
			// A count of zero announces no optional fields; Load on the reading side still
			// consumes this byte and then loops zero times.
			Byte Field_count = 0;
			StreamHelper.Save(stream, Field_count);
	
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
	
			StreamHelper.Save(stream, errorCode);
	
			if (!userKey.Save(stream))
			{
				return false;
			}	
	
			if (!userTutorialInfos.Save(stream))
			{
				return false;
			}	
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}	
	
			if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
			{
				return false;
			}	
	
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}	
	
			if (!userTutorialInfos.Load(stream, bRequareByteOrder))
			{
				return false;
			}	
			// This trailing section lets the message be read even when the sender appended extra
			// fields, provided each field starts with the two-byte header decoded below.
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
				// Only the low three bits choose how far to skip: 1, 2, 4 or 8 bytes for types 0
				// to 3, a 4-byte size plus that many bytes for type 4, and nothing more for 5 to
				// 7.
				UInt16 Field_type = (UInt16)(Field_typeanddesc & 0x7);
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
			// Reads exactly what SaveWithoutOptional writes, with no count byte at the end.
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}	
	
			if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
			{
				return false;
			}	
	
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}	
	
			if (!userTutorialInfos.Load(stream, bRequareByteOrder))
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
			// JSON keys match the field names; if a nested SaveJSON returns false, that sub-object
			// is not added and the whole call returns false.
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
	
			Json_root.Add(new JsonNumericValue("errorCode", errorCode));
	
			JsonObjectCollection subCollection_userKey = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(subCollection_userKey))
				return false;
			Json_root.Add(subCollection_userKey);
	
			JsonObjectCollection subCollection_userTutorialInfos = new JsonObjectCollection("userTutorialInfos");
			if (!userTutorialInfos.SaveJSON(subCollection_userTutorialInfos))
				return false;
			Json_root.Add(subCollection_userTutorialInfos);
		
			return true;
		}
	}
}
