/*
 * Holds a response of a sequence key, an error code, a user key and a dealer user inventory, with
 * binary and JSON conversion. The two nested objects encode themselves, and this class calls them
 * in the order seqKey, errorCode, userKey, dealerUserInventory. Save then writes a zero optional
 * count, and Load reads that count and skips any optional entries it announces. The
 * WithoutOptional methods use the same fields without the count. GetLength depends on the nested
 * GetLength values agreeing with what the nested Save methods write.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.CALVOBEX.CasinoStar;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetDealerUserInventory_Res : IDarMsg
	{
		public UInt32 seqKey;
		public UInt32 errorCode;
		public UserKey userKey = new UserKey();
		/// <summary>
		/// Built with the instance and filled in place by Load, never replaced.
		/// </summary>
		public DealerUserInventory dealerUserInventory = new DealerUserInventory();
		public static UInt32 msgid_ = 3397354338;
		public static System.String msgname_ = "ESS::CALVOBEX::CasinoStar::GetDealerUserInventory_Res";

		public GetDealerUserInventory_Res()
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
		/// Resets the two numbers only. Clear also resets userKey and dealerUserInventory.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorCode = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			dealerUserInventory.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GetDealerUserInventory_Res();
		}

		/// <summary>
		/// Computed as 4 + 4 + userKey length + inventory length + 1. A 12-byte key and a 30-byte
		/// inventory give 51.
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
			// DealerUserInventory dealerUserInventory field
			iLength += dealerUserInventory.GetLength();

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
			// DealerUserInventory dealerUserInventory field
			if (!dealerUserInventory.Save(stream))
				return false;

			// Optional Num
			byte bOptionalNum = (byte)(0);
			// The zero count written here is what Load's optional loop reads.
			StreamHelper.Save(stream, bOptionalNum);

			return true;
		}

		/// <summary>
		/// Writes one byte less than GetLength reports, because the count is left out.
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
			// DealerUserInventory dealerUserInventory field
			if (!dealerUserInventory.Save(stream))
				return false;

			return true;
		}

		/// <summary>
		/// Reads in Save's order and stops at the first failure with false.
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
			// DealerUserInventory dealerUserInventory field
			if (!dealerUserInventory.Load(stream, bRequareByteOrder))
				return false;

			// Optional Num
			byte bOptionalNum = 0;
			if (!StreamHelper.Load(stream, out bOptionalNum, bRequareByteOrder))
				return false;
			// Entries after the fixed fields are stepped over by width, not decoded.
			for (uint iOptionalOrder = 0; iOptionalOrder < bOptionalNum; iOptionalOrder++)
			{
				UInt16 wOptionalInfo = 0; ;
				if (!StreamHelper.Load(stream, out wOptionalInfo, bRequareByteOrder))
					return false;

				// The entry type comes from the low three bits of the info word.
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
					// For character sequences, the Int32 length prefix read here decides the skip.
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
			// DealerUserInventory dealerUserInventory field
			if (!dealerUserInventory.Load(stream, bRequareByteOrder))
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
		/// Fields are added in wire order, with the two nested objects as named JSON objects. A
		/// failure in either returns false with earlier fields already added.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorCode", errorCode));
			System.Net.Json.JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(Json_userKey)) return false;
			Json_root.Add(Json_userKey);
			System.Net.Json.JsonObjectCollection Json_dealerUserInventory = new JsonObjectCollection("dealerUserInventory");
			if (!dealerUserInventory.SaveJSON(Json_dealerUserInventory)) return false;
			Json_root.Add(Json_dealerUserInventory);
			return true;
		}
	}
}
