/*
 * Holds a request carrying only a sequence key and a user key, and moves it between a binary
 * stream and JSON. Save writes seqKey, then userKey, then a zero optional count. Load reads them
 * back in that order and steps over any optional entries the count announces. The WithoutOptional
 * pair handles the same two fields without the count, so bytes written one way must be read the
 * same way. GetLength sizes the Save form.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetCoinMessageList_Req : IDarMsg
	{
		public UInt32 seqKey;
		public UserKey userKey = new UserKey();
		public static UInt32 msgid_ = 3386352736;
		public static System.String msgname_ = "ESS::CALVOBEX::CasinoStar::GetCoinMessageList_Req";

		public GetCoinMessageList_Req()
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
			// Resets only seqKey; userKey keeps what its constructor set until Clear is called.
			seqKey = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GetCoinMessageList_Req();
		}

		public Int32 GetLength()
		{
			// Computed as 4 for seqKey + userKey length + 1 for the optional count. A 12-byte
			// userKey gives 17, one more than SaveWithoutOptional writes.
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
			// The count is fixed at zero, so this message never emits optional entries.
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
		/// Returns false on the first failed read, leaving seqKey set if only userKey failed.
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
			// Optional entries are read only to advance the stream; nothing from them is kept.
			for (uint iOptionalOrder = 0; iOptionalOrder < bOptionalNum; iOptionalOrder++)
			{
				UInt16 wOptionalInfo = 0; ;
				if (!StreamHelper.Load(stream, out wOptionalInfo, bRequareByteOrder))
					return false;

				// Masking with 0x0007 keeps the type in the low three bits. An info word of
				// 0x0015, for example, gives type 5.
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
					// The Int32 length prefix uses the same byte-order flag as the fixed fields,
					// and Skip then jumps that many bytes.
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

		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			System.Net.Json.JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			// A failed userKey conversion returns false with seqKey already added.
			if (!userKey.SaveJSON(Json_userKey)) return false;
			Json_root.Add(Json_userKey);
			return true;
		}
	}
}
