/*
 * Holds a response of a sequence key, an error code, a user key, a boolean flag and a 64-bit money
 * amount, and converts it to and from a binary stream and JSON. Save, Load and GetLength use the
 * wire order seqKey, errorCode, userKey, isAlreadyFanPageLikeUser, bonusMoney, which differs from
 * the order the fields are declared. Save adds a zero optional count after these fields, and Load
 * reads the count and skips the entries. The WithoutOptional pair leaves the count out. SaveJSON
 * adds fields in the same wire order.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetFanPageLikeInfo_Res : IDarMsg
	{
		public UInt32 seqKey;
		public UInt32 errorCode;
		/// <summary>
		/// Declared before userKey but written after it; the wire order comes from the Save and
		/// Load bodies, not from declaration order.
		/// </summary>
		public bool isAlreadyFanPageLikeUser;
		public Int64 bonusMoney;
		public UserKey userKey = new UserKey();
		public static UInt32 msgid_ = 1619487197;
		public static System.String msgname_ = "ESS::CALVOBEX::CasinoStar::GetFanPageLikeInfo_Res";

		public GetFanPageLikeInfo_Res()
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

		/// <summary>
		/// Resets the scalar fields. userKey is reset only by Clear.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorCode = 0;
			isAlreadyFanPageLikeUser = false;
			bonusMoney = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			isAlreadyFanPageLikeUser = false;
			bonusMoney = 0;
		}

		public IDarMsg NewInstance()
		{
			return new GetFanPageLikeInfo_Res();
		}

		/// <summary>
		/// Computed as 4 + 4 + userKey length + 1 for the bool + 8 + 1 for the count. A 12-byte key
		/// gives 30.
		/// </summary>
		public Int32 GetLength()
		{
			int iLength = 0;
			// UInt32 seqKey field
			iLength += 4;
			// UInt32 errorCode field
			iLength += 4;
			// UserKey UserKey field
			iLength += (int)userKey.GetLength();
			// bool isAlreadyFanPageLikeUser field
			iLength += 1;
			// Int64 bonusMoney field
			iLength += 8;

			// Add the Optional num length
			iLength += 1;
			return iLength;
		}

		public Boolean Save(BinaryWriter stream)
		{
			// UInt32 seqKey field
			StreamHelper.Save(stream, seqKey);
			// UInt32 errorCode field
			StreamHelper.Save(stream, errorCode);
			// UserKey UserKey field
			if (!userKey.Save(stream))
				return false;
			// bool isAlreadyFanPageLikeUser field
			StreamHelper.Save(stream, isAlreadyFanPageLikeUser);
			// Int64 bonusMoney field
			StreamHelper.Save(stream, bonusMoney);

			// Optional Num
			byte bOptionalNum = (byte)(0);
			// A zero count means Load's optional loop runs no times for output from this method.
			StreamHelper.Save(stream, bOptionalNum);

			return true;
		}

		/// <summary>
		/// Writes one byte less than GetLength, and must be paired with LoadWithoutOptional.
		/// </summary>
		public Boolean SaveWithoutOptional(BinaryWriter stream)
		{
			// UInt32 seqKey field
			StreamHelper.Save(stream, seqKey);
			// UInt32 errorCode field
			StreamHelper.Save(stream, errorCode);
			// UserKey UserKey field
			if (!userKey.Save(stream))
				return false;
			// bool isAlreadyFanPageLikeUser field
			StreamHelper.Save(stream, isAlreadyFanPageLikeUser);
			// Int64 bonusMoney field
			StreamHelper.Save(stream, bonusMoney);

			return true;
		}

		/// <summary>
		/// Reads the same order Save writes and stops at the first failed read with false.
		/// </summary>
		public Boolean Load(BinaryReader stream, Boolean bRequareByteOrder)
		{
			// UInt32 seqKey field
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			// UInt32 errorCode field
			if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
				return false;
			// UserKey UserKey field
			if (!userKey.Load(stream, bRequareByteOrder))
				return false;
			// bool isAlreadyFanPageLikeUser field
			if (!StreamHelper.Load(stream, out isAlreadyFanPageLikeUser, bRequareByteOrder))
				return false;
			// Int64 bonusMoney field
			if (!StreamHelper.Load(stream, out bonusMoney, bRequareByteOrder))
				return false;

			// Optional Num
			byte bOptionalNum = 0;
			if (!StreamHelper.Load(stream, out bOptionalNum, bRequareByteOrder))
				return false;
			// The loop runs once per announced optional entry, consuming each one without storing
			// it.
			for (uint iOptionalOrder = 0; iOptionalOrder < bOptionalNum; iOptionalOrder++)
			{
				UInt16 wOptionalInfo = 0; ;
				if (!StreamHelper.Load(stream, out wOptionalInfo, bRequareByteOrder))
					return false;

				// The low three bits select the entry width, and the other bits are ignored.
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
					// A character sequence carries an Int32 length that sets how many bytes are
					// skipped.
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
			// UInt32 errorCode field
			if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
				return false;
			// UserKey UserKey field
			if (!userKey.Load(stream, bRequareByteOrder))
				return false;
			// bool isAlreadyFanPageLikeUser field
			if (!StreamHelper.Load(stream, out isAlreadyFanPageLikeUser, bRequareByteOrder))
				return false;
			// Int64 bonusMoney field
			if (!StreamHelper.Load(stream, out bonusMoney, bRequareByteOrder))
				return false;

			return true;
		}

		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection JsonMessageObj = new System.Net.Json.JsonObjectCollection();
			// Gives "{}" when SaveJSON fails, discarding anything already added.
			if (SaveJSON(JsonMessageObj) == false)
				return "{}";
			return JsonMessageObj.ToString();
		}

		/// <summary>
		/// A userKey failure returns false with seqKey and errorCode already added.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorCode", errorCode));
			System.Net.Json.JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(Json_userKey)) return false;
			Json_root.Add(Json_userKey);
			// The flag becomes a JSON boolean, while bonusMoney below goes in as a string from
			// ToString rather than a number.
			Json_root.Add(new JsonBooleanValue("isAlreadyFanPageLikeUser", isAlreadyFanPageLikeUser));
			Json_root.Add(new JsonStringValue("bonusMoney", bonusMoney.ToString()));
			return true;
		}
	}
}
