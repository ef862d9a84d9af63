/*
 * Holds a request of a sequence key and a user key, with binary and JSON conversion. Save writes
 * seqKey, then userKey, then a zero optional count, and GetLength gives that size. Load reads the
 * same order and steps over any optional entries. LoadWithoutOptional and SaveWithoutOptional
 * handle only the two fields, so they must be paired with each other. NewInstance returns a fresh,
 * zeroed message of this type behind the IDarMsg interface.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetDealerUserInventory_Req : IDarMsg
	{
		public UInt32 seqKey;
		public UserKey userKey = new UserKey();
		public static UInt32 msgid_ = 2121781680;
		public static System.String msgname_ = "ESS::CALVOBEX::CasinoStar::GetDealerUserInventory_Req";

		public GetDealerUserInventory_Req()
		{
			Init();
		}

		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		public System.String GetMessageName()
		{
			return msgname_;
		}

		public void Init()
		{
			// seqKey is the only field reset here; Clear also resets userKey.
			seqKey = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GetDealerUserInventory_Req();
		}

		public Int32 GetLength()
		{
			// Computed as 4 + userKey length + 1. With a 12-byte userKey the result is 17.
			int iLength = 0;
			// UInt32 seqKey field
			iLength += 4;
			// UserKey UserKey field
			iLength += (int)userKey.GetLength();

			// Add the Optional num length
			iLength += 1;
			return iLength;
		}

		public Boolean Save(BinaryWriter stream)
		{
			// UInt32 seqKey field
			StreamHelper.Save(stream, seqKey);
			// UserKey UserKey field
			if (!userKey.Save(stream))
				return false;

			// Optional Num
			byte bOptionalNum = (byte)(0);
			// The zero count tells Load there are no optional entries to skip.
			StreamHelper.Save(stream, bOptionalNum);

			return true;
		}

		public Boolean SaveWithoutOptional(BinaryWriter stream)
		{
			// UInt32 seqKey field
			StreamHelper.Save(stream, seqKey);
			// UserKey UserKey field
			if (!userKey.Save(stream))
				return false;

			return true;
		}

		/// <summary>
		/// Each step returns false when its read fails, so the caller learns only that the load
		/// stopped, not where.
		/// </summary>
		public Boolean Load(BinaryReader stream, Boolean bRequareByteOrder)
		{
			// UInt32 seqKey field
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			// UserKey UserKey field
			if (!userKey.Load(stream, bRequareByteOrder))
				return false;

			// Optional Num
			byte bOptionalNum = 0;
			if (!StreamHelper.Load(stream, out bOptionalNum, bRequareByteOrder))
				return false;
			// The loop runs once per announced optional entry and consumes each entry without
			// keeping it.
			for (uint iOptionalOrder = 0; iOptionalOrder < bOptionalNum; iOptionalOrder++)
			{
				UInt16 wOptionalInfo = 0; ;
				if (!StreamHelper.Load(stream, out wOptionalInfo, bRequareByteOrder))
					return false;

				// Only the low three bits choose how far to skip; the higher bits of wOptionalInfo
				// play no part.
				UInt16 wOptionalType = (UInt16)(wOptionalInfo & 0x0007);
				if (wOptionalType == (UInt16)OptionalTypes.Type_Bool)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (wOptionalType == (UInt16)OptionalTypes.Type_Decimal)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (wOptionalType == (UInt16)OptionalTypes.Type_Integer)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (wOptionalType == (UInt16)OptionalTypes.Type_BigInteger)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (wOptionalType == (UInt16)OptionalTypes.Type_CharSequence)
				{
					// A character sequence is skipped by its own Int32 length, read with the
					// byte-order flag.
					Int32 OptionalLen = 0;
					if (!StreamHelper.Load(stream, out OptionalLen, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, OptionalLen);
				}
			}
			return true;
		}

		public Boolean LoadWithoutOptional(BinaryReader stream, Boolean bRequareByteOrder)
		{
			// UInt32 seqKey field
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			// UserKey UserKey field
			if (!userKey.Load(stream, bRequareByteOrder))
				return false;

			return true;
		}

		public override string ToString()
		{
			// Falls back to "{}" when SaveJSON fails.
			System.Net.Json.JsonObjectCollection JsonMessageObj = new System.Net.Json.JsonObjectCollection();
			if (SaveJSON(JsonMessageObj) == false)
				return "{}";
			return JsonMessageObj.ToString();
		}

		/// <summary>
		/// The nested userKey goes in as a JSON object of that name, and seqKey as a number.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			System.Net.Json.JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(Json_userKey)) return false;
			Json_root.Add(Json_userKey);
			return true;
		}
	}
}
