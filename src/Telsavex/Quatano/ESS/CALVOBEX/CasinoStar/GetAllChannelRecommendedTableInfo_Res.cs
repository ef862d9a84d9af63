/*
 * Holds a response made of a sequence key, an error code, a user key and a 64-bit table id, and
 * converts it to and from a binary stream and JSON. Save, Load and GetLength all walk the fields
 * in one fixed order (seqKey, errorCode, userKey, tableUid) and then handle a one-byte count of
 * optional entries. The WithoutOptional pair drops that trailing count. ToString builds its text
 * through SaveJSON. Clear resets every field, including the nested user key, so one instance can
 * be loaded again.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetAllChannelRecommendedTableInfo_Res : IDarMsg
	{
		/// <summary>
		/// Public fields are written straight to the stream, so changing a field's type changes the
		/// byte layout that Load reads back.
		/// </summary>
		public UInt32 seqKey;
		public UInt32 errorCode;
		public UserKey userKey = new UserKey();
		public Int64 tableUid;
		/// <summary>
		/// The id and name are shared by every instance, and GetMessageId and GetMessageName return
		/// them without touching instance state.
		/// </summary>
		public static UInt32 msgid_ = 1202617346;
		public static System.String msgname_ = "ESS::CALVOBEX::CasinoStar::GetAllChannelRecommendedTableInfo_Res";

		public GetAllChannelRecommendedTableInfo_Res()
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
		/// Zeroes the scalar fields only. userKey keeps what its own constructor set, whereas Clear
		/// also calls userKey.Clear.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorCode = 0;
			tableUid = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			tableUid = 0;
		}

		public IDarMsg NewInstance()
		{
			return new GetAllChannelRecommendedTableInfo_Res();
		}

		/// <summary>
		/// Gives the size that Save writes: 4 + 4 + userKey length + 8 + 1 for the optional count.
		/// A 12-byte userKey gives 29. SaveWithoutOptional writes one byte fewer.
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
			// Int64 tableUid field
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
			// Int64 tableUid field
			StreamHelper.Save(stream, tableUid);

			// Optional Num
			byte bOptionalNum = (byte)(0);
			// Writes a count of zero, so a matching Load reads the zero and runs its optional loop
			// no times.
			StreamHelper.Save(stream, bOptionalNum);

			return true;
		}

		/// <summary>
		/// Leaves out the trailing count, so the output must be read with LoadWithoutOptional. Load
		/// would take whatever byte follows as the count.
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
			// Int64 tableUid field
			StreamHelper.Save(stream, tableUid);

			return true;
		}

		/// <summary>
		/// Reads in the same order Save writes and returns false at the first failed read. Fields
		/// read before the failure stay overwritten.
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
			// Int64 tableUid field
			if (!StreamHelper.Load(stream, out tableUid, bRequareByteOrder))
				return false;

			// Optional Num
			byte bOptionalNum = 0;
			if (!StreamHelper.Load(stream, out bOptionalNum, bRequareByteOrder))
				return false;
			for (uint iOptionalOrder = 0; iOptionalOrder < bOptionalNum; iOptionalOrder++)
			{
				UInt16 wOptionalInfo = 0; ;
				if (!StreamHelper.Load(stream, out wOptionalInfo, bRequareByteOrder))
					return false;

				// Only the low three bits of the info word pick the entry's width; the upper bits
				// are ignored here.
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
					// A character sequence carries its own Int32 length, read with the same
					// byte-order flag, and then that many bytes are skipped.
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
			// Int64 tableUid field
			if (!StreamHelper.Load(stream, out tableUid, bRequareByteOrder))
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
		/// Adds fields in wire order. If userKey fails, it returns false after seqKey and errorCode
		/// are already in Json_root, and ToString then discards them and gives "{}".
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorCode", errorCode));
			System.Net.Json.JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(Json_userKey)) return false;
			Json_root.Add(Json_userKey);
			// tableUid is added as a string made by ToString, while the 32-bit fields are added as
			// numbers.
			Json_root.Add(new JsonStringValue("tableUid", tableUid.ToString()));
			return true;
		}
	}
}
