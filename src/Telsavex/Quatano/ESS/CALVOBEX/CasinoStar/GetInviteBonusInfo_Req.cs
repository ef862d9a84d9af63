/*
 * Holds a request made of a sequence key and a nested UserKey, and serializes them to and from a
 * binary stream in that order. Save follows them with a one-byte count of optional entries set to
 * zero, and Load steps over whatever entries that count announces. ToString shows the same fields
 * as JSON through SaveJSON.
 */
using Telsavex.Quatano.Odin.UserManager;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetInviteBonusInfo_Req : IDarMsg
	{
		public uint seqKey;
		public UserKey userKey;

		public static uint msgid_ = 2937466680u;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetInviteBonusInfo_Req";

		public GetInviteBonusInfo_Req()
		{
			// The key must exist before Init runs; Init resets only seqKey, so a new UserKey stays
			// as its own constructor left it.
			this.userKey = new UserKey();

			this.Init();
		}

		public uint GetMessageId()
		{
			return GetInviteBonusInfo_Req.msgid_;
		}

		public string GetMessageName()
		{
			return GetInviteBonusInfo_Req.msgname_;
		}

		public void Init()
		{
			this.seqKey = 0;
		}
		public void Clear()
		{
			this.seqKey = 0;
			this.userKey.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new GetInviteBonusInfo_Req();
		}

		public int GetLength()
		{
			int length = 0;
			length += 4;
			length += this.userKey.GetLength();
			// The last byte is the optional count: a UserKey length of 12 gives 4 + 12 + 1 = 17.
			++length;
			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			// Returns false when the UserKey cannot be written, with seqKey already on the stream.
			if (!this.userKey.Save(stream)) return false;
			byte optFlag = 0;
			StreamHelper.Save(stream, optFlag);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			if (!this.userKey.Save(stream)) return false;
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) return false;
			if (!this.userKey.Load(stream, bRequareByteOrder)) return false;

			byte optcount = 0;
			// Optional entries are skipped, not stored: a count of 2 with IDs whose low bits are 2
			// and 4 skips 4 bytes, then reads an int length such as 6 and skips 6 more.
			if (!StreamHelper.Load(stream, out optcount, bRequareByteOrder)) return false;
			for (uint optloop = 0; optloop < optcount; ++optloop)
			{
				ushort optID = 0;
				if (!StreamHelper.Load(stream, out optID, bRequareByteOrder)) return false;
				// Only bits 0 to 2 of the ID choose how much to skip; the higher bits play no part
				// here.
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
			// Reads the fixed fields only; on a stream written by Save, the count byte is still
			// unread when this returns.
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) return false;
			if (!this.userKey.Load(stream, bRequareByteOrder)) return false;

			return true;
		}

		public override string ToString()
		{
			JsonCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root as JsonObjectCollection)) return "{}";

			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", this.seqKey));
			{
				JsonObjectCollection temp = new JsonObjectCollection("userKey");
				// A failed nested JSON write makes SaveJSON return false, and ToString then yields
				// "{}".
				if (!this.userKey.SaveJSON(temp)) return false;
				Json_root.Add(temp);
			}

			return true;
		}

	};
}
