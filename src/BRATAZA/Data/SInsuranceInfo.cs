/*
 * Holds an insurance prompt: a key, the betting seat and the list of button values that may be
 * enabled. SetEnableButtons copies the given values into the list the object already owns. The
 * reference from gs_vEnableButtons therefore always shows the latest call or Clear.
 */
using System.Collections.Generic;
using BRATAZA.Data;

namespace BRATAZA.Data
{
    //인슈어런스 배팅(키크) 텍스트 선택
    //SelectInsurance_Noti
    //딜러의 버팅 카드가 에이스 일경우 키크 (인슈어런스 기능)
    public class SInsuranceInfo //& SInsuranceInfo
    {
        protected uint m_uiKey;
        protected uint m_uiBettingSeatId;
        private List<int> m_vEnableButtons = new List<int>();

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

        public List<int> gs_vEnableButtons { get { return m_vEnableButtons; } }

        /// <summary>
        /// A null argument throws in the foreach after the old buttons have already been removed.
        /// </summary>
        public void SetEnableButtons(List<int> value)
        {
            if (m_vEnableButtons != null)
                m_vEnableButtons.Clear();
            else
                m_vEnableButtons = new List<int>();

            foreach (var data in value)
                m_vEnableButtons.Add(data);
        }

        public void Clear()
        {
            m_uiKey = 0;
            m_uiBettingSeatId = 0;
            m_vEnableButtons.Clear();
        }
    }
}
