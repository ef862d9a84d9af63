/*
 * Sets a result label's text and background colour from an index: 1 gives WIN, 2 LOSE, 3 PUSH and
 * 4 BUST, each with its own colour. Any other index leaves the text and colour unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
    public class CMark : MonoBehaviour
    {
        public Text m_oText;
        public Image m_oBack;

        public void ChangeText(int _iIndex)
        {
            if (1 == _iIndex)
            {
                m_oText.text = "WIN";
                m_oBack.color = new Color32(90, 90, 90, 255);
            }
            else if (2 == _iIndex)
            {
                m_oText.text = "LOSE";
                m_oBack.color = new Color32(131, 131, 131, 255);
            }
            else if (3 == _iIndex)
            {
                m_oText.text = "PUSH";
                m_oBack.color = new Color32(0, 211, 231, 255);
            }
            else if (4 == _iIndex)
            {
                m_oText.text = "BUST";
                m_oBack.color = new Color32(255, 56, 56, 255);
            }
        }

        /// <summary>
        /// Returns the label's current text, which is the scene's text until ChangeText sets one.
        /// </summary>
        public string GetText()
        {
            return m_oText.text;
        }
    }
}
