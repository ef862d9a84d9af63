/*
 * Holds a long and two strings, lastRewardUpdateDate, selectedPopsicle and
 * selectedPopsicleMission, and converts them to and from a binary stream and to JSON. Save writes
 * the long first, then the two strings, then a zero optional count. Load reads in that order and
 * skips any optional entries by their tag widths. SaveWithoutOptional and LoadWithoutOptional
 * leave out the count byte and must be used as a pair. ToString builds its text from SaveJSON.
 */
using Telsavex.Quatano.CALVOBEX;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class PopsicleUserInfo : IDarMsg
	{
		public static uint msgid_ = 1042427687;
		public static string msgname_ = "CALVOBEX::CasinoStar::PopsicleUserInfo";

		public long lastRewardUpdateDate;
		public string selectedPopsicle;
		public string selectedPopsicleMission;

		public PopsicleUserInfo()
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

		/// <summary>
		/// Empty strings rather than null keep GetLength's GetByteCount calls and SaveJSON usable
		/// on a fresh instance.
		/// </summary>
		public void Init()
		{
			lastRewardUpdateDate = 0;
			selectedPopsicle = string.Empty;
			selectedPopsicleMission = string.Empty;
		}

		public void Clear()
		{
			lastRewardUpdateDate = 0;
			selectedPopsicle = string.Empty;
			selectedPopsicleMission = string.Empty;
		}

		public IDarMsg NewInstance()
		{
			return new PopsicleUserInfo();
		}

		/// <summary>
		/// The total is 8 for lastRewardUpdateDate, a 4-byte prefix plus encoded bytes for each
		/// string, and 1 for the count. If selectedPopsicle encodes to 3 bytes and the other string
		/// is empty, the result is 8+4+3+4+0+1 = 20.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 8;
			length += 4;
		length += StreamHelper.defaultEncoder_.GetByteCount(selectedPopsicle);
			length += 4;
		length += StreamHelper.defaultEncoder_.GetByteCount(selectedPopsicleMission);
			
			length++;
			return length;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, lastRewardUpdateDate);
			StreamHelper.Save(stream, selectedPopsicle);
			StreamHelper.Save(stream, selectedPopsicleMission);
			byte optional_num = 0;
			StreamHelper.Save(stream, optional_num);

			return true;
		}

        /// <summary>
        /// Writes the same three fields as Save but without the optional count byte, so the result
        /// is one byte shorter than GetLength.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, lastRewardUpdateDate);
            StreamHelper.Save(stream, selectedPopsicle);
            StreamHelper.Save(stream, selectedPopsicleMission);
            return true;
        }

		/// <summary>
		/// Returns false at the first failed read, so a partial Load can leave earlier fields
		/// already replaced.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out lastRewardUpdateDate, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out selectedPopsicle, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out selectedPopsicleMission, bRequareByteOrder)) return false;
			byte optional_num;
			if (!StreamHelper.Load(stream, out optional_num, bRequareByteOrder)) return false;
			for (uint i = 0; i < optional_num; i++)
			{
				ushort tmp = 0;
				if (!StreamHelper.Load(stream, out tmp, bRequareByteOrder)) return false;
				// For example, tag 0x000C masks to 4, so an int size is read and that many bytes
				// are skipped.
				ushort actualtype = (ushort)(tmp & (uint)0x07);
				if (actualtype == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (actualtype == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (actualtype == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (actualtype == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (actualtype == 4)
				{
					int size = 0;
					if (!StreamHelper.Load(stream, out size, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, size);
				}
			}

			return true;
		}

        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out lastRewardUpdateDate, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out selectedPopsicle, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out selectedPopsicleMission, bRequareByteOrder)) return false;
            return true;
        }

		public override string ToString()
		{
			var Json_root = new System.Net.Json.JsonObjectCollection();
			if (!SaveJSON(Json_root))
				return "{}";

			return Json_root.ToString();
		}

		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
		// lastRewardUpdateDate is emitted as decimal text inside a string value, not as a JSON
		// number.
		Json_root.Add(new System.Net.Json.JsonStringValue("lastRewardUpdateDate", lastRewardUpdateDate.ToString()));		Json_root.Add(new System.Net.Json.JsonStringValue("selectedPopsicle", selectedPopsicle));		Json_root.Add(new System.Net.Json.JsonStringValue("selectedPopsicleMission", selectedPopsicleMission));
			return true;
		}
	}
} // namespace CALVOBEX::CasinoStar
