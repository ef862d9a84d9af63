/*
 * Converts a reply holding two unsigned 32-bit values to and from a binary stream through
 * StreamHelper, and to JSON for ToString. Save writes seqKey, then errorcode, then an
 * optional-member count that is always zero. Load reads the same three items in that order and
 * then steps over any optional entries the sender appended. GetLength has to stay in step with
 * Save. The WithoutOptional pair leaves out the count byte, so a writer and its reader must use
 * the same pair.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar {
	public class SitdownTable_Res : IDarMsg {
		public uint	seqKey;
		public uint	errorcode;
		/// <summary>
		/// GetMessageId returns this value as the type tag; because the field is static and
		/// writable, assigning it changes the id for every instance.
		/// </summary>
		public static uint	msgid_ = 1724569484;
		public static string msgname_ = "CALVOBEX::CasinoStar::SitdownTable_Res";
		public SitdownTable_Res() { Init(); }
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		public void Init() {
			seqKey = 0;
			errorcode = 0;
		}
		public void Clear() {
			seqKey = 0;
			errorcode = 0;
		}
		public IDarMsg NewInstance() { return new SitdownTable_Res(); }
		/// <summary>
		/// Adds up exactly the bytes Save writes: 4 + 4 + 1 = 9, the same for every instance
		/// because no member varies in length.
		/// </summary>
		public int GetLength() {
			int nLength = 0;
			nLength += 4; // seqKey
			nLength += 4; // errorcode
			nLength += 1; // optional parameter's count
			return nLength;
		}
		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}
		/// <summary>
		/// Writes one byte fewer than GetLength reports, so its output can only be read back with
		/// LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			return true;
		}
		/// <summary>
		/// Returns false at the first read that fails, and any field read before that point keeps
		/// its new value.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
			byte optionalCount = 0;
			if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
			// This class doesn't know optional member, So skip them.
			for (uint i = 0; i < optionalCount; ++i) {
				ushort _header = 0;
				if (!StreamHelper.Load(stream, out _header, bRequareByteOrder)) return false;
				// The masked header bits give the payload size that follows; if they match none of
				// the five types below, only the two header bytes are consumed.
				ushort dataLengthType = (ushort)(_header & (ushort)StreamHelper.Optional_Header_Field.LENGTH_FIELD_MASK);
				if (dataLengthType == (ushort)StreamHelper.Optional_Header_Field.LENGTH_FIELD_UINT8) {
					StreamHelper.Skip(stream, 1);
				} else if (dataLengthType == (ushort)StreamHelper.Optional_Header_Field.LENGTH_FIELD_UINT16) {
					StreamHelper.Skip(stream, 2);
				} else if (dataLengthType == (ushort)StreamHelper.Optional_Header_Field.LENGTH_FIELD_UINT32) {
					StreamHelper.Skip(stream, 4);
				} else if (dataLengthType == (ushort)StreamHelper.Optional_Header_Field.LENGTH_FIELD_UINT64) {
					StreamHelper.Skip(stream, 8);
				} else if (dataLengthType == (ushort)StreamHelper.Optional_Header_Field.LENGTH_FIELD_BIN) {
					int length = 0;
					if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, length);
				}
			}
			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
			return true;
		}
		public override string ToString() {
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!this.SaveJSON(Json_root)) return "{}";
			return Json_root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root) {
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));
			return true;
		}
	} // end class
} // end namespace
