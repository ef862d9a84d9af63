/*
 * Response to the join request, carrying a sequence key, an error code, the user key, the game id
 * and a JoinGameResult. Every serialization path walks these five fields in the same order. Save
 * and Load add a trailing count of optional entries, written as zero and skipped on read, while
 * the WithoutOptional pair leaves it out. SaveJSON emits the fields as named JSON members. The
 * nested userKey and result objects are created with the instance and reset in place by Clear,
 * never replaced.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class JoinSlotTournamentGame_Res : IDarMsg
	{
		public JoinSlotTournamentGame_Res()
		{
			this.Init();
		}

		public uint GetMessageId()
		{
			return global::Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.JoinSlotTournamentGame_Res.msgid_;
		}

		public string GetMessageName()
		{
			return global::Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.JoinSlotTournamentGame_Res.msgname_;
		}

		/// <summary>
		/// Only the three scalars are set; userKey and result come from their field initializers.
		/// </summary>
		public void Init()
		{
			this.seqKey = 0u;
			this.errorCode = 0u;
			this.gameUid = 0L;
		}

		/// <summary>
		/// Also clears both nested objects, so a reused instance carries nothing over from a
		/// previous message.
		/// </summary>
		public void Clear()
		{
			this.seqKey = 0u;
			this.errorCode = 0u;
			this.userKey.Clear();
			this.gameUid = 0L;
			this.result.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new global::Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.JoinSlotTournamentGame_Res();
		}

		/// <summary>
		/// 4 (seqKey) + 4 (errorCode) + userKey + 8 (gameUid) + result + 1 (count byte). With a
		/// 12-byte userKey and a 10-byte result this is 4 + 4 + 12 + 8 + 10 + 1 = 39.
		/// </summary>
		public int GetLength()
		{
			int num = 0;
			num += 4;
			num += 4;
			num += this.userKey.GetLength();
			num += 8;
			num += this.result.GetLength();
			return num + 1;
		}

		/// <summary>
		/// Returns false if a nested value fails to save. Bytes written before that point remain in
		/// the stream.
		/// </summary>
		public bool Save(System.IO.BinaryWriter stream)
		{
			global::Telsavex.Quatano.StreamHelper.Save(stream, this.seqKey);
			global::Telsavex.Quatano.StreamHelper.Save(stream, this.errorCode);
			if (!this.userKey.Save(stream))
			{
				return false;
			}
			global::Telsavex.Quatano.StreamHelper.Save(stream, this.gameUid);
			if (!this.result.Save(stream))
			{
				return false;
			}
			byte value = 0;
			global::Telsavex.Quatano.StreamHelper.Save(stream, value);
			return true;
		}

		/// <summary>
		/// Returns result.Save directly, so no count byte follows; LoadWithoutOptional is the
		/// matching reader.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			global::Telsavex.Quatano.StreamHelper.Save(stream, this.seqKey);
			global::Telsavex.Quatano.StreamHelper.Save(stream, this.errorCode);
			if (!this.userKey.Save(stream))
			{
				return false;
			}
			global::Telsavex.Quatano.StreamHelper.Save(stream, this.gameUid);
			return this.result.Save(stream);
		}

		/// <summary>
		/// Reads fields in Save's order and returns false at the first failed read, leaving earlier
		/// fields already overwritten.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!global::Telsavex.Quatano.StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!global::Telsavex.Quatano.StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder))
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
			if (!this.result.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			// Count of optional entries. Each entry starts with a 16-bit tag whose low three bits
			// pick the skip width: tag 0x0003 means 8 bytes, and tag 0x0004 means a 32-bit length
			// n followed by n bytes.
			byte b = 0;
			if (!global::Telsavex.Quatano.StreamHelper.Load(stream, out b, bRequareByteOrder))
			{
				return false;
			}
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

		/// <summary>
		/// &amp;&amp; short-circuits, so reading stops at the first field that fails and later
		/// fields keep their old values.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			return global::Telsavex.Quatano.StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) && global::Telsavex.Quatano.StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder) && this.userKey.Load(stream, bRequareByteOrder) && global::Telsavex.Quatano.StreamHelper.Load(stream, out this.gameUid, bRequareByteOrder) && this.result.Load(stream, bRequareByteOrder);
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

		/// <summary>
		/// Adds members in field order. If userKey or result fails to serialize, the members added
		/// before it remain in Json_root while false is returned.
		/// </summary>
		public bool SaveJSON(global::System.Net.Json.JsonObjectCollection Json_root)
		{
			// seqKey and errorCode are widened through ulong so values above the int range stay
			// positive.
			Json_root.Add(new global::System.Net.Json.JsonNumericValue("seqKey", (long)((ulong)this.seqKey)));
			Json_root.Add(new global::System.Net.Json.JsonNumericValue("errorCode", (long)((ulong)this.errorCode)));
			global::System.Net.Json.JsonObjectCollection jsonObjectCollection = new global::System.Net.Json.JsonObjectCollection("userKey");
			if (!this.userKey.SaveJSON(jsonObjectCollection))
			{
				return false;
			}
			Json_root.Add(jsonObjectCollection);
			// gameUid goes out as text rather than as a JSON number.
			Json_root.Add(new global::System.Net.Json.JsonStringValue("gameUid", this.gameUid.ToString()));
			// result is nested as its own "result" object, added only after its fields serialize
			// successfully.
			global::System.Net.Json.JsonObjectCollection jsonObjectCollection2 = new global::System.Net.Json.JsonObjectCollection("result");
			if (!this.result.SaveJSON(jsonObjectCollection2))
			{
				return false;
			}
			Json_root.Add(jsonObjectCollection2);
			return true;
		}

		public uint seqKey;

		public uint errorCode;

		public global::Telsavex.Quatano.Odin.UserManager.UserKey userKey = new global::Telsavex.Quatano.Odin.UserManager.UserKey();

		public long gameUid;

		public global::Telsavex.Quatano.Odin.SlotTournament.JoinGameResult result = new global::Telsavex.Quatano.Odin.SlotTournament.JoinGameResult();

		public static uint msgid_ = 807553746u;

		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::JoinSlotTournamentGame_Res";
	}
}
