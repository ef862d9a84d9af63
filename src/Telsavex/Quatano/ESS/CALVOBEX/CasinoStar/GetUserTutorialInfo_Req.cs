/*
 * Serializes a request made of a sequence key and a user key to and from a binary stream, and
 * renders it as JSON for ToString. Save writes seqKey, then the user key, then a one-byte
 * optional-field count that is zero here. Load reads in the same order, then skips any optional
 * fields the sender appended. The WithoutOptional pair leaves out that trailing count byte, so a
 * stream written by one pair must be read by the matching pair.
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
	public class GetUserTutorialInfo_Req : IDarMsg
	{
		public UInt32 seqKey;
		// 유저 키
		public Odin.UserManager.UserKey userKey = new Odin.UserManager.UserKey();
		
		
		/// <summary>
		/// Fixed identifier returned by GetMessageId; msgname_ is the matching name, and
		/// NewInstance returns a new, empty object of this same type.
		/// </summary>
		public static uint msgid_ = 2365053205U;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetUserTutorialInfo_Req"; // prefix + full struct name
		public GetUserTutorialInfo_Req()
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
		/// Init only zeroes seqKey; userKey already comes from its field initializer, so Clear is
		/// what also resets the nested key on a reused object.
		/// </summary>
		public void Init()
		{
			this.seqKey = 0;
			;
		}

		public void Clear()
		{
			this.seqKey = 0;
			userKey.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GetUserTutorialInfo_Req();
		}

		public int GetLength()
		{
			// Counts bytes in the order Save writes them: 4 for seqKey, the user key's own length,
			// and 1 for the optional-field count byte. SaveWithoutOptional writes one byte fewer
			// than this.
			int iRetLenth = 0;
			iRetLenth += 4; 
			iRetLenth += userKey.GetLength(); 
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
			Byte Field_count = 0;
			if (!StreamHelper.Load(stream, out Field_count, bRequareByteOrder))
			{
				return false;
			}
			// Field_count is a byte, so at most 255 optional fields are walked; a failed header or
			// size read returns false at once.
			for (UInt32 Field_index = 0; Field_index < Field_count; Field_index++	)
			{
				UInt16 Field_typeanddesc = 0;
				if (!StreamHelper.Load(stream, out Field_typeanddesc, bRequareByteOrder))
				{
					return false;
				}
				// The low three bits of the two-byte header give the field's size class: 0, 1, 2
				// and 3 skip 1, 2, 4 and 8 bytes, 4 reads a 4-byte size and skips that many, and 5
				// to 7 move past only the header.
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
	
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}	
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection tempcollection = new JsonObjectCollection();
			// If a nested SaveJSON fails, the partly filled collection is dropped and "{}" is
			// returned instead.
			if (!SaveJSON(tempcollection))
				return "{}";
			return tempcollection.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
	
			JsonObjectCollection subCollection_userKey = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(subCollection_userKey))
				return false;
			Json_root.Add(subCollection_userKey);
		
			return true;
		}
	}
}
