/*
 * Holds a result message made of a nested daily box record, four Int32 counters and a completion
 * flag, and converts it to and from a binary stream and a JSON collection. Save and Load handle
 * the fields in one fixed order, nested record first. Save ends with an optional-field count byte
 * of zero, and GetLength counts that byte. Load reads the count and skips each tagged optional
 * field, so streams that carry extra fields still load into this type. The WithoutOptional pair
 * leaves the count byte out entirely, so data written by one pair must be read by the matching
 * pair.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class SBAchieveBoxResult : IDarMsg
	{
		/// <summary>
		/// Returned by GetMessageId; it is static, so every instance reports the same id.
		/// </summary>
		public static System.UInt32 msgid_ = 1787695493;
		public static System.String msgname_ = "CALVOBEX::CasinoStar::SBAchieveBoxResult";

		/// <summary>
		/// Built by the field initializer, so it is not null after construction; Init leaves it
		/// alone while Clear resets it.
		/// </summary>
		public SBDailyBoxInfo dailyBoxInfo = new SBDailyBoxInfo();
		public Int32 addGauge;
		public Int32 addBoxCnt;
		public Int32 totBoxCnt;
		public Int32 maxBoxCnt;
		public System.Boolean isComplete;

		public SBAchieveBoxResult()
		{
			Init();
		}

		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		public System.String GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// Resets only the scalar fields; the constructor calls it after the field initializer has
		/// already built a fresh dailyBoxInfo.
		/// </summary>
		public void Init()
		{
			addGauge = 0;
			addBoxCnt = 0;
			totBoxCnt = 0;
			maxBoxCnt = 0;
			isComplete = false;
		}

		public void Clear()
		{
			dailyBoxInfo.Clear();
			addGauge = 0;
			addBoxCnt = 0;
			totBoxCnt = 0;
			maxBoxCnt = 0;
			isComplete = false;
		}
		public IDarMsg NewInstance() { return new SBAchieveBoxResult(); }

		/// <summary>
		/// Sizes the Save layout, not the SaveWithoutOptional one: with dailyBoxInfo at D bytes,
		/// four counters at 4 bytes, a 1-byte flag and a 1-byte count, the result is D + 18.
		/// </summary>
		public System.Int32 GetLength()
		{
			Int32 length = 0;
			length += dailyBoxInfo.GetLength(); // dailyBoxInfo
			length += sizeof(Int32); // addGauge
			length += sizeof(Int32); // addBoxCnt
			length += sizeof(Int32); // totBoxCnt
			length += sizeof(Int32); // maxBoxCnt
			length += sizeof(System.Boolean); // isComplete

			// The optional-count byte that Save writes last.
			length += sizeof(byte);

			return length;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			// The nested record goes first, so if it fails none of this class's own fields reach
			// the stream.
			if (false == dailyBoxInfo.Save(stream))
			{
				return false;
			}
			StreamHelper.Save(stream, addGauge);
			StreamHelper.Save(stream, addBoxCnt);
			StreamHelper.Save(stream, totBoxCnt);
			StreamHelper.Save(stream, maxBoxCnt);
			StreamHelper.Save(stream, isComplete);

			// No optional fields are written, so the count is zero.
			byte optionalCnt = 0;
			StreamHelper.Save(stream, optionalCnt);

			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			if (false == dailyBoxInfo.Save(stream))
			{
				return false;
			}
			StreamHelper.Save(stream, addGauge);
			StreamHelper.Save(stream, addBoxCnt);
			StreamHelper.Save(stream, totBoxCnt);
			StreamHelper.Save(stream, maxBoxCnt);
			StreamHelper.Save(stream, isComplete);

			return true;
		}

		/// <summary>
		/// Reads fields in the order Save writes them; on any failure it returns false, and the
		/// fields read before that point already hold their new values.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == dailyBoxInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out addGauge, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out addBoxCnt, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out totBoxCnt, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out maxBoxCnt, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out isComplete, bRequareByteOrder))
			{
				return false;
			}

			byte optionalCnt = 0;
			if (!StreamHelper.Load(stream, out optionalCnt, bRequareByteOrder))
			{
				return false;
			}

			// Optional fields carry nothing this type keeps; each one is read only to move the
			// stream past it.
			for (uint i = 0; i < optionalCnt; ++i)
			{
				ushort tagType = 0;
				if (!StreamHelper.Load(stream, out tagType, bRequareByteOrder))
				{
					return false;
				}

				// The low three bits of the tag give the size: 0, 1, 2 and 3 mean 1, 2, 4 and 8
				// bytes, and 4 means an Int32 length prefix. For tag 0x13, 0x13 & 0x7 = 3, so 8
				// bytes are skipped.
				ushort type = (ushort)(tagType & 0x7);
				if (0 == type)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (1 == type)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (2 == type)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (3 == type)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (4 == type)
				{
					// For a length-prefixed field, the prefix is read first and then that many
					// bytes are skipped.
					Int32 length = 0;
					if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
					{
						return false;
					}

					StreamHelper.Skip(stream, length);
				}
			}

			return true;
		}

		/// <summary>
		/// Matches SaveWithoutOptional: no count byte is read, so reading stops right after
		/// isComplete.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == dailyBoxInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out addGauge, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out addBoxCnt, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out totBoxCnt, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out maxBoxCnt, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out isComplete, bRequareByteOrder))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// If SaveJSON fails, the partly filled collection is dropped and "{}" is returned.
		/// </summary>
		public override String ToString()
		{
			JsonObjectCollection collection = new JsonObjectCollection();
			if (false == SaveJSON(collection))
			{
				return "{}";
			}
			return collection.ToString(); ;
		}

		/// <summary>
		/// Adds the nested record as a child object named dailyBoxInfo, then each scalar under its
		/// field name; if the nested record fails, it returns false before any scalar is added.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			{
				JsonObjectCollection Json_dailyBoxInfo = new JsonObjectCollection("dailyBoxInfo");
				if (false == dailyBoxInfo.SaveJSON(Json_dailyBoxInfo))
				{
					return false;
				}
				Json_root.Add(Json_dailyBoxInfo);
			}
			Json_root.Add(new JsonNumericValue("addGauge", addGauge));
			Json_root.Add(new JsonNumericValue("addBoxCnt", addBoxCnt));
			Json_root.Add(new JsonNumericValue("totBoxCnt", totBoxCnt));
			Json_root.Add(new JsonNumericValue("maxBoxCnt", maxBoxCnt));
			Json_root.Add(new JsonBooleanValue("isComplete", isComplete));
			return true;
		}
	}
}
