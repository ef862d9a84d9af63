/*
 * Carries a request made of a sequence key, a user key and a 64-bit tuid, and serializes it to a
 * binary stream and to JSON. The binary layout is seqKey (4 bytes), the user key's own encoding,
 * tuid (8 bytes), then a one-byte optional-entry count that Save always writes as zero. Load reads
 * the fields in that order and skips any optional entries present. The WithoutOptional methods
 * leave out the count byte and must be used as a pair.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Structure class
	/// </summary>
	public class StandupTable_Req : IDarMsg
	{
		public static uint msgid_ = 1468908761;
		public static string msgname_ = "CALVOBEX::CasinoStar::StandupTable_Req";

		public uint							seqKey						= 0;
		public Telsavex.Quatano.Odin.UserManager.UserKey							userKey						= new Telsavex.Quatano.Odin.UserManager.UserKey();
		public long							tuid						= 0;

		public StandupTable_Req()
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
		/// Resets only the scalar fields and leaves userKey as its field initializer created it;
		/// Clear also clears userKey.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			tuid = 0;
		}
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			tuid = 0;
		}
		public IDarMsg NewInstance()
		{
			return new StandupTable_Req();
		}
		/// <summary>
		/// Example: with a 12-byte user key the total is 4 + 12 + 8 + 1 = 25 bytes.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += 4;
			len += userKey.GetLength();
			len += 8;
			len += 1;
			return len;
		}
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if(userKey.Save(stream) == false) return false;
			StreamHelper.Save(stream, tuid);
			byte optionalF_ = 0;
			StreamHelper.Save(stream, optionalF_);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if(userKey.Save(stream) == false) return false;
			StreamHelper.Save(stream, tuid);
			return true;
		}
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;
			if(userKey.Load(stream, bRequareByteOrder) == false) return false;
			if(StreamHelper.Load(stream, out tuid, bRequareByteOrder) == false) return false;
			byte optionalF_ = 0;
			if(StreamHelper.Load(stream, out optionalF_, bRequareByteOrder) == false) return false;
			// Each key's low three bits decide how many payload bytes to skip. Types 5 to 7 match
			// no branch, so for those only the 16-bit key itself is consumed.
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
			if(StreamHelper.Load(stream, out tuid, bRequareByteOrder) == false) return false;
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection jsonRoot_ = new JsonObjectCollection();
			if (SaveJSON(jsonRoot_) == false) return "{}";
			return jsonRoot_.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// seqKey is widened to long and written as a number, while tuid is written as decimal
			// text, so a tuid of 42 appears as "42".
			Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if(userKey.SaveJSON(Json_userKey) == false) return false;
			Json_root.Add(Json_userKey);
			Json_root.Add(new JsonStringValue("tuid", tuid.ToString()));
			return true;
		}
	}
}
