/*
 * Holds one player's insurance amount and player seat ID as plain get/set properties, both
 * starting at zero.
 */
using UnityEngine;

namespace BRATAZA
{
    class SInsuranceUserInfo
    {
        private long m_llInsuranceMoney = 0;
        private uint m_uiPlayerSeatId = 0;
        public SInsuranceUserInfo()
        { }

        public long gs_llInsuranceMoney
        {
            get { return m_llInsuranceMoney; }
            set { m_llInsuranceMoney = value; }
        }

        public uint gs_uiPlayerSeatId
        {
            get { return m_uiPlayerSeatId; }
            set { m_uiPlayerSeatId = value; }
        }
    }
}
