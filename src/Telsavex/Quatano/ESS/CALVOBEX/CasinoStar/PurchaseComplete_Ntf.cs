/*
 * Wraps a UserKey and a PurchaseCompleteInfo into one message that can be written to or read from
 * a binary stream, or dumped as JSON. Save writes userKey, then result, then one count byte for
 * optional parameters, and that byte is always 0. Load reads the fields in the same order, then
 * skips any optional entries the sender added. The WithoutOptional pair handles the same two
 * fields with no count byte, so the writer and the reader must use the same pair.
 */
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.CALVOBEX.CasinoStar;


// This file is encoded by UTF-8 MODIFIED
// ESS::CALVOBEX::CasinoStar::PurchaseComplete_Ntf

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class PurchaseComplete_Ntf : IDarMsg
	{
		/// <summary>
		/// Shared by all instances. GetMessageId returns it so a receiver can match incoming bytes
		/// to this type.
		/// </summary>
		public static uint msgid_ = 3192625742;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::PurchaseComplete_Ntf";
		public UserKey userKey = new UserKey();
		public PurchaseCompleteInfo result = new PurchaseCompleteInfo();

		// Constructor
		public PurchaseComplete_Ntf()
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
		}

		// Clear
		public void Clear()
		{
			// Init has nothing to reset here, so Clear is the only member that empties the nested
			// objects, which are created once by the field initializers.
			userKey.Clear();
			result.Clear();
		}

		// Create New Instance
		public IDarMsg NewInstance()
		{
			return new PurchaseComplete_Ntf();
		}

		// GetLength
		public int GetLength()
		{
			// The total counts the trailing count byte, so it matches the size Save writes and is
			// one byte more than SaveWithoutOptional writes.
			int len = 0;

			// userKey
			len += userKey.GetLength();

			// result
			len += result.GetLength();

			// Optional Parameter Count
			++len;



			return len;
		}

		// Save
		public bool Save(System.IO.BinaryWriter stream)
		{
			// userKey
			if (!userKey.Save(stream)) {
				return false;
			}


			// result
			if (!result.Save(stream)) {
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
			// userKey
			if (!userKey.Save(stream)) {
				return false;
			}


			// result
			if (!result.Save(stream)) {
				return false;
			}



			return true;
		}

		// Load
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// userKey
			if (!userKey.Load(stream, bRequareByteOrder)) {
				// A failure returns at once, and any field loaded before it keeps its new value,
				// so a false result can leave the message half filled.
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

			// Each entry starts with a 16-bit tag whose low three bits choose how much to skip.
			// Values 0, 1, 2 and 3 skip 1, 2, 4 and 8 bytes. Value 4 reads an int length and skips
			// that many bytes. Values 5 to 7 skip nothing past the tag. For example, tag 0x0013
			// has low bits 3 and skips 8 bytes.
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
			// userKey
			if (!userKey.Load(stream, bRequareByteOrder)) {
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
			// If either nested SaveJSON fails, the partly built collection is dropped and the
			// literal text {} is returned.
			if (!SaveJSON(json)) {
				return "{}";
			}
			return json.ToString();
		}

		// SaveJSON
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			// userKey			
			System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(Json_userKey)) {
				return false;
			}
			Json_root.Add(Json_userKey);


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
