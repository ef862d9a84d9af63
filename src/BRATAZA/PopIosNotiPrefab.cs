/*
 * Fills a push-notification prompt from three translations, with the first shown larger and
 * coloured. It records in PlayerPrefs that the prompt was shown and hides the parent notification
 * on OK.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
    public class PopIosNotiPrefab : MonoBehaviour
    {
        public Text _middleText;
        void Start()
        {
            RefreshPopup();

            // Set as soon as the popup starts, before the player answers.
            PlayerPrefs.SetString("IOS_PUSH_ACCEPT_VIEW", "true");
        }

        void OnDestroy()
        {
        }

        public void RefreshPopup()
        {
            _middleText.text =
            "<size=36><color=#F8CE45FF>" + I2.Loc.LocalizationManager.GetTranslation("318") + "</color></size>" 
            + I2.Loc.LocalizationManager.GetTranslation("319") + "\n"
            + I2.Loc.LocalizationManager.GetTranslation("320");
        }

        public void OnClickButtonOKGotIt()
        {
            DoozyUI.UINotification noti = GetComponentInParent<DoozyUI.UINotification>();
            if (null != noti)
            {
                noti.HideNotification();
            }
        }

    }
}
