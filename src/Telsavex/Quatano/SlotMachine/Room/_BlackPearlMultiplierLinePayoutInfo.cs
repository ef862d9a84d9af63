/*
 * Carries one pay line number and its multiplier, and converts them to and from a binary stream
 * and JSON through the IDarMsg members. Save writes the line number (2 bytes), then the multiplier
 * (4 bytes), then a zero optional count. Load reads them in that order and skips any tagged
 * optional entries after them. GetLength reports 7 bytes, which matches Save. The WithoutOptional
 * variants write or read only the 6 field bytes.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room {
	public class _BlackPearlMultiplierLinePayoutInfo : IDarMsg {
		public ushort				nPayLineNumber;
		public uint				nMultiplier;
		/// <summary>
		/// Static, so every instance returns the same id from GetMessageId.
		/// </summary>
		public static uint msgid_ = 2989587368;
		public static string msgname_ = "SlotMachine::Room::_BlackPearlMultiplierLinePayoutInfo";

		public _BlackPearlMultiplierLinePayoutInfo() {
			Init();
		}
		
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		public void	Init()
		{
			nPayLineNumber		=	0;
			nMultiplier		=	0;

		}
		/// <summary>
		/// Resets both fields to the values Init gives a fresh instance.
		/// </summary>
		public void	Clear()
		{
			nPayLineNumber		=	0;
			nMultiplier		=	0;

		}
		public IDarMsg NewInstance() { return new _BlackPearlMultiplierLinePayoutInfo(); }

		public int GetLength() {
		 	int offset = 0;
			// nPayLineNumber
			offset += 2;
			// nMultiplier
			offset += 4;
			// optional informations
			offset += 1;
			return offset;
		}
		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream, nPayLineNumber);
			StreamHelper.Save(stream, nMultiplier);
			// Load reads this byte as the number of optional entries that follow.
			byte option_infos = (byte)0;
			StreamHelper.Save(stream, option_infos);
		
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save(stream, nPayLineNumber);
			StreamHelper.Save(stream, nMultiplier);
		
			return true;
		}
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			// Stops at the first failed read and returns false. A line number that was already
			// read stays set.
			if (StreamHelper.Load(stream, out nPayLineNumber, bRequareByteOrder) == false) {
				return false;
			}
			if (StreamHelper.Load(stream, out nMultiplier, bRequareByteOrder) == false) {
				return false;
			}
			byte optional_data_count = 0;
			if (StreamHelper.Load(stream, out optional_data_count, bRequareByteOrder) == false) {
				return false;
			}
			// Skips 1, 2, 4 or 8 bytes for types 0 to 3. Type 4 reads an int length first and
			// skips that many bytes.
			for (uint i=0; i<optional_data_count; ++i) {
				ushort TagID = 0;
				if (StreamHelper.Load(stream, out TagID, bRequareByteOrder) == false) {
					return false;
				}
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
		/// Expects no count byte, so it fits only data written by SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if (StreamHelper.Load(stream, out nPayLineNumber, bRequareByteOrder) == false) {
				return false;
			}
			if (StreamHelper.Load(stream, out nMultiplier, bRequareByteOrder) == false) {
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
		
			// Both fields go into JSON as numbers. The line number is cast to int, and the
			// multiplier keeps its uint value.
			Json_root.Add(new JsonNumericValue("nPayLineNumber", (int)nPayLineNumber));
		
			Json_root.Add(new JsonNumericValue("nMultiplier", nMultiplier));

			return true;
		}
	}
}
