/*
 * Two value holders for the initial-bet stage. SInitBettingAns carries one bet answer with the
 * pressed betting button, the main and pair amounts and their totals. SInitBettingResult carries a
 * player's main and pair bet with two seat ids. Neither computes anything. Fields start at their
 * type defaults, so the string ids are null until they are assigned or Clear sets them to an empty
 * string.
 */
using UnityEngine;

namespace BRATAZA.Data
{
    //플레이어 초기 배팅
    //InitBetting_Ans
    //플레이어의 초기 베팅
    public class SInitBettingAns //& SInitBettingAns
    {
        protected string m_strBetPlayerId;
        protected uint m_uiBetPlayerSeatId;
        protected uint m_uiBetSeatId;
        protected uint m_uiBettingButton;
        protected long m_llBetMoney;
        protected long m_llPairBetMoney;
        /// <summary>
        /// Totals are stored as received; nothing here adds gs_llBetMoney or gs_llPairBetMoney into
        /// them.
        /// </summary>
        protected long m_llTotalBetMoney;
        protected long m_llTotalPairBetMoney;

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
        public uint gs_uiBetSeatId
        {
            get { return m_uiBetSeatId; }
            set { m_uiBetSeatId = value; }
        }
        public uint gs_uiBettingButton
        {
            get { return m_uiBettingButton; }
            set { m_uiBettingButton = value; }
        }
        public long gs_llBetMoney
        {
            get { return m_llBetMoney; }
            set { m_llBetMoney = value; }
        }
        public long gs_llPairBetMoney
        {
            get { return m_llPairBetMoney; }
            set { m_llPairBetMoney = value; }
        }
        public long gs_llTotalBetMoney
        {
            get { return m_llTotalBetMoney; }
            set { m_llTotalBetMoney = value; }
        }
        public long gs_llTotalPairBetMoney
        {
            get { return m_llTotalPairBetMoney; }
            set { m_llTotalPairBetMoney = value; }
        }

        /// <summary>
        /// Returns the answer to its blank state with an empty id and every seat, button and amount
        /// at 0, so no amount from the previous answer remains.
        /// </summary>
        public void Clear()
        {
            m_strBetPlayerId = string.Empty;
            m_uiBetPlayerSeatId = 0;
            m_uiBetSeatId = 0;
            m_uiBettingButton = 0;
            m_llBetMoney = 0;
            m_llPairBetMoney = 0;
            m_llTotalBetMoney = 0;
            m_llTotalPairBetMoney = 0;

        }
    }

    /// <summary>
    /// Holds one player's main and pair bet amounts together with two seat ids,
    /// gs_uiBetPlayerSeatId and gs_uiBetSeatId, stored independently of each other.
    /// </summary>
    public class SInitBettingResult //& SInitBettingResult
    {
        protected string m_strPlayerId;
        protected uint m_uiBetPlayerSeatId;
        protected uint m_uiBetSeatId;
        protected long m_llMainBetMoney;
        protected long m_llPairBetMoney;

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

        public long gs_llMainBetMoney
        {
            get { return m_llMainBetMoney; }
            set { m_llMainBetMoney = value; }
        }

        public long gs_llPairBetMoney
        {
            get { return m_llPairBetMoney; }
            set { m_llPairBetMoney = value; }
        }
        /// <summary>
        /// Resets to an empty id and zero seats and amounts. Like SInitBettingAns.Clear, it
        /// allocates nothing.
        /// </summary>
        public void Clear()
        {
            m_strPlayerId = string.Empty;
            m_uiBetPlayerSeatId = 0;
            m_uiBetSeatId = 0;
            m_llMainBetMoney = 0;
            m_llPairBetMoney = 0;
        }
    }
}
