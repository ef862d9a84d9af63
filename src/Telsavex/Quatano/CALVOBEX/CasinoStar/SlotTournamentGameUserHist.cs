/*
 * Pairs a UserId with a slot tournament GameUserInfo record in a binary message: the two nested
 * records in that order, then one byte counting extension entries. Each nested type handles its
 * own encoding, so this class only fixes the order, sums their lengths in GetLength and adds the
 * extension byte. The WithoutOptional pair omits that byte and must be matched on both ends.
 * SaveJSON writes the two records as objects named "userId" and "gameUserInfo".
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class SlotTournamentGameUserHist : IDarMsg
	{
		public static uint	msgid_		= 2343316223u;
		public static string msgname_	= "CALVOBEX::CasinoStar::SlotTournamentGameUserHist";
		public UserId userId = new UserId();
		public Telsavex.Quatano.Odin.SlotTournament.GameUserInfo gameUserInfo = new Telsavex.Quatano.Odin.SlotTournament.GameUserInfo();

		public SlotTournamentGameUserHist() { Init(); }

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		public void Init()
		{
		}

		/// <summary>
		/// Delegates to both nested records, which are the only state this message holds.
		/// </summary>
		public void Clear()
		{
			userId.Clear();
			gameUserInfo.Clear();
		}

		public IDarMsg NewInstance() { return new SlotTournamentGameUserHist(); }

		public int GetLength()
		{
			int size_ = 0;

			size_ += userId.GetLength();
			size_ += gameUserInfo.GetLength();

			// Only this byte is added beyond the two records, matching the single zero that Save
			// writes.
			size_ += 1; // __Extensible

			return size_;
		}

		public bool Save(BinaryWriter stream)
		{
			// userId must come before gameUserInfo, because Load reads them back in the same order
			// with no field tags.
			if(!userId.Save(stream)) return false;
			if(!gameUserInfo.Save(stream)) return false;

			// __Extensible
			byte __Extensible_length = 0;
			StreamHelper.Save(stream, __Extensible_length);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			if(!userId.Save(stream)) return false;
			if(!gameUserInfo.Save(stream)) return false;

			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Both records load in place into the existing objects; a failure in either returns
			// false before the extension byte is read.
			if(!userId.Load(stream, bRequareByteOrder)) return false;
			if(!gameUserInfo.Load(stream, bRequareByteOrder)) return false;

			// __Extensible
			byte __Extensible_length = 0;
			if(!StreamHelper.Load(stream, out __Extensible_length, bRequareByteOrder)) return false;
			// Zero entries, the value Save writes, ends the load at once; otherwise each header's
			// low three bits decide how much to skip.
			for(uint i = 0; i<__Extensible_length; ++i)
			{
				ushort __Extensible_Info = 0;
				if(!StreamHelper.Load(stream, out __Extensible_Info, bRequareByteOrder)) return false;

				ushort __Extensible_Info_Type = (ushort)(__Extensible_Info & 7);
				if(__Extensible_Info_Type == 0) { StreamHelper.Skip(stream, 1); }
				else if(__Extensible_Info_Type == 1) { StreamHelper.Skip(stream, 2); }
				else if(__Extensible_Info_Type == 2) { StreamHelper.Skip(stream, 4); }
				else if(__Extensible_Info_Type == 3) { StreamHelper.Skip(stream, 8); }
				else if(__Extensible_Info_Type == 4)
				{
					int skip_size = 0;
					if(!StreamHelper.Load(stream, out skip_size, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, skip_size);
				}
			}

			return true;
		}

		/// <summary>
		/// Stops right after gameUserInfo, so it reads exactly what SaveWithoutOptional writes.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!userId.Load(stream, bRequareByteOrder)) return false;
			if(!gameUserInfo.Load(stream, bRequareByteOrder)) return false;

			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection jRoot = new JsonObjectCollection();
			if(!SaveJSON(jRoot)) return "{}";

			return jRoot.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			JsonObjectCollection Json_userId = new JsonObjectCollection("userId");
			// A failure in userId returns false before gameUserInfo is written, leaving Json_root
			// without either object.
			if(!userId.SaveJSON(Json_userId)) return false;
			Json_root.Add(Json_userId);

			JsonObjectCollection Json_gameUserInfo = new JsonObjectCollection("gameUserInfo");
			if(!gameUserInfo.SaveJSON(Json_gameUserInfo)) return false;
			Json_root.Add(Json_gameUserInfo);

			return true;
		}

	}
}
