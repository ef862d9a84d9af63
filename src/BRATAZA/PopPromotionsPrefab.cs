/*
 * Closes the shop promotion popup, either from its own button or when ShopManager raises its close
 * event. Before hiding the parent notification, it logs a close event chosen by the current banner
 * location.
 */
namespace BRATAZA
{
    using System.Collections;
    using DoozyUI;
    using I2.Loc;
    using UnityEngine;
    using UnityEngine.UI;


    public class PopPromotionsPrefab : MonoBehaviour
    {
        #region Unity
        private void Start()
        {
            // ShopManager can close this popup through the event; OnDestroy removes the handler so
            // the singleton stops calling a destroyed popup.
            ShopManager.Instance.ClosePromotionPopupEvent += ClosePopup;
            
            SpriteMask refer = GetComponentInChildren<SpriteMask>();
        }
        
        /// <summary>
        /// When started as a coroutine, activates the given object after 0.4 seconds.
        /// </summary>
        private IEnumerator DelayStart(GameObject obj)
        {
            yield return new WaitForSeconds(0.4f);
            
            obj.SetActive(true);
        }
        
        private void OnDestroy()
        {
            ShopManager.Instance.ClosePromotionPopupEvent -= ClosePopup;
        }
        #endregion

        #region Button
        
        public void ClosePopup()
        {
            // Clears the shop's isAllin flag on every close.
            ShopManager.Instance.isAllin = false;
            
            // Banner locations other than these four log no close event.
            switch (ShopManager.Instance.bannerLocation)
            {
                case "GREETING_PACKAGE":
                    AnalyticsManager.Instance.FirebaseLogEvent("promotion1_close");
                    break;
                case "SPECIAL_OFFER":
                    AnalyticsManager.Instance.FirebaseLogEvent("specialoffer_close");
                    break;
                case "SECRET_CASE":
                    AnalyticsManager.Instance.FirebaseLogEvent("secretcase_close");
                    break;
                case "MEGA_WHEEL":
                    AnalyticsManager.Instance.FirebaseLogEvent("megawheel_close");
                    break;
            }
            
            // Hides through the parent UINotification when there is one.
            UINotification noti = GetComponentInParent<UINotification>();
            if (null != noti)
            {
            	noti.HideNotification(true);
            }
        }
        #endregion
    }
}
