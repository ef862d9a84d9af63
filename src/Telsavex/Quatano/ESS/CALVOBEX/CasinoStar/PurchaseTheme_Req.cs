/*
 * Carries a sequence number, a UserKey and a ThemeInfo, with binary and JSON handling. The binary
 * order is seqKey as a fixed 4-byte value, then userKey, then themeInfo. Save and Load add one
 * count byte for optional parameters, which Save always writes as 0 and Load reads to skip any
 * unknown tagged entries. SaveWithoutOptional and LoadWithoutOptional drop that byte, so a sender
 * and a receiver must use matching methods.
 */
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.CALVOBEX.CasinoStar;


// This file is encoded by UTF-8 MODIFIED
// ESS::CALVOBEX::CasinoStar::PurchaseTheme_Req

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class PurchaseTheme_Req : IDarMsg
	{
		public static uint msgid_ = 3263502959;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::PurchaseTheme_Req";
		public uint seqKey;
		public UserKey userKey = new UserKey();
		public ThemeInfo themeInfo = new ThemeInfo();

		// Constructor
		public PurchaseTheme_Req()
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
			// Only seqKey is set here. The nested objects come from field initializers and are
			// reset by Clear instead.
			seqKey = 0;
		}

		// Clear
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			themeInfo.Clear();
		}

		// Create New Instance
		public IDarMsg NewInstance()
		{
			return new PurchaseTheme_Req();
		}

		// GetLength
		public int GetLength()
		{
			// The total is 4 for seqKey, plus userKey.GetLength(), plus themeInfo.GetLength(),
			// plus 1 for the count byte. For example, nested lengths of 12 and 8 give 25, while
			// SaveWithoutOptional writes 24.
			int len = 0;

			// seqKey
			len += sizeof(uint);

			// userKey
			len += userKey.GetLength();

			// themeInfo
			len += themeInfo.GetLength();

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


			// themeInfo
			if (!themeInfo.Save(stream)) {
				// Stops before the count byte if themeInfo cannot be written, so the stream holds
				// only part of the message.
				return false;
			}



			// Optional Parameter Count
			byte optCount_ = 0;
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


			// themeInfo
			if (!themeInfo.Save(stream)) {
				return false;
			}



			return true;
		}

		// Load
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// seqKey
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
				// Returns false on the first failed read. Fields loaded before it keep their new
				// values.
				return false;
			}


			// userKey
			if (!userKey.Load(stream, bRequareByteOrder)) {
				return false;
			}


			// themeInfo
			if (!themeInfo.Load(stream, bRequareByteOrder)) {
				return false;
			}



			// Optional Parameter Count
			byte optCount_ = 0;
			if (!StreamHelper.Load(stream, out optCount_, bRequareByteOrder)) {
				return false;
			}

			// Each tag's low three bits select 1, 2, 4 or 8 bytes for 0 to 3, or an int-prefixed
			// length for 4. For example, tag 0x000A has low bits 2 and skips 4 bytes, and values 5
			// to 7 skip nothing more.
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


			// themeInfo
			if (!themeInfo.Load(stream, bRequareByteOrder)) {
				return false;
			}



			return true;
		}

		// ToStringTest
		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection json = new System.Net.Json.JsonObjectCollection();
			// A nested JSON failure gives the text {} instead of a partial object.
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
			// seqKey has already been added as a long. Each nested collection is attached to the
			// root only after its own SaveJSON succeeds.
			if (!userKey.SaveJSON(Json_userKey)) {
				return false;
			}
			Json_root.Add(Json_userKey);


			// themeInfo			
			System.Net.Json.JsonObjectCollection Json_themeInfo = new System.Net.Json.JsonObjectCollection("themeInfo");
			if (!themeInfo.SaveJSON(Json_themeInfo)) {
				return false;
			}
			Json_root.Add(Json_themeInfo);



			return true;
		}
	}
}
