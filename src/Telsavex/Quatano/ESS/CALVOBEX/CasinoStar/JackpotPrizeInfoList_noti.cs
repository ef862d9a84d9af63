/*
 * Wraps one JackpotPrizeInfoList in a message that has a fixed id and name. It converts the list
 * to and from a binary stream and a JSON tree. Save writes the list and then a one-byte count of
 * optional entries, which is always zero here. Load reads the list, then that count, then passes
 * over each optional entry by its tag. The WithoutOptional pair leaves the count byte out, so a
 * stream must be read with the method that matches the one that wrote it.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class JackpotPrizeInfoList_noti : IDarMsg
	{
		public JackpotPrizeInfoList_noti()
		{
			this.Init();
		}

		public uint GetMessageId()
		{
			return global::Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.JackpotPrizeInfoList_noti.msgid_;
		}

		public string GetMessageName()
		{
			return global::Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.JackpotPrizeInfoList_noti.msgname_;
		}

		public void Init()
		{
		}

		public void Clear()
		{
			this.jackpotPrizeInfoList.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new global::Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.JackpotPrizeInfoList_noti();
		}

		/// <summary>
		/// Size in bytes of what Save writes: the list's own length plus 1 for the optional-count
		/// byte. SaveWithoutOptional writes one byte less than this.
		/// </summary>
		public int GetLength()
		{
			int num = 0;
			num += this.jackpotPrizeInfoList.GetLength();
			return num + 1;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			if (!this.jackpotPrizeInfoList.Save(stream))
			{
				return false;
			}
			// Zero optional entries follow; Load expects this byte right after the list.
			byte value = 0;
			global::Telsavex.Quatano.StreamHelper.Save(stream, value);
			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			return this.jackpotPrizeInfoList.Save(stream);
		}

		/// <summary>
		/// Reads in the order Save wrote. It returns false at the first failed read, and the list
		/// may already be partly overwritten by then.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!this.jackpotPrizeInfoList.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			byte b = 0;
			if (!global::Telsavex.Quatano.StreamHelper.Load(stream, out b, bRequareByteOrder))
			{
				return false;
			}
			// Each optional entry is a 16-bit tag whose low three bits give the size of the value
			// after it: 1, 2, 4 or 8 bytes, or for 4 a 32-bit length followed by that many bytes.
			// Values are skipped, not stored. For example, tag 0x000A has low bits 2, so 4 bytes
			// are passed over.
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
			return this.jackpotPrizeInfoList.Load(stream, bRequareByteOrder);
		}

		/// <summary>
		/// Returns "{}" when SaveJSON fails, so a partly built tree is never returned as text.
		/// </summary>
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
		/// Nests the list under a "jackpotPrizeInfoList" member; Json_root is changed only if the
		/// nested write succeeds.
		/// </summary>
		public bool SaveJSON(global::System.Net.Json.JsonObjectCollection Json_root)
		{
			global::System.Net.Json.JsonObjectCollection jsonObjectCollection = new global::System.Net.Json.JsonObjectCollection("jackpotPrizeInfoList");
			if (!this.jackpotPrizeInfoList.SaveJSON(jsonObjectCollection))
			{
				return false;
			}
			Json_root.Add(jsonObjectCollection);
			return true;
		}

		public global::Telsavex.Quatano.CALVOBEX.CasinoStar.JackpotPrizeInfoList jackpotPrizeInfoList = new global::Telsavex.Quatano.CALVOBEX.CasinoStar.JackpotPrizeInfoList();

		public static uint msgid_ = 566879277u;

		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::JackpotPrizeInfoList_noti";
	}
}
