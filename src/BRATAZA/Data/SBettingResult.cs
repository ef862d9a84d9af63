namespace BRATAZA.Data
{
	//블랙잭 배팅 결과
	//BettingInfo_Ans (_BettingResult)
	//한 플레이어가 누른 버튼과 바뀐 금액
	public class SBettingResult //& SBettingResult
	{
		protected string m_strBetPlayerId = string.Empty;
		protected uint m_uiBetPlayerSeatId;
		protected uint m_uiSelectedButton;
		protected long m_llBetMoney;
		protected long m_llChangedMoney;

		public string gs_strBetPlayerId
		{
			get { return m_strBetPlayerId; }
			set { m_strBetPlayerId = value; }
		}
		public uint gs_uiBetPlayerSeatId
		{
			get { return m_uiBetPlayerSeatId; }
			set { m_uiBetPlayerSeatId = value; }
		}
		/// <summary>
		/// The Define.EBetType code of the button.
		/// </summary>
		public uint gs_uiSelectedButton
		{
			get { return m_uiSelectedButton; }
			set { m_uiSelectedButton = value; }
		}
		public long gs_llBetMoney
		{
			get { return m_llBetMoney; }
			set { m_llBetMoney = value; }
		}
		public long gs_llChangedMoney
		{
			get { return m_llChangedMoney; }
			set { m_llChangedMoney = value; }
		}
	}
}
