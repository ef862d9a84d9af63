using System.Collections.Generic;


namespace ServiceFramework.Data
{
    /// <summary>
    /// EndGame_Noti 패킷해서 받은 내용을 저장하는 클래스
    /// </summary>
    public class EndGameNoti
    {
        /// <summary>
        /// 경기 중지로 인한 승리
        /// </summary>
        protected bool m_bIsAbstentionWin;
        public bool gs_bIsAbstentionWin
        {
            get { return m_bIsAbstentionWin; }
            set { m_bIsAbstentionWin = value; }
        }

        /// <summary>
        /// 승리자 정보
        /// </summary>
        protected List<string> m_vWinners = new List<string>();
        /// <summary>
        /// Reading this returns the live list, but setting it copies the items, so later changes to
        /// the source list are not seen.
        /// </summary>
        public List<string> gs_vWinners
        {
            get { return m_vWinners; }
            set
            {
                m_vWinners = new List<string>();

                // A null value throws here; duplicate IDs are kept as they come.
                foreach (string id in value)
                {
                    m_vWinners.Add(id);
                }
            }
        }

        /// <summary>
        /// 최종 결과 flag 포커의 show_結果 : 결과 / 제거후 : win텍스트 삭제
        /// </summary>
        protected bool m_bIsLastResult;
        public bool gs_bIsLastResult
        {
            get { return m_bIsLastResult; }
            set { m_bIsLastResult = value; }
        }

        //==============================================
        //클래스 메서드
        //==============================================

        public virtual void Clear()
        {
			m_bIsAbstentionWin = false;
            // A new list is made instead of clearing the old one, so a reference taken earlier
            // keeps the old winners.
            m_vWinners = new List<string>();
            m_bIsLastResult = false;
        }
    }
}
