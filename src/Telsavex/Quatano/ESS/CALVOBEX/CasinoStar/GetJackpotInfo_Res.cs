/*
 * Holds a reply made of a sequence key, an error code and a nested JackpotInfo, and reads and
 * writes them in that order over a binary stream. Save adds a trailing optional count of zero.
 * Load reads that count along with any entries it announces and skips them. The WithoutOptional
 * methods exchange only the fixed fields. GetLength sums the same parts, and ToString shows the
 * SaveJSON object.
 */
using Telsavex.Quatano.CALVOBEX.CasinoStar;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetJackpotInfo_Res : IDarMsg
	{
		public uint seqKey;
		public uint errorCode;
		public JackpotInfo jackpotInfo;

		public static uint msgid_ = 1335425461u;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetJackpotInfo_Res";

		public GetJackpotInfo_Res()
		{
			// The nested object is built before Init, which resets only the two numbers; Clear
			// also clears jackpotInfo.
			this.jackpotInfo = new JackpotInfo();

			this.Init();
		}

		public uint GetMessageId()
		{
			return GetJackpotInfo_Res.msgid_;
		}

		public string GetMessageName()
		{
			return GetJackpotInfo_Res.msgname_;
		}

		public void Init()
		{
			this.seqKey = 0;
			this.errorCode = 0;
		}
		public void Clear()
		{
			this.seqKey = 0;
			this.errorCode = 0;
			this.jackpotInfo.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new GetJackpotInfo_Res();
		}

		public int GetLength()
		{
			int length = 0;
			length += 4;
			length += 4;
			length += this.jackpotInfo.GetLength();
			// The added byte is the optional count: with a JackpotInfo length of 16 the total is 4
			// + 4 + 16 + 1 = 25.
			++length;
			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			// A failed nested write returns false, with both numbers already written.
			if (!this.jackpotInfo.Save(stream)) return false;
			byte optFlag = 0;
			StreamHelper.Save(stream, optFlag);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			if (!this.jackpotInfo.Save(stream)) return false;
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder)) return false;
			if (!this.jackpotInfo.Load(stream, bRequareByteOrder)) return false;

			byte optcount = 0;
			// Save writes zero here, so for such data the loop below does not run.
			if (!StreamHelper.Load(stream, out optcount, bRequareByteOrder)) return false;
			for (uint optloop = 0; optloop < optcount; ++optloop)
			{
				ushort optID = 0;
				if (!StreamHelper.Load(stream, out optID, bRequareByteOrder)) return false;
				// The low three bits choose the skip: 0 to 3 skip 1, 2, 4 or 8 bytes, and 4 reads
				// an int length first.
				ushort opt_typeinfo = (ushort)(optID & 0x0007);
				if (opt_typeinfo == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (opt_typeinfo == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (opt_typeinfo == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (opt_typeinfo == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (opt_typeinfo == 4)
				{
					int optlength = 0;
					if (!StreamHelper.Load(stream, out optlength, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, optlength);
				}
			}

			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder)) return false;
			// Stops after jackpotInfo, so data written by Save leaves its count byte unread.
			if (!this.jackpotInfo.Load(stream, bRequareByteOrder)) return false;

			return true;
		}

		public override string ToString()
		{
			JsonCollection Json_root = new JsonObjectCollection();
			// A failed SaveJSON gives "{}" instead of a partial object.
			if (!SaveJSON(Json_root as JsonObjectCollection)) return "{}";

			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", this.seqKey));
			Json_root.Add(new JsonNumericValue("errorCode", this.errorCode));
			{
				JsonObjectCollection temp = new JsonObjectCollection("jackpotInfo");
				if (!this.jackpotInfo.SaveJSON(temp)) return false;
				Json_root.Add(temp);
			}

			return true;
		}

	};
}
