/*
 * Carries a sequence number, a UserKey and a DealerInfo, with the same binary and JSON handling as
 * the other messages in this namespace. The binary layout is seqKey as a fixed 4-byte value, then
 * the two nested objects. Save and Load then add one optional-parameter count byte, which Save
 * always writes as 0 and Load uses to skip unknown trailing entries. SaveWithoutOptional and
 * LoadWithoutOptional leave that byte out, so both ends must pick the same pair. ToString goes
 * through SaveJSON.
 */
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.Odin.HostManager;


// This file is encoded by UTF-8 MODIFIED
// ESS::CALVOBEX::CasinoStar::PurchaseDealer_Req

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class PurchaseDealer_Req : IDarMsg
	{
		public static uint msgid_ = 4117096866;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::PurchaseDealer_Req";
		/// <summary>
		/// Written first and read first, so a reader sees it before any nested object. The code
		/// here only copies it and resets it to 0.
		/// </summary>
		public uint seqKey;
		public UserKey userKey = new UserKey();
		public DealerInfo dealerInfo = new DealerInfo();

		// Constructor
		public PurchaseDealer_Req()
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
			// Only seqKey needs a value here because the nested objects come from field
			// initializers. Clear resets those as well.
			seqKey = 0;
		}

		// Clear
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			dealerInfo.Clear();
		}

		// Create New Instance
		public IDarMsg NewInstance()
		{
			return new PurchaseDealer_Req();
		}

		// GetLength
		public int GetLength()
		{
			// The total is 4 for seqKey, plus userKey.GetLength(), plus dealerInfo.GetLength(),
			// plus 1 for the count byte. For example, with nested lengths 10 and 20 this gives 35,
			// while SaveWithoutOptional writes 34.
			int len = 0;

			// seqKey
			len += sizeof(uint);

			// userKey
			len += userKey.GetLength();

			// dealerInfo
			len += dealerInfo.GetLength();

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


			// dealerInfo
			if (!dealerInfo.Save(stream)) {
				return false;
			}



			// Optional Parameter Count
			byte optCount_ = 0;
			// A zero count tells Load on the other side that no optional entries follow.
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


			// dealerInfo
			if (!dealerInfo.Save(stream)) {
				return false;
			}



			return true;
		}

		// Load
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// seqKey
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
				// Each step returns false on the first failure, and fields read before that point
				// keep their new values.
				return false;
			}


			// userKey
			if (!userKey.Load(stream, bRequareByteOrder)) {
				return false;
			}


			// dealerInfo
			if (!dealerInfo.Load(stream, bRequareByteOrder)) {
				return false;
			}



			// Optional Parameter Count
			byte optCount_ = 0;
			if (!StreamHelper.Load(stream, out optCount_, bRequareByteOrder)) {
				return false;
			}

			// The low three bits of each tag select the skip width: 1, 2, 4 or 8 bytes for 0 to 3,
			// or an int-prefixed length for 4, so tag 0x000C reads a length n and skips n bytes.
			// Values 5 to 7 skip nothing beyond the tag.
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


			// dealerInfo
			if (!dealerInfo.Load(stream, bRequareByteOrder)) {
				return false;
			}



			return true;
		}

		// ToStringTest
		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection json = new System.Net.Json.JsonObjectCollection();
			// A failed nested SaveJSON makes this return the text {} instead of a partial object.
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
			// seqKey has already been added as a long, which holds any uint. Each nested
			// collection is attached to the root only after it has filled itself.
			if (!userKey.SaveJSON(Json_userKey)) {
				return false;
			}
			Json_root.Add(Json_userKey);


			// dealerInfo			
			System.Net.Json.JsonObjectCollection Json_dealerInfo = new System.Net.Json.JsonObjectCollection("dealerInfo");
			if (!dealerInfo.SaveJSON(Json_dealerInfo)) {
				return false;
			}
			Json_root.Add(Json_dealerInfo);



			return true;
		}
	}
}
