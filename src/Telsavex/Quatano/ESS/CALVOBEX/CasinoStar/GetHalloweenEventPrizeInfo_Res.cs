/*
 * Holds a reply made of a sequence key, an error code and a nested HalloweenEventPrizeInfo, and
 * converts it to and from a binary stream and JSON. Save and Load handle these fields in one fixed
 * order, followed by a trailing section of optional entries. The WithoutOptional pair reads and
 * writes the same fields without that section, so writer and reader must use matching methods.
 * GetLength predicts the byte count Save produces, and ToString renders what SaveJSON builds.
 */
using Telsavex.Quatano.CALVOBEX.CasinoStar;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetHalloweenEventPrizeInfo_Res : IDarMsg
	{
		public uint seqKey;
		public uint errorCode;
		/// <summary>
		/// Created once in the constructor; Clear and Load both work on this same object rather
		/// than replacing it.
		/// </summary>
		public HalloweenEventPrizeInfo halloweenEventPrizeInfo;

		public static uint msgid_ = 2994931269u;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetHalloweenEventPrizeInfo_Res";

		public GetHalloweenEventPrizeInfo_Res()
		{
			// The nested object is built before Init runs, and Init leaves it untouched, so only
			// Clear resets it.
			this.halloweenEventPrizeInfo = new HalloweenEventPrizeInfo();

			this.Init();
		}

		public uint GetMessageId()
		{
			return GetHalloweenEventPrizeInfo_Res.msgid_;
		}

		public string GetMessageName()
		{
			return GetHalloweenEventPrizeInfo_Res.msgname_;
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
			this.halloweenEventPrizeInfo.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new GetHalloweenEventPrizeInfo_Res();
		}

		public int GetLength()
		{
			int length = 0;
			length += 4;
			length += 4;
			length += this.halloweenEventPrizeInfo.GetLength();
			// The extra byte is the optional-count byte that Save writes last; with a nested
			// length of 20 the total is 4 + 4 + 20 + 1 = 29.
			++length;
			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			// A failed nested write returns false after seqKey and errorCode are already on the
			// stream.
			if (!this.halloweenEventPrizeInfo.Save(stream)) return false;
			// A count of zero tells the reader that no optional entries follow.
			byte optFlag = 0;
			StreamHelper.Save(stream, optFlag);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			if (!this.halloweenEventPrizeInfo.Save(stream)) return false;
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder)) return false;
			// When the nested load fails, the method returns false, but seqKey and errorCode keep
			// the values already read.
			if (!this.halloweenEventPrizeInfo.Load(stream, bRequareByteOrder)) return false;

			byte optcount = 0;
			if (!StreamHelper.Load(stream, out optcount, bRequareByteOrder)) return false;
			for (uint optloop = 0; optloop < optcount; ++optloop)
			{
				ushort optID = 0;
				if (!StreamHelper.Load(stream, out optID, bRequareByteOrder)) return false;
				// The low three bits of the ID give the entry's size: 0, 1, 2 and 3 skip 1, 2, 4
				// and 8 bytes, and 4 reads an int length and skips that many bytes; values 5 to 7
				// skip nothing beyond the ID.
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
			if (!this.halloweenEventPrizeInfo.Load(stream, bRequareByteOrder)) return false;

			return true;
		}

		public override string ToString()
		{
			JsonCollection Json_root = new JsonObjectCollection();
			// If SaveJSON fails partway, the partly filled root is dropped and "{}" is returned.
			if (!SaveJSON(Json_root as JsonObjectCollection)) return "{}";

			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", this.seqKey));
			Json_root.Add(new JsonNumericValue("errorCode", this.errorCode));
			{
				JsonObjectCollection temp = new JsonObjectCollection("halloweenEventPrizeInfo");
				if (!this.halloweenEventPrizeInfo.SaveJSON(temp)) return false;
				Json_root.Add(temp);
			}

			return true;
		}

	};
}
