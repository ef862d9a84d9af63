/*
 * Holds an insurance selection notice: a key, the betting seat and the values of the buttons that
 * may be enabled. It has no Clear, so its fields keep their values until they are overwritten.
 */
using System.Collections.Generic;
using BRATAZA.Data;

namespace BRATAZA.Data
{
    //인슈어런스 알림 SelectInsuranceNoti에 대한 정보
    //인슈어런스 선택 신호 처리
    //Insurance_Ntf 신호의 정보
    public class SSelectInsuranceNoti
    {
        protected uint m_uiKey;
        protected uint m_uiBettingSeatId;
        protected List<int> m_vEnableButtonslist = new List<int>();

        public uint gs_uiKey
        {
            get { return m_uiKey; }
            set { m_uiKey = value; }
        }
        public uint gs_uiBettingSeatId
        {
            get { return m_uiBettingSeatId; }
            set { m_uiBettingSeatId = value; }
        }

        public List<int> gs_vEnableButtonslist { get { return m_vEnableButtonslist; } }

        /// <summary>
        /// Copies the values into the owned list, so gs_vEnableButtonslist always shows the last
        /// call's values. A null argument throws after the old values are already cleared.
        /// </summary>
        public void set(List<int> value)
        {
            if (m_vEnableButtonslist != null)
                m_vEnableButtonslist.Clear();
            else
                m_vEnableButtonslist = new List<int>();

            foreach (var data in value)
                m_vEnableButtonslist.Add(data);
        }
    }
}
