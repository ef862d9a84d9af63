/*
 * Carries a request to start a tournament user game, made of a sequence key, a user key, a game
 * uid and credits, with binary and JSON serialization. Fields go to the stream as seqKey (4
 * bytes), the user key's encoding, then gameUid and credits (8 bytes each), then a one-byte
 * optional count that Save sets to zero. Load reads in the same order and skips any optional
 * entries that count announces. Mixing Save with LoadWithoutOptional, or the reverse, shifts every
 * later read by the one count byte.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Structure class
	/// </summary>
	public class StartSlotTournamentUserGame_Req : IDarMsg
	{
		public static uint msgid_ = 703746541;
		public static string msgname_ = "CALVOBEX::CasinoStar::StartSlotTournamentUserGame_Req";

		public uint							seqKey						= 0;
		public Telsavex.Quatano.Odin.UserManager.UserKey							userKey						= new Telsavex.Quatano.Odin.UserManager.UserKey();
		public long							gameUid						= 0;
		public long							credits						= 0;

		public StartSlotTournamentUserGame_Req()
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
		/// Resets only the scalar fields; Clear also clears userKey.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			gameUid = 0;
			credits = 0;
		}
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			gameUid = 0;
			credits = 0;
		}
		public IDarMsg NewInstance()
		{
			return new StartSlotTournamentUserGame_Req();
		}
		/// <summary>
		/// Example: with a 12-byte user key the total is 4 + 12 + 8 + 8 + 1 = 33 bytes.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += 4;
			len += userKey.GetLength();
			len += 8;
			len += 8;
			len += 1;
			return len;
		}
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if(userKey.Save(stream) == false) return false;
			StreamHelper.Save(stream, gameUid);
			StreamHelper.Save(stream, credits);
			byte optionalF_ = 0;
			StreamHelper.Save(stream, optionalF_);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if(userKey.Save(stream) == false) return false;
			StreamHelper.Save(stream, gameUid);
			StreamHelper.Save(stream, credits);
			return true;
		}
		/// <summary>
		/// Returns false at the first field that cannot be read, and fields read before it keep
		/// their new values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;
			if(userKey.Load(stream, bRequareByteOrder) == false) return false;
			if(StreamHelper.Load(stream, out gameUid, bRequareByteOrder) == false) return false;
			if(StreamHelper.Load(stream, out credits, bRequareByteOrder) == false) return false;
			byte optionalF_ = 0;
			if(StreamHelper.Load(stream, out optionalF_, bRequareByteOrder) == false) return false;
			// Optional entries are skipped, not stored: each key's low three bits give a payload
			// of 1, 2, 4 or 8 bytes, or for type 4 a 32-bit length followed by that many bytes.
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
			if(StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;
			if(userKey.Load(stream, bRequareByteOrder) == false) return false;
			if(StreamHelper.Load(stream, out gameUid, bRequareByteOrder) == false) return false;
			if(StreamHelper.Load(stream, out credits, bRequareByteOrder) == false) return false;
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection jsonRoot_ = new JsonObjectCollection();
			if (SaveJSON(jsonRoot_) == false) return "{}";
			return jsonRoot_.ToString();
		}

		/// <summary>
		/// gameUid and credits are written as decimal strings, so credits of 1500 becomes "1500",
		/// while seqKey is widened to long and written as a number.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if(userKey.SaveJSON(Json_userKey) == false) return false;
			Json_root.Add(Json_userKey);
			Json_root.Add(new JsonStringValue("gameUid", gameUid.ToString()));
			Json_root.Add(new JsonStringValue("credits", credits.ToString()));
			return true;
		}
	}
}
