/*
 * Shows the even-money and insurance choice for several seats at once and sends each seat's
 * decision to the server. Start reads the pending insurance list from InsuaranceManager and hides
 * every toggle, card image and bet label. It then enables the parts for each listed seat, along
 * with that seat's first two cards. A slider counts down from InitSlider's maximum, and when it
 * empties the popup cancels for all seats. OK or Cancel sends the decisions, clears the list so
 * later calls return early, and hides the parent notification.
 */
using I2.Loc;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRATAZA.Data;

namespace BRATAZA
{
    public class PopEvenMoneyInsuaranceMultiPrefab : MonoBehaviour
    {
        public List<Toggle> m_vInsBtn;
        public List<Image> m_oCardImg;
        public List<Text> betText;
        public Slider _sliderWaiting;
        
        private InGameSceneController BLACKJACK_VIEW;

        private float _startTime;
        private float _elapsedTime;

        private List<Data.SInsuranceInfo> m_vInsuranceInfo;

        private void Start()
        {
            GameObject gameObject = GameObject.Find("InGameSceneController");
            if (gameObject != null)
            {
                BLACKJACK_VIEW = gameObject.GetComponent<InGameSceneController>();
            }

            m_vInsuranceInfo = InsuaranceManager.Instance.gs_vInsuranceInfo;

            foreach (Toggle go in m_vInsBtn)
            {
                go.gameObject.SetActive(false);
            }
            
            foreach (Image go in m_oCardImg)
            {
                go.gameObject.SetActive(false);
            }

            foreach (Text text in betText)
            {
                text.gameObject.SetActive(false);
            }

            for (int i = 0; i < m_vInsuranceInfo.Count; i++)
            {
                SetButton(m_vInsuranceInfo[i].gs_vEnableButtons, (int)m_vInsuranceInfo[i].gs_uiBettingSeatId);
            }
        }

        /// <summary>
        /// 슬라이더 초기화
        /// </summary>
        /// <param name="maxValue">슬라이더 최대값</param>
        public void InitSlider(float maxValue = 7f)
        {
            // The default is 7 seconds; the start time uses real time, so the countdown ignores
            // Time.timeScale.
            _sliderWaiting.maxValue = maxValue;
            _sliderWaiting.minValue = 0;
            _startTime = Time.realtimeSinceStartup;
            _sliderWaiting.gameObject.SetActive(true);
        }

        /// <summary>
        /// 버튼을 설정합니다.
        /// 
        /// </summary>
        /// <param name="_vButton">이벤트 식별자의 리스트입니다.</param>
        private void SetButton(List<int> _vButton, int _iSeatID)
        {
            for (int i = 0; i < _vButton.Count; i++)
            {
                // Toggles are indexed by the seat id directly, while bet labels use seatId - 1, so
                // seat 2 uses m_vInsBtn[2] and betText[1].
                m_vInsBtn[_iSeatID].gameObject.SetActive(true);
                m_vInsBtn[_iSeatID].isOn = true;
                ShowCard(_iSeatID);


                betText[_iSeatID - 1].gameObject.SetActive(true);

                // Event 134 gets label 810 in white and anything else gets label 811 in red; with
                // several entries the last one sets the label, and OnClickOK later reads this
                // label back to choose the event.
                if (134.Equals(_vButton[i]))
                {
                    betText[_iSeatID - 1].text = LocalizationManager.GetTranslation("810");
                    betText[_iSeatID - 1].color = Color.white;
                }
                else
                {
                    betText[_iSeatID - 1].text = LocalizationManager.GetTranslation("811");
                    betText[_iSeatID - 1].color = Color.red;
                }
            }
        }

        private void ShowCard(int _iSeatId)
        {
            // Reads the hand from the player UI at index seatId - 1.
            SPlayerHands playerHands = BLACKJACK_VIEW.gs_vGamePlayerUI[_iSeatId - 1].GetPlayerHands(1);

            if (playerHands && playerHands.gs_oCards)
            {
                List<CCardGroup> cards = playerHands.gs_oCards.gs_vCards;
                if (null != cards && 0 < cards.Count)
                {
                    int indexA = 0;
                    int indexB = 0;
                    
                    // Each seat owns two card images: seat n uses indexes 2n-2 and 2n-1, so seat 3
                    // shows images 4 and 5; a seat outside 1 to 5 keeps indexes 0 and 1.
                    if (1 == _iSeatId)
                    {
                        indexA = 0;
                        indexB = 1;
                    }
                    else if (2 == _iSeatId)
                    {
                        indexA = 2;
                        indexB = 3;
                    }
                    else if (3 == _iSeatId)
                    {
                        indexA = 4;
                        indexB = 5;
                    }
                    else if (4 == _iSeatId)
                    {
                        indexA = 6;
                        indexB = 7;
                    }
                    else if (5 == _iSeatId)
                    {
                        indexA = 8;
                        indexB = 9;
                    }

                    m_oCardImg[indexA].gameObject.SetActive(true);
                    // Only the first two cards of the hand are shown.
                    m_oCardImg[indexA].sprite = BLACKJACK_VIEW.sprCard[GetCardNumber(cards[0].gs_uiCardId)];
                    m_oCardImg[indexB].gameObject.SetActive(true);
                    m_oCardImg[indexB].sprite = BLACKJACK_VIEW.sprCard[GetCardNumber(cards[1].gs_uiCardId)];
                }
            }
        }

        private int GetCardNumber(int iCardID)
        {
            SCardInfo info = Define.GetCardInfo(iCardID);
            // Maps a card to its sprite index at 13 per kind: kind 2 with number 5 gives 13 + 5 =
            // 18.
            return (13 * (info.gs_uiKind - 1)) + info.gs_uiNumber;
        }

        private void FixedUpdate()
        {
            _elapsedTime = Time.realtimeSinceStartup - _startTime;
            // The slider counts down the remaining seconds. Slider clamps its value to minValue,
            // so once elapsed time passes the maximum the value equals 0 and the popup cancels.
            _sliderWaiting.value = _sliderWaiting.maxValue - _elapsedTime;

            if(_sliderWaiting.value == _sliderWaiting.minValue)
            {
                OnClickCancel();
            }
        }
        /// <summary>
        /// 확인 버튼 클릭 함수입니다. 이벤트 전송 토글을 전송합니다.
        /// </summary>
        public void OnClickOK()
        {
            if (null == m_vInsuranceInfo)
                return;

            uint uiBettingSeatId = 0;
            
            for (int i = 0; i < m_vInsuranceInfo.Count; i++)
            {
                uiBettingSeatId = m_vInsuranceInfo[i].gs_uiBettingSeatId;
                if (m_vInsBtn[(int)uiBettingSeatId].gameObject.activeInHierarchy == true)
                {
                    if(m_vInsBtn[(int)uiBettingSeatId].isOn == true)
                    {
                        // The event is recovered from the label: the translated 810 text means 134
                        // and anything else means 133, while an unchecked toggle sends 131. Seats
                        // whose toggle is inactive send nothing.
                        int iEvent = betText[(int)uiBettingSeatId - 1].text.Equals(LocalizationManager.GetTranslation("810")) ? 134 : 133;
                        NetworkManager.Instance.SendSelectInsuranceandEvenMoney(uiBettingSeatId, iEvent, m_vInsuranceInfo[i].gs_uiKey);
                    }
                    else
                    {
                        NetworkManager.Instance.SendSelectInsuranceandEvenMoney(uiBettingSeatId, 131, m_vInsuranceInfo[i].gs_uiKey);
                    }
                }
            }

            // Clearing the list makes any later OK, Cancel or timeout call return early, so each
            // decision is sent once.
            m_vInsuranceInfo = null;

            GetComponentInParent<DoozyUI.UINotification>().HideNotification(true);
        }

        public void OnClickCancel()
        {
            if (null == m_vInsuranceInfo)
                return;

            for (int i = 0; i < m_vInsuranceInfo.Count; i++)
            {
                // Cancel sends 131 for every listed seat regardless of toggle state.
                NetworkManager.Instance.SendSelectInsuranceandEvenMoney(m_vInsuranceInfo[i].gs_uiBettingSeatId, 131, m_vInsuranceInfo[i].gs_uiKey);
            }
            m_vInsuranceInfo = null;

            GetComponentInParent<DoozyUI.UINotification>().HideNotification(true);
        }
    }
}
