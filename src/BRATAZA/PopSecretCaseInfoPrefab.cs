/*
 * Shows information for one of three secret case kinds, each with a key count text, and picks the
 * visible panel from the parent notification's message.
 */
namespace BRATAZA
{
    using DoozyUI;
    using I2.Loc;
    using UnityEngine;
    using UnityEngine.UI;

    public class PopSecretCaseInfoPrefab : MonoBehaviour
    {
        public GameObject       _wood;
        public GameObject       _silver;
        public GameObject       _gold;
        public Text             _woodKey;
        public Text             _silverKey;
        public Text             _goldKey;
        #region Unity
        private void Start()
        {
            Canvas canvas = GetComponent<Canvas>();
            // Puts this popup's canvas on the ThirdPop sorting layer at order 200, which sets its
            // draw order within that layer.
            canvas.sortingLayerName = "ThirdPop";
            canvas.sortingOrder = 200;
            
            SetPopup();
        }
        #endregion
        
        private void SetPopup()
        {
            // Each key text is a fixed approximate count followed by a localized suffix.
            _woodKey.text = "~5 " + LocalizationManager.GetTranslation("522");
            _silverKey.text = "~15 " + LocalizationManager.GetTranslation("522");
            _goldKey.text = "~50 " + LocalizationManager.GetTranslation("522");

            UINotification noti = GetComponentInParent<UINotification>();
            if (null != noti)
            {
                // Message "1" shows wood and "2" shows silver; any other message, including an
                // empty one, shows gold. Without a parent notification, no panel is changed.
                if (noti.data.message == "1")
                {
                    _wood.SetActive(true);
                    _silver.SetActive(false);
                    _gold.SetActive(false);
                }
                else if (noti.data.message == "2")
                {
                    _wood.SetActive(false);
                    _silver.SetActive(true);
                    _gold.SetActive(false);
                }
                else
                {
                    _wood.SetActive(false);
                    _silver.SetActive(false);
                    _gold.SetActive(true);
                }
            }
        }
    }
}
