/*
 * Represents one slot jackpot prize record: the winner's user id, the game, the prize and bet
 * amounts, a multiplier, a type code and a reserve string. Save writes these in declaration order,
 * with each string as a 4-byte length plus its encoded bytes, and ends with a zero optional count.
 * Load reads the same order and skips any optional entries the count announces. Adding or
 * reordering a field means changing Save, SaveWithoutOptional, Load, LoadWithoutOptional,
 * GetLength and SaveJSON together. JSON output nests userId as its own object and writes the two
 * 64-bit amounts as text.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class SlotJackpotPrizeInfo : IDarMsg
	{
		public Telsavex.Quatano.Odin.UserManager.UserId userId = new Telsavex.Quatano.Odin.UserManager.UserId();
		public string gameId;
		public long prizeMoney;
		public int multiplier;
		public long betMoney;
		/// <summary>
		/// The initializer and Init both set 0, so a new record and a cleared one carry the same
		/// type.
		/// </summary>
		public int type = 0;
		public string reserve;
		public static uint msgid_ = 1017652208;
		public static string msgname_ = "CALVOBEX::CasinoStar::SlotJackpotPrizeInfo";

		public SlotJackpotPrizeInfo()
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
		/// Leaves userId to its field initializer; Clear is the method that also resets userId.
		/// </summary>
		public void Init()
		{
			gameId = string.Empty;
			prizeMoney = 0;
			multiplier = 0;
			betMoney = 0;
			type = 0;
			reserve = string.Empty;
		}
		public void Clear()
		{
			userId.Clear();
			gameId = string.Empty;
			prizeMoney = 0;
			multiplier = 0;
			betMoney = 0;
			type = 0;
			reserve = string.Empty;
		}
		public IDarMsg NewInstance()
		{
			return new SlotJackpotPrizeInfo();
		}
		/// <summary>
		/// With empty gameId and reserve the total is 4 + 8 + 4 + 8 + 4 + 4 + 1 = 33 bytes plus
		/// userId.GetLength(); each non-empty string adds its encoded byte count.
		/// </summary>
		public int GetLength()
		{
			int size = 0;
			size += userId.GetLength(); //userId
			size += 4; //gameId.Length
			size += StreamHelper.defaultEncoder_.GetByteCount(gameId); //gameId
			size += 8; //prizeMoney
			size += 4; //multiplier
			size += 8; //betMoney
			size += 4; //type
			size += 4; //reserve.Length
			size += StreamHelper.defaultEncoder_.GetByteCount(reserve); //reserve
			size += 1; //general Optional Length
			return size;
		}
		public bool Save(System.IO.BinaryWriter stream)
		{
			if ( !userId.Save(stream) )
			{
				return false;
			}
			StreamHelper.Save( stream, gameId );  //gameId
			StreamHelper.Save( stream, prizeMoney );  //prizeMoney
			StreamHelper.Save( stream, multiplier );  //multiplier
			StreamHelper.Save( stream, betMoney );  //betMoney
			StreamHelper.Save( stream, type );  //type
			StreamHelper.Save( stream, reserve );  //reserve
			byte cnt = 0;
			StreamHelper.Save( stream, cnt );
			return true;
		}
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			if ( !userId.Save(stream) )
			{
				return false;
			}
			StreamHelper.Save( stream, gameId );  //gameId
			StreamHelper.Save( stream, prizeMoney );  //prizeMoney
			StreamHelper.Save( stream, multiplier );  //multiplier
			StreamHelper.Save( stream, betMoney );  //betMoney
			StreamHelper.Save( stream, type );  //type
			StreamHelper.Save( stream, reserve );  //reserve
			return true;
		}
		/// <summary>
		/// Returns false at the first field that cannot be read; fields read before that point keep
		/// their newly loaded values.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if ( !userId.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			if ( !StreamHelper.Load( stream, out gameId, bRequareByteOrder ) ) //gameId
			{
				return false;
			}
			if ( !StreamHelper.Load( stream, out prizeMoney, bRequareByteOrder ) ) //prizeMoney
			{
				return false;
			}
			if ( !StreamHelper.Load( stream, out multiplier, bRequareByteOrder ) ) //multiplier
			{
				return false;
			}
			if ( !StreamHelper.Load( stream, out betMoney, bRequareByteOrder ) ) //betMoney
			{
				return false;
			}
			if ( !StreamHelper.Load( stream, out type, bRequareByteOrder ) ) //type
			{
				return false;
			}
			if ( !StreamHelper.Load( stream, out reserve, bRequareByteOrder ) ) //reserve
			{
				return false;
			}
			byte cnt = 0;
			if ( !StreamHelper.Load( stream, out cnt, bRequareByteOrder ) )
			{
				return false;
			}
			for ( uint i = 0; i < cnt; ++i )
			{
				System.UInt16 id = 0;
				if ( !StreamHelper.Load( stream, out id, bRequareByteOrder ) )
				{
					return false;
				}
				// Named optType so it stays apart from the type field loaded above; its low three
				// bits pick the payload to skip, so id 0x0009 gives 1 and skips 2 bytes.
				System.UInt16 optType = (System.UInt16)(id & 0x07);
				if ( optType == 0 ) { StreamHelper.Skip(stream, 1); }
				else if ( optType == 1 ) { StreamHelper.Skip(stream, 2); }
				else if ( optType == 2 ) { StreamHelper.Skip(stream, 4); }
				else if ( optType == 3 ) { StreamHelper.Skip(stream, 8); }
				else if ( optType == 4 )
				{
					int len = 0;
					if ( !StreamHelper.Load(stream, out len, bRequareByteOrder) ) { return false; }
					StreamHelper.Skip(stream, len);
				}
			}
			return true;
		}
		/// <summary>
		/// Reads exactly the sequence SaveWithoutOptional writes and stops before any optional
		/// count, leaving the stream right after reserve.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if ( !userId.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			if ( !StreamHelper.Load( stream, out gameId, bRequareByteOrder ) ) //gameId
			{
				return false;
			}
			if ( !StreamHelper.Load( stream, out prizeMoney, bRequareByteOrder ) ) //prizeMoney
			{
				return false;
			}
			if ( !StreamHelper.Load( stream, out multiplier, bRequareByteOrder ) ) //multiplier
			{
				return false;
			}
			if ( !StreamHelper.Load( stream, out betMoney, bRequareByteOrder ) ) //betMoney
			{
				return false;
			}
			if ( !StreamHelper.Load( stream, out type, bRequareByteOrder ) ) //type
			{
				return false;
			}
			if ( !StreamHelper.Load( stream, out reserve, bRequareByteOrder ) ) //reserve
			{
				return false;
			}
			return true;
		}
		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection json_root = new System.Net.Json.JsonObjectCollection();
			bool result = SaveJSON(json_root);
			if (!result)
			{
				// An empty JSON object comes back when the nested userId cannot be written,
				// instead of partial output.
				return "{}"; 
			}
			return json_root.ToString();
		}
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			{
				System.Net.Json.JsonObjectCollection collection = new System.Net.Json.JsonObjectCollection("userId");
				if ( !userId.SaveJSON(collection) ) { return false; }
				Json_root.Add(collection);
			}
			Json_root.Add(new System.Net.Json.JsonStringValue("gameId", gameId));
			// prizeMoney and betMoney go out as strings, so 1500 becomes "1500", while multiplier
			// and type stay numeric.
			Json_root.Add(new System.Net.Json.JsonStringValue("prizeMoney", prizeMoney.ToString()));
			Json_root.Add(new System.Net.Json.JsonNumericValue("multiplier", multiplier));
			Json_root.Add(new System.Net.Json.JsonStringValue("betMoney", betMoney.ToString()));
			Json_root.Add(new System.Net.Json.JsonNumericValue("type", type));
			Json_root.Add(new System.Net.Json.JsonStringValue("reserve", reserve));
			return true;
		}
	};
} // namespace Telsavex.Quatano.CALVOBEX.CasinoStar
