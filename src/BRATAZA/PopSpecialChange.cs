/*
 * Lets the player pick one of two cards in a hand and sends that card with bet type 140. OnStart
 * reads the seat's hand, stores both card ids and sprites, keeps the OK and Cancel callbacks, and
 * after 0.1 s preselects a toggle with SetToggleButton. OK runs its callback and sends the card
 * behind toggle 0 if that toggle is on, otherwise the second card. Cancel runs its callback and
 * re-enables touch input, and both buttons hide the parent notification. SetEffect highlights the
 * effect object that matches a toggle which is on.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using FBCommonFramework;
using FBCommonFramework.Data;

namespace BRATAZA
{
    public class PopSpecialChange : MonoBehaviour
    {
        InGameManager _inGameManager;
        NoParamDelegate m_fOKCallBack;
        NoParamDelegate m_fCancelCallBack;

        public Image m_oCard1Img;
        public Image m_oCard2Img;

        int m_uiFirstCardid;
        int m_uiSecondCardid;

        public List<Toggle> m_vInsBtn;
        public GameObject[] m_oSelectEffect;

        void Awake()
        {
            _inGameManager = InGameManager.Instance;

            // Every toggle starts visible and off, so until SetToggleButton runs, OK sends the
            // second card.
            foreach (Toggle f in m_vInsBtn)
            {
                f.gameObject.SetActive(true);
                f.isOn = false;
            }

            for (int i = 0; i < m_oSelectEffect.Length; i++)
            {
                m_oSelectEffect[i].SetActive(false);
            }
        }

        public void OnStart(int _iSeatId, int _iHandid, NoParamDelegate _fOKCallBack, NoParamDelegate _fCancelCallBack)
        {
            CardSetting(_iSeatId, _iHandid);
            m_fOKCallBack = _fOKCallBack;
            m_fCancelCallBack = _fCancelCallBack;

            // Invoked by name, so renaming SetToggleButton breaks this without a compile error;
            // the preselection appears 0.1 s after OnStart.
            Invoke("SetToggleButton", 0.1f);
        }

        #region Button Callbacks

        public void OnClickOK()
        {
            // The callback runs before the bet is sent and before the notification hides.
            if (m_fOKCallBack != null)
            {
                m_fOKCallBack();
            }

            // Toggle 0 means the first card; any other state, including no toggle on, sends the
            // second.
            if (m_vInsBtn[0].isOn)
            {
                NetworkManager.Instance.SendBetting(_inGameManager._inGameSceneCtrl.gs_oCurrentBettingInfo, 140, m_uiFirstCardid);
            }
            else
            {
                NetworkManager.Instance.SendBetting(_inGameManager._inGameSceneCtrl.gs_oCurrentBettingInfo, 140, m_uiSecondCardid);
            }
            GetComponentInParent<DoozyUI.UINotification>().HideNotification(true);
        }

        // Cancel 버튼 클릭 Callback
        public void OnClickCancel()
        {
            if (m_fCancelCallBack != null)
            {
                m_fCancelCallBack();
            }
            // Touch actions are re-enabled here only on Cancel; OK does not do this.
            _inGameManager._inGameSceneCtrl.SetActiveTouchAction(true);
            GetComponentInParent<DoozyUI.UINotification>().HideNotification(true);
        }

        public void OnClickCard(int cardNum)
        {
            // Only switches the given toggle on; this method does not turn the other one off.
            m_vInsBtn[cardNum].isOn = true;
        }

        #endregion

        void CardSetting(int _iSeatId, int _iHandid)
        {
            // The seat id is 1-based against the player UI list. The hand id selects which of the
            // seat's hands is read, and that hand's first two cards fill the ids and images.
            SPlayerHands oHands = _inGameManager._inGameSceneCtrl.gs_vGamePlayerUI[_iSeatId - 1].GetPlayerHands(_iHandid);
            if (oHands && oHands.gs_oCards)
            {
                List<CCardGroup> _vCardsList = oHands.gs_oCards.gs_vCards;
                if (_vCardsList != null && 0 < _vCardsList.Count)
                {
                    m_uiFirstCardid = _vCardsList[0].gs_uiCardId;
                    m_uiSecondCardid = _vCardsList[1].gs_uiCardId;

                    m_oCard1Img.sprite = _inGameManager._inGameSceneCtrl.sprCard[GetCardNumber(_vCardsList[0].gs_uiCardId)];
                    m_oCard2Img.sprite = _inGameManager._inGameSceneCtrl.sprCard[GetCardNumber(_vCardsList[1].gs_uiCardId)];
                }
            }
        }

        /// <summary>
        /// Sprite index with 13 per kind: kind 4 number 10 gives 13*3+10 = 49.
        /// </summary>
        int GetCardNumber(int iCardID)
        {
            SCardInfo sInfo = Define.GetCardInfo(iCardID);
            return (13 * (sInfo.gs_uiKind - 1) + sInfo.gs_uiNumber);
        }

        void SetToggleButton()
        {
            // Picks toggle 1 (the second card) when the first card's number is 1 and the second's
            // is not, or when the second's is above 1 and below the first's; otherwise it picks
            // toggle 0. Number 1 thus ranks above all others: 1/5 gives 1, 9/4 gives 1, 7/1 gives
            // 0, 4/9 gives 0, and equal numbers give 0. The toggle preselected is the lower card
            // under that ranking.
            int Check = 0;
            if (Define.GetCardInfo(m_uiFirstCardid).gs_uiNumber == 1 && Define.GetCardInfo(m_uiFirstCardid).gs_uiNumber != Define.GetCardInfo(m_uiSecondCardid).gs_uiNumber
                || Define.GetCardInfo(m_uiSecondCardid).gs_uiNumber > 1 && Define.GetCardInfo(m_uiFirstCardid).gs_uiNumber.CompareTo(Define.GetCardInfo(m_uiSecondCardid).gs_uiNumber) > 0)
            {
                Check = 1;
            }
            m_vInsBtn[Check].isOn = true;
        }

        public void SetEffect(int num)
        {
            // Does nothing for a toggle that is off, so switching a toggle off never changes the
            // highlight; otherwise only effect num is shown.
            if (m_vInsBtn[num].isOn == false)
                return;

            for (int i = 0; i < m_oSelectEffect.Length; i++)
            {
                if (i == num)
                {
                    m_oSelectEffect[i].SetActive(true);
                }
                else
                {
                    m_oSelectEffect[i].SetActive(false);
                }
            }
        }
    }
}
