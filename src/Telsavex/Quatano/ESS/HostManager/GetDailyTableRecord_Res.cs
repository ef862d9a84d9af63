/*
 * Holds one response message made of a sequence key, an error code, a table id, two dates and a
 * list of daily records, and converts it to and from a binary stream and a JSON object. Save and
 * Load write and read the fields in one fixed order, then a one-byte count of tagged optional
 * fields. This type writes a count of zero, and when loading it skips any tagged fields it finds.
 * The WithoutOptional pair uses the same order but leaves out that count byte, so data must be
 * read back with the variant that wrote it.
 */
using System.IO;
using Telsavex.Quatano.ESS.HostManager;
using Telsavex.Quatano.Odin.HostManager;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.HostManager
{
	public class GetDailyTableRecord_Res : IDarMsg
	{
		public GetDailyTableRecord_Res()
		{
			this.Init();
		}

		public uint GetMessageId()
		{
			return GetDailyTableRecord_Res.msgid_;
		}

		public string GetMessageName()
		{
			return GetDailyTableRecord_Res.msgname_;
		}

		/// <summary>
		/// Resets only the scalar fields. The two dates and the record list are left as they are,
		/// which in the constructor means the objects just created by the field initializers. Clear
		/// also empties those members.
		/// </summary>
		public void Init()
		{
			this.seqKey = 0U;
			this.errorCode = 0U;
			this.tableUid = 0L;
		}

		public void Clear()
		{
			this.seqKey = 0U;
			this.errorCode = 0U;
			this.tableUid = 0L;
			this.startDate.Clear();
			this.endDate.Clear();
			this.dailyRecordList.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GetDailyTableRecord_Res();
		}

		/// <summary>
		/// Gives the byte size Save produces: 4 for seqKey, 4 for errorCode, 8 for tableUid, each
		/// nested member's own length, and 1 for the trailing optional-field count.
		/// SaveWithoutOptional writes one byte less than this.
		/// </summary>
		public int GetLength()
		{
			int num = 0;
			num += 4;
			num += 4;
			num += 8;
			num += this.startDate.GetLength();
			num += this.endDate.GetLength();
			num += this.dailyRecordList.GetLength();
			return num + 1;
		}

		/// <summary>
		/// Returns false as soon as a nested member fails to save, and anything already written
		/// stays in the stream.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			StreamHelper.Save(stream, this.tableUid);
			if (!this.startDate.Save(stream))
			{
				return false;
			}
			if (!this.endDate.Save(stream))
			{
				return false;
			}
			if (!this.dailyRecordList.Save(stream))
			{
				return false;
			}
			// Writes an optional-field count of zero. Load reads this byte before it scans for
			// tagged fields.
			byte value = 0;
			StreamHelper.Save(stream, value);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			StreamHelper.Save(stream, this.tableUid);
			return this.startDate.Save(stream) && this.endDate.Save(stream) && this.dailyRecordList.Save(stream);
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.tableUid, bRequareByteOrder))
			{
				return false;
			}
			if (!this.startDate.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (!this.endDate.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (!this.dailyRecordList.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			// After the fixed fields, Load reads how many tagged optional fields follow (0 to 255)
			// and skips each one, because this message keeps none of them.
			byte b = 0;
			if (!StreamHelper.Load(stream, out b, bRequareByteOrder))
			{
				return false;
			}
			uint num = 0U;
			while ((ulong)num < (ulong)((long)((int)b)))
			{
				ushort num2 = 0;
				if (!StreamHelper.Load(stream, out num2, bRequareByteOrder))
				{
					return false;
				}
				// The low three bits of each 16-bit tag give the size of the value to skip: 0 is 1
				// byte, 1 is 2, 2 is 4 and 3 is 8, while 4 means a 4-byte length followed by that
				// many bytes. For example, tag 19 has low bits 3, so 8 bytes are skipped.
				ushort num3 = (ushort)((int)num2 & 7);
				if (num3 == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (num3 == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (num3 == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (num3 == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (num3 == 4)
				{
					int num4 = 0;
					if (!StreamHelper.Load(stream, out num4, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, num4);
				}
				num += 1U;
			}
			return true;
		}

		/// <summary>
		/// Reads the fixed fields and stops before the count byte, matching SaveWithoutOptional.
		/// Output from Save read this way leaves that byte unread in the stream.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			return StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) && StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder) && StreamHelper.Load(stream, out this.tableUid, bRequareByteOrder) && this.startDate.Load(stream, bRequareByteOrder) && this.endDate.Load(stream, bRequareByteOrder) && this.dailyRecordList.Load(stream, bRequareByteOrder);
		}

		/// <summary>
		/// If SaveJSON fails partway, the partly filled collection is dropped and the text "{}" is
		/// returned instead.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection jsonObjectCollection = new JsonObjectCollection();
			if (!this.SaveJSON(jsonObjectCollection))
			{
				return "{}";
			}
			return jsonObjectCollection.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// Each uint is widened through ulong to long, so values up to 4294967295 stay positive
			// in the JSON.
			Json_root.Add(new JsonNumericValue("seqKey", (long)((ulong)this.seqKey)));
			Json_root.Add(new JsonNumericValue("errorCode", (long)((ulong)this.errorCode)));
			// tableUid is written as a JSON string made by long.ToString, unlike the numeric
			// seqKey and errorCode.
			Json_root.Add(new JsonStringValue("tableUid", this.tableUid.ToString()));
			JsonObjectCollection jsonObjectCollection = new JsonObjectCollection("startDate");
			if (!this.startDate.SaveJSON(jsonObjectCollection))
			{
				return false;
			}
			Json_root.Add(jsonObjectCollection);
			JsonObjectCollection jsonObjectCollection2 = new JsonObjectCollection("endDate");
			if (!this.endDate.SaveJSON(jsonObjectCollection2))
			{
				return false;
			}
			Json_root.Add(jsonObjectCollection2);
			JsonObjectCollection jsonObjectCollection3 = new JsonObjectCollection("dailyRecordList");
			if (!this.dailyRecordList.SaveJSON(jsonObjectCollection3))
			{
				return false;
			}
			Json_root.Add(jsonObjectCollection3);
			return true;
		}

		public static uint msgid_ = 2585516936U;

		public static string msgname_ = "ESS::HostManager::GetDailyTableRecord_Res";

		public uint seqKey;

		public uint errorCode;

		public long tableUid;

		public Date startDate = new Date();

		public Date endDate = new Date();

		public DailyTableRecordList dailyRecordList = new DailyTableRecordList();
	}
}
