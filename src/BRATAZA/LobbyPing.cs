/*
 * Shows a network warning icon based on NetworkManager's ping; it refreshes on each ping check
 * event and once in Start, so the icon is right before the first check.
 */
using UnityEngine;
using UnityEngine.UI;


namespace BRATAZA
{
    public class LobbyPing : MonoBehaviour
    {
        public GameObject _wifi1;
        public GameObject _wifi2;

        private void Start()
        {
            NetworkManager.Instance.PingCheckEvent += SetUIPing;
            SetUIPing();
        }

        private void OnDestroy()
        {
            NetworkManager.Instance.PingCheckEvent -= SetUIPing;
        }

        private void SetUIPing()
        {
            uint currentPing = NetworkManager.Instance._ping;
            uint limitPing = NetworkManager.Instance._pingLimit;

            // Pings above 500 up to the limit show _wifi2, pings above the limit show _wifi1, and
            // anything else hides both; e.g. with a limit of 1000, ping 700 shows _wifi2 and 1200
            // shows _wifi1.
            if(500 < currentPing && currentPing <= limitPing)
            {
                _wifi2.SetActive(true);
                _wifi1.SetActive(false);
            }
            else if(limitPing < currentPing)
            {
                _wifi1.SetActive(true);
                _wifi2.SetActive(false);
            }
            else
            {
                _wifi1.SetActive(false);
                _wifi2.SetActive(false);
            }
        }
    }
}
