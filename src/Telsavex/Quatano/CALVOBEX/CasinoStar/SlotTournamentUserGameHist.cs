/*
 * Holds one tournament game record that pairs a game-info part with a per-user game part, and
 * converts it to a binary stream, back from one, and to JSON text. Save writes the two parts in
 * order, then a one-byte count of optional entries that it always sets to zero. Load reads the
 * same order, then skips whatever optional entries that count announces. The WithoutOptional pair
 * leaves out the count byte, so a stream must be read with the method that matches the one that
 * wrote it. GetLength follows Save's layout.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Structure class
	/// </summary>
	public class SlotTournamentUserGameHist : IDarMsg
	{
		/// <summary>
		/// Fixed identifier returned by GetMessageId; msgname_ is returned the same way by
		/// GetMessageName.
		/// </summary>
		public static uint msgid_ = 2285203718;
		public static string msgname_ = "CALVOBEX::CasinoStar::SlotTournamentUserGameHist";

		public Telsavex.Quatano.Odin.SlotTournament.GameInfo								gameInfo					= new Telsavex.Quatano.Odin.SlotTournament.GameInfo();
		public Telsavex.Quatano.Odin.SlotTournament.GameUserInfo							gameUserInfo				= new Telsavex.Quatano.Odin.SlotTournament.GameUserInfo();

		public SlotTournamentUserGameHist()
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
		}
		public void Clear()
		{
			gameInfo.Clear();
			gameUserInfo.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new SlotTournamentUserGameHist();
		}
		/// <summary>
		/// Size in bytes of Save's output: the two parts' own lengths plus 1 for the optional-count
		/// byte.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += gameInfo.GetLength();
			len += gameUserInfo.GetLength();
			len += 1;
			return len;
		}
		public bool Save(BinaryWriter stream)
		{
			if(gameInfo.Save(stream) == false) return false;
			if(gameUserInfo.Save(stream) == false) return false;
			byte optionalF_ = 0;
			StreamHelper.Save(stream, optionalF_);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			if(gameInfo.Save(stream) == false) return false;
			if(gameUserInfo.Save(stream) == false) return false;
			return true;
		}
		/// <summary>
		/// Returns false at the first part or count that fails to read, and any fields already read
		/// keep their new values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(gameInfo.Load(stream, bRequareByteOrder) == false) return false;
			if(gameUserInfo.Load(stream, bRequareByteOrder) == false) return false;
			byte optionalF_ = 0;
			if(StreamHelper.Load(stream, out optionalF_, bRequareByteOrder) == false) return false;
			// Each optional entry starts with a 16-bit key whose low three bits set the payload to
			// skip: type 0 is 1 byte, 1 is 2, 2 is 4, 3 is 8, and 4 is a 32-bit length followed by
			// that many bytes. For key 0x0C, 0x0C & 7 = 4, so a length is read.
			for(uint i=0; i<optionalF_; ++i)
			{
				ushort optioanlKey = 0;
				if(StreamHelper.Load(stream, out optioanlKey, bRequareByteOrder) == false) return false;
				ushort optioanlType = (ushort)(optioanlKey & 7);
				if(optioanlType == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if(optioanlType == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if(optioanlType == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if(optioanlType == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if(optioanlType == 4)
				{
					int multiLen = 0;
					if(StreamHelper.Load(stream, out multiLen, bRequareByteOrder) == false) return false;
					StreamHelper.Skip(stream, multiLen);
				}
			}
			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(gameInfo.Load(stream, bRequareByteOrder) == false) return false;
			if(gameUserInfo.Load(stream, bRequareByteOrder) == false) return false;
			return true;
		}

		/// <summary>
		/// Returns "{}" instead of partial output when either part fails to write its JSON.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection jsonRoot_ = new JsonObjectCollection();
			if (SaveJSON(jsonRoot_) == false) return "{}";
			return jsonRoot_.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			JsonObjectCollection Json_gameInfo = new JsonObjectCollection("gameInfo");
			if(gameInfo.SaveJSON(Json_gameInfo) == false) return false;
			Json_root.Add(Json_gameInfo);
			JsonObjectCollection Json_gameUserInfo = new JsonObjectCollection("gameUserInfo");
			if(gameUserInfo.SaveJSON(Json_gameUserInfo) == false) return false;
			Json_root.Add(Json_gameUserInfo);
			return true;
		}
	}
}
