/*
 * Names one grid cell by a column byte and a row byte, and converts it to and from a binary stream
 * and JSON through the IDarMsg members. Save writes column then row, followed by a zero optional
 * count, for the 3 bytes that GetLength reports. Load reads the two bytes and the count, then
 * skips each tagged optional entry by the size its tag encodes. The WithoutOptional variants
 * handle just the 2 field bytes.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room {
	public class _CellInfo : IDarMsg {
		public byte				nCol;
		public byte				nRow;
		/// <summary>
		/// Static, so every _CellInfo returns the same id from GetMessageId.
		/// </summary>
		public static uint msgid_ = 1374348852;
		public static string msgname_ = "SlotMachine::Room::_CellInfo";

		public _CellInfo() {
			Init();
		}
		
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		public void	Init()
		{
			nCol		=	0;
			nRow		=	0;

		}
		/// <summary>
		/// Sets both coordinates back to zero, the same as Init.
		/// </summary>
		public void	Clear()
		{
			nCol		=	0;
			nRow		=	0;

		}
		public IDarMsg NewInstance() { return new _CellInfo(); }

		public int GetLength() {
		 	int offset = 0;
			// nCol
			offset += 1;
			// nRow
			offset += 1;
			// optional informations
			offset += 1;
			return offset;
		}
		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream, nCol);
			StreamHelper.Save(stream, nRow);
			// Load reads this zero as the count of optional entries.
			byte option_infos = (byte)0;
			StreamHelper.Save(stream, option_infos);
		
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save(stream, nCol);
			StreamHelper.Save(stream, nRow);
		
			return true;
		}
		/// <summary>
		/// Fails at the first short read. A column that was already read stays set.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if (StreamHelper.Load(stream, out nCol, bRequareByteOrder) == false) {
				return false;
			}
			if (StreamHelper.Load(stream, out nRow, bRequareByteOrder) == false) {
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
				// Types 0 to 3 skip 1, 2, 4 or 8 bytes. Type 4 reads an int length and skips that
				// many bytes.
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
		/// <summary>
		/// Expects no count byte, so it fits only data from SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if (StreamHelper.Load(stream, out nCol, bRequareByteOrder) == false) {
				return false;
			}
			if (StreamHelper.Load(stream, out nRow, bRequareByteOrder) == false) {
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
		
			// Both coordinates are written as strings, so a row of 2 appears as "2".
			Json_root.Add(new JsonStringValue("nCol", nCol.ToString()));
		
			Json_root.Add(new JsonStringValue("nRow", nRow.ToString()));

			return true;
		}
	}
}
