/*
 * Carries a mix of string, double and int fields. It converts them to and from a binary stream in
 * a fixed order, and to a JSON object. Save writes every field and then an optional-field count
 * byte that is always zero. Load reads the fields in the same order, then reads the count and
 * skips any optional fields it lists, so extra fields from a longer layout are consumed and
 * dropped. SaveWithoutOptional and LoadWithoutOptional leave out that byte and must be used
 * together. GetLength reports the Save size, counting each string by its encoded bytes.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    // Message 'SEALocalPayInfo'
	public class SEALocalPayInfo : IDarMsg
	{
		/// <summary>
		/// Static, so all instances share this id and the name on the next line. GetMessageId and
		/// GetMessageName return them.
		/// </summary>
		public static uint msgid_ = 3335321106;
		public static string msgname_ = "CALVOBEX::CasinoStar::SEALocalPayInfo";

		// Member
		public string orderId;
		public string productId;
		public string currency;
		/// <summary>
		/// amount and the rate below are doubles. They take 8 bytes each in the stream and appear
		/// as JSON numbers.
		/// </summary>
		public double amount;
		public double payout_foreign_exchange_rate;
		/// <summary>
		/// An int rather than a bool in both the binary and the JSON forms.
		/// </summary>
		public int tester;
		public string location;
		public int channelCode;
		public string gameId;
		public string subGameId;
		public string desc;

		public SEALocalPayInfo()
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
		/// Strings start as string.Empty rather than null. GetLength and the writers therefore get
		/// a string for every text field after construction, Init or Clear.
		/// </summary>
		public void Init()
		{
			orderId = string.Empty;
			productId = string.Empty;
			currency = string.Empty;
			amount = 0;
			payout_foreign_exchange_rate = 0;
			tester = 0;
			location = string.Empty;
			channelCode = 0;
			gameId = string.Empty;
			subGameId = string.Empty;
			desc = string.Empty;
		}

		public void Clear()
		{
			orderId = string.Empty;
			productId = string.Empty;
			currency = string.Empty;
			amount = 0;
			payout_foreign_exchange_rate = 0;
			tester = 0;
			location = string.Empty;
			channelCode = 0;
			gameId = string.Empty;
			subGameId = string.Empty;
			desc = string.Empty;
		}

		/// <summary>
		/// Returns a new instance in its Init state, not a copy of this one.
		/// </summary>
		public IDarMsg NewInstance() { return new SEALocalPayInfo(); }

        /// <summary>
        /// 직렬화 해야할량
        /// </summary>
        public int GetLength()
		{
			// Each string is counted as a 4-byte prefix plus its byte count under
			// StreamHelper.defaultEncoder_. The fixed part is 7 × 4 + 2 × 8 + 2 × 4 + 1 = 53
			// bytes. For example, if the seven strings encode to 40 bytes in total, the result is
			// 93.
			int len = 0;
	
			len += sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(orderId);  // orderId
			len += sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(productId);  // productId
			len += sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(currency);  // currency
			len += sizeof(double);  // amount
			len += sizeof(double);  // payout_foreign_exchange_rate
			len += sizeof(int);  // tester
			len += sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(location);  // location
			len += sizeof(int);  // channelCode
			len += sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(gameId);  // gameId
			len += sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(subGameId);  // subGameId
			len += sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(desc);  // desc
			len += sizeof(byte); // optionalFlags_

			return len;
		}

		/// <summary>
		/// The order is three strings, two doubles, tester, location, channelCode and three more
		/// strings. Load reads the same order, and the stream has no field names, so changing
		/// either side shifts every later field.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, orderId);
			StreamHelper.Save(stream, productId);
			StreamHelper.Save(stream, currency);
			StreamHelper.Save(stream, amount);
			StreamHelper.Save(stream, payout_foreign_exchange_rate);
			StreamHelper.Save(stream, tester);
			StreamHelper.Save(stream, location);
			StreamHelper.Save(stream, channelCode);
			StreamHelper.Save(stream, gameId);
			StreamHelper.Save(stream, subGameId);
			StreamHelper.Save(stream, desc);

			// 옵션 필드들의 존재여부를 기록.
			byte optionalFlags_ = 0;
			
			// 존재여부를 기록하는 바이트 저장
			StreamHelper.Save(stream, optionalFlags_);
			// Save and SaveWithoutOptional differ only in the trailing count byte. GetLength
			// includes that byte, so it is one larger than the size written by
			// SaveWithoutOptional.
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, orderId);
			StreamHelper.Save(stream, productId);
			StreamHelper.Save(stream, currency);
			StreamHelper.Save(stream, amount);
			StreamHelper.Save(stream, payout_foreign_exchange_rate);
			StreamHelper.Save(stream, tester);
			StreamHelper.Save(stream, location);
			StreamHelper.Save(stream, channelCode);
			StreamHelper.Save(stream, gameId);
			StreamHelper.Save(stream, subGameId);
			StreamHelper.Save(stream, desc);
			return true;
		}

		/// <summary>
		/// Fields are filled in stream order. On a false return, the ones already read keep their
		/// new values and the later ones keep what they held before.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out orderId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out productId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out currency, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out amount, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out payout_foreign_exchange_rate, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out tester, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out location, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out channelCode, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out subGameId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out desc, bRequareByteOrder)) return false;

			byte optional_ = 0;
			// The number of optional fields to skip. Save always writes zero here, so a stream
			// from this class skips nothing.
			if (!StreamHelper.Load(stream, out optional_, bRequareByteOrder)) return false;

            // 정의되지 않은 옵션 필드들을 건너뛰기
            for (uint i = 0; i < optional_; ++i)
            {
                ushort optionalFieldHeader = 0;
                if (!StreamHelper.Load(stream, out optionalFieldHeader, bRequareByteOrder)) return false;

                // The low three bits choose the skip size. Header 0x0009 gives 0x09 & 7 = 1, so
                // two bytes are skipped. Types 0, 2 and 3 skip 1, 4 and 8 bytes.
                ushort optionalFieldType = (ushort)(optionalFieldHeader & 0x0007);

                {
                    if (optionalFieldType == 0)
                        StreamHelper.Skip(stream, sizeof(byte));
                    else if (optionalFieldType == 1)
                        StreamHelper.Skip(stream, sizeof(short));
                    else if (optionalFieldType == 2)
                        StreamHelper.Skip(stream, sizeof(Int32));
                    else if (optionalFieldType == 3)
                        StreamHelper.Skip(stream, sizeof(Int64));
                    else if (optionalFieldType == 4)
                    {
                        // For type 4, a 4-byte length comes first and that many bytes follow. The
                        // length is read and then those bytes are skipped.
                        int blobSize = 0;
                        if (!StreamHelper.Load(stream, out blobSize, bRequareByteOrder)) return false;

                        StreamHelper.Skip(stream, blobSize);
                    }
                }
            }

            return true;
		}

		/// <summary>
		/// Reads no trailing count byte. On a stream from Save, that byte would remain unread after
		/// desc.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out orderId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out productId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out currency, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out amount, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out payout_foreign_exchange_rate, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out tester, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out location, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out channelCode, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out subGameId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out desc, bRequareByteOrder)) return false;

			return true;
		}

		// JSON으로 변환하여 문자열을 돌려준다.
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root)) return "{}";
			return Json_root.ToString();
		}

		/// <summary>
		/// String fields become JSON string values, and the doubles and ints become numeric values.
		/// Each key is the field's own name, including payout_foreign_exchange_rate.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonStringValue("orderId", orderId));
			Json_root.Add(new JsonStringValue("productId", productId));
			Json_root.Add(new JsonStringValue("currency", currency));
			Json_root.Add(new JsonNumericValue("amount", amount));
			Json_root.Add(new JsonNumericValue("payout_foreign_exchange_rate", payout_foreign_exchange_rate));
			Json_root.Add(new JsonNumericValue("tester", tester));
			Json_root.Add(new JsonStringValue("location", location));
			Json_root.Add(new JsonNumericValue("channelCode", channelCode));
			Json_root.Add(new JsonStringValue("gameId", gameId));
			Json_root.Add(new JsonStringValue("subGameId", subGameId));
			Json_root.Add(new JsonStringValue("desc", desc));

			return true;
		}
	};
}
