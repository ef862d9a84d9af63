/*
 * Carries a sequence key, an error code, a user key, a nested UserTutorialInfo and a nested
 * TutorialPrizeInfo, serialized in that order to a binary stream and as JSON for ToString. Each
 * nested object writes, reads and measures itself, and this class only sequences them. Save/Load
 * append a zero optional-field count and skip any optional fields found on read, while the
 * WithoutOptional pair omits that section. A false from any nested call ends the operation at
 * once.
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
	public class GetUserTutorialPrizeInfo_Res : IDarMsg
	{
		public UInt32 seqKey;
		public UInt32 errorCode;
		// 유저 키
		public Odin.UserManager.UserKey userKey = new Odin.UserManager.UserKey();
		// 유저의 튜토리얼 정보
		public Telsavex.Quatano.CALVOBEX.CasinoStar.UserTutorialInfo userTutorialInfo = new Telsavex.Quatano.CALVOBEX.CasinoStar.UserTutorialInfo();
		// 튜토리얼 보상
		public Telsavex.Quatano.CALVOBEX.CasinoStar.TutorialPrizeInfo tutorialPrizeInfo = new Telsavex.Quatano.CALVOBEX.CasinoStar.TutorialPrizeInfo();
		
		
		public static uint msgid_ = 3630154304U;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetUserTutorialPrizeInfo_Res"; // prefix + full struct name
		public GetUserTutorialPrizeInfo_Res()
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
		/// Only seqKey and errorCode are reset here; the three nested objects come from their field
		/// initializers, and Clear resets them as well.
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
			userTutorialInfo.Clear();
			tutorialPrizeInfo.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GetUserTutorialPrizeInfo_Res();
		}

		public int GetLength()
		{
			// Example: with a 16-byte userKey, a 12-byte userTutorialInfo and a 24-byte
			// tutorialPrizeInfo, the total is 4 + 4 + 16 + 12 + 24 + 1 = 61 bytes.
			int iRetLenth = 0;
			iRetLenth += 4; 
			iRetLenth += 4; 
			iRetLenth += userKey.GetLength(); 
			iRetLenth += userTutorialInfo.GetLength(); 
			iRetLenth += tutorialPrizeInfo.GetLength(); 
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
	
			if (!userTutorialInfo.Save(stream))
			{
				return false;
			}	
	
			// The prize block comes last among the fixed fields; both Load methods read it after
			// userTutorialInfo, so the two nested blocks must stay in this order.
			if (!tutorialPrizeInfo.Save(stream))
			{
				return false;
			}	
			// Zero means no optional fields follow; GetLength's final byte accounts for this
			// count.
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
	
			if (!userTutorialInfo.Save(stream))
			{
				return false;
			}	
	
			if (!tutorialPrizeInfo.Save(stream))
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
	
			if (!userTutorialInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}	
	
			// If a nested Load fails here, the fields read earlier already hold their new values,
			// so the object ends up with a mix of new and old data.
			if (!tutorialPrizeInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}	
			Byte Field_count = 0;
			if (!StreamHelper.Load(stream, out Field_count, bRequareByteOrder))
			{
				return false;
			}
			// At most 255 optional fields, since the count is a byte. Each is identified only by
			// the low three bits of its header: 1, 2, 4 or 8 bytes are skipped for types 0 to 3,
			// and a 4-byte size followed by that many bytes for type 4.
			for (UInt32 Field_index = 0; Field_index < Field_count; Field_index++	)
			{
				UInt16 Field_typeanddesc = 0;
				if (!StreamHelper.Load(stream, out Field_typeanddesc, bRequareByteOrder))
				{
					return false;
				}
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
	
			if (!userTutorialInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}	
	
			if (!tutorialPrizeInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}	
			return true;
		}

		public override string ToString()
		{
			// If any nested SaveJSON fails, "{}" is returned rather than a partial object.
			JsonObjectCollection tempcollection = new JsonObjectCollection();
			if (!SaveJSON(tempcollection))
				return "{}";
			return tempcollection.ToString();
		}
		/// <summary>
		/// Writes the scalars as numbers, then each nested block as a sub-object named after its
		/// field, following the binary order.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
	
			Json_root.Add(new JsonNumericValue("errorCode", errorCode));
	
			JsonObjectCollection subCollection_userKey = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(subCollection_userKey))
				return false;
			Json_root.Add(subCollection_userKey);
	
			JsonObjectCollection subCollection_userTutorialInfo = new JsonObjectCollection("userTutorialInfo");
			if (!userTutorialInfo.SaveJSON(subCollection_userTutorialInfo))
				return false;
			Json_root.Add(subCollection_userTutorialInfo);
	
			JsonObjectCollection subCollection_tutorialPrizeInfo = new JsonObjectCollection("tutorialPrizeInfo");
			if (!tutorialPrizeInfo.SaveJSON(subCollection_tutorialPrizeInfo))
				return false;
			Json_root.Add(subCollection_tutorialPrizeInfo);
		
			return true;
		}
	}
}
