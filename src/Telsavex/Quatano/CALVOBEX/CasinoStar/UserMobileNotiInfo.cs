/*
 * Holds one device notification record of string, int and Int64 fields and converts it to and from
 * a binary stream and JSON text. Save and Load walk the seven fields in one fixed order, so writer
 * and reader must keep that order. Save also appends an optional-field count, always zero here;
 * Load reads that count and skips whatever optional fields it announces. The WithoutOptional pair
 * leave the count out, GetLength predicts the size of the Save layout, and NewInstance with the id
 * and name lets callers create and identify the type through IDarMsg.
 */
using System.IO;
using System;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class UserMobileNotiInfo : IDarMsg
	{
		public static uint msgid_ = (uint)384523566;
		public static string msgname_ = "CALVOBEX::CasinoStar::UserMobileNotiInfo";
		public string UDID;
		public int MarketType;
		public int DeviceOSType;
		public string DeviceToken;
		public System.Int64 UID;
		public System.Int64 CreateDate;
		public System.Int64 UpdateDate;
		/// <summary>
		/// Calling Init gives a new instance empty strings and zeros rather than null strings.
		/// </summary>
		public UserMobileNotiInfo()
		{
			Init();
		}

		public uint GetMessageId()
		{
			return msgid_;
		}
		public string GetMessageName()
		{
			return msgname_;
		}

		public void Init()
		{
			this.UDID = "";
			this.MarketType = (int)0;
			this.DeviceOSType = (int)0;
			this.DeviceToken = "";
			this.UID = (System.Int64)0;
			this.CreateDate = (System.Int64)0;
			this.UpdateDate = (System.Int64)0;
		}

		/// <summary>
		/// Sets the same values as Init, so a cleared instance serializes exactly like a new one.
		/// </summary>
		public void Clear()
		{
			this.UDID = "";
			this.MarketType = (int)0;
			this.DeviceOSType = (int)0;
			this.DeviceToken = "";
			this.UID = (System.Int64)0;
			this.CreateDate = (System.Int64)0;
			this.UpdateDate = (System.Int64)0;
		}

		public IDarMsg NewInstance()
		{
			return new UserMobileNotiInfo();
		}

		/// <summary>
		/// Counts 4 bytes before each string's encoded bytes, 4 per int, 8 per Int64 and 1 for the
		/// count byte. If UDID encodes to 3 bytes and DeviceToken to 0, the total is
		/// 4+3+4+4+4+0+8+8+8+1 = 44.
		/// </summary>
		public int GetLength()
		{
			int size = 0;
			size += 4;
			size += StreamHelper.defaultEncoder_.GetByteCount(UDID);
			size += 4;
			size += 4;
			size += 4;
			size += StreamHelper.defaultEncoder_.GetByteCount(DeviceToken);
			size += 8;
			size += 8;
			size += 8;
			// This byte matches the count that Save writes. SaveWithoutOptional does not write it,
			// so its output is one byte shorter than this size.
			size += 1;
			return size;
		}
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.UDID);
			StreamHelper.Save(stream, this.MarketType);
			StreamHelper.Save(stream, this.DeviceOSType);
			StreamHelper.Save(stream, this.DeviceToken);
			StreamHelper.Save(stream, this.UID);
			StreamHelper.Save(stream, this.CreateDate);
			StreamHelper.Save(stream, this.UpdateDate);
			// The count is always zero, so no optional field follows it in the stream.
			byte option_field_count = 0;
			StreamHelper.Save(stream, option_field_count);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.UDID);
			StreamHelper.Save(stream, this.MarketType);
			StreamHelper.Save(stream, this.DeviceOSType);
			StreamHelper.Save(stream, this.DeviceToken);
			StreamHelper.Save(stream, this.UID);
			StreamHelper.Save(stream, this.CreateDate);
			StreamHelper.Save(stream, this.UpdateDate);
			return true;
		}
		/// <summary>
		/// Reads in the same order as Save and returns false at the first failed read. Fields read
		/// before the failure keep their new values, and later fields keep their old ones.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.UDID, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.MarketType, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.DeviceOSType, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.DeviceToken, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.UID, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.CreateDate, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.UpdateDate, bRequareByteOrder))
				return false;
			byte option_field_count;
			if (!StreamHelper.Load(stream, out option_field_count, bRequareByteOrder))
				return false;
			// Each optional field starts with a 16-bit tag whose low three bits give its width.
			// The loop skips the field's data without storing it, and tag values 5 to 7 skip no
			// bytes.
			for (uint i = 0; i < option_field_count; i++)
			{
				UInt16 option_field_tag;
				if (!StreamHelper.Load(stream, out option_field_tag, bRequareByteOrder))
					return false;
				// For example, tag 0x000B masked with 7 gives 3, so 8 bytes are skipped.
				UInt16 option_field_type = (UInt16)(option_field_tag & 7);
				if (option_field_type == 0)
				{
					StreamHelper.Skip(stream, (int)1);
				}
				else if (option_field_type == 1)
				{
					StreamHelper.Skip(stream, (int)2);
				}
				else if (option_field_type == 2)
				{
					StreamHelper.Skip(stream, (int)4);
				}
				else if (option_field_type == 3)
				{
					StreamHelper.Skip(stream, (int)8);
				}
				else if (option_field_type == 4)
				{
					// Type 4 is variable length: an int giving the size comes first, then that
					// many bytes are skipped.
					int size;
					if (!StreamHelper.Load(stream, out size, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, (int)size);
				}

			}


		return true;
		}
		/// <summary>
		/// This reads no count byte, so it pairs only with SaveWithoutOptional. Given Save output,
		/// it would leave the trailing count byte unread in the stream.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.UDID, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.MarketType, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.DeviceOSType, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.DeviceToken, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.UID, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.CreateDate, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.UpdateDate, bRequareByteOrder))
				return false;
			return true;
		}
		public override string ToString()
		{
			var Json_root = new JsonObjectCollection();
			// SaveJSON in this class always returns true, so the "{}" fallback is never taken
			// here.
			if (false == SaveJSON(Json_root))
				return "{}";
			return Json_root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonStringValue("UDID", this.UDID));
			Json_root.Add(new JsonNumericValue("MarketType", this.MarketType));
			Json_root.Add(new JsonNumericValue("DeviceOSType", this.DeviceOSType));
			Json_root.Add(new JsonStringValue("DeviceToken", this.DeviceToken));
			// The Int64 fields are written as JSON strings, not numbers; for example, UID 42
			// appears as "42".
			Json_root.Add(new JsonStringValue("UID", this.UID.ToString()));
			Json_root.Add(new JsonStringValue("CreateDate", this.CreateDate.ToString()));
			Json_root.Add(new JsonStringValue("UpdateDate", this.UpdateDate.ToString()));
			return true;
		}
	}
}
