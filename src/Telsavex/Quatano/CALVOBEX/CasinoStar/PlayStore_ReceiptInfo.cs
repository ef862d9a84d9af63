/*
 * Holds six receipt fields and converts them to and from a binary stream and to JSON. Save writes
 * the fields in declaration order and then a zero optional count. Load reads them back in that
 * same order and skips any optional entries by their type tags, so the two orders must change
 * together. The WithoutOptional pair drops the trailing count on both sides. GetLength predicts
 * the byte size of Save's output, and ToString goes through SaveJSON.
 */
using Telsavex.Quatano.CALVOBEX;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class PlayStore_ReceiptInfo : IDarMsg
	{
		/// <summary>
		/// GetMessageId returns this static value, which every instance shares, so reassigning it
		/// changes the id reported by all of them.
		/// </summary>
		public static uint msgid_ = 1564761827;
		public static string msgname_ = "CALVOBEX::CasinoStar::PlayStore_ReceiptInfo";

		public string orderId;
		public string packageName;
		public string productId;
		public long purchaseTime;
		public int purchaseState;
		public string purchaseToken;

		public PlayStore_ReceiptInfo()
		{
			Init();
		}

		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// Strings start empty rather than null, so GetLength's GetByteCount calls and SaveJSON
		/// work before any Load; Clear resets the fields to this same state.
		/// </summary>
		public void Init()
		{
			orderId = string.Empty;
			packageName = string.Empty;
			productId = string.Empty;
			purchaseTime = 0;
			purchaseState = 0;
			purchaseToken = string.Empty;
		}

		public void Clear()
		{
			orderId = string.Empty;
			packageName = string.Empty;
			productId = string.Empty;
			purchaseTime = 0;
			purchaseState = 0;
			purchaseToken = string.Empty;
		}

		public IDarMsg NewInstance()
		{
			return new PlayStore_ReceiptInfo();
		}

		/// <summary>
		/// Each string costs a 4-byte prefix plus its encoded bytes, the long costs 8 and the int
		/// 4, and the final increment is the optional count byte. With all strings empty this gives
		/// 4+4+4+8+4+4+1 = 29.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 4;
		length += StreamHelper.defaultEncoder_.GetByteCount(orderId);
			length += 4;
		length += StreamHelper.defaultEncoder_.GetByteCount(packageName);
			length += 4;
		length += StreamHelper.defaultEncoder_.GetByteCount(productId);
			length += 8;
			length += 4;
			length += 4;
		length += StreamHelper.defaultEncoder_.GetByteCount(purchaseToken);
			
			length++;
			return length;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, orderId);
			StreamHelper.Save(stream, packageName);
			StreamHelper.Save(stream, productId);
			StreamHelper.Save(stream, purchaseTime);
			StreamHelper.Save(stream, purchaseState);
			StreamHelper.Save(stream, purchaseToken);
			byte optional_num = 0;
			StreamHelper.Save(stream, optional_num);

			return true;
		}

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, orderId);
            StreamHelper.Save(stream, packageName);
            StreamHelper.Save(stream, productId);
            StreamHelper.Save(stream, purchaseTime);
            StreamHelper.Save(stream, purchaseState);
            StreamHelper.Save(stream, purchaseToken);
            return true;
        }

		/// <summary>
		/// Fields are read in the order Save writes them. The method returns false at the first
		/// failed read, and any fields read before that point keep their new values.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out orderId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out packageName, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out productId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out purchaseTime, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out purchaseState, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out purchaseToken, bRequareByteOrder)) return false;
			byte optional_num;
			if (!StreamHelper.Load(stream, out optional_num, bRequareByteOrder)) return false;
			for (uint i = 0; i < optional_num; i++)
			{
				ushort tmp = 0;
				if (!StreamHelper.Load(stream, out tmp, bRequareByteOrder)) return false;
				// Only the low three bits choose the width. Values 0 to 3 mean 1, 2, 4 or 8 bytes,
				// 4 means an int length followed by that many bytes, and 5 to 7 skip nothing.
				ushort actualtype = (ushort)(tmp & (uint)0x07);
				if (actualtype == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (actualtype == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (actualtype == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (actualtype == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (actualtype == 4)
				{
					int size = 0;
					if (!StreamHelper.Load(stream, out size, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, size);
				}
			}

			return true;
		}

        /// <summary>
        /// Reads the six fields with no trailing optional count, so it matches only data written by
        /// SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out orderId, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out packageName, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out productId, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out purchaseTime, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out purchaseState, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out purchaseToken, bRequareByteOrder)) return false;
            return true;
        }

		public override string ToString()
		{
			var Json_root = new System.Net.Json.JsonObjectCollection();
			if (!SaveJSON(Json_root))
				return "{}";

			return Json_root.ToString();
		}

		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
		// purchaseTime goes out as its decimal text inside a string value, while purchaseState is
		// a numeric value, so JSON readers see the two types differently.
		Json_root.Add(new System.Net.Json.JsonStringValue("orderId", orderId));		Json_root.Add(new System.Net.Json.JsonStringValue("packageName", packageName));		Json_root.Add(new System.Net.Json.JsonStringValue("productId", productId));		Json_root.Add(new System.Net.Json.JsonStringValue("purchaseTime", purchaseTime.ToString()));		Json_root.Add(new System.Net.Json.JsonNumericValue("purchaseState", purchaseState));		Json_root.Add(new System.Net.Json.JsonStringValue("purchaseToken", purchaseToken));
			return true;
		}
	}
} // namespace CALVOBEX::CasinoStar
