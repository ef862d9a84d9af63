namespace BRATAZA
{
	//칩 한 번의 배팅 (언두용)
	public class SBetInfoOnce //& SBetInfoOnce
	{
		protected long m_llBetMoney;
		protected int m_uiSeatId;
		protected string m_strType = string.Empty;

		public long gs_llBetMoney
		{
			get { return m_llBetMoney; }
			set { m_llBetMoney = value; }
		}
		public int gs_uiSeatId
		{
			get { return m_uiSeatId; }
			set { m_uiSeatId = value; }
		}
		/// <summary>
		/// "main" or "pair".
		/// </summary>
		public string gs_strType
		{
			get { return m_strType; }
			set { m_strType = value; }
		}
	}
}
