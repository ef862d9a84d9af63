/*
 * Defines six message types that implement IDarMsg, all in the same pattern: public fields reset
 * by Init and Clear, binary serialization through StreamHelper, and a JSON rendering used by
 * ToString. Save writes the fields in declaration order, then a one-byte count of optional
 * entries, then any tagged optional values. Load reads in that same order, then walks the optional
 * entries, reading the ones it recognizes and skipping the rest by the type held in each tag's low
 * 3 bits. The WithoutOptional variants write and read only the fixed fields, so data must be read
 * back with the pair that wrote it. GetLength adds up the byte size Save is expected to produce,
 * and only UpdateDepositInfo carries an optional field.
 */
using System;
using System.Net.Json;
using System.IO;
using System.Linq;


namespace Telsavex.Quatano.Odin
{
	namespace HostManager
	{
		/// <summary>
		/// Carries one Int32 theme number and no optional fields, so Save emits themeNo followed by
		/// a count byte of 0.
		/// </summary>
		public class ThemeInfo : IDarMsg
		{
			/// <summary>
			/// Written and read as a 4-byte Int32; starts at 0 through Init.
			/// </summary>
			public int themeNo;

			/// <summary>
			/// Delegates to Init, so both direct construction and NewInstance give a zeroed
			/// message.
			/// </summary>
			public ThemeInfo()
			{
				Init();
			}

			/// <summary>
			/// Returns the class-wide static id, so every ThemeInfo instance reports the same
			/// value.
			/// </summary>
			public UInt32 GetMessageId()
			{
				return msgid_;
			}

			public string GetMessageName()
			{
				return msgname_;
			}

			public void Init()
			{
				themeNo = 0;
			}

			/// <summary>
			/// Performs the same reset as Init; neither touches the static id or name.
			/// </summary>
			public void Clear()
			{
				themeNo = 0;
			}


			/// <summary>
			/// Returns a fresh default instance, not a copy; no field values carry over.
			/// </summary>
			public IDarMsg NewInstance()
			{
				return new ThemeInfo();
			}

			/// <summary>
			/// Example: 4 bytes for themeNo plus 1 count byte gives 5.
			/// </summary>
			public int GetLength()
			{
				int length = 0;

				length += sizeof(Int32);		// themeNo

				// This byte is the optional-entry count that Save appends, so output from
				// SaveWithoutOptional is one byte shorter than this total.
				length += 1;

				return length;
			}

			/// <summary>
			/// Returns true without checking the writes.
			/// </summary>
			public Boolean Save(BinaryWriter stream)
			{
				StreamHelper.Save(stream, themeNo);			// themeNo

				// write optional
				byte option_count = 0;
				// Load always reads this byte after the fields, so dropping it would make Load
				// consume whatever follows the message as the count.
				StreamHelper.Save(stream, option_count);

				return true;
			}

			/// <summary>
			/// Writes no count byte, so the result must be read with LoadWithoutOptional; Load
			/// would take the next byte in the stream as the count.
			/// </summary>
			public Boolean SaveWithoutOptional(BinaryWriter stream)
			{
				StreamHelper.Save(stream, themeNo);			// themeNo

				return true;
			}

			/// <summary>
			/// Reads in Save's order and returns false at the first failed read, leaving the fields
			/// read so far with their new values. ThemeInfo has no optional fields of its own, so
			/// every optional entry is skipped.
			/// </summary>
			public Boolean Load(BinaryReader stream, Boolean bRequareByteOrder)
			{
				if (!StreamHelper.Load(stream, out themeNo, bRequareByteOrder))		// themeNo
					return false;
				{
					// load optional tag count
					byte option_count;
					// A count of 0 ends loading right after the fixed fields.
					if (!StreamHelper.Load(stream, out option_count, bRequareByteOrder))
						return false;
					// Each entry is a 2-byte tag followed by a value whose size is chosen by the
					// tag's low 3 bits.
					for (uint i = 0; i < option_count; i++)
					{
						ushort optional_tag;
						if (!StreamHelper.Load(stream, out optional_tag, bRequareByteOrder))
							return false;
						// Example: a tag of 0x0012 has low bits 2, so 4 bytes are skipped.
						ushort optional_tag_type = (ushort)(optional_tag & 7);	// 3 bit is type
						if (optional_tag_type == 0)	// Int8
							StreamHelper.Skip(stream, 1);
						else if (optional_tag_type == 1)	// Int16
							StreamHelper.Skip(stream, 2);
						else if (optional_tag_type == 2)	// Int32
							StreamHelper.Skip(stream, 4);
						else if (optional_tag_type == 3)	// Int64
							StreamHelper.Skip(stream, 8);
						else if (optional_tag_type == 4)	// String or Buffer
						{
							// Values of type 4 carry an Int32 length prefix ahead of their bytes.
							int len = 0;
							if (!StreamHelper.Load(stream, out len, bRequareByteOrder))
								return false;
							// Example: a read length of 6 skips the 6 bytes after the prefix.
							StreamHelper.Skip(stream, len);
						}
					}
				}

				return true;
			}

			/// <summary>
			/// Reads only themeNo and consumes no count byte, matching SaveWithoutOptional.
			/// </summary>
			public Boolean LoadWithoutOptional(BinaryReader stream, Boolean bRequareByteOrder)
			{
				if (!StreamHelper.Load(stream, out themeNo, bRequareByteOrder))		// themeNo
					return false;

				return true;
			}

			/// <summary>
			/// Fills a new JSON collection through SaveJSON and returns its text, or "{}" when
			/// SaveJSON reports false.
			/// </summary>
			public override String ToString()
			{
				JsonObjectCollection Json_root = new JsonObjectCollection();

				// JSON start
				if (!SaveJSON(Json_root))
					return "{}";
				// end of JSON
				return Json_root.ToString();
			}

			/// <summary>
			/// Adds themeNo as a numeric JSON value keyed by the field name, then returns true.
			/// </summary>
			public Boolean SaveJSON(JsonObjectCollection Json_root)
			{
				Json_root.Add(new JsonNumericValue("themeNo", themeNo));
	// themeNo

				return true;
			}

			/// <summary>
			/// Static, so GetMessageId and GetMessageName return the same values for every
			/// instance.
			/// </summary>
			public static UInt32 msgid_ = 2206736451;
			/// <summary>
			/// Mirrors the namespace path with :: separators.
			/// </summary>
			public static string msgname_ = "Odin::HostManager::ThemeInfo";
		};

		/// <summary>
		/// Carries an Int64 Min and Max pair and no optional fields.
		/// </summary>
		public class TieBetInfo : IDarMsg
		{
			/// <summary>
			/// No code relates Min to Max; any pair is stored and serialized as given.
			/// </summary>
			public Int64 Min;
			public Int64 Max;

			public TieBetInfo()
			{
				Init();
			}

			public UInt32 GetMessageId()
			{
				return msgid_;
			}

			public string GetMessageName()
			{
				return msgname_;
			}

			public void Init()
			{
				Min = 0;
				Max = 0;
			}

			public void Clear()
			{
				Min = 0;
				Max = 0;
			}


			public IDarMsg NewInstance()
			{
				return new TieBetInfo();
			}

			/// <summary>
			/// Example: 8 for Min plus 8 for Max plus 1 count byte gives 17.
			/// </summary>
			public int GetLength()
			{
				int length = 0;

				length += sizeof(Int64);		// Min
				length += sizeof(Int64);		// Max

				length += 1;

				return length;
			}

			/// <summary>
			/// Writes Min before Max, then a count of 0; Load relies on this order.
			/// </summary>
			public Boolean Save(BinaryWriter stream)
			{
				StreamHelper.Save(stream, Min);			// Min
				StreamHelper.Save(stream, Max);			// Max

				// write optional
				byte option_count = 0;
				StreamHelper.Save(stream, option_count);

				return true;
			}

			public Boolean SaveWithoutOptional(BinaryWriter stream)
			{
				StreamHelper.Save(stream, Min);			// Min
				StreamHelper.Save(stream, Max);			// Max

				return true;
			}

			/// <summary>
			/// Mirrors Save's order and returns false at the first failed read. Fields read before
			/// a failure keep their new values.
			/// </summary>
			public Boolean Load(BinaryReader stream, Boolean bRequareByteOrder)
			{
				if (!StreamHelper.Load(stream, out Min, bRequareByteOrder))		// Min
					return false;
				if (!StreamHelper.Load(stream, out Max, bRequareByteOrder))		// Max
					return false;
				{
					// load optional tag count
					byte option_count;
					if (!StreamHelper.Load(stream, out option_count, bRequareByteOrder))
						return false;
					// Every entry is skipped by its type, since this message defines no optional
					// fields.
					for (uint i = 0; i < option_count; i++)
					{
						ushort optional_tag;
						if (!StreamHelper.Load(stream, out optional_tag, bRequareByteOrder))
							return false;
						ushort optional_tag_type = (ushort)(optional_tag & 7);	// 3 bit is type
						if (optional_tag_type == 0)	// Int8
							StreamHelper.Skip(stream, 1);
						else if (optional_tag_type == 1)	// Int16
							StreamHelper.Skip(stream, 2);
						else if (optional_tag_type == 2)	// Int32
							StreamHelper.Skip(stream, 4);
						else if (optional_tag_type == 3)	// Int64
							StreamHelper.Skip(stream, 8);
						else if (optional_tag_type == 4)	// String or Buffer
						{
							int len = 0;
							if (!StreamHelper.Load(stream, out len, bRequareByteOrder))
								return false;
							StreamHelper.Skip(stream, len);
						}
					}
				}

				return true;
			}

			/// <summary>
			/// Reads exactly the 16 bytes SaveWithoutOptional writes and no count byte.
			/// </summary>
			public Boolean LoadWithoutOptional(BinaryReader stream, Boolean bRequareByteOrder)
			{
				if (!StreamHelper.Load(stream, out Min, bRequareByteOrder))		// Min
					return false;
				if (!StreamHelper.Load(stream, out Max, bRequareByteOrder))		// Max
					return false;

				return true;
			}

			public override String ToString()
			{
				JsonObjectCollection Json_root = new JsonObjectCollection();

				// JSON start
				if (!SaveJSON(Json_root))
					return "{}";
				// end of JSON
				return Json_root.ToString();
			}

			/// <summary>
			/// Int64 values enter JSON as strings from ToString, so Min = 500 appears as the string
			/// "500" rather than a JSON number.
			/// </summary>
			public Boolean SaveJSON(JsonObjectCollection Json_root)
			{
				Json_root.Add(new JsonStringValue("Min", Min.ToString()));
	// Min
				Json_root.Add(new JsonStringValue("Max", Max.ToString()));
	// Max

				return true;
			}

			/// <summary>
			/// Shared by all TieBetInfo instances.
			/// </summary>
			public static UInt32 msgid_ = 2092690301;
			public static string msgname_ = "Odin::HostManager::TieBetInfo";
		};

		/// <summary>
		/// Carries six Int16 date and time parts and no optional fields.
		/// </summary>
		public class Time : IDarMsg
		{
			/// <summary>
			/// No range checks; a value such as month 13 passes through Save and Load unchanged.
			/// </summary>
			public Int16 year;
			public Int16 month;
			public Int16 day;
			public Int16 hour;
			/// <summary>
			/// SaveJSON uses this exact spelling as the JSON key, so renaming the field alone
			/// leaves the key unchanged.
			/// </summary>
			public Int16 mininute;
			public Int16 second;

			public Time()
			{
				Init();
			}

			public UInt32 GetMessageId()
			{
				return msgid_;
			}

			public string GetMessageName()
			{
				return msgname_;
			}

			public void Init()
			{
				year = 0;
				month = 0;
				day = 0;
				hour = 0;
				mininute = 0;
				second = 0;
			}

			public void Clear()
			{
				year = 0;
				month = 0;
				day = 0;
				hour = 0;
				mininute = 0;
				second = 0;
			}


			public IDarMsg NewInstance()
			{
				return new Time();
			}

			/// <summary>
			/// Example: six 2-byte fields plus 1 count byte gives 13.
			/// </summary>
			public int GetLength()
			{
				int length = 0;

				length += sizeof(Int16);		// year
				length += sizeof(Int16);		// month
				length += sizeof(Int16);		// day
				length += sizeof(Int16);		// hour
				length += sizeof(Int16);		// mininute
				length += sizeof(Int16);		// second

				length += 1;

				return length;
			}

			/// <summary>
			/// Writes year through second in field order, then a count of 0.
			/// </summary>
			public Boolean Save(BinaryWriter stream)
			{
				StreamHelper.Save(stream, year);			// year
				StreamHelper.Save(stream, month);			// month
				StreamHelper.Save(stream, day);			// day
				StreamHelper.Save(stream, hour);			// hour
				StreamHelper.Save(stream, mininute);			// mininute
				StreamHelper.Save(stream, second);			// second

				// write optional
				byte option_count = 0;
				StreamHelper.Save(stream, option_count);

				return true;
			}

			public Boolean SaveWithoutOptional(BinaryWriter stream)
			{
				StreamHelper.Save(stream, year);			// year
				StreamHelper.Save(stream, month);			// month
				StreamHelper.Save(stream, day);			// day
				StreamHelper.Save(stream, hour);			// hour
				StreamHelper.Save(stream, mininute);			// mininute
				StreamHelper.Save(stream, second);			// second

				return true;
			}

			/// <summary>
			/// Reads the six parts in Save's order and returns false at the first failed read.
			/// Parts read before the failure keep their new values.
			/// </summary>
			public Boolean Load(BinaryReader stream, Boolean bRequareByteOrder)
			{
				if (!StreamHelper.Load(stream, out year, bRequareByteOrder))		// year
					return false;
				if (!StreamHelper.Load(stream, out month, bRequareByteOrder))		// month
					return false;
				if (!StreamHelper.Load(stream, out day, bRequareByteOrder))		// day
					return false;
				if (!StreamHelper.Load(stream, out hour, bRequareByteOrder))		// hour
					return false;
				if (!StreamHelper.Load(stream, out mininute, bRequareByteOrder))		// mininute
					return false;
				if (!StreamHelper.Load(stream, out second, bRequareByteOrder))		// second
					return false;
				{
					// load optional tag count
					byte option_count;
					if (!StreamHelper.Load(stream, out option_count, bRequareByteOrder))
						return false;
					// No optional fields are defined here, so each entry is skipped by its type.
					for (uint i = 0; i < option_count; i++)
					{
						ushort optional_tag;
						if (!StreamHelper.Load(stream, out optional_tag, bRequareByteOrder))
							return false;
						ushort optional_tag_type = (ushort)(optional_tag & 7);	// 3 bit is type
						if (optional_tag_type == 0)	// Int8
							StreamHelper.Skip(stream, 1);
						else if (optional_tag_type == 1)	// Int16
							StreamHelper.Skip(stream, 2);
						else if (optional_tag_type == 2)	// Int32
							StreamHelper.Skip(stream, 4);
						else if (optional_tag_type == 3)	// Int64
							StreamHelper.Skip(stream, 8);
						else if (optional_tag_type == 4)	// String or Buffer
						{
							int len = 0;
							if (!StreamHelper.Load(stream, out len, bRequareByteOrder))
								return false;
							StreamHelper.Skip(stream, len);
						}
					}
				}

				return true;
			}

			/// <summary>
			/// Reads the six parts only, 12 bytes, with no count byte.
			/// </summary>
			public Boolean LoadWithoutOptional(BinaryReader stream, Boolean bRequareByteOrder)
			{
				if (!StreamHelper.Load(stream, out year, bRequareByteOrder))		// year
					return false;
				if (!StreamHelper.Load(stream, out month, bRequareByteOrder))		// month
					return false;
				if (!StreamHelper.Load(stream, out day, bRequareByteOrder))		// day
					return false;
				if (!StreamHelper.Load(stream, out hour, bRequareByteOrder))		// hour
					return false;
				if (!StreamHelper.Load(stream, out mininute, bRequareByteOrder))		// mininute
					return false;
				if (!StreamHelper.Load(stream, out second, bRequareByteOrder))		// second
					return false;

				return true;
			}

			public override String ToString()
			{
				JsonObjectCollection Json_root = new JsonObjectCollection();

				// JSON start
				if (!SaveJSON(Json_root))
					return "{}";
				// end of JSON
				return Json_root.ToString();
			}

			/// <summary>
			/// Each Int16 is widened to int for JsonNumericValue; the value itself does not change.
			/// </summary>
			public Boolean SaveJSON(JsonObjectCollection Json_root)
			{
				Json_root.Add(new JsonNumericValue("year", (int)year));
	// year
				Json_root.Add(new JsonNumericValue("month", (int)month));
	// month
				Json_root.Add(new JsonNumericValue("day", (int)day));
	// day
				Json_root.Add(new JsonNumericValue("hour", (int)hour));
	// hour
				Json_root.Add(new JsonNumericValue("mininute", (int)mininute));
	// mininute
				Json_root.Add(new JsonNumericValue("second", (int)second));
	// second

				return true;
			}

			/// <summary>
			/// Shared by all Time instances.
			/// </summary>
			public static UInt32 msgid_ = 1250223715;
			public static string msgname_ = "Odin::HostManager::Time";
		};

		/// <summary>
		/// Carries an Int64 amount, two strings and an Int64 id as fixed fields, plus one boolean
		/// sent as a tagged optional entry.
		/// </summary>
		public class UpdateDepositInfo : IDarMsg
		{
			public Int64 addMoney;
			public string payCode;
			public Int64 matchId;
			public string payDesc;
			/// <summary>
			/// Appears only in the optional section, so SaveWithoutOptional and LoadWithoutOptional
			/// ignore it. Load does not reset it, so it keeps its earlier value when the stream has
			/// no entry for it.
			/// </summary>
			public Boolean bCasinoGuaranteeMinusMoney;

			public UpdateDepositInfo()
			{
				Init();
			}

			public UInt32 GetMessageId()
			{
				return msgid_;
			}

			public string GetMessageName()
			{
				return msgname_;
			}

			public void Init()
			{
				addMoney = 0;
				// Strings start empty, not null, so GetLength and Save always receive a string.
				payCode = string.Empty;
				matchId = 0;
				payDesc = string.Empty;
				bCasinoGuaranteeMinusMoney = false;
			}

			public void Clear()
			{
				addMoney = 0;
				payCode = string.Empty;
				matchId = 0;
				payDesc = string.Empty;
				bCasinoGuaranteeMinusMoney = false;
			}


			public IDarMsg NewInstance()
			{
				return new UpdateDepositInfo();
			}

			/// <summary>
			/// Example: payCode and payDesc each encoding to 2 bytes give 8 + (4+2) + 8 + (4+2) + 1
			/// + 2 + 1 = 32.
			/// </summary>
			public int GetLength()
			{
				int length = 0;

				length += sizeof(Int64);		// addMoney

				// Each string counts a 4-byte size field plus its byte count under
				// StreamHelper.defaultEncoder_, which is the encoded size rather than the
				// character count.
				length += sizeof(Int32);		// payCode size
				{
					length += StreamHelper.defaultEncoder_.GetByteCount(payCode);	// payCode
				}
				length += sizeof(Int64);		// matchId

				length += sizeof(Int32);		// payDesc size
				{
					length += StreamHelper.defaultEncoder_.GetByteCount(payDesc);	// payDesc
				}
				// Counts the optional-entry count byte.
				length += 1;

				// optional length
				length += 2;		// optional_bCasinoGuaranteeMinusMoney

				// Counts one byte for the boolean value after its tag. The total matches Save's
				// output when the boolean is written as one byte.
				length += 1;

				return length;
			}

			/// <summary>
			/// Writes the fixed fields, a count of 1, the tag, and then the boolean value.
			/// </summary>
			public Boolean Save(BinaryWriter stream)
			{
				StreamHelper.Save(stream, addMoney);			// addMoney
				StreamHelper.Save(stream, payCode);			// payCode
				StreamHelper.Save(stream, matchId);			// matchId
				StreamHelper.Save(stream, payDesc);			// payDesc

				// write 'optional' count
				byte option_count = 1;
				StreamHelper.Save(stream, option_count);

				// optional 'bCasinoGuaranteeMinusMoney'
				ushort optional_mask_bCasinoGuaranteeMinusMoney = 43776;
				StreamHelper.Save(stream, optional_mask_bCasinoGuaranteeMinusMoney);
				StreamHelper.Save(stream, bCasinoGuaranteeMinusMoney);

				return true;
			}

			/// <summary>
			/// Drops the count, tag and boolean, so a round trip through LoadWithoutOptional does
			/// not carry bCasinoGuaranteeMinusMoney.
			/// </summary>
			public Boolean SaveWithoutOptional(BinaryWriter stream)
			{
				StreamHelper.Save(stream, addMoney);			// addMoney
				StreamHelper.Save(stream, payCode);			// payCode
				StreamHelper.Save(stream, matchId);			// matchId
				StreamHelper.Save(stream, payDesc);			// payDesc

				return true;
			}

			/// <summary>
			/// Reads the fixed fields in Save's order, then the optional entries, and returns false
			/// at the first failed read.
			/// </summary>
			public Boolean Load(BinaryReader stream, Boolean bRequareByteOrder)
			{
				if (!StreamHelper.Load(stream, out addMoney, bRequareByteOrder))		// addMoney
					return false;
				if (!StreamHelper.Load(stream, out payCode, bRequareByteOrder))		// payCode
					return false;
				if (!StreamHelper.Load(stream, out matchId, bRequareByteOrder))		// matchId
					return false;
				if (!StreamHelper.Load(stream, out payDesc, bRequareByteOrder))		// payDesc
					return false;
				{
					// load optional tag count
					byte option_count;
					if (!StreamHelper.Load(stream, out option_count, bRequareByteOrder))
						return false;
					for (uint i = 0; i < option_count; i++)
					{
						ushort optional_tag;
						if (!StreamHelper.Load(stream, out optional_tag, bRequareByteOrder))
							return false;
						// The upper 13 bits identify the field, and the low 3 bits give the value
						// type used for skipping.
						ushort optional_tag_16 = (ushort)(optional_tag >> 3);		// front 13 bit is field #
						ushort optional_tag_type = (ushort)(optional_tag & 7);	// 3 bit is type
						// The known field number is checked before any type test, so its value is
						// read instead of skipped. Any other tag falls through to skipping by
						// type.
						if (optional_tag_16 == 5472)
						{
							// optional 'bCasinoGuaranteeMinusMoney'
							if (!StreamHelper.Load(stream, out bCasinoGuaranteeMinusMoney, bRequareByteOrder))
								return false;
						}
						else if (optional_tag_type == 0)	// Int8
							StreamHelper.Skip(stream, 1);
						else if (optional_tag_type == 1)	// Int16
							StreamHelper.Skip(stream, 2);
						else if (optional_tag_type == 2)	// Int32
							StreamHelper.Skip(stream, 4);
						else if (optional_tag_type == 3)	// Int64
							StreamHelper.Skip(stream, 8);
						else if (optional_tag_type == 4)	// String or Buffer
						{
							int len = 0;
							if (!StreamHelper.Load(stream, out len, bRequareByteOrder))
								return false;
							StreamHelper.Skip(stream, len);
						}
					}
				}

				return true;
			}

			/// <summary>
			/// Reads only the four fixed fields, leaving bCasinoGuaranteeMinusMoney untouched.
			/// </summary>
			public Boolean LoadWithoutOptional(BinaryReader stream, Boolean bRequareByteOrder)
			{
				if (!StreamHelper.Load(stream, out addMoney, bRequareByteOrder))		// addMoney
					return false;
				if (!StreamHelper.Load(stream, out payCode, bRequareByteOrder))		// payCode
					return false;
				if (!StreamHelper.Load(stream, out matchId, bRequareByteOrder))		// matchId
					return false;
				if (!StreamHelper.Load(stream, out payDesc, bRequareByteOrder))		// payDesc
					return false;

				return true;
			}

			public override String ToString()
			{
				JsonObjectCollection Json_root = new JsonObjectCollection();

				// JSON start
				if (!SaveJSON(Json_root))
					return "{}";
				// end of JSON
				return Json_root.ToString();
			}

			/// <summary>
			/// The boolean is always added to the JSON output, even though on the wire it is an
			/// optional entry.
			/// </summary>
			public Boolean SaveJSON(JsonObjectCollection Json_root)
			{
				Json_root.Add(new JsonStringValue("addMoney", addMoney.ToString()));
	// addMoney
				Json_root.Add(new JsonStringValue("payCode", payCode));
	// payCode
				Json_root.Add(new JsonStringValue("matchId", matchId.ToString()));
	// matchId
				Json_root.Add(new JsonStringValue("payDesc", payDesc));
	// payDesc
				Json_root.Add(new JsonBooleanValue("bCasinoGuaranteeMinusMoney", bCasinoGuaranteeMinusMoney));
	// optional
				return true;
			}

			/// <summary>
			/// Shared by all UpdateDepositInfo instances.
			/// </summary>
			public static UInt32 msgid_ = 3645389360;
			public static string msgname_ = "Odin::HostManager::UpdateDepositInfo";
		};

		/// <summary>
		/// Carries tuid, an added amount, a resulting amount and a reason string, with no optional
		/// fields. No code checks resultDeposite against addDeposite.
		/// </summary>
		public class UpdateDepositMoneyInfo : IDarMsg
		{
			public Int64 tuid;
			public Int64 addDeposite;
			public Int64 resultDeposite;
			public string reason;

			public UpdateDepositMoneyInfo()
			{
				Init();
			}

			public UInt32 GetMessageId()
			{
				return msgid_;
			}

			public string GetMessageName()
			{
				return msgname_;
			}

			public void Init()
			{
				tuid = 0;
				addDeposite = 0;
				resultDeposite = 0;
				reason = string.Empty;
			}

			public void Clear()
			{
				tuid = 0;
				addDeposite = 0;
				resultDeposite = 0;
				reason = string.Empty;
			}


			public IDarMsg NewInstance()
			{
				return new UpdateDepositMoneyInfo();
			}

			/// <summary>
			/// Example: a reason encoding to 5 bytes gives 8+8+8 + (4+5) + 1 = 34.
			/// </summary>
			public int GetLength()
			{
				int length = 0;

				length += sizeof(Int64);		// tuid
				length += sizeof(Int64);		// addDeposite
				length += sizeof(Int64);		// resultDeposite

				length += sizeof(Int32);		// reason size
				{
					length += StreamHelper.defaultEncoder_.GetByteCount(reason);	// reason
				}
				length += 1;

				return length;
			}

			/// <summary>
			/// Writes the three Int64 fields, then the length-prefixed reason, then a count of 0.
			/// </summary>
			public Boolean Save(BinaryWriter stream)
			{
				StreamHelper.Save(stream, tuid);			// tuid
				StreamHelper.Save(stream, addDeposite);			// addDeposite
				StreamHelper.Save(stream, resultDeposite);			// resultDeposite
				StreamHelper.Save(stream, reason);			// reason

				// write optional
				byte option_count = 0;
				StreamHelper.Save(stream, option_count);

				return true;
			}

			public Boolean SaveWithoutOptional(BinaryWriter stream)
			{
				StreamHelper.Save(stream, tuid);			// tuid
				StreamHelper.Save(stream, addDeposite);			// addDeposite
				StreamHelper.Save(stream, resultDeposite);			// resultDeposite
				StreamHelper.Save(stream, reason);			// reason

				return true;
			}

			/// <summary>
			/// Reads in Save's order and returns false at the first failed read, leaving earlier
			/// fields with their new values.
			/// </summary>
			public Boolean Load(BinaryReader stream, Boolean bRequareByteOrder)
			{
				if (!StreamHelper.Load(stream, out tuid, bRequareByteOrder))		// tuid
					return false;
				if (!StreamHelper.Load(stream, out addDeposite, bRequareByteOrder))		// addDeposite
					return false;
				if (!StreamHelper.Load(stream, out resultDeposite, bRequareByteOrder))		// resultDeposite
					return false;
				// The reason is read after the three 8-byte values, so its offset is fixed at 24
				// bytes into the message.
				if (!StreamHelper.Load(stream, out reason, bRequareByteOrder))		// reason
					return false;
				{
					// load optional tag count
					byte option_count;
					if (!StreamHelper.Load(stream, out option_count, bRequareByteOrder))
						return false;
					// No optional fields are defined here, so each entry is skipped by its type.
					for (uint i = 0; i < option_count; i++)
					{
						ushort optional_tag;
						if (!StreamHelper.Load(stream, out optional_tag, bRequareByteOrder))
							return false;
						ushort optional_tag_type = (ushort)(optional_tag & 7);	// 3 bit is type
						if (optional_tag_type == 0)	// Int8
							StreamHelper.Skip(stream, 1);
						else if (optional_tag_type == 1)	// Int16
							StreamHelper.Skip(stream, 2);
						else if (optional_tag_type == 2)	// Int32
							StreamHelper.Skip(stream, 4);
						else if (optional_tag_type == 3)	// Int64
							StreamHelper.Skip(stream, 8);
						else if (optional_tag_type == 4)	// String or Buffer
						{
							int len = 0;
							if (!StreamHelper.Load(stream, out len, bRequareByteOrder))
								return false;
							StreamHelper.Skip(stream, len);
						}
					}
				}

				return true;
			}

			/// <summary>
			/// Reads the four fixed fields with no count byte, matching SaveWithoutOptional.
			/// </summary>
			public Boolean LoadWithoutOptional(BinaryReader stream, Boolean bRequareByteOrder)
			{
				if (!StreamHelper.Load(stream, out tuid, bRequareByteOrder))		// tuid
					return false;
				if (!StreamHelper.Load(stream, out addDeposite, bRequareByteOrder))		// addDeposite
					return false;
				if (!StreamHelper.Load(stream, out resultDeposite, bRequareByteOrder))		// resultDeposite
					return false;
				if (!StreamHelper.Load(stream, out reason, bRequareByteOrder))		// reason
					return false;

				return true;
			}

			public override String ToString()
			{
				JsonObjectCollection Json_root = new JsonObjectCollection();

				// JSON start
				if (!SaveJSON(Json_root))
					return "{}";
				// end of JSON
				return Json_root.ToString();
			}

			/// <summary>
			/// The Int64 fields become JSON strings through ToString, while reason is added as is.
			/// </summary>
			public Boolean SaveJSON(JsonObjectCollection Json_root)
			{
				Json_root.Add(new JsonStringValue("tuid", tuid.ToString()));
	// tuid
				Json_root.Add(new JsonStringValue("addDeposite", addDeposite.ToString()));
	// addDeposite
				Json_root.Add(new JsonStringValue("resultDeposite", resultDeposite.ToString()));
	// resultDeposite
				Json_root.Add(new JsonStringValue("reason", reason));
	// reason

				return true;
			}

			/// <summary>
			/// Shared by all UpdateDepositMoneyInfo instances.
			/// </summary>
			public static UInt32 msgid_ = 636636349;
			public static string msgname_ = "Odin::HostManager::UpdateDepositMoneyInfo";
		};

		/// <summary>
		/// Carries tuid, an added amount, a reason string and an Int32 reserve code, with no
		/// optional fields.
		/// </summary>
		public class UpdateDepositMoneyReserveInfo : IDarMsg
		{
			public Int64 tuid;
			public Int64 addDeposite;
			public string reason;
			/// <summary>
			/// Written after the variable-length reason, so its position in the stream depends on
			/// the reason's encoded size.
			/// </summary>
			public int reserveCode;

			public UpdateDepositMoneyReserveInfo()
			{
				Init();
			}

			public UInt32 GetMessageId()
			{
				return msgid_;
			}

			public string GetMessageName()
			{
				return msgname_;
			}

			public void Init()
			{
				tuid = 0;
				addDeposite = 0;
				reason = string.Empty;
				reserveCode = 0;
			}

			public void Clear()
			{
				tuid = 0;
				addDeposite = 0;
				reason = string.Empty;
				reserveCode = 0;
			}


			public IDarMsg NewInstance()
			{
				return new UpdateDepositMoneyReserveInfo();
			}

			/// <summary>
			/// Example: an empty reason gives 8+8 + (4+0) + 4 + 1 = 25.
			/// </summary>
			public int GetLength()
			{
				int length = 0;

				length += sizeof(Int64);		// tuid
				length += sizeof(Int64);		// addDeposite

				length += sizeof(Int32);		// reason size
				{
					length += StreamHelper.defaultEncoder_.GetByteCount(reason);	// reason
				}
				length += sizeof(Int32);		// reserveCode

				length += 1;

				return length;
			}

			/// <summary>
			/// Writes tuid, addDeposite, the length-prefixed reason, reserveCode, then a count of
			/// 0.
			/// </summary>
			public Boolean Save(BinaryWriter stream)
			{
				StreamHelper.Save(stream, tuid);			// tuid
				StreamHelper.Save(stream, addDeposite);			// addDeposite
				StreamHelper.Save(stream, reason);			// reason
				StreamHelper.Save(stream, reserveCode);			// reserveCode

				// write optional
				byte option_count = 0;
				StreamHelper.Save(stream, option_count);

				return true;
			}

			public Boolean SaveWithoutOptional(BinaryWriter stream)
			{
				StreamHelper.Save(stream, tuid);			// tuid
				StreamHelper.Save(stream, addDeposite);			// addDeposite
				StreamHelper.Save(stream, reason);			// reason
				StreamHelper.Save(stream, reserveCode);			// reserveCode

				return true;
			}

			/// <summary>
			/// Reads in Save's order and returns false at the first failed read, leaving earlier
			/// fields with their new values.
			/// </summary>
			public Boolean Load(BinaryReader stream, Boolean bRequareByteOrder)
			{
				if (!StreamHelper.Load(stream, out tuid, bRequareByteOrder))		// tuid
					return false;
				if (!StreamHelper.Load(stream, out addDeposite, bRequareByteOrder))		// addDeposite
					return false;
				if (!StreamHelper.Load(stream, out reason, bRequareByteOrder))		// reason
					return false;
				// Read only after reason, so a bad reason length shifts where reserveCode is read
				// from.
				if (!StreamHelper.Load(stream, out reserveCode, bRequareByteOrder))		// reserveCode
					return false;
				{
					// load optional tag count
					byte option_count;
					if (!StreamHelper.Load(stream, out option_count, bRequareByteOrder))
						return false;
					// No optional fields are defined here, so each entry is skipped by its type.
					for (uint i = 0; i < option_count; i++)
					{
						ushort optional_tag;
						if (!StreamHelper.Load(stream, out optional_tag, bRequareByteOrder))
							return false;
						ushort optional_tag_type = (ushort)(optional_tag & 7);	// 3 bit is type
						if (optional_tag_type == 0)	// Int8
							StreamHelper.Skip(stream, 1);
						else if (optional_tag_type == 1)	// Int16
							StreamHelper.Skip(stream, 2);
						else if (optional_tag_type == 2)	// Int32
							StreamHelper.Skip(stream, 4);
						else if (optional_tag_type == 3)	// Int64
							StreamHelper.Skip(stream, 8);
						else if (optional_tag_type == 4)	// String or Buffer
						{
							int len = 0;
							if (!StreamHelper.Load(stream, out len, bRequareByteOrder))
								return false;
							StreamHelper.Skip(stream, len);
						}
					}
				}

				return true;
			}

			/// <summary>
			/// Reads the four fixed fields with no count byte, matching SaveWithoutOptional.
			/// </summary>
			public Boolean LoadWithoutOptional(BinaryReader stream, Boolean bRequareByteOrder)
			{
				if (!StreamHelper.Load(stream, out tuid, bRequareByteOrder))		// tuid
					return false;
				if (!StreamHelper.Load(stream, out addDeposite, bRequareByteOrder))		// addDeposite
					return false;
				if (!StreamHelper.Load(stream, out reason, bRequareByteOrder))		// reason
					return false;
				if (!StreamHelper.Load(stream, out reserveCode, bRequareByteOrder))		// reserveCode
					return false;

				return true;
			}

			public override String ToString()
			{
				JsonObjectCollection Json_root = new JsonObjectCollection();

				// JSON start
				if (!SaveJSON(Json_root))
					return "{}";
				// end of JSON
				return Json_root.ToString();
			}

			/// <summary>
			/// reserveCode is added as a JSON number, while the Int64 fields are added as strings.
			/// </summary>
			public Boolean SaveJSON(JsonObjectCollection Json_root)
			{
				Json_root.Add(new JsonStringValue("tuid", tuid.ToString()));
	// tuid
				Json_root.Add(new JsonStringValue("addDeposite", addDeposite.ToString()));
	// addDeposite
				Json_root.Add(new JsonStringValue("reason", reason));
	// reason
				Json_root.Add(new JsonNumericValue("reserveCode", reserveCode));
	// reserveCode

				return true;
			}

			/// <summary>
			/// Shared by all UpdateDepositMoneyReserveInfo instances.
			/// </summary>
			public static UInt32 msgid_ = 3983858095;
			public static string msgname_ = "Odin::HostManager::UpdateDepositMoneyReserveInfo";
		};

	}; // end of namespace
}; // eof
