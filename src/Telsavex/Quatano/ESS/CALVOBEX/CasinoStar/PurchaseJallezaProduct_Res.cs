/*
 * Holds seqKey, errorCode, a UserKey, a productId string and a PurchaseProductResult, and writes
 * them to binary streams and JSON. The binary order is seqKey, errorCode, userKey, productId,
 * result. Save and Load then add a trailing optional-parameter count byte, which Save always
 * writes as 0 and Load reads to skip unknown tagged entries. The WithoutOptional methods leave
 * that byte out, so both ends must use the same pair. ToString builds its text through SaveJSON.
 */
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.CALVOBEX.CasinoStar;


// This file is encoded by UTF-8 MODIFIED
// ESS::CALVOBEX::CasinoStar::PurchaseJallezaProduct_Res

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class PurchaseJallezaProduct_Res : IDarMsg
	{
		public static uint msgid_ = 1932888352;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::PurchaseJallezaProduct_Res";
		public uint seqKey;
		public uint errorCode;
		public UserKey userKey = new UserKey();
		public string productId;
		/// <summary>
		/// Created by its field initializer and emptied by Clear. It is not touched by Init.
		/// </summary>
		public PurchaseProductResult result = new PurchaseProductResult();

		// Constructor
		public PurchaseJallezaProduct_Res()
		{
			Init();
		}

		// GetMessageId
		public uint GetMessageId()
		{
			return msgid_;
		}

		// GetMessageName
		public string GetMessageName()
		{
			return msgname_;
		}

		// Initializer
		public void Init()
		{
			// Resets the three plain fields. productId becomes an empty string so that GetLength
			// and Save work on a fresh message.
			seqKey = 0;
			errorCode = 0;
			productId = string.Empty;
		}

		// Clear
		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			productId = string.Empty;
			result.Clear();
		}

		// Create New Instance
		public IDarMsg NewInstance()
		{
			return new PurchaseJallezaProduct_Res();
		}

		// GetLength
		public int GetLength()
		{
			// The total is 4 + 4 for seqKey and errorCode, then userKey, then 4 plus the encoded
			// byte count of productId, then result, then 1 for the count byte. For example, a
			// 3-byte id with nested lengths U and R gives U + R + 16.
			int len = 0;

			// seqKey
			len += sizeof(uint);

			// errorCode
			len += sizeof(uint);

			// userKey
			len += userKey.GetLength();

			// productId
			len += sizeof(uint) + StreamHelper.defaultEncoder_.GetByteCount(productId);

			// result
			len += result.GetLength();

			// Optional Parameter Count
			++len;



			return len;
		}

		// Save
		public bool Save(System.IO.BinaryWriter stream)
		{
			// seqKey
			StreamHelper.Save(stream, seqKey);


			// errorCode
			StreamHelper.Save(stream, errorCode);


			// userKey
			if (!userKey.Save(stream)) {
				return false;
			}


			// productId
			StreamHelper.Save(stream, productId);


			// result
			if (!result.Save(stream)) {
				return false;
			}



			// Optional Parameter Count
			byte optCount_ = 0;
			// Written as 0, so the receiving Load finds no optional entries to skip.
			StreamHelper.Save(stream, optCount_);


			return true;
		}

		// SaveWithoutOptional
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// seqKey
			StreamHelper.Save(stream, seqKey);


			// errorCode
			StreamHelper.Save(stream, errorCode);


			// userKey
			if (!userKey.Save(stream)) {
				return false;
			}


			// productId
			StreamHelper.Save(stream, productId);


			// result
			if (!result.Save(stream)) {
				return false;
			}



			return true;
		}

		// Load
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// seqKey
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
				// Returns false at the first failure, leaving the fields read so far with their
				// new values.
				return false;
			}


			// errorCode
			if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) {
				return false;
			}


			// userKey
			if (!userKey.Load(stream, bRequareByteOrder)) {
				return false;
			}


			// productId
			if (!StreamHelper.Load(stream, out productId, bRequareByteOrder)) {
				return false;
			}


			// result
			if (!result.Load(stream, bRequareByteOrder)) {
				return false;
			}



			// Optional Parameter Count
			byte optCount_ = 0;
			if (!StreamHelper.Load(stream, out optCount_, bRequareByteOrder)) {
				return false;
			}

			// For each entry, the low three bits of the ushort tag select the skip. Values 0 to 3
			// skip 1, 2, 4 or 8 bytes, and 4 reads an int size first. For example, tag 0x0010 has
			// low bits 0 and skips 1 byte, and values 5 to 7 skip nothing past the tag.
			for (uint cnt = 0; cnt < optCount_; ++cnt) {
				ushort optTag_ = 0;
				if (!StreamHelper.Load(stream, out optTag_, bRequareByteOrder)) {
					return false;
				}


				ushort optType_ = (ushort)(optTag_ & 0x07);
				if (optType_ == 0) {
					StreamHelper.Skip(stream, 1);
				} else if (optType_ == 1) {
					StreamHelper.Skip(stream, 2);
				} else if (optType_ == 2) {
					StreamHelper.Skip(stream, 4);
				} else if (optType_ == 3) {
					StreamHelper.Skip(stream, 8);
				} else if (optType_ == 4) {
					int optSize = 0;
					if (!StreamHelper.Load(stream, out optSize, bRequareByteOrder)) {
						return false;
					}
					StreamHelper.Skip(stream, optSize);
				}
			}



			return true;
		}

		// LoadWithoutOptional
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// seqKey
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
				return false;
			}


			// errorCode
			if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) {
				return false;
			}


			// userKey
			if (!userKey.Load(stream, bRequareByteOrder)) {
				return false;
			}


			// productId
			if (!StreamHelper.Load(stream, out productId, bRequareByteOrder)) {
				return false;
			}


			// result
			if (!result.Load(stream, bRequareByteOrder)) {
				return false;
			}



			return true;
		}

		// ToStringTest
		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection json = new System.Net.Json.JsonObjectCollection();
			// If any nested SaveJSON fails, the caller gets the text {} instead of a partial
			// object.
			if (!SaveJSON(json)) {
				return "{}";
			}
			return json.ToString();
		}

		// SaveJSON
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			// seqKey
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (long)seqKey));


			// errorCode
			Json_root.Add(new System.Net.Json.JsonNumericValue("errorCode", (long)errorCode));


			// userKey			
			System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
			// seqKey and errorCode were added above as longs, which fit every uint. Nested
			// collections are added only after they fill successfully, and productId is written as
			// a JSON string between them.
			if (!userKey.SaveJSON(Json_userKey)) {
				return false;
			}
			Json_root.Add(Json_userKey);


			// productId
			Json_root.Add(new System.Net.Json.JsonStringValue("productId", productId));


			// result			
			System.Net.Json.JsonObjectCollection Json_result = new System.Net.Json.JsonObjectCollection("result");
			if (!result.SaveJSON(Json_result)) {
				return false;
			}
			Json_root.Add(Json_result);



			return true;
		}
	}
}
