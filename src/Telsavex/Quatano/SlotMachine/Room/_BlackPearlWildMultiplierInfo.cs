/*
 * Describes a wild symbol multiplier at one grid cell, given by column and row bytes plus a 2-byte
 * multiplier, and converts it to and from a binary stream and JSON through the IDarMsg members.
 * Save writes column, row and multiplier in that order and then a zero optional count, which makes
 * 5 bytes as GetLength reports. Load reads the same order and then skips tagged optional entries
 * by the size their tag's low three bits give. The WithoutOptional variants drop the count byte,
 * so writer and reader must use the same pair.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room {
	public class _BlackPearlWildMultiplierInfo : IDarMsg {
		public byte				nCol;
		public byte				nRow;
		public ushort				nWildSymbolMultiplier;
		/// <summary>
		/// Static, so every instance returns the same id from GetMessageId.
		/// </summary>
		public static uint msgid_ = 619714938;
		public static string msgname_ = "SlotMachine::Room::_BlackPearlWildMultiplierInfo";

		public _BlackPearlWildMultiplierInfo() {
			Init();
		}
		
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		public void	Init()
		{
			nCol		=	0;
			nRow		=	0;
			nWildSymbolMultiplier		=	0;

		}
		public void	Clear()
		{
			nCol		=	0;
			nRow		=	0;
			nWildSymbolMultiplier		=	0;

		}
		public IDarMsg NewInstance() { return new _BlackPearlWildMultiplierInfo(); }

		/// <summary>
		/// 1 (column) + 1 (row) + 2 (multiplier) + 1 (optional count) = 5. This must change along
		/// with Save whenever a field is added.
		/// </summary>
		public int GetLength() {
		 	int offset = 0;
			// nCol
			offset += 1;
			// nRow
			offset += 1;
			// nWildSymbolMultiplier
			offset += 2;
			// optional informations
			offset += 1;
			return offset;
		}
		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream, nCol);
			StreamHelper.Save(stream, nRow);
			StreamHelper.Save(stream, nWildSymbolMultiplier);
			// Writing zero means no optional entries follow, so Load's skip loop does not run.
			byte option_infos = (byte)0;
			StreamHelper.Save(stream, option_infos);
		
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save(stream, nCol);
			StreamHelper.Save(stream, nRow);
			StreamHelper.Save(stream, nWildSymbolMultiplier);
		
			return true;
		}
		/// <summary>
		/// Returns false at the first failed read. Fields read before the failure keep their new
		/// values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if (StreamHelper.Load(stream, out nCol, bRequareByteOrder) == false) {
				return false;
			}
			if (StreamHelper.Load(stream, out nRow, bRequareByteOrder) == false) {
				return false;
			}
			if (StreamHelper.Load(stream, out nWildSymbolMultiplier, bRequareByteOrder) == false) {
				return false;
			}
			byte optional_data_count = 0;
			if (StreamHelper.Load(stream, out optional_data_count, bRequareByteOrder) == false) {
				return false;
			}
			for (uint i=0; i<optional_data_count; ++i) {
				ushort TagID = 0;
				if (StreamHelper.Load(stream, out TagID, bRequareByteOrder) == false) {
					return false;
				}
				// Masking keeps the low three bits. For example, tag 0x0A gives type 2, so 4 bytes
				// are skipped.
				ushort type = (ushort)((uint)TagID & 0x0007);
				if ((type == 0)) {
					StreamHelper.Skip(stream, 1);

				} else if ((type == 1)) {
					StreamHelper.Skip(stream, 2);

				} else if ((type == 2)) {
					StreamHelper.Skip(stream, 4);

				} else if ((type == 3)) {
					StreamHelper.Skip(stream, 8);

				} else if ((type == 4)) {
					int skip_length = 0;
					if (StreamHelper.Load(stream, out skip_length, bRequareByteOrder) == false) {
						return false;
					}
					StreamHelper.Skip(stream, skip_length);
				}
			}
	
			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if (StreamHelper.Load(stream, out nCol, bRequareByteOrder) == false) {
				return false;
			}
			if (StreamHelper.Load(stream, out nRow, bRequareByteOrder) == false) {
				return false;
			}
			if (StreamHelper.Load(stream, out nWildSymbolMultiplier, bRequareByteOrder) == false) {
				return false;
			}
	
			return true;
		}
		public override string ToString() {
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (SaveJSON(Json_root) == false) {
				return "{}";
			}

			return Json_root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root) {
		
			// Column and row go into JSON as strings, so a column of 3 appears as "3", while the
			// multiplier is a number.
			Json_root.Add(new JsonStringValue("nCol", nCol.ToString()));
		
			Json_root.Add(new JsonStringValue("nRow", nRow.ToString()));
		
			Json_root.Add(new JsonNumericValue("nWildSymbolMultiplier", (int)nWildSymbolMultiplier));

			return true;
		}
	}
}
