/*
 * Shows the one info panel that matches its DoozyUI notification's title, and closes that
 * notification from its X button. Start takes the title from the parent UINotification, hides all
 * six panels and then activates the matching one.
 */
using UnityEngine;
using UnityEngine.UI;
using DoozyUI;
using I2.Loc;

namespace BRATAZA
{
    public class PopLobbyInfoPrefab : MonoBehaviour
    {
        public GameObject dubai;
        public GameObject rio;
        public GameObject las;
        public GameObject syd;
        public GameObject mac;
        public GameObject tok;

        private string lobbyName;
        private UINotification noti;
     
        private void Start()
        {
            noti = this.GetComponentInParent<UINotification>();
            // Outside a notification, Start stops early and leaves every panel as it was.
            if (null == noti)
                return;

            lobbyName = noti.data.title;

            dubai.SetActive(false);
            rio.SetActive(false);
            las.SetActive(false);
            syd.SetActive(false);
            mac.SetActive(false);
            tok.SetActive(false);

            // Names here are lowercase, e.g. "las", and must match exactly; any other title leaves
            // every panel hidden.
            switch (lobbyName)
            {
                case "dubai":
                    dubai.SetActive(true);
                    break;
                case "rio":
                    rio.SetActive(true);
                    break;
                case "las":
                    las.SetActive(true);
                    break;
                case "syd":
                    syd.SetActive(true);
                    break;
                case "mac":
                    mac.SetActive(true);
                    break;
                case "tok":
                    tok.SetActive(true);
                    break;
                default:
                    break;
            };
        }

        private void OnDestroy()
        {

        }

        public void OnClickXButton()
        {
            // Uses the notification found in Start, so it depends on Start having found one.
            noti.HideNotification(true);
        }
    }
}
