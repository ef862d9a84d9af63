/*
 * Holds a request carrying a sequence key and a user key, converting it to and from a binary
 * stream and JSON. Save and Load keep the order seqKey, userKey, then a one-byte optional count
 * that Save sets to zero. Load steps over any optional entries that count announces. The
 * WithoutOptional methods leave the count out, so their bytes must be read back with
 * LoadWithoutOptional. GetLength sizes the Save form.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetFanPageLikeInfo_Req : IDarMsg
	{
		public UInt32 seqKey;
		public UserKey userKey = new UserKey();
		public static UInt32 msgid_ = 672129753;
		public static System.String msgname_ = "ESS::CALVOBEX::CasinoStar::GetFanPageLikeInfo_Req";

		public GetFanPageLikeInfo_Req()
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
			// userKey is not reset here; Clear handles both fields.
			seqKey = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GetFanPageLikeInfo_Req();
		}

		public Int32 GetLength()
		{
			// Computed as 4 + userKey length + 1. For a 12-byte userKey this is 17.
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
			// Always writes a zero count, so no optional entries follow.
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
		/// Returns false on the first failed read, with earlier fields already overwritten.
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
			// Optional entries are consumed only to reach the end of the message.
			for (uint iOptionalOrder = 0; iOptionalOrder < bOptionalNum; iOptionalOrder++)
			{
				UInt16 wOptionalInfo = 0; ;
				if (!StreamHelper.Load(stream, out wOptionalInfo, bRequareByteOrder))
					return false;

				// The low three bits of the info word give the type that selects the skip width.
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
					// A character-sequence entry is skipped by its own Int32 length.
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
			System.Net.Json.JsonObjectCollection JsonMessageObj = new System.Net.Json.JsonObjectCollection();
			if (SaveJSON(JsonMessageObj) == false)
				return "{}";
			return JsonMessageObj.ToString();
		}

		/// <summary>
		/// userKey becomes a nested JSON object named "userKey", and its failure returns false
		/// after seqKey is added.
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
