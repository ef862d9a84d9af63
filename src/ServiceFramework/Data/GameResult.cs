using UnityEngine;

namespace ServiceFramework.Data
{
    /// <summary>
    /// 현재 플레이어의 게임결과 정보를 가지는 클래스
    /// </summary>
    public class GameResult
    {
        /// <summary>
        /// 유저의 좌석번호
        /// </summary>
        protected uint m_iSeatID;
        public uint gs_uiSeatID
        {
            get { return m_iSeatID; }
            set { m_iSeatID = value; }
        }

        /// <summary>
        /// 게임 결과 전체 머니양(total)
        /// </summary>
        protected long m_llTotalMoney;
        /// <summary>
        /// The property names are swapped against the fields' comments: gs_llBuyinMoney is backed
        /// by m_llBuyinMoney, and gs_llTotalMoney by m_llTotalMoney.
        /// </summary>
        public long gs_llBuyinMoney
        {
            get { return m_llBuyinMoney; }
            set { m_llBuyinMoney = value; }
        }

        /// <summary>
        /// 바이인 머니양
        /// </summary>
        protected long m_llBuyinMoney;
        public long gs_llTotalMoney
        {
            get { return m_llTotalMoney; }
            set { m_llTotalMoney = value; }
        }

        /// <summary>
        /// 플레이어 ID
        /// </summary>
        protected string m_strPlayerId = string.Empty;
        public string gs_strPlayerID
        {
            get { return m_strPlayerId; }
            set { m_strPlayerId = value; }
        }

        /// <summary>
        /// Clears every field, leaving the object the same as a new one.
        /// </summary>
        public virtual void Clear()
        {
			m_strPlayerId = string.Empty;
			m_iSeatID = 0;
			m_llTotalMoney = 0;
            m_llBuyinMoney = 0;
		}
    }
}
