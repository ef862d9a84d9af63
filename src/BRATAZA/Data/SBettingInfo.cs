using System.Collections.Generic;

namespace BRATAZA.Data
{
	//블랙잭 배팅 차례 정보
	//BettingInfo_Noti
	//배팅할 플레이어, 좌석, 핸드와 누를 수 있는 버튼들
	public class SBettingInfo //& SBettingInfo
	{
		protected uint m_iKey;
		protected string m_strPlayerID = string.Empty;
		protected uint m_uiBetSeatId;
		protected uint m_uiBetPlayerSeatId;
		protected uint m_uiHandsId;
		/// <summary>
		/// gs_vEnableButtons hands out this list itself. Clear empties it in place, so a holder of
		/// the list sees it empty too.
		/// </summary>
		protected List<int> m_vEnableButtons = new List<int>();

		public uint gs_iKey
		{
			get { return m_iKey; }
			set { m_iKey = value; }
		}
		public string gs_strPlayerID
		{
			get { return m_strPlayerID; }
			set { m_strPlayerID = value; }
		}
		public uint gs_uiBetSeatId
		{
			get { return m_uiBetSeatId; }
			set { m_uiBetSeatId = value; }
		}
		public uint gs_uiBetPlayerSeatId
		{
			get { return m_uiBetPlayerSeatId; }
			set { m_uiBetPlayerSeatId = value; }
		}
		public uint gs_uiHandsId
		{
			get { return m_uiHandsId; }
			set { m_uiHandsId = value; }
		}
		public List<int> gs_vEnableButtons
		{
			get { return m_vEnableButtons; }
			set { m_vEnableButtons = value; }
		}

		public void Clear()
		{
			// Resets to the same values as a new instance.
			m_iKey = 0;
			m_strPlayerID = string.Empty;
			m_uiBetSeatId = 0;
			m_uiBetPlayerSeatId = 0;
			m_uiHandsId = 0;
			m_vEnableButtons.Clear();
		}
	}
}
