/*
 * Converts a record of two 64-bit integers, three strings and two 32-bit integers to and from a
 * binary stream, in declaration order, through StreamHelper. Save appends a zero optional-member
 * count after the fields. Load reads the fields back, then reads that count and steps over any
 * optional entries that follow. GetLength predicts the size Save will write, string bodies
 * included. SaveJSON supplies the text that ToString returns.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar {
	public class SlotFreeSpinExtraInfo : IDarMsg {
		public long	sUid;
		public string	sFbId;
		public string	sAccountSite;
		public string	subGameId;
		public long	betPerLine;
		public int	spinCount;
		public int	multiplier;
		public static uint	msgid_ = 2705657106;
		public static string msgname_ = "CALVOBEX::CasinoStar::SlotFreeSpinExtraInfo";
		public SlotFreeSpinExtraInfo() { Init(); }
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		/// <summary>
		/// Strings start as String.Empty rather than null, so GetLength and Save always get a
		/// string after construction.
		/// </summary>
		public void Init() {
			sUid = 0;
			sFbId = String.Empty;
			sAccountSite = String.Empty;
			subGameId = String.Empty;
			betPerLine = 0;
			spinCount = 0;
			multiplier = 0;
		}
		/// <summary>
		/// Sets exactly the values Init sets, so a cleared instance matches a new one; a new field
		/// has to be added to both methods.
		/// </summary>
		public void Clear() {
			sUid = 0;
			sFbId = String.Empty;
			sAccountSite = String.Empty;
			subGameId = String.Empty;
			betPerLine = 0;
			spinCount = 0;
			multiplier = 0;
		}
		public IDarMsg NewInstance() { return new SlotFreeSpinExtraInfo(); }
		/// <summary>
		/// The fixed part is 8+4+4+4+8+4+4+1 = 37 bytes, and the strings add their encoded sizes:
		/// bodies of 10, 6 and 4 bytes give 57 in total.
		/// </summary>
		public int GetLength() {
			int nLength = 0;
			nLength += 8; // sUid
			nLength += 4; // sFbId size info
			nLength += StreamHelper.defaultEncoder_.GetByteCount(sFbId); // sFbId raw body
			nLength += 4; // sAccountSite size info
			nLength += StreamHelper.defaultEncoder_.GetByteCount(sAccountSite); // sAccountSite raw body
			nLength += 4; // subGameId size info
			nLength += StreamHelper.defaultEncoder_.GetByteCount(subGameId); // subGameId raw body
			nLength += 8; // betPerLine
			nLength += 4; // spinCount
			nLength += 4; // multiplier
			nLength += 1; // optional parameter's count
			return nLength;
		}
		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream, sUid);
			StreamHelper.Save(stream, sFbId);
			StreamHelper.Save(stream, sAccountSite);
			StreamHelper.Save(stream, subGameId);
			StreamHelper.Save(stream, betPerLine);
			StreamHelper.Save(stream, spinCount);
			StreamHelper.Save(stream, multiplier);
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}
		/// <summary>
		/// Leaves out the trailing count byte; if Load read this output, it would take whatever
		/// byte comes next as the optional count.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save(stream, sUid);
			StreamHelper.Save(stream, sFbId);
			StreamHelper.Save(stream, sAccountSite);
			StreamHelper.Save(stream, subGameId);
			StreamHelper.Save(stream, betPerLine);
			StreamHelper.Save(stream, spinCount);
			StreamHelper.Save(stream, multiplier);
			return true;
		}
		/// <summary>
		/// The reads must follow Save's field order exactly, because the stream carries no field
		/// names and a swapped pair would be misread without any error.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out sUid, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out sFbId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out sAccountSite, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out subGameId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out betPerLine, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out spinCount, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out multiplier, bRequareByteOrder)) return false;
			byte optionalCount = 0;
			if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
			// This class doesn't know optional member, So skip them.
			for (uint i = 0; i < optionalCount; ++i) {
				ushort _header = 0;
				if (!StreamHelper.Load(stream, out _header, bRequareByteOrder)) return false;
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
					// A binary entry holds a 4-byte length after its header, and that many bytes
					// are skipped; a length of 12 moves the stream 2 + 4 + 12 = 18 bytes.
					int length = 0;
					if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, length);
				}
			}
			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out sUid, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out sFbId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out sAccountSite, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out subGameId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out betPerLine, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out spinCount, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out multiplier, bRequareByteOrder)) return false;
			return true;
		}
		public override string ToString() {
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!this.SaveJSON(Json_root)) return "{}";
			return Json_root.ToString();
		}
		/// <summary>
		/// The two 64-bit fields are written as decimal strings and the 32-bit fields as JSON
		/// numbers, so a reader has to parse sUid and betPerLine from text.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root) {
			Json_root.Add(new JsonStringValue("sUid", sUid.ToString()));
			Json_root.Add(new JsonStringValue("sFbId", sFbId));
			Json_root.Add(new JsonStringValue("sAccountSite", sAccountSite));
			Json_root.Add(new JsonStringValue("subGameId", subGameId));
			Json_root.Add(new JsonStringValue("betPerLine", betPerLine.ToString()));
			Json_root.Add(new JsonNumericValue("spinCount", spinCount));
			Json_root.Add(new JsonNumericValue("multiplier", multiplier));
			return true;
		}
	} // end class
} // end namespace
