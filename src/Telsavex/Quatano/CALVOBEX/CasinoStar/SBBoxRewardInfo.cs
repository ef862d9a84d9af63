/*
 * Holds a reward message made of a nested daily box record, two Int32 counts and a completion
 * flag, and moves it between a binary stream and a JSON collection. Save and Load use the same
 * field order, nested record first. Save appends a zero optional-count byte, and Load reads that
 * byte and steps past any tagged optional fields. The WithoutOptional variants drop the count
 * byte, so writer and reader must use the same pair.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class SBBoxRewardInfo : IDarMsg
	{
		public static System.UInt32 msgid_ = 656882849;
		public static System.String msgname_ = "CALVOBEX::CasinoStar::SBBoxRewardInfo";

		/// <summary>
		/// Built by the field initializer; only Clear resets it, while Init does not touch it.
		/// </summary>
		public SBDailyBoxInfo dailyBoxInfo = new SBDailyBoxInfo();
		public Int32 totBoxCnt;
		public Int32 maxBoxCnt;
		public System.Boolean isComplete;

		public SBBoxRewardInfo()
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
		/// Resets the scalars only, because the nested record is already new when the constructor
		/// runs.
		/// </summary>
		public void Init()
		{
			totBoxCnt = 0;
			maxBoxCnt = 0;
			isComplete = false;
		}

		public void Clear()
		{
			dailyBoxInfo.Clear();
			totBoxCnt = 0;
			maxBoxCnt = 0;
			isComplete = false;
		}
		public IDarMsg NewInstance() { return new SBBoxRewardInfo(); }

		/// <summary>
		/// Sizes the Save output: with dailyBoxInfo at D bytes, the result is D + 4 + 4 + 1 for the
		/// flag + 1 for the optional count, giving D + 10.
		/// </summary>
		public System.Int32 GetLength()
		{
			Int32 length = 0;
			length += dailyBoxInfo.GetLength(); // dailyBoxInfo
			length += sizeof(Int32); // totBoxCnt
			length += sizeof(Int32); // maxBoxCnt
			length += sizeof(System.Boolean); // isComplete

			length += sizeof(byte);

			return length;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			if (false == dailyBoxInfo.Save(stream))
			{
				return false;
			}
			StreamHelper.Save(stream, totBoxCnt);
			StreamHelper.Save(stream, maxBoxCnt);
			StreamHelper.Save(stream, isComplete);

			// The count is always zero because this type writes no optional fields.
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
			StreamHelper.Save(stream, totBoxCnt);
			StreamHelper.Save(stream, maxBoxCnt);
			StreamHelper.Save(stream, isComplete);

			return true;
		}

		/// <summary>
		/// Mirrors the Save order; a failed read returns false at once and leaves the earlier
		/// fields already overwritten.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == dailyBoxInfo.Load(stream, bRequareByteOrder))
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

			// Each optional field is skipped rather than stored.
			for (uint i = 0; i < optionalCnt; ++i)
			{
				ushort tagType = 0;
				if (!StreamHelper.Load(stream, out tagType, bRequareByteOrder))
				{
					return false;
				}

				// Tag bits 0 to 3 select 1, 2, 4 or 8 bytes; type 4 is length-prefixed. For
				// example, tag 0x0A gives 0x0A & 0x7 = 2, so 4 bytes are skipped.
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
					// The Int32 prefix tells how many following bytes to skip.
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
		/// Reads no count byte, so it pairs only with SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == dailyBoxInfo.Load(stream, bRequareByteOrder))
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
		/// Returns "{}" instead of partial JSON when SaveJSON fails.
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
		/// The nested object must serialize before the scalars are added; if it fails, Json_root
		/// gets none of them.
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
			Json_root.Add(new JsonNumericValue("totBoxCnt", totBoxCnt));
			Json_root.Add(new JsonNumericValue("maxBoxCnt", maxBoxCnt));
			Json_root.Add(new JsonBooleanValue("isComplete", isComplete));
			return true;
		}
	}
}
