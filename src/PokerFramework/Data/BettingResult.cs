/*
 * Holds one betting action: the button pressed, the player ID, and the two money amounts that the
 * field comments split by sending and receiving. Clear sets all four back to their defaults.
 */
using UnityEngine;
using Telsavex.Quatano;

namespace PokerFramework.Data
{
	public class BettingResult
	{
		protected int m_iBettingButton;
		protected string m_strPlayerID = string.Empty;
		
		// 베팅하고 거래 되지 않는 실제 금액, 보낼때 사용.
		protected long m_llRealBetMoney;
		
		// 베팅 후 거래 되는 모든 금액, 받았을 때 사용.
		protected long m_llOringRaiseMoney;

		public BettingResult()
		{
		}

		public virtual void Clear()
		{
			m_strPlayerID = string.Empty;
		
			m_iBettingButton = 0;
			m_llRealBetMoney = 0;
			m_llOringRaiseMoney = 0;
		}
		
		public int gs_iBettingButton
		{
			get { return m_iBettingButton; }
			set { m_iBettingButton = value; }
		}
		
		public string gs_strPlayerID
		{
			get { return m_strPlayerID; }
			set { m_strPlayerID = value; }
		}
		
		public long gs_llRealBetMoney
		{
			get { return m_llRealBetMoney; }
			set { m_llRealBetMoney = value; }
		}
		
		public long gs_llOringRaiseMoney
		{
			get { return m_llOringRaiseMoney; }
			set { m_llOringRaiseMoney = value; }
		}
	}
}
