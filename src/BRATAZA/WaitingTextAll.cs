/*
 * Plays a looping matching sound while this object is enabled and stops it when disabled, both
 * only when loopText is set; PlayMatchSound plays a one-shot match sound on request.
 */
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
    public class WaitingTextAll : MonoBehaviour
    {
        public bool loopText = true;

        private void OnEnable()
        {
            if(loopText)
            {
                DoozyUI.UIManager.PlaySoundLoop("In_Round_RoundMatching");
            }
        }

        private void OnDisable()
        {
            if (loopText)
            {
                DoozyUI.UIManager.StopSound("In_Round_RoundMatching");
            }
        }

        public void PlayMatchSound()
        {
            DoozyUI.UIManager.PlaySound("In_Round_RoundMatch");
        }
    }
}
