/*
 * Holds a response with a sequence key, an error code, a user key and a coin list, and converts it
 * to and from a binary stream and JSON. The nested userKey and coinList do their own encoding, and
 * this class calls them in the fixed order seqKey, errorCode, userKey, coinList. Save and Load
 * then handle a one-byte optional count, and the WithoutOptional methods omit it. GetLength adds
 * the nested lengths to the fixed widths, so it stays correct only while each nested GetLength
 * matches what that nested Save writes.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.CALVOBEX.CasinoStar;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetCoinMessageList_Res : IDarMsg
	{
		public UInt32 seqKey;
		public UInt32 errorCode;
		public UserKey userKey = new UserKey();
		/// <summary>
		/// Created with the instance and never replaced here, so Load fills this same list object
		/// in place.
		/// </summary>
		public SendCoinInfoList coinList = new SendCoinInfoList();
		public static UInt32 msgid_ = 2229234150;
		public static System.String msgname_ = "ESS::CALVOBEX::CasinoStar::GetCoinMessageList_Res";

		public GetCoinMessageList_Res()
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
		/// Resets the two numbers only. Clear additionally empties userKey and coinList for reuse.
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
			coinList.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GetCoinMessageList_Res();
		}

		/// <summary>
		/// Computed as 4 + 4 + userKey length + coinList length + 1. For example, a 12-byte key and
		/// a 20-byte list give 41.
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
			// SendCoinInfoList coinList field
			iLength += coinList.GetLength();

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
			// SendCoinInfoList coinList field
			if (!coinList.Save(stream))
				return false;

			// Optional Num
			byte bOptionalNum = (byte)(0);
			// Writes a zero count, so the reader's optional loop does not run.
			StreamHelper.Save(stream, bOptionalNum);

			return true;
		}

		/// <summary>
		/// Without the trailing count, the output matches LoadWithoutOptional only.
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
			// SendCoinInfoList coinList field
			if (!coinList.Save(stream))
				return false;

			return true;
		}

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
			// SendCoinInfoList coinList field
			if (!coinList.Load(stream, bRequareByteOrder))
				return false;

			// Optional Num
			byte bOptionalNum = 0;
			if (!StreamHelper.Load(stream, out bOptionalNum, bRequareByteOrder))
				return false;
			// Each optional entry is passed over by width and not stored, so unknown extra data
			// can follow the fixed fields.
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
					// For character sequences, the Int32 length prefix sets how many bytes are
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
			// SendCoinInfoList coinList field
			if (!coinList.Load(stream, bRequareByteOrder))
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
		/// Keeps wire order in the JSON. userKey and coinList become nested objects named after the
		/// fields, and either failing returns false.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorCode", errorCode));
			System.Net.Json.JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(Json_userKey)) return false;
			Json_root.Add(Json_userKey);
			System.Net.Json.JsonObjectCollection Json_coinList = new JsonObjectCollection("coinList");
			if (!coinList.SaveJSON(Json_coinList)) return false;
			Json_root.Add(Json_coinList);
			return true;
		}
	}
}
