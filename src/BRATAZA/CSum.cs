/*
 * Shows a hand's sum text and switches its background between two colours by index. ChangeColor
 * skips the call when the index equals the last one applied. Since m_iIndex starts at 1, a first
 * call with 1 leaves the scene's colour. Indexes other than 1 or 2 change no colour but are still
 * recorded.
 */
using UnityEngine;
using UnityEngine.UI;


namespace BRATAZA
{
    public class CSum : MonoBehaviour
    {
        public Text m_oText;
        public Image m_oBack;

        int m_iIndex = 1;

        public CSum()
        {
            m_iIndex = 1;
        }

        public void ChangeText(string _strText)
        {
            if (null != m_oText)
            {
                m_oText.text = _strText;
            }
        }

        public string GetText()
        {
            return m_oText.text;
        }

        public void ChangeColor(int _iIndex)
        {
            if (m_iIndex == _iIndex)        return;

            if (1 == _iIndex)
            {
                m_oBack.color = new Color32(90, 90, 90, 255);
            }
            else if (2 == _iIndex)
            {
                m_oBack.color = new Color32(0, 211, 231, 255);
            }
            m_iIndex = _iIndex;
        }

        public void ChangeSize(bool bSplit = false)
        {
        }
    }
}
