using System;

namespace BRATAZA
{
	//한 좌석에 누적된 플레이어의 배팅
	//리배팅과 일시정지 복원에 쓰인다 (PlayerPrefs "AccumulateBet", BinaryFormatter)
	[Serializable]
	public class SBetInfoPlayer //& SBetInfoPlayer
	{
		protected string m_strPlayerId = string.Empty;
		protected uint m_uiBetSeatId;
		protected long m_llMainMoney;
		protected long m_llPairMoney;
		protected bool m_bPassBetting;

		public string gs_strPlayerId
		{
			get { return m_strPlayerId; }
			set { m_strPlayerId = value; }
		}
		public uint gs_uiBetSeatId
		{
			get { return m_uiBetSeatId; }
			set { m_uiBetSeatId = value; }
		}
		public long gs_llMainMoney
		{
			get { return m_llMainMoney; }
			set { m_llMainMoney = value; }
		}
		public long gs_llPairMoney
		{
			get { return m_llPairMoney; }
			set { m_llPairMoney = value; }
		}
		/// <summary>
		/// Set on a rebet for a zone that fails the betting check, so that zone is skipped.
		/// </summary>
		public bool gs_bPassBetting
		{
			get { return m_bPassBetting; }
			set { m_bPassBetting = value; }
		}

		public void Add(long _llMainMoney, long _llPairMoney)
		{
			m_llMainMoney += _llMainMoney;
			m_llPairMoney += _llPairMoney;
		}

		public bool IsAllZero()
		{
			return 0 == m_llMainMoney && 0 == m_llPairMoney;
		}
	}
}
