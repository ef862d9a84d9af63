/*
 * Runs the dealer's seat at a blackjack table: its hand of cards, the pile of chips the dealer
 * takes, and a selection marker. Init wires the shared scene controller and sets up the hand and
 * the chip pile, and Clear resets them for each new round. A dealt card goes through
 * StartAnimation, whose end callback collects any insurance chips and then advances
 * InGameManager's command queue. That advance waits one second when the next queued command is
 * another dealer card. CardConfirm reveals the second card and sets m_bIsCardConfirm, which Clear
 * resets.
 */
using UnityEngine;
using UnityEngine.UI;
using BRATAZA.Data;
using DG.Tweening;
using System.Collections.Generic;

namespace BRATAZA
{
    public class CGameDealer : MonoBehaviour
    {
        private InGameSceneController BLACKJACK_VIEW;

        [SerializeField] private Transform resultObj;               // 딜러 결과 오브젝트

        public SChips m_oTakeChips;                                 // Dealer 칩 오브젝트
        public GameObject m_oSelect;                                // 딜러가 선택되어 있다는 표시
        public SPlayerHands m_oHands;                               // Hands 오브젝트

        /// <summary>
        /// Set by CardConfirm and reset by Clear; ExitClear leaves it as it is.
        /// </summary>
        public bool m_bIsCardConfirm;                               // 두번째 카드 확인 여부
        // Init ---------------------------------------------------------------------------



        public void LoadSceneController()
        {
            // The controller is found by scene object name; if no such object exists, the field
            // keeps its previous value.
            var _BLACKJACKViewObj = GameObject.Find("InGameSceneController");
            if(_BLACKJACKViewObj != null)
            {
                BLACKJACK_VIEW = _BLACKJACKViewObj.GetComponent<InGameSceneController>();
            }
        }

        private void Awake()
        {
            // The event is static, so the handler must be removed in OnDestroy, or the event keeps
            // calling into a destroyed dealer.
            UIE_LeagueBar.onUpAndDownValueChanged += OnLeagueBarValueChanged;
        }

        private void OnDestroy()
        {
            UIE_LeagueBar.onUpAndDownValueChanged -= OnLeagueBarValueChanged;
        }

        // 객체 초기화
        public void Init(InGameSceneController _oGameView)
        {
            BLACKJACK_VIEW = _oGameView;

            // Hands ------ start
            m_oHands.Init(BLACKJACK_VIEW, null, 0, 0, true);
            m_oHands.gs_oCards.gs_uiGapResizeCardCount = 100;
            // Hands ------ end

            ShowSelectMark(false);

            // Needs the controller's gs_oGameUIPos to be set, since the dealer pile anchor is read
            // from it here.
            m_oTakeChips.Init(BLACKJACK_VIEW.gs_oGameUIPos.gs_poDealerTakeChipPile.transform.position, BLACKJACK_VIEW);
            m_oTakeChips.SetPileMaxCount(5);

            GameStartTakeChips();
		}

        //게임이 새로 시작되었을 때
        public void Clear()
        {
            m_oHands.AllClear_GameStart();
            CardMarkAllHide();
            m_oTakeChips.Clear();


            m_bIsCardConfirm = false;
        }

        public void ExitClear()
        {
            m_oHands.AllClear_GameStart();
            // Unlike Clear, this tolerates a missing chip pile and keeps m_bIsCardConfirm
            // unchanged.
            if (null != m_oTakeChips)
            {
                m_oTakeChips.Clear();
            }
            CardMarkAllHide();
        }

        // 카드가져오기 애니를 시작합니다.
        public void StartAnimation(SCardsInfo _oCardInfo)
        {
            // With no card in the hand nothing is animated, but the queue is still advanced so the
            // next queued command runs.
            if (GetCardCount() <= 0)
            {
                CardAnimationEndDelay();
                return;
            }
            CardAniStart(_oCardInfo.gs_iCardId, _oCardInfo.gs_vHandRanking, false, true, 0.22f, 0.0f, CardAnimationEnd);
        }

        // ---------또 딜러 칩 보유 금액
        public SChips gs_oTakeChips
        {
            get
            {
                return m_oTakeChips;
            }
            set
            {
                m_oTakeChips = value;
            }
        }
        public void GameStartTakeChips()
        {
            if (null == m_oTakeChips)
                return;

            m_oTakeChips.Clear();

            m_oTakeChips.ShowMoneyText(true);
        }

        public void GameEndTakeChips()
        {
            if (null != m_oTakeChips)
            {
                // Chips fly to the end anchor, and the completion callback GameEndTakeChipsEnd
                // then empties the pile.
                m_oTakeChips.PileChipsToMove(
                    BLACKJACK_VIEW.gs_oGameUIPos.gs_poDealerTakeChipPileEnd.transform,
                    0.2f, 0.025f,
                    1.0f,
                    0.0f,
                    GameEndTakeChipsEnd);
            }
        }

        public void GameEndTakeChipsEnd(System.Object _oData = null)
        {
            if (null != m_oTakeChips)
            {
                m_oTakeChips.Clear();
            }
        }

        public void UpdateDealerTakeMoney(long _llUpdateMoney)
        {
            // Adds the change to the current pile money, so a negative value lowers it: 3000 plus
            // -500 gives 2500.
            long _llChipMoney = m_oTakeChips.GetChipMoney() + _llUpdateMoney;
            m_oTakeChips.SetChipMoney(_llChipMoney);
        }


        public void ShowMark(int _uiType)
        {
            m_oHands.ShowMark(_uiType);
        }

        public void CardMarkAllHide()
        {
            m_oHands.HideAllMark();
            ShowSelectMark(false);
        }

        public bool GetRankingCheck17Under()
        {
            // True only if IsSumValueTwo holds and the larger ranking is under 17. A larger
            // ranking of 16 returns true, and 17 returns false.
            if (m_oHands.gs_oCards.IsSumValueTwo() && m_oHands.gs_oCards.GetBigRankingNumber() < 17)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void SetHandsRanking(List<int> _vHandRanking)
        {
            m_oHands.gs_oCards.SetHandsRanking(_vHandRanking);
        }

        public bool IsFirstCardAce()
        {
            if (GetCardCount() <= 0)
            {
                return false;
            }

            // The first card's id is decoded with Define.GetCardInfo, and number 1 counts as an
            // ace.
            var _iNumber = Define.GetCardInfo(m_oHands.gs_oCards.gs_vCards[0].gs_uiCardId).gs_uiNumber;
            return 1 == _iNumber;
        }



        //딜러의 합 표기를 고정시킨다!
        public void DisplaySumFixed(bool _bFixed = true, bool _bUseSound = false)
        {
            // When IsSumValueTwo holds, the sum is shown with sound regardless of _bUseSound.
            if (m_oHands.gs_oCards.IsSumValueTwo())
            {
                m_oHands.gs_oCards.DisplaySum(true, true);
            }
            else
            {
                m_oHands.gs_oCards.DisplaySum(true, _bUseSound);
            }
        }
        public void ShowSelectMark(bool _bShow = true)                          // 현재 콜러에 내 자신이라는 표시
        {
            m_oSelect.SetActive(_bShow);
        }

        public SPlayerHands gs_oMain
        {
            get
            {
                return m_oHands;
            }
            set
            {
                m_oHands = value;
            }
        }

        // 두번째 카드가 열렸는지 여부
        public bool gs_bIsCardConfirm
        {
            get
            {
                return m_bIsCardConfirm;
            }
            set
            {
                m_bIsCardConfirm = value;
            }
        }

        public int GetCardCount()
        {
            int _iCardCount = 0;
            // Unity's bool check also fails for destroyed objects, so a missing hand or card group
            // counts as zero cards.
            if (m_oHands && m_oHands.gs_oCards)
            {
                _iCardCount = m_oHands.gs_oCards.gs_vCards.Count;
            }
            return _iCardCount;
        }

        public void CardAdd2(int _iCardId)
        {
            if (m_oHands)
            {
                m_oHands.gs_oCards.CardAdd2(_iCardId, Define.BLACKJACK_CARDSIZE_NORMALW, Define.BLACKJACK_CARDSIZE_NORMALH, false, false);
            }
        }

        public void CardAniStart(int _iCardNum, List<int> _vHandRanking, bool _bRotationNo, bool _bHandRankDisplay, float _nTime = 0.22f, float _nDelayTime = 0.0f, NoParamDelegate _fCall = null)    // _iCardNum == CardId
        {
            // Cards flagged gs_bNoRotationCard only get a last-card rotation, which ignores the
            // time, delay and display arguments.
            if (m_oHands.gs_oCards.gs_bNoRotationCard)
            {
                m_oHands.gs_oCards.LastCardRotation(_iCardNum, _vHandRanking, _fCall);
            }
            else
            {
                m_oHands.gs_oCards.StartAniamtion(_iCardNum, _vHandRanking, _bRotationNo, _bHandRankDisplay, _nTime, _nDelayTime, _fCall);
            }
        }

        private void CardAnimationEnd()
        {
            InsuaranceToDealer();
            // If another dealer card is queued next, the queue is advanced after one second;
            // otherwise it is advanced at once.
            if(InGameManager.Instance.GetNextQueueCommand().Equals(NetworkEvent.BLACKJACK_DEALCARDTODEALERNOTI))
            {
                SingletonTimerMan.GetInstance().DelayedCall(CardAnimationEndDelay, 1f);
                return;
            }
            CardAnimationEndDelay();
        }

        private void CardAnimationEndDelay()
        {
            InGameManager.Instance.CallQueue("DealcardToDealerNoti:CardAnimationEndDelay: ->  Queue IgnoreTime Called");
        }

        // 카드 반환  애니 시작
        public void CardAniReturn()
        {
            List<CCardGroup> _oCards = m_oHands.gs_oCards.gs_vCards;

            if (_oCards == null || _oCards.Count == 0)
            {
                return;
            }

            m_oHands.HideAllMark();

            // Only the first card stays, resized to normal over 0.19 seconds, and later cards are
            // cleared. Back-rotation starts 0.1 seconds later with sound, since _fAniTime is zero.
            _oCards[0].SetSize(Define.BLACKJACK_CARDSIZE_NORMALW, Define.BLACKJACK_CARDSIZE_NORMALH, 0.19f);
            for (int i = 1; i < _oCards.Count; ++i)
            {
                _oCards[i].Clear();
            }

            float _fAniTime = 0.0f;

            bool _bSoundPlay = true;
            SingletonTimerMan.GetInstance().DelayedCall(() => { m_oHands.CardBackRotation(_bSoundPlay); }, _fAniTime + 0.1f);
        }
        public void CardDirectReturn()
        {
            List<CCardGroup> _oCards = m_oHands.gs_oCards.gs_vCards;

            if (_oCards == null || _oCards.Count == 0)
            {
                return;
            }

            m_oHands.HideAllMark();
            // Same early exit as CardAniReturn, but all cards are cleared at once with no
            // animation.
            m_oHands.gs_oCards.Clear();
        }

        public void InsuaranceToDealer()
        {
            bool _bEmpty = true;
            // Scans every player seat UI; insurance handling continues only if at least one seat
            // holds insurance chips.
            for (int i = 0; i < BlackjackDefine.MAX_BJPLYAERCOUNT; ++i)
            {
                if (false == BLACKJACK_VIEW.gs_vGamePlayerUI[i].IsEmptyInsuarChips())
                {
                    _bEmpty = false;
                    break;
                }
            }

            if (true == _bEmpty)
                return;

            // 딜러 카드가 2장이 아닐 경우와 자신이 블랙잭일 경우에는 패스
            var _oDealerCards = gs_oMain.gs_oCards;
            // Insurance chips go to the dealer half a second later, and only when the dealer has
            // two or more cards and the fixed ranking is not blackjack. A fixed ranking of 17 or
            // more also fixes the sum display.
            if (_oDealerCards.gs_vCards.Count >= 2 && _oDealerCards.gs_uiFixedHandRanking != BlackjackDefine.RANK_BLACKJACK)
            {
                // 인슈어런스한 칩들을 모두 가져온다.
                SingletonTimerMan.GetInstance().DelayedCall(BLACKJACK_VIEW.gs_oInsuaranceAni.InsuarChipAllToDealer, 0.5f);

                if (_oDealerCards.gs_uiFixedHandRanking >= 17)
                {
                    m_oHands.SetDisPlaySumBackFixed();
                }
            }
        }

        public void CardConfirm(OneObjParamDelegate _fCallBack, object _oCallBackData = null)
        {
            if (null == m_oHands.gs_oCards)
                return;

            if (GetCardCount() <= 0)
                return;


            if (BLACKJACK_VIEW)
            {
                // Clears the controller's blackjack check alert before the reveal, when a
                // controller is set.
                BLACKJACK_VIEW.SetDealBackjCheckAlert(false);
            }

			// The card at index 1 is revealed, and the callback and its data pass through to that
			// card.
			m_oHands.gs_oCards.gs_vCards[1].CardConfirm(_fCallBack, _oCallBackData);

            m_bIsCardConfirm = true;
        }

        private void OnLeagueBarValueChanged(bool value)
        {
            if (null != resultObj)
            {
                // A true value moves the result object down 123 units; false puts it back at the
                // local origin.
                resultObj.localPosition = value ? new Vector3(0, -123) : Vector3.zero;
            }
        }
    }
}
