/*
 * Carries a response made of a sequence number, an error code, a user key and a nested result
 * object, and converts it to and from a binary stream and JSON. Save and Load handle seqKey,
 * errorCode, userKey and result in that order, then a one-byte trailer count; the WithoutOptional
 * pair stop after result. Load reads and steps past any optional entries the trailer announces
 * without keeping them. ToString builds its text through SaveJSON, which nests the user key and
 * the result as named child objects.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar {
	public class OpenSBSafe_Res : IDarMsg {
		public static UInt32 msgid_ = 1377703131;
		public static string msgname_ = @"ESS::CALVOBEX::CasinoStar::OpenSBSafe_Res";
		public UInt32 seqKey;
		public UInt32 errorCode;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		/// <summary>
		/// Built here, so Clear, Load and SaveJSON can call into it right away.
		/// </summary>
		public Telsavex.Quatano.CALVOBEX.CasinoStar.OpenSBSafeResult result = new Telsavex.Quatano.CALVOBEX.CasinoStar.OpenSBSafeResult();
		public OpenSBSafe_Res() {
			Init();
		}
		public UInt32 GetMessageId() {
			return msgid_;
		}
		public string GetMessageName() {
			return msgname_;
		}
		public void Init() {
			seqKey = 0;
			errorCode = 0;
		}
		/// <summary>
		/// Unlike Init, this also resets both nested objects, which is what makes reusing an
		/// instance between loads leave no stale values.
		/// </summary>
		public void Clear() {
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			result.Clear();
		}
		public IDarMsg NewInstance() {
            return new OpenSBSafe_Res();
		}
		/// <summary>
		/// The fixed widths are 4 for seqKey, 4 for errorCode and 1 for the trailer. The nested
		/// objects add their own lengths, so an empty trailer gives 9 plus the userKey and result
		/// lengths.
		/// </summary>
		public Int32 GetLength() {
			Int32 length = 0;
			length += 4;
			length += 4;
			length += userKey.GetLength();
			length += result.GetLength();
			length += 1;
			return length;
		}
		/// <summary>
		/// Returns false if either nested object fails to save. In that case errorCode and anything
		/// already written remain in the stream.
		/// </summary>
		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if(userKey.Save(stream) == false)
				return false;
			if(result.Save(stream) == false)
				return false;
			// The count is always zero, so readers of Save's output take one byte and skip no
			// entries.
			Byte optionalPadding = 0;
			StreamHelper.Save(stream, optionalPadding);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if(userKey.Save(stream) == false)
				return false;
			if(result.Save(stream) == false)
				return false;
			return true;
		}
		/// <summary>
		/// Fails on the first unreadable field, in the order seqKey, errorCode, userKey, result,
		/// then the trailer count.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if(false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
				return false;
			if(false == userKey.Load(stream, bRequareByteOrder))
				return false;
			if(false == result.Load(stream, bRequareByteOrder))
				return false;
			Byte optionalPadding = 0;
			if(false == StreamHelper.Load(stream, out optionalPadding, bRequareByteOrder))
				return false;
			// Each entry's UInt16 header is masked with 0x7. For example, 0x0009 gives 1, so 2
			// bytes are skipped; 4 means an Int32 length followed by that many bytes, and any
			// value from 5 to 7 consumes only the header.
			for(UInt32 i = 0; i < optionalPadding; ++i) {
				UInt16 followedLength = 0;
				if(false == StreamHelper.Load(stream, out followedLength, bRequareByteOrder))
					return false;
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
		/// Mirrors SaveWithoutOptional and reads no trailer byte, so it must not be used on a
		/// stream written by Save if more data follows.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if(false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
				return false;
			if(false == userKey.Load(stream, bRequareByteOrder))
				return false;
			if(false == result.Load(stream, bRequareByteOrder))
				return false;
			return true;
		}
		public override string ToString() {
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(SaveJSON(Json_root) == false)
				return "{}";
			return Json_root.ToString();
		}
		/// <summary>
		/// Numeric fields are widened to Int64. A failure in either nested SaveJSON returns false,
		/// which ToString turns into "{}".
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root) {
			Json_root.Add(new JsonNumericValue("seqKey", (Int64)seqKey));
			Json_root.Add(new JsonNumericValue("errorCode", (Int64)errorCode));
			{
				JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
				if(userKey.SaveJSON(Json_userKey) == false)
					return false;
				Json_root.Add(Json_userKey);
			}
			{
				JsonObjectCollection Json_result = new JsonObjectCollection("result");
				if(result.SaveJSON(Json_result) == false)
					return false;
				Json_root.Add(Json_result);
			}
			return true;
		}
	}
}
