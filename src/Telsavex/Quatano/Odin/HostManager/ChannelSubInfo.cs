/*
 * Bundles seven nested info records with four scalars (shareRate, jackPotResetMoney, minBankroll,
 * createPolicy) and serializes them in the shared message format. Save and Load walk the fields in
 * one fixed order, nested records first, and any change to that order changes the wire layout for
 * both sides. After the fields comes the one-byte optional tail. Save writes it as zero, and Load
 * uses it to skip trailing fields by their header type. SaveJSON nests each record under its own
 * key and then adds the scalars.
 */
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.Odin.HostManager
{
	public class ChannelSubInfo : IDarMsg
	{
		public static uint msgid_ = 2810830520;
		public static string msgname_ = "Odin::HostManager::ChannelSubInfo";
		/// <summary>
		/// Each nested record is built by its field initializer before the constructor runs Init,
		/// so every instance starts with non-null records.
		/// </summary>
		public StakeInfo Stakes = new StakeInfo();
		public BuyInInfo BuyIn = new BuyInInfo();
		public DepositInfo Deposit = new DepositInfo();
		public BetInfo Bet = new BetInfo();
		public PairBetInfo PairBet = new PairBetInfo();
		public TieBetInfo TieBet = new TieBetInfo();
		public RecommendDepositInfo RecommendDeposit = new RecommendDepositInfo();
		public double shareRate;
		public long jackPotResetMoney;
		public long minBankroll;
		public int createPolicy;

		public ChannelSubInfo()
		{
			Init();
		}

		#region IDarMsg members

		public uint GetMessageId() { return msgid_;}
		public string GetMessageName() {return msgname_;}

		/// <summary>
		/// Resets only the four scalars and leaves the nested records as they are. Use Clear to
		/// reset those too.
		/// </summary>
		public void Init()
		{
			this.shareRate = 0;
			this.jackPotResetMoney = 0;
			this.minBankroll = 0;
			this.createPolicy = 0;
		}

		public void Clear()
		{
			this.Stakes.Clear();
			this.BuyIn.Clear();
			this.Deposit.Clear();
			this.Bet.Clear();
			this.PairBet.Clear();
			this.TieBet.Clear();
			this.RecommendDeposit.Clear();
			this.shareRate = 0;
			this.jackPotResetMoney = 0;
			this.minBankroll = 0;
			this.createPolicy = 0;
		}

		/// <summary>
		/// Returns a new default instance, not a copy of this one's fields.
		/// </summary>
		public IDarMsg NewInstance()
		{
			ChannelSubInfo msg =  new ChannelSubInfo();
			return msg;
		}

		/// <summary>
		/// Adds the nested records' own lengths to a fixed 29 bytes: 8 each for the double and the
		/// two longs, 4 for the int and 1 for the tail. If the seven records took 10 bytes each,
		/// the total would be 99.
		/// </summary>
		public int  GetLength() {
			int length = 0;
			length += Stakes.GetLength();
			length += BuyIn.GetLength();
			length += Deposit.GetLength();
			length += Bet.GetLength();
			length += PairBet.GetLength();
			length += TieBet.GetLength();
			length += RecommendDeposit.GetLength();
			length += 8;	// shareRate
			length += 8;	// jackPotResetMoney
			length += 8;	// minBankroll
			length += 4;	// createPolicy

			length += 1;	// 내부 옵셔널 꼬리
			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			// Each nested record writes its own optional tail, since its full Save is used. A
			// failure returns false with the earlier fields already in the stream.
			if ( ! Stakes.Save(stream) ) return false;;
			if ( ! BuyIn.Save(stream) ) return false;;
			if ( ! Deposit.Save(stream) ) return false;;
			if ( ! Bet.Save(stream) ) return false;;
			if ( ! PairBet.Save(stream) ) return false;;
			if ( ! TieBet.Save(stream) ) return false;;
			if ( ! RecommendDeposit.Save(stream) ) return false;;
			StreamHelper.Save(stream, shareRate);
			StreamHelper.Save(stream, jackPotResetMoney);
			StreamHelper.Save(stream, minBankroll);
			StreamHelper.Save(stream, createPolicy);
			byte _optional = 0;
			StreamHelper.Save(stream, _optional);
			return true;
		}

		/// <summary>
		/// Same layout as Save without the outer tail byte. This pairs with LoadWithoutOptional,
		/// and reading this output with Load would take whatever byte follows as the tail count.
		/// </summary>
		public bool SaveWithoutOptional ( BinaryWriter stream )
		{
			if ( ! Stakes.Save(stream) ) return false;;
			if ( ! BuyIn.Save(stream) ) return false;;
			if ( ! Deposit.Save(stream) ) return false;;
			if ( ! Bet.Save(stream) ) return false;;
			if ( ! PairBet.Save(stream) ) return false;;
			if ( ! TieBet.Save(stream) ) return false;;
			if ( ! RecommendDeposit.Save(stream) ) return false;;
			StreamHelper.Save(stream, shareRate);
			StreamHelper.Save(stream, jackPotResetMoney);
			StreamHelper.Save(stream, minBankroll);
			StreamHelper.Save(stream, createPolicy);
			return true;
		}
 
		/// <summary>
		/// bRequareByteOrder is passed unchanged to every nested Load and StreamHelper call. A
		/// false from any of them ends the load at that field, and the fields before it are already
		/// overwritten.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if ( ! Stakes.Load(stream, bRequareByteOrder) ) return false;;
			if ( ! BuyIn.Load(stream, bRequareByteOrder) ) return false;;
			if ( ! Deposit.Load(stream, bRequareByteOrder) ) return false;;
			if ( ! Bet.Load(stream, bRequareByteOrder) ) return false;;
			if ( ! PairBet.Load(stream, bRequareByteOrder) ) return false;;
			if ( ! TieBet.Load(stream, bRequareByteOrder) ) return false;;
			if ( ! RecommendDeposit.Load(stream, bRequareByteOrder) ) return false;;
			if ( !StreamHelper.Load(stream, out shareRate, bRequareByteOrder) ) return false;
			if ( !StreamHelper.Load(stream, out jackPotResetMoney, bRequareByteOrder) ) return false;
			if ( !StreamHelper.Load(stream, out minBankroll, bRequareByteOrder) ) return false;
			if ( !StreamHelper.Load(stream, out createPolicy, bRequareByteOrder) ) return false;
			byte _optional = 0;
			if ( !StreamHelper.Load(stream, out _optional, bRequareByteOrder) ) return false;;

			// Optional fields are skipped, not stored. Because _optional is a byte, at most 255
			// can follow. Each field's size comes from the low three bits of its header: type 2
			// skips 4 bytes, and type 4 reads an int size and skips that many bytes.
			for(uint i=0; i<_optional; i++) {
				ushort _header = 0;
				if ( !StreamHelper.Load(stream, out _header, bRequareByteOrder ) ) return false;
				ushort _type = (ushort)(_header & 7/*0111*/);
				if ( _type == 0 ) {
					StreamHelper.Skip(stream, 1);
				} else if ( _type == 1 ) {
					StreamHelper.Skip(stream, 2);
				} else if ( _type == 2 ) {
					StreamHelper.Skip(stream, 4);
				} else if ( _type == 3 ) {
					StreamHelper.Skip(stream, 8);
				} else if ( _type == 4 ) {
					int size = 0;
					if ( !StreamHelper.Load(stream, out size, bRequareByteOrder) ) return false;
					StreamHelper.Skip(stream, size);
				}
			}
			return true;

		}

		public bool LoadWithoutOptional ( BinaryReader stream, bool bRequareByteOrder )
		{
			if ( ! Stakes.Load(stream, bRequareByteOrder) ) return false;;
			if ( ! BuyIn.Load(stream, bRequareByteOrder) ) return false;;
			if ( ! Deposit.Load(stream, bRequareByteOrder) ) return false;;
			if ( ! Bet.Load(stream, bRequareByteOrder) ) return false;;
			if ( ! PairBet.Load(stream, bRequareByteOrder) ) return false;;
			if ( ! TieBet.Load(stream, bRequareByteOrder) ) return false;;
			if ( ! RecommendDeposit.Load(stream, bRequareByteOrder) ) return false;;
			if ( !StreamHelper.Load(stream, out shareRate, bRequareByteOrder) ) return false;
			if ( !StreamHelper.Load(stream, out jackPotResetMoney, bRequareByteOrder) ) return false;
			if ( !StreamHelper.Load(stream, out minBankroll, bRequareByteOrder) ) return false;
			if ( !StreamHelper.Load(stream, out createPolicy, bRequareByteOrder) ) return false;
			return true;
		}


		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if ( ! SaveJSON(Json_root) ) {
				return "{}";
			}
			return Json_root.ToString();
		}

		/// <summary>
		/// If a nested record fails, the root keeps the entries already added, and ToString then
		/// returns an empty object instead.
		/// </summary>
		public bool SaveJSON ( JsonObjectCollection Json_root )
		{
			JsonObjectCollection Json_Stakes = new JsonObjectCollection("Stakes");
			if ( ! Stakes.SaveJSON(Json_Stakes) ) {
				return false;
			}
			Json_root.Add(Json_Stakes);
			JsonObjectCollection Json_BuyIn = new JsonObjectCollection("BuyIn");
			if ( ! BuyIn.SaveJSON(Json_BuyIn) ) {
				return false;
			}
			Json_root.Add(Json_BuyIn);
			JsonObjectCollection Json_Deposit = new JsonObjectCollection("Deposit");
			if ( ! Deposit.SaveJSON(Json_Deposit) ) {
				return false;
			}
			Json_root.Add(Json_Deposit);
			JsonObjectCollection Json_Bet = new JsonObjectCollection("Bet");
			if ( ! Bet.SaveJSON(Json_Bet) ) {
				return false;
			}
			Json_root.Add(Json_Bet);
			JsonObjectCollection Json_PairBet = new JsonObjectCollection("PairBet");
			if ( ! PairBet.SaveJSON(Json_PairBet) ) {
				return false;
			}
			Json_root.Add(Json_PairBet);
			JsonObjectCollection Json_TieBet = new JsonObjectCollection("TieBet");
			if ( ! TieBet.SaveJSON(Json_TieBet) ) {
				return false;
			}
			Json_root.Add(Json_TieBet);
			JsonObjectCollection Json_RecommendDeposit = new JsonObjectCollection("RecommendDeposit");
			if ( ! RecommendDeposit.SaveJSON(Json_RecommendDeposit) ) {
				return false;
			}
			Json_root.Add(Json_RecommendDeposit);
			Json_root.Add(new JsonNumericValue("shareRate", shareRate));
			// The long fields go out as decimal strings, while shareRate and createPolicy are JSON
			// numbers. Readers must therefore parse these two back into 64-bit integers.
			Json_root.Add(new JsonStringValue("jackPotResetMoney", jackPotResetMoney.ToString()));
			Json_root.Add(new JsonStringValue("minBankroll", minBankroll.ToString()));
			Json_root.Add(new JsonNumericValue("createPolicy", createPolicy));
			return true;
		}


		#endregion

	}
}
