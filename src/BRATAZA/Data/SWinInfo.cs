/*
 * Holds one win or loss entry: player id, seat, the player's money value and the dealer's money
 * value. The id starts as an empty string rather than null, and Clear restores that empty id while
 * zeroing the seat and both amounts.
 */
using UnityEngine;

namespace BRATAZA.Data
{
    //승패 결과 정보
    //EndGame_Ntf
    //승패 결과 정보 > trorePanel에 즉시 전달 
    public class SWinInfo
    {
        protected uint m_uiSeatId;
        protected long m_llMoney;
        protected long m_llDealerMoney;
        protected string m_strID = string.Empty;

        public string gs_strID
        {
            get { return m_strID; }
            set { m_strID = value; }
        }
        public uint gs_uiSeatId
        {
            get { return m_uiSeatId; }
            set { m_uiSeatId = value; }
        }
        public long gs_llMoney
        {
            get { return m_llMoney; }
            set { m_llMoney = value; }
        }

        public long gs_llDealerMoney
        {
            get { return m_llDealerMoney; }
            set { m_llDealerMoney = value; }
        }

        public void Clear()
        {
            m_strID = string.Empty;
            m_uiSeatId = 0;
            m_llMoney = 0;
            m_llDealerMoney = 0;
        }
    }
}
