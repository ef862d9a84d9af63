namespace BRATAZA.Data
{
	//핸드에 배팅한 플레이어 정보
	//_BettingPlayerInfo
	//한 핸드에 여러 플레이어가 배팅할 수 있다
	public class SBettingPlayerInfo //& SBettingPlayerInfo
	{
		/// <summary>
		/// The id starts empty rather than null and the amounts at 0. There is no Clear; a new
		/// instance is the reset.
		/// </summary>
		protected string m_strPlayerId = string.Empty;
		protected long m_llInitBetMoney;
		protected long m_llPairBetMoney;
		protected long m_llInsuranceBetMoney;
		protected long m_llBlackjackResult;

		public string gs_strPlayerId
		{
			get { return m_strPlayerId; }
			set { m_strPlayerId = value; }
		}
		public long gs_llInitBetMoney
		{
			get { return m_llInitBetMoney; }
			set { m_llInitBetMoney = value; }
		}
		public long gs_llPairBetMoney
		{
			get { return m_llPairBetMoney; }
			set { m_llPairBetMoney = value; }
		}
		public long gs_llInsuranceBetMoney
		{
			get { return m_llInsuranceBetMoney; }
			set { m_llInsuranceBetMoney = value; }
		}
		public long gs_llBlackjackResult
		{
			get { return m_llBlackjackResult; }
			set { m_llBlackjackResult = value; }
		}
	}
}
