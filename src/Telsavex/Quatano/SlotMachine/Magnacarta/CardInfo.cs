/*
 * Holds one card record, made of a name, a property, experience, level, grade and striking power,
 * and converts it to and from a binary stream and a JSON object through the IDarMsg members. Save
 * writes the six fields in a fixed order and then a zero count of optional entries. Load reads the
 * fields back in the same order, then skips any optional tagged entries it finds. GetLength must
 * match Save byte for byte. The WithoutOptional pair leaves out the trailing count byte, so data
 * must be read with the variant that matches the one that wrote it.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Magnacarta {
	public class CardInfo : IDarMsg {
		public string				strName;
		public CardProperty				eProperty;
		public ushort				nExp;
		public ushort				nLevel;
		public ushort				nGrade;
		public uint				nStrikingPower;
		/// <summary>
		/// Static, so every CardInfo returns the same id from GetMessageId.
		/// </summary>
		public static uint msgid_ = 1224206712;
		public static string msgname_ = "SlotMachine::Magnacarta::CardInfo";

		/// <summary>
		/// Init gives a new instance an empty name and all numbers at zero.
		/// </summary>
		public CardInfo() {
			Init();
		}
		
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		public void	Init()
		{
			strName	=	string.Empty;
			eProperty	=	CardProperty.NONE;
			nExp		=	0;
			nLevel		=	0;
			nGrade		=	0;
			nStrikingPower		=	0;

		}
		/// <summary>
		/// Sets the same values as Init, so a reused instance matches a fresh one.
		/// </summary>
		public void	Clear()
		{
			strName	=	string.Empty;
			eProperty	=	CardProperty.NONE;
			nExp		=	0;
			nLevel		=	0;
			nGrade		=	0;
			nStrikingPower		=	0;

		}
		public IDarMsg NewInstance() { return new CardInfo(); }

		/// <summary>
		/// Adds up the bytes Save writes: a 4-byte prefix plus the encoded name, then the
		/// fixed-size fields. If the name encodes to 3 bytes, the total is 4+3+4+2+2+2+4+1 = 22.
		/// Changing a field means updating this method, Save, Load, both WithoutOptional variants
		/// and SaveJSON together.
		/// </summary>
		public int GetLength() {
		 	int offset = 0;
			// strName
			offset += 4 + StreamHelper.defaultEncoder_.GetByteCount(strName);
			// eProperty
			offset += 4;
			// nExp
			offset += 2;
			// nLevel
			offset += 2;
			// nGrade
			offset += 2;
			// nStrikingPower
			offset += 4;
			// optional informations
			offset += 1;
			return offset;
		}
		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream, strName);
			// The enum is written as a 4-byte int, which is the 4 that GetLength counts.
			int	eProperty_tmp = (int)eProperty;
			StreamHelper.Save(stream, eProperty_tmp);
			StreamHelper.Save(stream, nExp);
			StreamHelper.Save(stream, nLevel);
			StreamHelper.Save(stream, nGrade);
			StreamHelper.Save(stream, nStrikingPower);
			// A count of zero tells Load that no optional entries follow.
			byte option_infos = (byte)0;
			StreamHelper.Save(stream, option_infos);
		
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save(stream, strName);
			int	eProperty_tmp = (int)eProperty;
			StreamHelper.Save(stream, eProperty_tmp);
			StreamHelper.Save(stream, nExp);
			StreamHelper.Save(stream, nLevel);
			StreamHelper.Save(stream, nGrade);
			StreamHelper.Save(stream, nStrikingPower);
		
			return true;
		}
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			// Each read returns false on its first failure. Fields read before that point keep
			// their newly loaded values.
			if (StreamHelper.Load(stream, out strName, bRequareByteOrder) == false) {
				return false;
			}
			int eProperty_tmp = 0;
			if (StreamHelper.Load(stream, out eProperty_tmp, bRequareByteOrder) == false) {
				return false;
			}
			else
			{
				// The cast has no range check, so an int with no named CardProperty member is kept
				// as is.
				eProperty = (CardProperty)eProperty_tmp;
			}
			if (StreamHelper.Load(stream, out nExp, bRequareByteOrder) == false) {
				return false;
			}
			if (StreamHelper.Load(stream, out nLevel, bRequareByteOrder) == false) {
				return false;
			}
			if (StreamHelper.Load(stream, out nGrade, bRequareByteOrder) == false) {
				return false;
			}
			if (StreamHelper.Load(stream, out nStrikingPower, bRequareByteOrder) == false) {
				return false;
			}
			byte optional_data_count = 0;
			if (StreamHelper.Load(stream, out optional_data_count, bRequareByteOrder) == false) {
				return false;
			}
			// The low three bits of each tag set the payload size to skip. For example, tag 0x13
			// masks to 3, so 8 bytes are skipped.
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
					// Type 4 entries carry an int length ahead of their payload, and that length
					// sets how many bytes are skipped.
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
			if (StreamHelper.Load(stream, out strName, bRequareByteOrder) == false) {
				return false;
			}
			int eProperty_tmp = 0;
			if (StreamHelper.Load(stream, out eProperty_tmp, bRequareByteOrder) == false) {
				return false;
			}
			else
			{
				eProperty = (CardProperty)eProperty_tmp;
			}
			if (StreamHelper.Load(stream, out nExp, bRequareByteOrder) == false) {
				return false;
			}
			if (StreamHelper.Load(stream, out nLevel, bRequareByteOrder) == false) {
				return false;
			}
			if (StreamHelper.Load(stream, out nGrade, bRequareByteOrder) == false) {
				return false;
			}
			if (StreamHelper.Load(stream, out nStrikingPower, bRequareByteOrder) == false) {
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
		
			Json_root.Add(new JsonStringValue("strName", strName));
		
			Json_root.Add(new JsonNumericValue("eProperty", (int)eProperty));
		
			Json_root.Add(new JsonNumericValue("nExp", (int)nExp));
		
			Json_root.Add(new JsonNumericValue("nLevel", (int)nLevel));
		
			Json_root.Add(new JsonNumericValue("nGrade", (int)nGrade));
		
			// The ushort fields are cast to int for JSON, but nStrikingPower is passed as its uint
			// value.
			Json_root.Add(new JsonNumericValue("nStrikingPower", nStrikingPower));

			return true;
		}
	}
}
