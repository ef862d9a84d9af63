/*
 * Shows an insurance-or-even-money choice for several seats at once and reports each seat's answer
 * to the server. Start picks bet type 133 or 134 from the parent notification's title and takes
 * the shared list of pending seat entries from InsuaranceManager. For each entry whose enabled
 * buttons include that type, it shows the seat's toggle, switched on, and the seat's first two
 * cards. InitSlider starts a countdown that FixedUpdate runs down, and reaching zero calls
 * OnClickCancel. OK and Cancel each send one message per qualifying seat, then null the list and
 * hide the notification, so only the first of them to run sends anything.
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
    public class PopInsuaranceMultiPrefab : MonoBehaviour
    {
        /// <summary>
        /// Scene controller found by GameObject name in Start; ShowCard reads its per-seat player
        /// UI list and its card sprite table.
        /// </summary>
        InGameSceneController BLACKJACK_VIEW;
        /// <summary>
        /// Indexed directly by seat id (see SetButton and OnClickOK), whereas the player UI list in
        /// ShowCard is indexed by seat id minus one.
        /// </summary>
        public List<Toggle> m_vInsBtn;
        /// <summary>
        /// Two images per seat in consecutive slots: seat 1 uses 0 and 1, and seat 5 uses 8 and 9.
        /// </summary>
        public List<Image> m_oCardImg;
        public Slider _sliderWaiting;
        /// <summary>
        /// Set by InitSlider; FixedUpdate measures elapsed real time from it, so the countdown is
        /// not affected by Time.timeScale.
        /// </summary>
        float _startTime;
        float _elapsedTime;

        /// <summary>
        /// Holds the manager's list by reference, not a copy. OK and Cancel set this field to null
        /// when they finish, which makes every later call of either return at once.
        /// </summary>
        List<Data.SInsuranceInfo> m_vInsuranceInfo;
        /// <summary>
        /// Either 133 or 134 once Start has run; only seat entries listing this value among their
        /// enabled buttons are shown and answered.
        /// </summary>
        uint m_uiBetType;

        void Start()
        {
            GameObject ary = GameObject.Find("InGameSceneController");
            if (ary != null)
            {
                BLACKJACK_VIEW = ary.GetComponent<InGameSceneController>();
            }

            // The popup type comes from comparing the notification title with the translation of
            // key "101": equal gives 133, and anything else gives 134.
            if (LocalizationManager.GetTranslation("101") == GetComponentInParent<DoozyUI.UINotification>().data.title)
            {    // 보험이면
                m_uiBetType = 133;
            }
            else
            {
                m_uiBetType = 134;
            }

            m_vInsuranceInfo = InsuaranceManager.Instance.gs_vInsuranceInfo;

            // Everything is hidden first so that only the seats matched by SetButton end up
            // visible.
            foreach (Toggle f in m_vInsBtn)
                f.gameObject.SetActive(false);

            foreach (Image f in m_oCardImg)
                f.gameObject.SetActive(false);

            for (int i = 0; i < m_vInsuranceInfo.Count; i++)
            {
                // The seat id is cast from uint to int and used as an index by SetButton and
                // ShowCard.
                SetButton(m_vInsuranceInfo[i].gs_vEnableButtons, (int)m_vInsuranceInfo[i].gs_uiBettingSeatId);
            }
        }

        /// <summary>
        /// Starts the countdown: FixedUpdate measures from the _startTime set here, and maxValue is
        /// the length in seconds, 7 by default.
        /// </summary>
        public void InitSlider(float maxValue = 7.0f)
        {
            _sliderWaiting.maxValue = maxValue;
            _sliderWaiting.minValue = 0.0f;
            _startTime = Time.realtimeSinceStartup;
            _sliderWaiting.gameObject.SetActive(true);
        }

        void SetButton(List<int> _vButton, int _iSeatID)
        {
            // A seat is shown only if its enabled buttons contain the current bet type; a repeated
            // value repeats the same activation and card display.
            for (int i = 0; i < _vButton.Count; i++)
            {
                if (m_uiBetType == _vButton[i])
                {
                    m_vInsBtn[_iSeatID].gameObject.SetActive(true);
                    m_vInsBtn[_iSeatID].isOn = true;
                    ShowCard(_iSeatID);
                }
            }
        }

        void ShowCard(int _iSeatId)
        {
            // Seat ids are 1-based here, so seat 1 reads player UI 0; hand 1 of that seat is the
            // one displayed.
            SPlayerHands oHands = BLACKJACK_VIEW.gs_vGamePlayerUI[_iSeatId - 1].GetPlayerHands(1);
            if (oHands && oHands.gs_oCards)
            {
                List<CCardGroup> _vCardsList = oHands.gs_oCards.gs_vCards;
                if (_vCardsList != null && 0 < _vCardsList.Count)
                {
                    int iCardFirst = 0;
                    int iCardSecond = 0;
                    // Maps seat n to image slots 2(n-1) and 2(n-1)+1, so seat 3 gives 4 and 5. A
                    // seat id outside 1 to 5 leaves both indexes at 0 and 1, the seat 1 slots.
                    if (_iSeatId == 1)
                    {
                        iCardFirst = 0;
                        iCardSecond = 1;
                    }
                    else if (_iSeatId == 2)
                    {
                        iCardFirst = 2;
                        iCardSecond = 3;
                    }
                    else if (_iSeatId == 3)
                    {
                        iCardFirst = 4;
                        iCardSecond = 5;
                    }
                    else if (_iSeatId == 4)
                    {
                        iCardFirst = 6;
                        iCardSecond = 7;
                    }
                    else if (_iSeatId == 5)
                    {
                        iCardFirst = 8;
                        iCardSecond = 9;
                    }

                    m_oCardImg[iCardFirst].gameObject.SetActive(true);
                    // Only the first two cards of the hand are displayed, each passed through
                    // GetCardNumber into the controller's sprite table.
                    m_oCardImg[iCardFirst].sprite = BLACKJACK_VIEW.sprCard[GetCardNumber(_vCardsList[0].gs_uiCardId)];
                    m_oCardImg[iCardSecond].gameObject.SetActive(true);
                    m_oCardImg[iCardSecond].sprite = BLACKJACK_VIEW.sprCard[GetCardNumber(_vCardsList[1].gs_uiCardId)];

                }
            }

        }

        /// <summary>
        /// Flattens kind and number into one sprite index with 13 per kind: kind 2 number 5 gives
        /// 13*1+5 = 18, and kind 1 number 1 gives 1.
        /// </summary>
        int GetCardNumber(int iCardID)
        {
            SCardInfo sInfo = Define.GetCardInfo(iCardID);
            return (13 * (sInfo.gs_uiKind - 1) + sInfo.gs_uiNumber);
        }

        void FixedUpdate()
        {
            _elapsedTime = Time.realtimeSinceStartup - _startTime;
            _sliderWaiting.value = (_sliderWaiting.maxValue - _elapsedTime);

            // The Slider clamps its value into [minValue, maxValue], so once elapsed time reaches
            // maxValue the value sits exactly at minValue and this exact float comparison
            // succeeds. With a max of 7 and 8 s elapsed, 7-8 = -1 is clamped to 0.
            if (_sliderWaiting.value == _sliderWaiting.minValue)
            {
                // A timeout is handled as Cancel. Later frames still reach OnClickCancel but
                // return at its null guard.
                OnClickCancel();
            }
        }

        #region Button CallBack

        // OK 버튼 클릭 Callback
        public void OnClickOK()
        {
            if (m_vInsuranceInfo == null)
                return;

            uint iSeatID = 0;
            // Walks every pending entry, but only seats whose toggle is active in the hierarchy
            // (those SetButton showed) get a message.
            for (int i = 0; i < m_vInsuranceInfo.Count; i++)
            {
                iSeatID = m_vInsuranceInfo[i].gs_uiBettingSeatId;

                if (m_vInsBtn[(int)iSeatID].gameObject.activeInHierarchy)
                {
                    // A checked toggle sends the current bet type for this seat with the entry's
                    // key; an unchecked one sends 131 instead.
                    if (m_vInsBtn[(int)iSeatID].isOn)
                    {   // Toggle일 경우에만 선택됨        
                        NetworkManager.Instance.SendSelectInsuranceandEvenMoney(iSeatID, (int)m_uiBetType, m_vInsuranceInfo[i].gs_uiKey);
                    }
                    else
                    {   // none
                        NetworkManager.Instance.SendSelectInsuranceandEvenMoney(iSeatID, 131, m_vInsuranceInfo[i].gs_uiKey);
                    }
                }
            }
            // Clearing the list makes a countdown still running before the popup is gone return
            // early instead of sending cancels.
            m_vInsuranceInfo = null;
            GetComponentInParent<DoozyUI.UINotification>().HideNotification(true);
        }

        // Cancel 버튼 클릭 Callback
        public void OnClickCancel()
        {
            if (m_vInsuranceInfo == null)
                return;

            // Unlike OK, Cancel ignores the toggles and sends 131 for every entry whose enabled
            // buttons contain the current bet type, once per matching value.
            for (int i = 0; i < m_vInsuranceInfo.Count; i++)
            {
                for (int j = 0; j < m_vInsuranceInfo[i].gs_vEnableButtons.Count; j++)
                {
                    // Start only ever assigns 133 or 134, so exactly one of these branches runs,
                    // and both send the same 131 reply.
                    if (m_uiBetType == 133)
                    {   // 보험일떄
                        if (m_vInsuranceInfo[i].gs_vEnableButtons[j] == 133)
                        {
                            NetworkManager.Instance.SendSelectInsuranceandEvenMoney(m_vInsuranceInfo[i].gs_uiBettingSeatId, 131, m_vInsuranceInfo[i].gs_uiKey);
                        }
                    }
                    else if (m_uiBetType == 134)
                    {   // 이밴머니일때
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
