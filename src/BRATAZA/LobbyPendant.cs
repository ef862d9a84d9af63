/*
 * Shows the pendant artwork and progress gauge for the tournament city selected in the lobby.
 * SetPendant is subscribed to LobbyManager's city change event in Start and removed in OnDestroy,
 * so the panel updates only when the city changes. Each update hides all five images, shows the
 * one for the city and reads the three counts from GameManager.
 */
using DoozyUI;
using I2.Loc;
using QuickEngine.Common;
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
    public class LobbyPendant : MonoBehaviour
    {
        public Slider _pendantGauge;
        public Text _pendantCount;
        public Text _pendantGaugeFillCount;

        /// <summary>
        /// Indexed 0 to 4 in the city order Rio, Las Vegas, Sydney, Macau, Tokyo, so it needs at
        /// least five elements.
        /// </summary>
        public GameObject[] _pendantImages;


        private void Start()
        {
            LobbyManager.Instance.ChangedCityIndexEvent += SetPendant;
        }

        private void OnDestroy()
        {
            LobbyManager.Instance.ChangedCityIndexEvent -= SetPendant;
        }

        private void SetPendant(ETournamentLobbyIndex idx)
        {
            UIManager.ShowUiElement("Pendant", "LobbyTournament");

            // All images are hidden first so that at most one stays visible; a city outside the
            // five cases leaves none shown.
            _pendantImages[0].SetActive(false);
            _pendantImages[1].SetActive(false);
            _pendantImages[2].SetActive(false);
            _pendantImages[3].SetActive(false);
            _pendantImages[4].SetActive(false);


            switch (idx)
            {
                case ETournamentLobbyIndex.RIO:
                    _pendantImages[0].SetActive(true);
                    break;
                case ETournamentLobbyIndex.LASVEGAS:
                    _pendantImages[1].SetActive(true);
                    break;
                case ETournamentLobbyIndex.SYDNEY:
                    _pendantImages[2].SetActive(true);
                    break;
                case ETournamentLobbyIndex.MACAU:
                    _pendantImages[3].SetActive(true);
                    break;
                case ETournamentLobbyIndex.TOKYO:
                    _pendantImages[4].SetActive(true);
                    break;
            }

            int pendantCnt;
            int pendantMaxCnt;
            int pendantCurCnt;
            // The pendant enum value is the lobby index shifted up by one; the three out values
            // feed the gauge and both labels.
            Singleton<GameManager>.Instance.GetPendantCount((EPendantIndex)(idx + 1), out pendantCnt, out pendantMaxCnt, out pendantCurCnt, true);
            _pendantGauge.minValue = 0;
            // The gauge runs from 0 to the max count, so e.g. a current count of 3 with a max of
            // 10 fills 30 percent and reads "3 / 10".
            _pendantGauge.maxValue = pendantMaxCnt;
            _pendantGauge.value = pendantCurCnt;

            _pendantCount.text     = pendantCnt.ToString();
            _pendantGaugeFillCount.text = pendantCurCnt.ToString() + " / " + pendantMaxCnt.ToString();
        }
    }
}
