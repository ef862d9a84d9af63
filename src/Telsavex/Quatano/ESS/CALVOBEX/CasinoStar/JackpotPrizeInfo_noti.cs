/*
 * Carries a single JackpotPrizeInfo as a message with a fixed id and name. It uses the same layout
 * as the list notification: the nested value, then a count byte of optional entries. Save sets
 * that count to zero, while Load accepts any count and discards the entries after reading their
 * tags. Clear resets the nested value in place rather than replacing it, so other references to
 * jackpotPrizeInfo keep pointing at the live object.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class JackpotPrizeInfo_noti : IDarMsg
	{
		public JackpotPrizeInfo_noti()
		{
			this.Init();
		}

		public uint GetMessageId()
		{
			return global::Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.JackpotPrizeInfo_noti.msgid_;
		}

		public string GetMessageName()
		{
			return global::Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.JackpotPrizeInfo_noti.msgname_;
		}

		public void Init()
		{
		}

		public void Clear()
		{
			this.jackpotPrizeInfo.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new global::Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.JackpotPrizeInfo_noti();
		}

		/// <summary>
		/// Nested length plus the trailing count byte; a 20-byte value gives 21.
		/// </summary>
		public int GetLength()
		{
			int num = 0;
			num += this.jackpotPrizeInfo.GetLength();
			return num + 1;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			if (!this.jackpotPrizeInfo.Save(stream))
			{
				return false;
			}
			// The count byte tells Load that no optional entries follow.
			byte value = 0;
			global::Telsavex.Quatano.StreamHelper.Save(stream, value);
			return true;
		}

		/// <summary>
		/// Writes no count byte, so only LoadWithoutOptional can read this output back.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			return this.jackpotPrizeInfo.Save(stream);
		}

		/// <summary>
		/// Stops at the first failed read, which can leave jackpotPrizeInfo half filled. The count
		/// byte is read only after the nested value, matching Save's order.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!this.jackpotPrizeInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}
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
				// Only the low three bits choose how many bytes to skip; the upper bits of the tag
				// are not used here.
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
			return this.jackpotPrizeInfo.Load(stream, bRequareByteOrder);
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
		/// Json_root gains the "jackpotPrizeInfo" member only when the nested write succeeds.
		/// </summary>
		public bool SaveJSON(global::System.Net.Json.JsonObjectCollection Json_root)
		{
			global::System.Net.Json.JsonObjectCollection jsonObjectCollection = new global::System.Net.Json.JsonObjectCollection("jackpotPrizeInfo");
			if (!this.jackpotPrizeInfo.SaveJSON(jsonObjectCollection))
			{
				return false;
			}
			Json_root.Add(jsonObjectCollection);
			return true;
		}

		public global::Telsavex.Quatano.CALVOBEX.CasinoStar.JackpotPrizeInfo jackpotPrizeInfo = new global::Telsavex.Quatano.CALVOBEX.CasinoStar.JackpotPrizeInfo();

		public static uint msgid_ = 2194994316u;

		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::JackpotPrizeInfo_noti";
	}
}
