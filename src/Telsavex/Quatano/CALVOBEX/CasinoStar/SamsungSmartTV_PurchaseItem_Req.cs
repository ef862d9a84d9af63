/*
 * Holds a purchase request made of a UInt32 seqKey, a UserKey and a purchase info record, and
 * serializes it to a binary stream and to JSON. Save writes seqKey first, then the two nested
 * records, then a zero optional-count byte. Load reads them in the same order and skips any tagged
 * optional fields after the count. The WithoutOptional methods omit the count byte and must be
 * used together.
 */
using Telsavex.Quatano.Odin.UserManager;
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class SamsungSmartTV_PurchaseItem_Req : IDarMsg
	{
		public static System.UInt32 msgid_ = 1331481138;
		public static System.String msgname_ = "CALVOBEX::CasinoStar::SamsungSmartTV_PurchaseItem_Req";

		/// <summary>
		/// Written and read before the nested records; Init and Clear set it to 0.
		/// </summary>
		public UInt32 seqKey;
		public UserKey userKey = new UserKey();
		public SamsungSmartTV_PurchaseInfo purchaseInfo = new SamsungSmartTV_PurchaseInfo();

		public SamsungSmartTV_PurchaseItem_Req()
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
		/// Only seqKey needs setting here, because both nested records come from field
		/// initializers.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
		}

		/// <summary>
		/// Unlike Init, this also resets both nested records.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			purchaseInfo.Clear();
		}
		public IDarMsg NewInstance() { return new SamsungSmartTV_PurchaseItem_Req(); }

		/// <summary>
		/// Gives 4 for seqKey + the userKey size U + the purchaseInfo size P + 1 for the optional
		/// count; with U = 8 and P = 20 that is 33.
		/// </summary>
		public System.Int32 GetLength()
		{
			Int32 length = 0;
			length += sizeof(UInt32); // seqKey
			length += userKey.GetLength(); // userKey
			length += purchaseInfo.GetLength(); // purchaseInfo

			length += sizeof(byte);

			return length;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			// seqKey is written before the nested saves, so a nested failure still leaves seqKey,
			// and any part of userKey already written, on the stream.
			StreamHelper.Save(stream, seqKey);
			if (false == userKey.Save(stream))
			{
				return false;
			}
			if (false == purchaseInfo.Save(stream))
			{
				return false;
			}

			// Always written as zero; Load on the reading side then skips no optional fields.
			byte optionalCnt = 0;
			StreamHelper.Save(stream, optionalCnt);

			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (false == userKey.Save(stream))
			{
				return false;
			}
			if (false == purchaseInfo.Save(stream))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns false at the first failed read; earlier fields keep the values already read.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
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

			byte optionalCnt = 0;
			if (!StreamHelper.Load(stream, out optionalCnt, bRequareByteOrder))
			{
				return false;
			}

			for (uint i = 0; i < optionalCnt; ++i)
			{
				ushort tagType = 0;
				if (!StreamHelper.Load(stream, out tagType, bRequareByteOrder))
				{
					return false;
				}

				// The low three bits pick the skip size. Tag 0x0C gives 0x0C & 0x7 = 4, so an
				// Int32 length is read and that many bytes are skipped.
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
		/// Stops after purchaseInfo without reading a count byte.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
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

			return true;
		}

		/// <summary>
		/// Falls back to "{}" when a nested record fails to serialize.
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
		/// seqKey is added first, so on a nested failure Json_root already holds seqKey, and also
		/// userKey if only purchaseInfo failed.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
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
			return true;
		}
	}
}
