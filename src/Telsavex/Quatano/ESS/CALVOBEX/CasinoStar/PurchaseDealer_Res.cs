/*
 * Pairs a request-style payload of seqKey, UserKey and DealerInfo with a 4-byte errorCode, and
 * moves it through binary streams and JSON. The binary order is seqKey, errorCode, userKey,
 * dealerInfo. Save and Load then add a trailing optional-parameter count byte. Save always writes
 * that byte as 0, and Load reads it to skip any tagged entries a sender appended. The
 * WithoutOptional methods drop that byte, so both ends must use the matching pair. ToString and
 * SaveJSON emit the same fields in the same order as named JSON members.
 */
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.Odin.HostManager;


// This file is encoded by UTF-8 MODIFIED
// ESS::CALVOBEX::CasinoStar::PurchaseDealer_Res

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class PurchaseDealer_Res : IDarMsg
	{
		public static uint msgid_ = 2668047466;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::PurchaseDealer_Res";
		public uint seqKey;
		/// <summary>
		/// Stored as a plain 4-byte unsigned value between seqKey and userKey. No value is
		/// interpreted anywhere in the code here.
		/// </summary>
		public uint errorCode;
		public UserKey userKey = new UserKey();
		public DealerInfo dealerInfo = new DealerInfo();

		// Constructor
		public PurchaseDealer_Res()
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
			// Only the two scalars are reset because the nested objects already exist from their
			// field initializers. Clear also clears those.
			seqKey = 0;
			errorCode = 0;
		}

		// Clear
		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			dealerInfo.Clear();
		}

		// Create New Instance
		public IDarMsg NewInstance()
		{
			return new PurchaseDealer_Res();
		}

		// GetLength
		public int GetLength()
		{
			// The total is 4 + 4 for the two uints, plus the nested lengths, plus 1 for the count
			// byte. For example, nested lengths of 10 and 20 give 39 bytes from Save and 38 from
			// SaveWithoutOptional.
			int len = 0;

			// seqKey
			len += sizeof(uint);

			// errorCode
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


			// errorCode
			StreamHelper.Save(stream, errorCode);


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
			// Always 0 here, so a Load on the other side reads no tagged entries from this
			// message.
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
				// Loading stops at the first failure. Anything already read, such as seqKey when
				// errorCode fails, stays in the fields.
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


			// dealerInfo
			if (!dealerInfo.Load(stream, bRequareByteOrder)) {
				return false;
			}



			// Optional Parameter Count
			byte optCount_ = 0;
			if (!StreamHelper.Load(stream, out optCount_, bRequareByteOrder)) {
				return false;
			}

			// For every counted entry, a ushort tag is read and its low three bits pick a skip of
			// 1, 2, 4 or 8 bytes for values 0 to 3. For value 4, an int length is read and that
			// many bytes are skipped. For example, tag 0x0011 has low bits 1 and skips 2 bytes,
			// and values 5 to 7 skip nothing further.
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
			// Returns the text {} when any nested SaveJSON reports failure.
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
			// seqKey and errorCode were added above as longs, so every uint value is shown
			// unchanged. Nested objects are attached only after they serialize without failure.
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
