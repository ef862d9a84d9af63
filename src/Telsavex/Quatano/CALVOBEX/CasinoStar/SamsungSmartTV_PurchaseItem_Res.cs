/*
 * Holds a purchase response made of seqKey, errorcode, a UserKey, a purchase info record and a
 * purchase result record, and moves it between a binary stream and JSON. Save writes the two
 * UInt32 fields, then the three nested records in order, then a zero optional-count byte. Load
 * follows the same order, then reads the count and skips each tagged optional field it names.
 * SaveWithoutOptional and LoadWithoutOptional omit the count byte, so the writer's choice of
 * method decides which loader can read the data.
 */
using Telsavex.Quatano.Odin.UserManager;
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class SamsungSmartTV_PurchaseItem_Res : IDarMsg
	{
		public static System.UInt32 msgid_ = 3831525813;
		public static System.String msgname_ = "CALVOBEX::CasinoStar::SamsungSmartTV_PurchaseItem_Res";

		/// <summary>
		/// Both scalars come before the nested records in every layout; Init and Clear set them to
		/// 0.
		/// </summary>
		public UInt32 seqKey;
		public UInt32 errorcode;
		public UserKey userKey = new UserKey();
		public SamsungSmartTV_PurchaseInfo purchaseInfo = new SamsungSmartTV_PurchaseInfo();
		public SamsungSmartTV_PurchaseItemResult result = new SamsungSmartTV_PurchaseItemResult();

		public SamsungSmartTV_PurchaseItem_Res()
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
		/// Only the two scalars need resetting; the three nested records are new from their field
		/// initializers.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorcode = 0;
		}

		/// <summary>
		/// Also resets all three nested records, which Init leaves alone.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			purchaseInfo.Clear();
			result.Clear();
		}
		public IDarMsg NewInstance() { return new SamsungSmartTV_PurchaseItem_Res(); }

		/// <summary>
		/// Adds 4 + 4 for the scalars, the three nested sizes U, P and R, and 1 for the count byte;
		/// with U = 8, P = 20 and R = 12 the total is 49.
		/// </summary>
		public System.Int32 GetLength()
		{
			Int32 length = 0;
			length += sizeof(UInt32); // seqKey
			length += sizeof(UInt32); // errorcode
			length += userKey.GetLength(); // userKey
			length += purchaseInfo.GetLength(); // purchaseInfo
			length += result.GetLength(); // result

			length += sizeof(byte);

			return length;
		}

		/// <summary>
		/// A failed nested save returns false after the scalars, and possibly part of a nested
		/// record, are already on the stream.
		/// </summary>
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (false == userKey.Save(stream))
			{
				return false;
			}
			if (false == purchaseInfo.Save(stream))
			{
				return false;
			}
			if (false == result.Save(stream))
			{
				return false;
			}

			// No optional fields exist, so the count is zero.
			byte optionalCnt = 0;
			StreamHelper.Save(stream, optionalCnt);

			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (false == userKey.Save(stream))
			{
				return false;
			}
			if (false == purchaseInfo.Save(stream))
			{
				return false;
			}
			if (false == result.Save(stream))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Field order must match Save exactly; the first failed read returns false with the
		/// earlier fields already overwritten.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
			{
				return false;
			}
			if (false == userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (false == purchaseInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (false == result.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			byte optionalCnt = 0;
			if (!StreamHelper.Load(stream, out optionalCnt, bRequareByteOrder))
			{
				return false;
			}

			// Each optional field is stepped over; none is stored.
			for (uint i = 0; i < optionalCnt; ++i)
			{
				ushort tagType = 0;
				if (!StreamHelper.Load(stream, out tagType, bRequareByteOrder))
				{
					return false;
				}

				// Tag bits select the field size: types 0 to 3 are 1, 2, 4 or 8 bytes, and 4 is
				// length-prefixed. For example, tag 0x01 is type 1, so 2 bytes are skipped.
				ushort type = (ushort)(tagType & 0x7);
				if (0 == type)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (1 == type)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (2 == type)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (3 == type)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (4 == type)
				{
					// Reads the Int32 length first; the skip uses that value.
					Int32 length = 0;
					if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
					{
						return false;
					}

					StreamHelper.Skip(stream, length);
				}
			}

			return true;
		}

		/// <summary>
		/// Ends after result with no count byte, which matches SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
			{
				return false;
			}
			if (false == userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (false == purchaseInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (false == result.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns "{}" when any nested record fails in SaveJSON.
		/// </summary>
		public override String ToString()
		{
			JsonObjectCollection collection = new JsonObjectCollection();
			if (false == SaveJSON(collection))
			{
				return "{}";
			}
			return collection.ToString(); ;
		}

		/// <summary>
		/// The scalars go in first, then each nested record as a named child object, so a later
		/// failure leaves the earlier entries in Json_root.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));
			{
				JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
				if (false == userKey.SaveJSON(Json_userKey))
				{
					return false;
				}
				Json_root.Add(Json_userKey);
			}
			{
				JsonObjectCollection Json_purchaseInfo = new JsonObjectCollection("purchaseInfo");
				if (false == purchaseInfo.SaveJSON(Json_purchaseInfo))
				{
					return false;
				}
				Json_root.Add(Json_purchaseInfo);
			}
			{
				JsonObjectCollection Json_result = new JsonObjectCollection("result");
				if (false == result.SaveJSON(Json_result))
				{
					return false;
				}
				Json_root.Add(Json_result);
			}
			return true;
		}
	}
}
