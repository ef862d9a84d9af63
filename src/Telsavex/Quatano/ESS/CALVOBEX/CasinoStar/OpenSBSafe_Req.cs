/*
 * Carries a request made of only a sequence number and a user key, and converts it to and from a
 * binary stream and JSON. Save and Load write or read seqKey, then userKey, then a one-byte
 * optional-field trailer. The WithoutOptional pair stop after userKey.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar {
	public class OpenSBSafe_Req : IDarMsg {
		public static UInt32 msgid_ = 944430652;
		public static string msgname_ = @"ESS::CALVOBEX::CasinoStar::OpenSBSafe_Req";
		public UInt32 seqKey;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public OpenSBSafe_Req() {
			Init();
		}
		public UInt32 GetMessageId() {
			return msgid_;
		}
		public string GetMessageName() {
			return msgname_;
		}
		/// <summary>
		/// Sets only seqKey, because userKey is created by its field initializer; Clear also resets
		/// userKey.
		/// </summary>
		public void Init() {
			seqKey = 0;
		}
		public void Clear() {
			seqKey = 0;
			userKey.Clear();
		}
		public IDarMsg NewInstance() {
            return new OpenSBSafe_Req();
		}
		/// <summary>
		/// The length is 4 for seqKey, plus userKey's own length, plus 1 for the trailer count, so
		/// 5 plus whatever userKey reports.
		/// </summary>
		public Int32 GetLength() {
			Int32 length = 0;
			length += 4;
			length += userKey.GetLength();
			length += 1;
			return length;
		}
		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			if(userKey.Save(stream) == false)
				return false;
			// The trailer count is always zero, so nothing follows it.
			Byte optionalPadding = 0;
			StreamHelper.Save(stream, optionalPadding);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			if(userKey.Save(stream) == false)
				return false;
			return true;
		}
		/// <summary>
		/// Returns false as soon as seqKey, userKey, the trailer count, an entry header or an
		/// entry's array length cannot be read.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if(false == userKey.Load(stream, bRequareByteOrder))
				return false;
			Byte optionalPadding = 0;
			if(false == StreamHelper.Load(stream, out optionalPadding, bRequareByteOrder))
				return false;
			for(UInt32 i = 0; i < optionalPadding; ++i) {
				UInt16 followedLength = 0;
				if(false == StreamHelper.Load(stream, out followedLength, bRequareByteOrder))
					return false;
				// Only the low three bits of the header decide the skip. With followedLength
				// 0x0013, 0x13 & 7 is 3, so 8 bytes are skipped; type 4 reads an Int32 length
				// first and skips that many bytes.
				UInt16 lengthType = (UInt16)(followedLength & 0x7);
				if(0 == lengthType) {
					StreamHelper.Skip(stream, 1);
				}
				else if(1 == lengthType) {
					StreamHelper.Skip(stream, 2);
				}
				else if(2 == lengthType) {
					StreamHelper.Skip(stream, 4);
				}
				else if(3 == lengthType) {
					StreamHelper.Skip(stream, 8);
				}
				else if(4 == lengthType) {
					Int32 arrayLength = 0;
					if(false == StreamHelper.Load(stream, out arrayLength, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, arrayLength);
				}
			}
			return true;
		}
		/// <summary>
		/// Reads exactly what SaveWithoutOptional writes and nothing after userKey.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if(false == userKey.Load(stream, bRequareByteOrder))
				return false;
			return true;
		}
		/// <summary>
		/// Returns "{}" when userKey cannot produce its JSON.
		/// </summary>
		public override string ToString() {
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(SaveJSON(Json_root) == false)
				return "{}";
			return Json_root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root) {
			Json_root.Add(new JsonNumericValue("seqKey", (Int64)seqKey));
			{
				JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
				if(userKey.SaveJSON(Json_userKey) == false)
					return false;
				Json_root.Add(Json_userKey);
			}
			return true;
		}
	}
}
