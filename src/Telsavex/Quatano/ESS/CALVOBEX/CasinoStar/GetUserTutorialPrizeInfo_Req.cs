/*
 * Serializes a request holding a sequence key, a user key, a nested UserTutorialInfo, a game id
 * string and a player count, in that order, to a binary stream and as JSON. Strings are encoded
 * through StreamHelper, and GetLength counts their bytes with StreamHelper.defaultEncoder_, so the
 * computed size tracks the strings' current contents. Save/Load add a trailing optional-field
 * section, written with a zero count and skipped field by field on read. The WithoutOptional pair
 * omits that section.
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
	// 유저테이블정보 요청Req
	public class GetUserTutorialPrizeInfo_Req : IDarMsg
	{
		public UInt32 seqKey;
		// 유저 키
		public Odin.UserManager.UserKey userKey = new Odin.UserManager.UserKey();
		// 튜토리얼정보
		public Telsavex.Quatano.CALVOBEX.CasinoStar.UserTutorialInfo userTutorialInfo = new Telsavex.Quatano.CALVOBEX.CasinoStar.UserTutorialInfo();
		// 게임명
		public string gameId;
		// 해당 게임의 플레이어 수
		public Int32 maxPlayerCount;
		
		
		public static uint msgid_ = 1064978520U;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetUserTutorialPrizeInfo_Req"; // prefix + full struct name
		public GetUserTutorialPrizeInfo_Req()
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
		/// Sets gameId to string.Empty rather than leaving it null, because GetLength passes it to
		/// Encoding.GetByteCount, which throws ArgumentNullException on null.
		/// </summary>
		public void Init()
		{
			this.seqKey = 0;
			;
			gameId = string.Empty;
			this.maxPlayerCount = 0;
			;
		}

		public void Clear()
		{
			this.seqKey = 0;
			userKey.Clear();
			userTutorialInfo.Clear();
			gameId = string.Empty;
			this.maxPlayerCount = 0;
		}

		public IDarMsg NewInstance()
		{
			return new GetUserTutorialPrizeInfo_Req();
		}

		public int GetLength()
		{
			// Example: if gameId encodes to 3 bytes, the length is 4 + userKey + userTutorialInfo
			// + 4 + 3 + 4 + 1, where the first 4 after the nested blocks is the string's length
			// field and the next 4 is maxPlayerCount.
			int iRetLenth = 0;
			iRetLenth += 4; 
			iRetLenth += userKey.GetLength(); 
			iRetLenth += userTutorialInfo.GetLength(); 
			iRetLenth += 4; 
			iRetLenth += StreamHelper.defaultEncoder_.GetByteCount(gameId); 
			iRetLenth += 4; 
			// This final byte is the optional-field count that only Save writes.
			iRetLenth += 1; 
			return iRetLenth;
		}
		// 호출 시 stream은 msgHeader 바로 다음에 위치해야 함(즉, save_real 호출 전 이미 stream은 msgheader를 기록하고 있어야 함)
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
	
			if (!userKey.Save(stream))
			{
				return false;
			}	
	
			if (!userTutorialInfo.Save(stream))
			{
				return false;
			}	
	
			// gameId is the fourth item written; Load reads the items in exactly this sequence, so
			// any reordering here must be repeated there.
			StreamHelper.Save(stream, gameId);
	
			StreamHelper.Save(stream, maxPlayerCount);
	
			Byte Field_count = 0;
			StreamHelper.Save(stream, Field_count);
	
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
	
			if (!userKey.Save(stream))
			{
				return false;
			}	
	
			if (!userTutorialInfo.Save(stream))
			{
				return false;
			}	
	
			StreamHelper.Save(stream, gameId);
	
			StreamHelper.Save(stream, maxPlayerCount);
	
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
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
	
			// On success the out parameter replaces gameId; on failure, the fields read before it
			// keep their new values and later ones keep their old values.
			if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder))
			{
				return false;
			}	
	
			if (!StreamHelper.Load(stream, out maxPlayerCount, bRequareByteOrder))
			{
				return false;
			}	
			Byte Field_count = 0;
			if (!StreamHelper.Load(stream, out Field_count, bRequareByteOrder))
			{
				return false;
			}
			// Walks the optional fields a sender may have appended, decoding each two-byte header
			// and skipping the field by its low three bits: 1, 2, 4 or 8 bytes for types 0 to 3,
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
			// Reads the same five fixed items as Load, but expects no optional-field count after
			// them.
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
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
	
			if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder))
			{
				return false;
			}	
	
			if (!StreamHelper.Load(stream, out maxPlayerCount, bRequareByteOrder))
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
		/// <summary>
		/// Nested blocks become sub-objects named after their fields; gameId is emitted as a JSON
		/// string and maxPlayerCount as a number.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
	
			JsonObjectCollection subCollection_userKey = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(subCollection_userKey))
				return false;
			Json_root.Add(subCollection_userKey);
	
			JsonObjectCollection subCollection_userTutorialInfo = new JsonObjectCollection("userTutorialInfo");
			if (!userTutorialInfo.SaveJSON(subCollection_userTutorialInfo))
				return false;
			Json_root.Add(subCollection_userTutorialInfo);
	
			Json_root.Add(new JsonStringValue("gameId", gameId));
	
			Json_root.Add(new JsonNumericValue("maxPlayerCount", maxPlayerCount));
		
			return true;
		}
	}
}
