/*
 * Opens a like page whose address depends on the server zone and then hides the parent
 * notification. The close button stores in PlayerPrefs whether the "already liked" toggle is on.
 */
using UnityEngine;
using UnityEngine.UI;
using DoozyUI;

namespace BRATAZA
{
    public class PopFBLikeUsPrefab : MonoBehaviour
    {
        public Toggle _alreadyLiked;

        HomeSceneController _homeSceneController;

        const string LIKE_US_URL_REAL = "https://live.example/web/fb.html";
        const string LIKE_US_URL_ALPHA = "https://alpha.example/web/fb-alpha.html";

        void Start()
        {

        }

        public void OnClickLikeUsButton()
        {
            // Only the REAL zone uses the live page constant, and every other zone gets the alpha
            // one.
            if (BRATAZAEnvironment.Instance.Zone == BRATAZAEnvironment.EServerZone.REAL)
            {
                GameManager.Instance.OpenUrl(LIKE_US_URL_REAL);
            }
            else
            {
                GameManager.Instance.OpenUrl(LIKE_US_URL_ALPHA);
            }

            UINotification noti = GetComponentInParent<UINotification>();
            if (null != noti)
            {
                noti.HideNotification();
            }
        }

        public void OnClickXButton()
        {
            PlayerPrefs.SetInt("Facebook_Like", _alreadyLiked.isOn ? 1 : 0);
        }
    }
}
