/*
 * Stores one card's kind and number twice, as integers and as strings, through plain get/set
 * properties that do no checking and do not keep the two forms in step.
 */
namespace BRATAZA
{
    /// <summary>
    /// 카드 정보 (무늬, 숫자)
    /// </summary>
    public class SCardInfo
    {
        private int m_uiKind = 0;
        private int m_uiNumber = 0;
        private string m_strKind;
        private string m_strNumber;

        public int gs_uiKind
        {
            get { return m_uiKind; }
            set { m_uiKind = value; }
        }

        public int gs_uiNumber
        {
            get { return m_uiNumber; }
            set { m_uiNumber = value; }
        }

        public string gs_strKind
        {
            get { return m_strKind; }
            set { m_strKind = value; }
        }

        public string gs_strNumber
        {
            get { return m_strNumber; }
            set { m_strNumber = value; }
        }

        /// <summary>
        /// 무늬, 숫자 초기화
        /// </summary>
        public void Clear()
        {
            // Only the integer pair goes back to 0; gs_strKind and gs_strNumber keep their last
            // text after Clear.
            m_uiKind = 0;
            m_uiNumber = 0;
        }
    }
}
