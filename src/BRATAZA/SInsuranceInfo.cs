/*
 * Holds an insurance summary for one betting seat: a summed amount, the seat ID and a list of
 * per-player entries.
 */
using System.Collections.Generic;
using UnityEngine;


namespace BRATAZA
{
    class SInsuranceInfo
    {
        private long m_llSumMoney = 0L;
        private uint m_uiBetSeatId = 0;
        /// <summary>
        /// Starts as an empty list rather than null, but the setter accepts any value.
        /// </summary>
        private List<SInsuranceUserInfo> m_vPlayerInfo = new List<SInsuranceUserInfo>();

        public SInsuranceInfo()
        {
        }

        public long gs_llSumMoney
        {
            get { return m_llSumMoney; }
            set { m_llSumMoney = value; }
        }

        public uint gs_uiBettingSeatId
        {
            get { return m_uiBetSeatId; }
            set { m_uiBetSeatId = value; }
        }

        public List<SInsuranceUserInfo> gs_vPlayerInfo
        {
            get { return m_vPlayerInfo; }
            set { m_vPlayerInfo = value; }
        }
    } 
}
