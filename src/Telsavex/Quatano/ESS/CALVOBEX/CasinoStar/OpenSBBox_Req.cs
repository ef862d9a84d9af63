/*
 * Carries a request made of a sequence number, a user key, a box type and a key item number, and
 * converts it to and from a binary stream and JSON. Save and Load handle the fields in one fixed
 * order and end with a one-byte count of optional trailer entries. SaveWithoutOptional and
 * LoadWithoutOptional use the same order but leave that byte out, so a stream must be read by the
 * pair that matches the writer. GetLength predicts how many bytes Save writes, and ToString builds
 * its text through SaveJSON.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar {
	public class OpenSBBox_Req : IDarMsg {
		public static UInt32 msgid_ = 1459193370;
		public static string msgname_ = @"ESS::CALVOBEX::CasinoStar::OpenSBBox_Req";
		public UInt32 seqKey;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public Int32 boxType;
		public Int64 keyItemUniqueNo;
		public OpenSBBox_Req() {
			Init();
		}
		public UInt32 GetMessageId() {
			return msgid_;
		}
		public string GetMessageName() {
			return msgname_;
		}
		/// <summary>
		/// Resets only the scalar fields, because userKey was just built by its field initializer;
		/// Clear also resets userKey so an existing instance can be reused.
		/// </summary>
		public void Init() {
			seqKey = 0;
			boxType = 0;
			keyItemUniqueNo = 0;
		}
		public void Clear() {
			seqKey = 0;
			userKey.Clear();
			boxType = 0;
			keyItemUniqueNo = 0;
		}
		public IDarMsg NewInstance() {
            return new OpenSBBox_Req();
		}
		/// <summary>
		/// Adds the widths in the order Save writes them: 4 for seqKey, userKey's own length, 4 for
		/// boxType, 8 for keyItemUniqueNo and 1 for the trailer count. The total is 17 plus
		/// userKey's length.
		/// </summary>
		public Int32 GetLength() {
			Int32 length = 0;
			length += 4;
			length += userKey.GetLength();
			length += 4;
			length += 8;
			length += 1;
			return length;
		}
		/// <summary>
		/// Returns false only when userKey fails to save, and any bytes written before that point
		/// stay in the stream.
		/// </summary>
		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			if(userKey.Save(stream) == false)
				return false;
			StreamHelper.Save(stream, boxType);
			StreamHelper.Save(stream, keyItemUniqueNo);
			// The trailer count is always written as zero, so Load finds no optional entries here
			// to skip.
			Byte optionalPadding = 0;
			StreamHelper.Save(stream, optionalPadding);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			if(userKey.Save(stream) == false)
				return false;
			StreamHelper.Save(stream, boxType);
			StreamHelper.Save(stream, keyItemUniqueNo);
			return true;
		}
		/// <summary>
		/// Any failed read returns false at once, and the fields read before it keep their new
		/// values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if(false == userKey.Load(stream, bRequareByteOrder))
				return false;
			if(false == StreamHelper.Load(stream, out boxType, bRequareByteOrder))
				return false;
			if(false == StreamHelper.Load(stream, out keyItemUniqueNo, bRequareByteOrder))
				return false;
			Byte optionalPadding = 0;
			if(false == StreamHelper.Load(stream, out optionalPadding, bRequareByteOrder))
				return false;
			// Each trailer entry begins with a UInt16 header whose low three bits give the payload
			// width. Values 0 to 3 skip 1, 2, 4 or 8 bytes, 4 reads an Int32 length and skips that
			// many bytes, and any other value consumes only the header. For example, header 0x000A
			// masks to 2, so 4 bytes are skipped.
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
			if(false == userKey.Load(stream, bRequareByteOrder))
				return false;
			if(false == StreamHelper.Load(stream, out boxType, bRequareByteOrder))
				return false;
			if(false == StreamHelper.Load(stream, out keyItemUniqueNo, bRequareByteOrder))
				return false;
			return true;
		}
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
			Json_root.Add(new JsonNumericValue("boxType", boxType));
			// The 64-bit item number is written as its decimal text, not as a JSON number.
			Json_root.Add(new JsonStringValue("keyItemUniqueNo", keyItemUniqueNo.ToString()));
			return true;
		}
	}
}
