/*
 * Records one player's insurance outcome: who acted, for which seat, the selected button, the
 * insurance bet and the resulting money change. It is a plain holder. Clear returns every field to
 * empty or zero, and until the first Clear or assignment the player id is null.
 */
using UnityEngine;

namespace BRATAZA.Data
{
    //플레이어의 인슈어런스 보험 배팅 종료
    //Insurance_Ntf
    //플레이어가 키크 선택시
    public class SInsuranceResult //& SInsuranceResult
    {
        protected string m_strPlayerId;
        protected uint m_uiBetPlayerSeatId;
        protected uint m_uiBetSeatId;
        /// <summary>
        /// Signed int while the seat ids are uint, so a negative selection value keeps its sign
        /// here.
        /// </summary>
        protected int m_uiSelectedButton;
        protected long m_llBetMoney;
        protected long m_llChangedMoney;

        public string gs_strPlayerId
        {
            get { return m_strPlayerId; }
            set { m_strPlayerId = value; }
        }
        public uint gs_uiBetPlayerSeatId
        {
            get { return m_uiBetPlayerSeatId; }
            set { m_uiBetPlayerSeatId = value; }
        }
        public uint gs_uiBetSeatId
        {
            get { return m_uiBetSeatId; }
            set { m_uiBetSeatId = value; }
        }
        public int gs_uiSelectedButton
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

        public void Clear()
        {
            m_strPlayerId = string.Empty;
            m_uiBetPlayerSeatId = 0;
            m_uiBetSeatId = 0;
            m_uiSelectedButton = 0;
            m_llBetMoney = 0;
            m_llChangedMoney = 0;
        }
    }
}
