/*
 * Carries a response made of a sequence number, an error code, a user key and a nested result
 * object, and converts it to and from a binary stream and JSON. Every path uses the same field
 * order: seqKey, errorCode, userKey, then result. Save adds a one-byte trailer count, which Load
 * reads before stepping over any optional entries it announces; the WithoutOptional pair leave
 * that byte out. The nested userKey and result write their own bytes and JSON, and a failure in
 * either makes the outer call return false.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar {
	public class OpenSBBox_Res : IDarMsg {
		public static UInt32 msgid_ = 1116617702;
		public static string msgname_ = @"ESS::CALVOBEX::CasinoStar::OpenSBBox_Res";
		public UInt32 seqKey;
		public UInt32 errorCode;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public Telsavex.Quatano.CALVOBEX.CasinoStar.OpenSBBoxResult result = new Telsavex.Quatano.CALVOBEX.CasinoStar.OpenSBBoxResult();
		public OpenSBBox_Res() {
			Init();
		}
		public UInt32 GetMessageId() {
			return msgid_;
		}
		public string GetMessageName() {
			return msgname_;
		}
		/// <summary>
		/// Leaves userKey and result as their field initializers built them. Clear resets both
		/// nested objects so that a reused instance keeps nothing from its previous load.
		/// </summary>
		public void Init() {
			seqKey = 0;
			errorCode = 0;
		}
		public void Clear() {
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			result.Clear();
		}
		public IDarMsg NewInstance() {
            return new OpenSBBox_Res();
		}
		/// <summary>
		/// The fixed part is 9 bytes: 4 for seqKey, 4 for errorCode and 1 for the trailer count.
		/// The lengths reported by userKey and result are added to that, and SaveWithoutOptional
		/// writes one byte fewer than this total.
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
		/// errorCode is written right after seqKey and ahead of both nested objects, so a reader
		/// must take it in that position.
		/// </summary>
		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if(userKey.Save(stream) == false)
				return false;
			if(result.Save(stream) == false)
				return false;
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
		/// Must read in the same order Save writes. The trailer byte is required here, so a stream
		/// written by SaveWithoutOptional has to go through LoadWithoutOptional instead.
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
			// Optional entries are skipped, not stored. The low three bits of each UInt16 header
			// select 1, 2, 4 or 8 bytes for values 0 to 3, or, for 4, an Int32 length followed by
			// that many bytes. For example, header 0x0004 followed by length 6 skips 6 more bytes.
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
		/// <summary>
		/// If either nested SaveJSON fails, the partly filled root is dropped and "{}" is returned.
		/// </summary>
		public override string ToString() {
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(SaveJSON(Json_root) == false)
				return "{}";
			return Json_root.ToString();
		}
		/// <summary>
		/// seqKey and errorCode are widened to Int64 and added as numbers. The nested objects
		/// become child collections named "userKey" and "result".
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
