/*
 * Carries a sequence number, a UserKey and a productId string, and handles them in binary and JSON
 * form. The binary order is seqKey, userKey, productId. Save and Load then add one count byte for
 * optional parameters, which Save always writes as 0 and Load uses to skip unknown tagged entries.
 * SaveWithoutOptional and LoadWithoutOptional omit that byte, so writer and reader must agree on
 * which pair they call.
 */
using Telsavex.Quatano.Odin.UserManager;


// This file is encoded by UTF-8 MODIFIED
// ESS::CALVOBEX::CasinoStar::PurchaseJallezaProduct_Req

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class PurchaseJallezaProduct_Req : IDarMsg
	{
		public static uint msgid_ = 2977824009;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::PurchaseJallezaProduct_Req";
		public uint seqKey;
		public UserKey userKey = new UserKey();
		/// <summary>
		/// Init and Clear set it to an empty string, so a fresh or cleared message measures and
		/// saves a zero-length id.
		/// </summary>
		public string productId;

		// Constructor
		public PurchaseJallezaProduct_Req()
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
			// seqKey and productId are the only fields without an initializer, and the constructor
			// relies on this call to set them.
			seqKey = 0;
			productId = string.Empty;
		}

		// Clear
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			productId = string.Empty;
		}

		// Create New Instance
		public IDarMsg NewInstance()
		{
			return new PurchaseJallezaProduct_Req();
		}

		// GetLength
		public int GetLength()
		{
			// productId is counted as a 4-byte length plus its bytes under
			// StreamHelper.defaultEncoder_. For example, an id that encodes to 5 bytes, with
			// userKey length U, gives 4 + U + 4 + 5 + 1 = U + 14.
			int len = 0;

			// seqKey
			len += sizeof(uint);

			// userKey
			len += userKey.GetLength();

			// productId
			len += sizeof(uint) + StreamHelper.defaultEncoder_.GetByteCount(productId);

			// Optional Parameter Count
			++len;



			return len;
		}

		// Save
		public bool Save(System.IO.BinaryWriter stream)
		{
			// seqKey
			StreamHelper.Save(stream, seqKey);


			// userKey
			if (!userKey.Save(stream)) {
				return false;
			}


			// productId
			StreamHelper.Save(stream, productId);



			// Optional Parameter Count
			byte optCount_ = 0;
			// The count byte comes after productId and is always 0, so the reader skips nothing.
			StreamHelper.Save(stream, optCount_);


			return true;
		}

		// SaveWithoutOptional
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// seqKey
			StreamHelper.Save(stream, seqKey);


			// userKey
			if (!userKey.Save(stream)) {
				return false;
			}


			// productId
			StreamHelper.Save(stream, productId);



			return true;
		}

		// Load
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// seqKey
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
				// Returns false at the first failed read. Fields read before it, such as seqKey,
				// keep their new values.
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



			// Optional Parameter Count
			byte optCount_ = 0;
			if (!StreamHelper.Load(stream, out optCount_, bRequareByteOrder)) {
				return false;
			}

			// Each entry's ushort tag is masked with 0x07. The results 0 to 3 skip 1, 2, 4 or 8
			// bytes, and 4 reads an int size and skips that many, so tag 0x0014 reads a size n and
			// skips n bytes. Results 5 to 7 skip nothing more.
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


			// userKey
			if (!userKey.Load(stream, bRequareByteOrder)) {
				return false;
			}


			// productId
			if (!StreamHelper.Load(stream, out productId, bRequareByteOrder)) {
				return false;
			}



			return true;
		}

		// ToStringTest
		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection json = new System.Net.Json.JsonObjectCollection();
			// Any nested JSON failure turns the whole result into the text {}.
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


			// userKey			
			System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
			// seqKey has already been added as a long. The userKey collection is attached only
			// after it fills without failure, and productId follows as a JSON string.
			if (!userKey.SaveJSON(Json_userKey)) {
				return false;
			}
			Json_root.Add(Json_userKey);


			// productId
			Json_root.Add(new System.Net.Json.JsonStringValue("productId", productId));



			return true;
		}
	}
}
