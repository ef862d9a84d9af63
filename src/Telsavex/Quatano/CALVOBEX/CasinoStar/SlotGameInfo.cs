/*
 * Converts a record of one string, two 32-bit integers and one 64-bit integer to and from a binary
 * stream through StreamHelper, and to JSON. Save and Load both handle subGameId, spin, lastDate
 * and winningPointCurStep in that order, followed by a one-byte optional-member count. Save writes
 * that count as zero, and Load discards any optional entries the count announces. The
 * WithoutOptional pair drops the count byte, so a writer and its reader have to use matching
 * methods.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar {
	public class SlotGameInfo : IDarMsg {
		public string	subGameId;
		public int	spin;
		public long	lastDate;
		public int	winningPointCurStep;
		public static uint	msgid_ = 2478653509;
		public static string msgname_ = "CALVOBEX::CasinoStar::SlotGameInfo";
		public SlotGameInfo() { Init(); }
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		/// <summary>
		/// subGameId starts as String.Empty so that GetLength has a non-null string to measure.
		/// </summary>
		public void Init() {
			subGameId = String.Empty;
			spin = 0;
			lastDate = 0;
			winningPointCurStep = 0;
		}
		public void Clear() {
			subGameId = String.Empty;
			spin = 0;
			lastDate = 0;
			winningPointCurStep = 0;
		}
		public IDarMsg NewInstance() { return new SlotGameInfo(); }
		/// <summary>
		/// The fixed part is 4+4+8+4+1 = 21 bytes, plus the encoded size of subGameId: a 7-byte
		/// body gives 28.
		/// </summary>
		public int GetLength() {
			int nLength = 0;
			nLength += 4; // subGameId size info
			nLength += StreamHelper.defaultEncoder_.GetByteCount(subGameId); // subGameId raw body
			nLength += 4; // spin
			nLength += 8; // lastDate
			nLength += 4; // winningPointCurStep
			nLength += 1; // optional parameter's count
			return nLength;
		}
		/// <summary>
		/// This field order is the wire format, and Load and LoadWithoutOptional depend on it, so
		/// reordering here breaks older readers without any error.
		/// </summary>
		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream, subGameId);
			StreamHelper.Save(stream, spin);
			StreamHelper.Save(stream, lastDate);
			StreamHelper.Save(stream, winningPointCurStep);
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save(stream, subGameId);
			StreamHelper.Save(stream, spin);
			StreamHelper.Save(stream, lastDate);
			StreamHelper.Save(stream, winningPointCurStep);
			return true;
		}
		/// <summary>
		/// Each failed read returns false at once, which can leave the instance partly overwritten;
		/// call Clear before reusing it.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out subGameId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out spin, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out lastDate, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out winningPointCurStep, bRequareByteOrder)) return false;
			byte optionalCount = 0;
			if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
			// This class doesn't know optional member, So skip them.
			for (uint i = 0; i < optionalCount; ++i) {
				ushort _header = 0;
				// Each optional entry starts with a two-byte header whose masked bits give the
				// size of the payload that follows it.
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
					// For a binary entry, a 4-byte length is read first and then that many bytes
					// are skipped.
					int length = 0;
					if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, length);
				}
			}
			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out subGameId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out spin, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out lastDate, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out winningPointCurStep, bRequareByteOrder)) return false;
			return true;
		}
		public override string ToString() {
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!this.SaveJSON(Json_root)) return "{}";
			return Json_root.ToString();
		}
		/// <summary>
		/// lastDate is written as a decimal string while spin and winningPointCurStep are written
		/// as JSON numbers.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root) {
			Json_root.Add(new JsonStringValue("subGameId", subGameId));
			Json_root.Add(new JsonNumericValue("spin", spin));
			Json_root.Add(new JsonStringValue("lastDate", lastDate.ToString()));
			Json_root.Add(new JsonNumericValue("winningPointCurStep", winningPointCurStep));
			return true;
		}
	} // end class
} // end namespace
