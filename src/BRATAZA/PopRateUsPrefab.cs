/*
 * Asks the user to rate the app. Yes opens the store page and sends an analytics event, no reports
 * the choice through ContentsManager, and both close the popup through the home scene controller
 * found in Start.
 */
namespace BRATAZA
{
    using QuickEngine.Common;
    using UnityEngine;

    public class PopRateUsPrefab : MonoBehaviour
    {
        private HomeSceneController    _homeSceneController;

        private const string            RATE_US_URL = "https://play.google.com/store/apps/details?id=com.example.BRATAZA";
        #region Unity
        private void Start()
        {
            // Looks up the controller by object name; if no object has that name, the field stays
            // null, and both buttons use it.
            GameObject controller = GameObject.Find("HomeSceneController");

            if (controller != null)
            {
                _homeSceneController = controller.GetComponent<HomeSceneController>();
            }
        }
        #endregion
        
        public void SetPopup()
        {
            
        }

        #region Button
        public void OnClickNoButton()
        {
            ContentsManager.Instance.SendRateUs();
            _homeSceneController.HidePopup(gameObject);
        }

        public void OnClickYesButton()
        {
            GameManager.Instance.OpenUrl(RATE_US_URL);
            AnalyticsManager.Instance.SendEvent("f9tqnp");
            _homeSceneController.HidePopup(gameObject);
        }
        #endregion
    }
}
