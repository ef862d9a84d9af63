/*
 * Holds a reply made of a sequence key, an error code, a game id string and a nested
 * JackpotWinningHistory. It serializes them to a binary stream and back in that order, and it
 * renders them as JSON. Save ends with a zero optional-entry count, and Load reads that count and
 * then steps over any entries it announces. SaveWithoutOptional and LoadWithoutOptional leave out
 * the trailing section. GetLength totals the bytes Save writes.
 */
using Telsavex.Quatano.CALVOBEX.CasinoStar;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetJackPotWinningHistory_Res : IDarMsg
	{
		public uint seqKey;
		public uint errorCode;
		public string gameId;
		/// <summary>
		/// Created in the constructor; Clear, Load and SaveJSON all work on this one instance.
		/// </summary>
		public JackpotWinningHistory jackpotWinningHistory;

		public static uint msgid_ = 3404080177u;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetJackPotWinningHistory_Res";

		public GetJackPotWinningHistory_Res()
		{
			this.jackpotWinningHistory = new JackpotWinningHistory();

			this.Init();
		}

		public uint GetMessageId()
		{
			return GetJackPotWinningHistory_Res.msgid_;
		}

		public string GetMessageName()
		{
			return GetJackPotWinningHistory_Res.msgname_;
		}

		public void Init()
		{
			this.seqKey = 0;
			this.errorCode = 0;
			// gameId starts as an empty string, so GetLength and Save get a string rather than
			// null before any value is set.
			this.gameId = string.Empty;
		}
		public void Clear()
		{
			this.seqKey = 0;
			this.errorCode = 0;
			this.gameId = string.Empty;
			this.jackpotWinningHistory.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new GetJackPotWinningHistory_Res();
		}

		public int GetLength()
		{
			int length = 0;
			length += 4;
			length += 4;
			// The string takes a 4-byte prefix plus its encoded bytes. For "slot7", with one byte
			// per character, that is 9, which gives 4 + 4 + 9 + H + 1 = 18 + H for a history
			// length H.
			length += 4 + StreamHelper.defaultEncoder_.GetByteCount(this.gameId);
			length += this.jackpotWinningHistory.GetLength();
			++length;
			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			StreamHelper.Save(stream, this.gameId);
			// Returns false when the history cannot be written, after the three earlier fields are
			// already on the stream.
			if (!this.jackpotWinningHistory.Save(stream)) return false;
			byte optFlag = 0;
			StreamHelper.Save(stream, optFlag);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			StreamHelper.Save(stream, this.gameId);
			if (!this.jackpotWinningHistory.Save(stream)) return false;
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder)) return false;
			// gameId is read before the history to match Save's write order; any change to one
			// order must be made in the other, or every later byte is misread.
			if (!StreamHelper.Load(stream, out this.gameId, bRequareByteOrder)) return false;
			if (!this.jackpotWinningHistory.Load(stream, bRequareByteOrder)) return false;

			byte optcount = 0;
			if (!StreamHelper.Load(stream, out optcount, bRequareByteOrder)) return false;
			for (uint optloop = 0; optloop < optcount; ++optloop)
			{
				ushort optID = 0;
				if (!StreamHelper.Load(stream, out optID, bRequareByteOrder)) return false;
				// Low bits 0 to 3 skip 1, 2, 4 or 8 bytes; 4 reads an int length first; values 5
				// to 7 skip nothing more.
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
					// A type-4 entry carries its own length, so a length of 10 skips the next 10
					// bytes.
					StreamHelper.Skip(stream, optlength);
				}
			}

			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder)) return false;
			// Reads the same four fields as Load and stops before any optional count.
			if (!StreamHelper.Load(stream, out this.gameId, bRequareByteOrder)) return false;
			if (!this.jackpotWinningHistory.Load(stream, bRequareByteOrder)) return false;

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
			Json_root.Add(new JsonNumericValue("errorCode", this.errorCode));
			// gameId goes into the JSON as a string value, while the key and the code go in as
			// numbers.
			Json_root.Add(new JsonStringValue("gameId", this.gameId));
			{
				JsonObjectCollection temp = new JsonObjectCollection("jackpotWinningHistory");
				if (!this.jackpotWinningHistory.SaveJSON(temp)) return false;
				Json_root.Add(temp);
			}

			return true;
		}

	};
}
