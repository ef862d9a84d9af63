/*
 * Request message holding a sequence key, a user key and a game id, serialized in that fixed order
 * to a binary stream or to JSON. Save and Load follow the three fields with a count of optional
 * entries. Save writes that count as zero, and Load reads it and skips each entry tag by tag.
 * LoadWithoutOptional chains the three reads with && so it stops at the first failure. It reads no
 * count byte, so it pairs only with SaveWithoutOptional.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class JoinSlotTournamentGame_Req : IDarMsg
	{
		public JoinSlotTournamentGame_Req()
		{
			this.Init();
		}

		public uint GetMessageId()
		{
			return global::Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.JoinSlotTournamentGame_Req.msgid_;
		}

		public string GetMessageName()
		{
			return global::Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.JoinSlotTournamentGame_Req.msgname_;
		}

		/// <summary>
		/// Called from the constructor. userKey is already a fresh object from its field
		/// initializer, so only the scalars are set here.
		/// </summary>
		public void Init()
		{
			this.seqKey = 0u;
			this.gameUid = 0L;
		}

		/// <summary>
		/// Unlike Init, this also clears userKey, so a reused instance loses every field.
		/// </summary>
		public void Clear()
		{
			this.seqKey = 0u;
			this.userKey.Clear();
			this.gameUid = 0L;
		}

		public IDarMsg NewInstance()
		{
			return new global::Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.JoinSlotTournamentGame_Req();
		}

		/// <summary>
		/// 4 bytes for seqKey, userKey's own length, 8 for gameUid and 1 for the count byte. A
		/// 12-byte userKey gives 4 + 12 + 8 + 1 = 25.
		/// </summary>
		public int GetLength()
		{
			int num = 0;
			num += 4;
			num += this.userKey.GetLength();
			num += 8;
			return num + 1;
		}

		/// <summary>
		/// If userKey fails to save, seqKey has already been written to the stream when false is
		/// returned.
		/// </summary>
		public bool Save(System.IO.BinaryWriter stream)
		{
			global::Telsavex.Quatano.StreamHelper.Save(stream, this.seqKey);
			if (!this.userKey.Save(stream))
			{
				return false;
			}
			global::Telsavex.Quatano.StreamHelper.Save(stream, this.gameUid);
			byte value = 0;
			global::Telsavex.Quatano.StreamHelper.Save(stream, value);
			return true;
		}

		/// <summary>
		/// Same bytes as Save without the final count byte, so the output is one byte shorter than
		/// GetLength reports.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			global::Telsavex.Quatano.StreamHelper.Save(stream, this.seqKey);
			if (!this.userKey.Save(stream))
			{
				return false;
			}
			global::Telsavex.Quatano.StreamHelper.Save(stream, this.gameUid);
			return true;
		}

		/// <summary>
		/// Fields must be read in the order Save wrote them. On a failed read, the fields loaded so
		/// far keep their new values.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!global::Telsavex.Quatano.StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!this.userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (!global::Telsavex.Quatano.StreamHelper.Load(stream, out this.gameUid, bRequareByteOrder))
			{
				return false;
			}
			byte b = 0;
			if (!global::Telsavex.Quatano.StreamHelper.Load(stream, out b, bRequareByteOrder))
			{
				return false;
			}
			// For each entry, the low three bits of its 16-bit tag set how many bytes to skip: 1,
			// 2, 4, 8, or for 4 a 32-bit length and then that many bytes. None of the skipped data
			// is kept.
			for (uint num = 0u; num < (uint)b; num += 1u)
			{
				ushort num2;
				if (!global::Telsavex.Quatano.StreamHelper.Load(stream, out num2, bRequareByteOrder))
				{
					return false;
				}
				int n = num2 & 7;
				switch (n)
				{
				case 0:
					global::Telsavex.Quatano.StreamHelper.Skip(stream, 1);
					break;
				case 1:
					global::Telsavex.Quatano.StreamHelper.Skip(stream, 2);
					break;
				case 2:
					global::Telsavex.Quatano.StreamHelper.Skip(stream, 4);
					break;
				case 3:
					global::Telsavex.Quatano.StreamHelper.Skip(stream, 8);
					break;
				case 4:
					{
						int n2;
						if (!global::Telsavex.Quatano.StreamHelper.Load(stream, out n2, bRequareByteOrder))
						{
							return false;
						}
						global::Telsavex.Quatano.StreamHelper.Skip(stream, n2);
						break;
					}
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			return global::Telsavex.Quatano.StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) && this.userKey.Load(stream, bRequareByteOrder) && global::Telsavex.Quatano.StreamHelper.Load(stream, out this.gameUid, bRequareByteOrder);
		}

		public override string ToString()
		{
			global::System.Net.Json.JsonObjectCollection jsonObjectCollection = new global::System.Net.Json.JsonObjectCollection();
			if (!this.SaveJSON(jsonObjectCollection))
			{
				return "{}";
			}
			return jsonObjectCollection.ToString();
		}

		public bool SaveJSON(global::System.Net.Json.JsonObjectCollection Json_root)
		{
			// The uint is widened through ulong to long, so values above the int range stay
			// non-negative in JSON.
			Json_root.Add(new global::System.Net.Json.JsonNumericValue("seqKey", (long)((ulong)this.seqKey)));
			global::System.Net.Json.JsonObjectCollection jsonObjectCollection = new global::System.Net.Json.JsonObjectCollection("userKey");
			// If userKey fails here, seqKey is already in Json_root when false is returned.
			if (!this.userKey.SaveJSON(jsonObjectCollection))
			{
				return false;
			}
			Json_root.Add(jsonObjectCollection);
			// gameUid is written as a JSON string of its decimal digits rather than as a number.
			Json_root.Add(new global::System.Net.Json.JsonStringValue("gameUid", this.gameUid.ToString()));
			return true;
		}

		public uint seqKey;

		public global::Telsavex.Quatano.Odin.UserManager.UserKey userKey = new global::Telsavex.Quatano.Odin.UserManager.UserKey();

		public long gameUid;

		public static uint msgid_ = 752026140u;

		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::JoinSlotTournamentGame_Req";
	}
}
