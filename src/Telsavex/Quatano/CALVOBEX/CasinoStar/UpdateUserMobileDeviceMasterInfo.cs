/*
 * Carries three device strings and an int app version as a message with a fixed id and name. The
 * wire order is DeviceVersion, DeviceLang, DeviceName, AppVersion. Save then appends a one-byte
 * extension count, which Load reads before skipping past each entry. The WithoutOptional pair has
 * no count byte, so writer and reader must use the matching pair. GetLength sizes the Save form,
 * and ToString emits all four fields through SaveJSON.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    public class UpdateUserMobileDeviceMasterInfo : IDarMsg
    {
        public static uint msgid_ = 1790602593;

        public static string msgname_ = "CALVOBEX::CasinoStar::UpdateUserMobileDeviceMasterInfo";
		
		public string DeviceVersion; // default:string.Empty
		public string DeviceLang; // default:string.Empty
		public string DeviceName; // default:string.Empty
		public int AppVersion; // default:0

        public UpdateUserMobileDeviceMasterInfo()
        {
            Init();
        }

        public uint GetMessageId()
        {
            return msgid_;
        }

        public string GetMessageName()
        {
        	return UpdateUserMobileDeviceMasterInfo.msgname_;
        }

        public void Init()
        {
			// Strings start as empty rather than null, and Clear resets them the same way, so a
			// fresh or cleared message holds zero-length strings that GetLength counts only by
			// their 4-byte slots.
			this.DeviceVersion = string.Empty;
			this.DeviceLang = string.Empty;
			this.DeviceName = string.Empty;
			this.AppVersion = 0;
        }

        public void Clear()
        {
			DeviceVersion = string.Empty;
			DeviceLang = string.Empty;
			DeviceName = string.Empty;
			AppVersion = 0;
        }

        public IDarMsg NewInstance()
        {
            return new UpdateUserMobileDeviceMasterInfo();
        }

        public int GetLength()
        {
            int just_for_length_ = 0;
			// Each string costs 4 bytes plus its encoded byte count from
			// StreamHelper.defaultEncoder_, then 4 for AppVersion and 1 for the count byte; with
			// encoded sizes 3, 2 and 0 the total is 4+3+4+2+4+0+4+1 = 22.
			just_for_length_ += sizeof(int);
			just_for_length_ += StreamHelper.defaultEncoder_.GetByteCount(this.DeviceVersion);
			just_for_length_ += sizeof(int);
			just_for_length_ += StreamHelper.defaultEncoder_.GetByteCount(this.DeviceLang);
			just_for_length_ += sizeof(int);
			just_for_length_ += StreamHelper.defaultEncoder_.GetByteCount(this.DeviceName);
			just_for_length_ += sizeof(int);
            just_for_length_ += sizeof(byte);
            return just_for_length_;
        }

        public bool Save(BinaryWriter stream)
        {
			StreamHelper.Save(stream, this.DeviceVersion);
			StreamHelper.Save(stream, this.DeviceLang);
			StreamHelper.Save(stream, this.DeviceName);
			StreamHelper.Save(stream, this.AppVersion);
            // Zero entries are written, but the count byte is still needed because Load reads it
            // after AppVersion without any condition.
            byte field_count_for_write = 0;
			StreamHelper.Save(stream, field_count_for_write);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
			StreamHelper.Save(stream, this.DeviceVersion);
			StreamHelper.Save(stream, this.DeviceLang);
			StreamHelper.Save(stream, this.DeviceName);
			StreamHelper.Save(stream, this.AppVersion);

            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
			// Fields are read in the order Save wrote them, and a false return at any step leaves
			// the fields before it already replaced.
			if (!StreamHelper.Load(stream, out this.DeviceVersion, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.DeviceLang, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.DeviceName, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.AppVersion, bRequareByteOrder))
			{
				return false;
			}
			{
				byte field_count_for_load = 0;
				if (!StreamHelper.Load(stream, out field_count_for_load, bRequareByteOrder))
				{
					return false;
				}
				// Entries are skipped using the low three bits of their ushort id: types 0 to 3
				// skip 1, 2, 4 or 8 bytes, and type 4 reads an int length and skips that many
				// bytes; for example id 0x0024 has type 4, so a length of 10 skips 10 bytes.
				// Nothing is kept, so all extension data is discarded.
				for (uint i = 0; i < field_count_for_load; ++i)
				{
					ushort field_id = 0;
					if (!StreamHelper.Load(stream, out field_id, bRequareByteOrder))
					{
						return false;
					}
					ushort field_type = (ushort)(field_id & 0x0007);
					if (0 == field_type)
					{
						StreamHelper.Skip(stream, 1);
					}
					else if (1 == field_type)
					{
						StreamHelper.Skip(stream, 2);
					}
					else if (2 == field_type)
					{
						StreamHelper.Skip(stream, 4);
					}
					else if (3 == field_type)
					{
						StreamHelper.Skip(stream, 8);
					}
					else if (4 == field_type)
					{
						int size_ = 0;
						if (!StreamHelper.Load(stream, out size_, bRequareByteOrder))
						{
							return false;
						}
						StreamHelper.Skip(stream, size_);
					}
				}
			}
            return true;
        }

        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
			// Reads the same four fields but stops after AppVersion, leaving any count byte that
			// follows unread in the stream.
			if (!StreamHelper.Load(stream, out this.DeviceVersion, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.DeviceLang, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.DeviceName, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.AppVersion, bRequareByteOrder))
			{
				return false;
			}

            return true;
        }

        public override string ToString()
        {
            var Json_root = new JsonObjectCollection();
            if (false == this.SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// The three strings become JSON string values and AppVersion a JSON number, so an
			// AppVersion of 7 appears unquoted.
			Json_root.Add(new JsonStringValue("DeviceVersion", this.DeviceVersion));
			Json_root.Add(new JsonStringValue("DeviceLang", this.DeviceLang));
			Json_root.Add(new JsonStringValue("DeviceName", this.DeviceName));
			Json_root.Add(new JsonNumericValue("AppVersion", this.AppVersion));
			return true;
		}
    }
}
