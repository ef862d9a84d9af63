/*
 * Shows one pair of card images for an insurance-or-even-money choice and sends a single answer
 * for every qualifying seat, with no per-seat toggle. Start chooses bet type 133 or 134 from the
 * parent notification's title and takes the pending entries from InsuaranceManager. It then shows
 * the cards of each entry whose enabled buttons contain that type; with several such seats, the
 * two shared images end up showing the last one. The InitSlider/FixedUpdate countdown calls
 * OnClickCancel at zero. OK sends the bet type and Cancel sends 131 for every matching entry, and
 * both then null the list and hide the notification.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using I2.Loc;
using FBCommonFramework;
using FBCommonFramework.Data;
using BRATAZA.Data;

namespace BRATAZA
{
    public class PopInsuarancePrefab : MonoBehaviour
    {
        /// <summary>
        /// Found by GameObject name in Start; provides the player UI list and the card sprites used
        /// by ShowCard.
        /// </summary>
        InGameSceneController BLACKJACK_VIEW;
        public Slider _sliderWaiting;
        float _startTime;
        float _elapsedTime;

        /// <summary>
        /// Only one pair of images exists, so each ShowCard call overwrites the previous seat's
        /// cards.
        /// </summary>
        public Image m_oCard1Img;
        public Image m_oCard2Img;

        /// <summary>
        /// Set to null by OK and Cancel, after which both return immediately, so one set of replies
        /// is sent per popup.
        /// </summary>
        List<Data.SInsuranceInfo> m_vInsuranceInfo;
        uint m_uiBetType;

        void Start()
        {
            GameObject ary = GameObject.Find("InGameSceneController");
            if (ary != null)
            {
                BLACKJACK_VIEW = ary.GetComponent<InGameSceneController>();
            }
            m_vInsuranceInfo = InsuaranceManager.Instance.gs_vInsuranceInfo;

            // A title equal to the translation of key "101" selects 133; anything else selects
            // 134.
            if (LocalizationManager.GetTranslation("101") == GetComponentInParent<DoozyUI.UINotification>().data.title)
            {    // 보험이면
                m_uiBetType = 133;
            }
            else
            {
                m_uiBetType = 134;
            }

            for (int i = 0; i < m_vInsuranceInfo.Count; i++)
            {
                Data.SInsuranceInfo stempinfo = m_vInsuranceInfo[i];
                List<int> vTempInfo = stempinfo.gs_vEnableButtons;
                // Each entry listing the bet type shows its seat's cards; a value listed twice
                // shows the same cards twice.
                for (int j = 0; j < vTempInfo.Count; j++)
                {
                    if (m_uiBetType == vTempInfo[j])
                    {
                        ShowCard((int)m_vInsuranceInfo[i].gs_uiBettingSeatId);
                    }
                }
            }
        }

        public void InitSlider(float maxValue = 7.0f)
        {
            // Countdown length in seconds, 7 by default; FixedUpdate counts real time from the
            // _startTime stored here.
            _sliderWaiting.maxValue = maxValue;
            _sliderWaiting.minValue = 0.0f;
            _startTime = Time.realtimeSinceStartup;
            _sliderWaiting.gameObject.SetActive(true);
        }

        void FixedUpdate()
        {
            _elapsedTime = Time.realtimeSinceStartup - _startTime;
            _sliderWaiting.value = (_sliderWaiting.maxValue - _elapsedTime);

            // The Slider clamps the value at minValue, so remaining time at or below zero compares
            // exactly equal here. With a max of 7 and 7.3 s elapsed, -0.3 becomes 0 and Cancel
            // fires.
            if (_sliderWaiting.value == _sliderWaiting.minValue)
            {
                // Later frames keep calling this, but the nulled list makes each call return at
                // once.
                OnClickCancel();
            }
        }

        void ShowCard(int _iSeatId)
        {
            // Seat ids are 1-based against the player UI list; only hand 1 and its first two cards
            // are used.
            SPlayerHands oHands = BLACKJACK_VIEW.gs_vGamePlayerUI[_iSeatId - 1].GetPlayerHands(1);
            if (oHands && oHands.gs_oCards)
            {
                List<CCardGroup> _vCardsList = oHands.gs_oCards.gs_vCards;
                if (_vCardsList != null && 0 < _vCardsList.Count)
                {
                    m_oCard1Img.sprite = BLACKJACK_VIEW.sprCard[GetCardNumber(_vCardsList[0].gs_uiCardId)];
                    m_oCard2Img.sprite = BLACKJACK_VIEW.sprCard[GetCardNumber(_vCardsList[1].gs_uiCardId)];
                }
            }
        }

        /// <summary>
        /// Sprite index with 13 per kind: kind 3 number 12 gives 13*2+12 = 38.
        /// </summary>
        int GetCardNumber(int iCardID)
        {
            SCardInfo sInfo = Define.GetCardInfo(iCardID);
            return (13 * (sInfo.gs_uiKind - 1) + sInfo.gs_uiNumber);
        }

        #region Button CallBack

        // OK 버튼 클릭 Callback
        public void OnClickOK()
        {
            if (m_vInsuranceInfo == null)
                return;

            int i = 0;
            int j = 0;

            uint iSeatId = 0;
            // Sends the chosen bet type itself (133 or 134) for every entry whose enabled buttons
            // contain it, with no per-seat opt-out.
            if (m_uiBetType == 133)
            {
                for (i = 0; i < m_vInsuranceInfo.Count; i++)
                {
                    for (j = 0; j < m_vInsuranceInfo[i].gs_vEnableButtons.Count; j++)
                    {
                        if (m_vInsuranceInfo[i].gs_vEnableButtons[j] == 133)
                        {
                            iSeatId = m_vInsuranceInfo[i].gs_uiBettingSeatId;
                            NetworkManager.Instance.SendSelectInsuranceandEvenMoney(iSeatId, 133, m_vInsuranceInfo[i].gs_uiKey);
                        }
                    }
                }
            }
            else if (m_uiBetType == 134)
            {
                for (i = 0; i < m_vInsuranceInfo.Count; i++)
                {
                    for (j = 0; j < m_vInsuranceInfo[i].gs_vEnableButtons.Count; j++)
                    {
                        if (m_vInsuranceInfo[i].gs_vEnableButtons[j] == 134)
                        {
                            iSeatId = m_vInsuranceInfo[i].gs_uiBettingSeatId;
                            NetworkManager.Instance.SendSelectInsuranceandEvenMoney(iSeatId, 134, m_vInsuranceInfo[i].gs_uiKey);
                        }
                    }
                }
            }

            // The list is cleared here, as in Cancel.
            m_vInsuranceInfo = null;
            GetComponentInParent<DoozyUI.UINotification>().HideNotification(true);
        }

        // Cancel 버튼 클릭 Callback
        public void OnClickCancel()
        {
            if (m_vInsuranceInfo == null)
                return;

            int i = 0;
            int j = 0;
            // Cancel mirrors OK but replies with 131 for the same entries.
            if (m_uiBetType == 133)
            {
                for (i = 0; i < m_vInsuranceInfo.Count; i++)
                {
                    for (j = 0; j < m_vInsuranceInfo[i].gs_vEnableButtons.Count; j++)
                    {
                        if (m_vInsuranceInfo[i].gs_vEnableButtons[j] == 133)
                        {
                            NetworkManager.Instance.SendSelectInsuranceandEvenMoney(m_vInsuranceInfo[i].gs_uiBettingSeatId, 131, m_vInsuranceInfo[i].gs_uiKey);
                        }
                    }
                }
            }
            else if (m_uiBetType == 134)
            {
                for (i = 0; i < m_vInsuranceInfo.Count; i++)
                {
                    for (j = 0; j < m_vInsuranceInfo[i].gs_vEnableButtons.Count; j++)
                    {
                        if (m_vInsuranceInfo[i].gs_vEnableButtons[j] == 134)
                        {
                            NetworkManager.Instance.SendSelectInsuranceandEvenMoney(m_vInsuranceInfo[i].gs_uiBettingSeatId, 131, m_vInsuranceInfo[i].gs_uiKey);
                        }
                    }
                }
            }

            m_vInsuranceInfo = null;
            GetComponentInParent<DoozyUI.UINotification>().HideNotification(true);
        }
        #endregion
    }
}
