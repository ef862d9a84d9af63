/*
 * Carries one channel's settings as a binary message and converts them to and from streams and
 * JSON. Save and Load walk the same field order: channel code, name, the four nested setting
 * objects, share rate, the two long amounts and the creation policy. GetLength sums the byte sizes
 * of that same sequence, so a field change has to be made in all three together. Save ends with a
 * zero count of optional fields, Load reads that count and skips any entries it finds, and the
 * WithoutOptional pair leaves that trailer out.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.HostManager;

namespace Telsavex.Quatano.ESS.HostManager {
public class BlackjackChannelInfo: IDarMsg {
	public static uint msgid_ = 4236748522;
	public static string msgname_ = "ESS::HostManager::BlackjackChannelInfo";
	/// <summary> 채널 코드 </summary>
	public int channelCode;
	/// <summary> 채널 명 </summary>
	public string channelName;
	/// <summary> 베팅 </summary>
	public BetInfo Bet = new BetInfo();
	/// <summary> 페어 베팅 </summary>
	public PairBetInfo PairBet = new PairBetInfo();
	/// <summary> 입금 </summary>
	public DepositInfo Deposit = new DepositInfo();
	/// <summary> 추천인 입금 </summary>
	public RecommendDepositInfo RecommendDeposit = new RecommendDepositInfo();
	/// <summary> % </summary>
	public double shareRate;
	/// <summary> 잭팟 충전 금액 </summary>
	public long jackPotResetMoney;
	/// <summary> 최소 입장금액 </summary>
	public long minBankroll;
	/// <summary> 방생성 정책 </summary>
	public int createPolicy;
	public BlackjackChannelInfo() {
		Init();
	}
	public uint GetMessageId() {
		return msgid_;
	}
	public string GetMessageName() {
		return msgname_;
	}
	/// <summary>
	/// Resets only the scalar fields. The nested Bet, PairBet, Deposit and RecommendDeposit keep
	/// their contents, unlike Clear, which clears them too.
	/// </summary>
	public void Init() {
		this.channelCode = 0;
		this.channelName = string.Empty;
		this.shareRate = 0.0;
		this.jackPotResetMoney = 0;
		this.minBankroll = 0;
		this.createPolicy = 0;
	}
	public void Clear() {
		this.channelCode = 0;
		this.channelName = string.Empty;
		this.Bet.Clear();
		this.PairBet.Clear();
		this.Deposit.Clear();
		this.RecommendDeposit.Clear();
		this.shareRate = 0.0;
		this.jackPotResetMoney = 0;
		this.minBankroll = 0;
		this.createPolicy = 0;
	}
	public IDarMsg NewInstance() {
		return new BlackjackChannelInfo();
	}
	/// <summary>
	/// Byte size of what Save writes: 4 for channelCode, 4 plus the encoded bytes for channelName,
	/// the nested lengths, 8 each for shareRate and the two longs, 4 for createPolicy and 1 for the
	/// optional-count byte. A 6-byte name with nested lengths summing to N gives 4+4+6+N+8+8+8+4+1
	/// = 43+N. SaveWithoutOptional writes one byte fewer than this.
	/// </summary>
	public int GetLength() {
		int len = 0;
		len += 4;
		len += 4;
		len += StreamHelper.defaultEncoder_.GetByteCount(channelName);
		len += Bet.GetLength();
		len += PairBet.GetLength();
		len += Deposit.GetLength();
		len += RecommendDeposit.GetLength();
		len += 8;
		len += 8;
		len += 8;
		len += 4;
		len += 1;
		return len;
	}
	/// <summary>
	/// If a nested Save fails, this returns false at once, and the fields before it are already in
	/// the stream.
	/// </summary>
	public bool Save(BinaryWriter stream) {
		StreamHelper.Save(stream, channelCode);
		StreamHelper.Save(stream, channelName);
		if(!Bet.Save(stream)) return false;
		if(!PairBet.Save(stream)) return false;
		if(!Deposit.Save(stream)) return false;
		if(!RecommendDeposit.Save(stream)) return false;
		StreamHelper.Save(stream, shareRate);
		StreamHelper.Save(stream, jackPotResetMoney);
		StreamHelper.Save(stream, minBankroll);
		StreamHelper.Save(stream, createPolicy);
		// Always zero, so the optional-skip loop in a reader's Load runs no times.
		byte nOptionalCount = 0;
		StreamHelper.Save(stream, nOptionalCount);
		return true;
	}
	/// <summary>
	/// Same layout as Save without the trailing count byte. Read it back with LoadWithoutOptional,
	/// because Load would try to read that byte.
	/// </summary>
	public bool SaveWithoutOptional(BinaryWriter stream) {
		StreamHelper.Save(stream, channelCode);
		StreamHelper.Save(stream, channelName);
		if(!Bet.Save(stream)) return false;
		if(!PairBet.Save(stream)) return false;
		if(!Deposit.Save(stream)) return false;
		if(!RecommendDeposit.Save(stream)) return false;
		StreamHelper.Save(stream, shareRate);
		StreamHelper.Save(stream, jackPotResetMoney);
		StreamHelper.Save(stream, minBankroll);
		StreamHelper.Save(stream, createPolicy);
		return true;
	}
	/// <summary>
	/// Reads the fields in Save order straight into this object, so a false return leaves some
	/// fields new and the rest old. bRequareByteOrder is passed unchanged to every read.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder) {
		if(!StreamHelper.Load(stream, out channelCode, bRequareByteOrder)) return false;
		if(!StreamHelper.Load(stream, out channelName, bRequareByteOrder)) return false;
		if(!Bet.Load(stream, bRequareByteOrder)) return false;
		if(!PairBet.Load(stream, bRequareByteOrder)) return false;
		if(!Deposit.Load(stream, bRequareByteOrder)) return false;
		if(!RecommendDeposit.Load(stream, bRequareByteOrder)) return false;
		if(!StreamHelper.Load(stream, out shareRate, bRequareByteOrder)) return false;
		if(!StreamHelper.Load(stream, out jackPotResetMoney, bRequareByteOrder)) return false;
		if(!StreamHelper.Load(stream, out minBankroll, bRequareByteOrder)) return false;
		if(!StreamHelper.Load(stream, out createPolicy, bRequareByteOrder)) return false;
		byte nOptionalCount = 0;
		if(!StreamHelper.Load(stream, out nOptionalCount, bRequareByteOrder)) return false;
		// The count is one byte, so at most 255 entries are skipped.
		for(uint i=0; i<nOptionalCount; i++) {
			ushort optionalFieldIndex = 0;
			if(!StreamHelper.Load(stream, out optionalFieldIndex, bRequareByteOrder)) return false;
			// The low 3 bits give the entry's size: 0 to 3 mean 1, 2, 4 or 8 bytes, 4 means an int
			// length followed by that many bytes, and 5 to 7 skip nothing. For example, index
			// 0x000B gives 11 & 7 = 3, so 8 bytes are skipped.
			ushort wType = (ushort)(optionalFieldIndex & 0x7);
			if( wType == 0 ) {
				StreamHelper.Skip(stream, 1);
			} else if( wType == 1) {
				StreamHelper.Skip(stream, 2);
			} else if( wType == 2) {
				StreamHelper.Skip(stream, 4);
			} else if( wType == 3 ) {
				StreamHelper.Skip(stream, 8);
			} else if( wType == 4 ) {
				int optionalStrLen = 0;
				if(!StreamHelper.Load(stream, out optionalStrLen, bRequareByteOrder)) return false;
				StreamHelper.Skip(stream, optionalStrLen);
			}
		}
		return true;
	}
	public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder ) {
		if(!StreamHelper.Load(stream, out channelCode, bRequareByteOrder)) return false;
		if(!StreamHelper.Load(stream, out channelName, bRequareByteOrder)) return false;
		if(!Bet.Load(stream, bRequareByteOrder)) return false;
		if(!PairBet.Load(stream, bRequareByteOrder)) return false;
		if(!Deposit.Load(stream, bRequareByteOrder)) return false;
		if(!RecommendDeposit.Load(stream, bRequareByteOrder)) return false;
		if(!StreamHelper.Load(stream, out shareRate, bRequareByteOrder)) return false;
		if(!StreamHelper.Load(stream, out jackPotResetMoney, bRequareByteOrder)) return false;
		if(!StreamHelper.Load(stream, out minBankroll, bRequareByteOrder)) return false;
		if(!StreamHelper.Load(stream, out createPolicy, bRequareByteOrder)) return false;
		return true;
	}
	/// <summary>
	/// Returns "{}" whenever SaveJSON reports failure, dropping any entries it had already added.
	/// </summary>
	public override string ToString() {
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if(SaveJSON(Json_root)==false) return "{}";
		return Json_root.ToString();
	}
	public bool SaveJSON(JsonObjectCollection Json_root) {
		Json_root.Add(new JsonNumericValue("channelCode", this.channelCode));
		Json_root.Add(new JsonStringValue("channelName", this.channelName));
		JsonObjectCollection Json_Bet = new JsonObjectCollection("Bet");
		if(this.Bet.SaveJSON(Json_Bet) == false) return false;
		Json_root.Add(Json_Bet);
		JsonObjectCollection Json_PairBet = new JsonObjectCollection("PairBet");
		if(this.PairBet.SaveJSON(Json_PairBet) == false) return false;
		Json_root.Add(Json_PairBet);
		JsonObjectCollection Json_Deposit = new JsonObjectCollection("Deposit");
		if(this.Deposit.SaveJSON(Json_Deposit) == false) return false;
		Json_root.Add(Json_Deposit);
		JsonObjectCollection Json_RecommendDeposit = new JsonObjectCollection("RecommendDeposit");
		if(this.RecommendDeposit.SaveJSON(Json_RecommendDeposit) == false) return false;
		Json_root.Add(Json_RecommendDeposit);
		Json_root.Add(new JsonNumericValue("shareRate", this.shareRate));
		Json_root.Add(new JsonStringValue("jackPotResetMoney", this.jackPotResetMoney.ToString()));
		Json_root.Add(new JsonStringValue("minBankroll", this.minBankroll.ToString()));
		Json_root.Add(new JsonNumericValue("createPolicy", this.createPolicy));
		return true;
	}
};};//end of namespace
