/*
 * Plays the opening deal as two rounds: each round takes the next card of every player hand, then
 * one dealer card, from the incoming SDealCard. The card lists are consumed with RemoveAt, so the
 * input is changed and the call order decides which card lands in which round. Cards with id 0 are
 * kept as placeholder entries but not animated. A timer then calls End, which either waits for the
 * dealer to confirm its card or resumes the game queue directly.
 */
using System.Collections.Generic;
using UnityEngine;
using Data = BRATAZA.Data;

namespace BRATAZA
{
	public class CDealCardAni : CAnimationBase
	{
        // 딜러의 첫번째 카드가 BB인지 체크함(BB일때 스톱의 처리가 다름)
        private int m_iDealerCardFirstIndex;

        //1차 딜
        private List<Data.SCardsInfo> m_vFirstDealCardInfo = new List<Data.SCardsInfo>();
        //2차 딜
        private List<Data.SCardsInfo> m_vSecondDealCardInfo = new List<Data.SCardsInfo>();

        /**
         * 생성자
         * @param oBlackjackGameView
         */
        public CDealCardAni(InGameSceneController oBlackjackGameView) : base(oBlackjackGameView)
        {

        }

        /**
         * 자원 해제	
         */
        public override void Destroy()
        {
            base.Destroy();
        }

        /// <summary>
        /// Empties both round lists so cards from the previous deal are not replayed; Start calls
        /// this first.
        /// </summary>
        public override void Clear()
        {
            base.Clear();

            m_vFirstDealCardInfo.Clear();
            m_vSecondDealCardInfo.Clear();
        }

        public void ExitClear()
        {

        }
        
        /// <summary>
        /// dealer가 BB인지
        /// </summary>
        public int gs_iDealerCardFirstIndex
        {
            // Holds the number of the dealer's first real card, read through Define.GetCardInfo,
            // not a list index; End resets it to 0 on the confirmation path.
            get
            {
                return m_iDealerCardFirstIndex;
            }

            set
            {
                m_iDealerCardFirstIndex = value;
            }
        }

		/// <summary>
		/// 카드 딜 그리기 1, 2 장씩
		/// </summary>
		/// <param name="_oDealCard"></param>
		public void Start(Data.SDealCard _oDealCard)
		{
            // A null deal skips everything, including the End timer.
            if (null == _oDealCard)
            {
                return;
            }

            Clear();

            // Peeks at the dealer's ids before SetDealCardSelectToDealer removes them. If the
            // first id is 0 the second is used, so ids 0 and 23 give the number of card 23.
            int iIndex = _oDealCard.gs_vDealerCardId[0];
            if (iIndex == 0)
            {
                iIndex = _oDealCard.gs_vDealerCardId[1];
            }

            m_iDealerCardFirstIndex = Define.GetCardInfo(iIndex).gs_uiNumber;

            // The first pair of calls takes each hand's first id; the second pair takes the next.
            // Each list must hold enough ids, or indexing at 0 throws.
            SetDealCardSelect(_oDealCard, m_vFirstDealCardInfo);
            SetDealCardSelectToDealer(_oDealCard, m_vFirstDealCardInfo);

            SetDealCardSelect(_oDealCard, m_vSecondDealCardInfo);
            SetDealCardSelectToDealer(_oDealCard, m_vSecondDealCardInfo);

            float nDelayTime = 0f;

            // The delay advances to (i + 1) * 0.15 only after a card really animates. With entries
            // A, 0, B: A starts at 0, B at 0.15, and the delay ends at 0.45.
            for (int i = 0; i < m_vFirstDealCardInfo.Count; i++)
            {
                if (FirstAnimation(i, nDelayTime))
                {
                    nDelayTime = (i + 1) * .15f;
                }
            }

            // 첫번째 딜과 두번째 딜 사이의 대기 시간
            nDelayTime += 0.3f;

            // The second round is timed from this base, so the first round's length carries over.
            float nDelayLastTime = nDelayTime;

            for (int i = 0; i < m_vSecondDealCardInfo.Count; i++)
            {
                if (SecondAnimation(i, nDelayTime))
                {
                    // Each animated second-round card moves the delay to base + (i + 1) * 0.4.
                    // With base 0.75 and three cards, they start at 0.75, 1.15 and 1.55, and End
                    // is scheduled at 1.95.
                    nDelayTime = nDelayLastTime + ((i + 1) * .40f);
                }
            }

            // End fires one step after the last scheduled card start.
            SingletonTimerMan.GetInstance().StartTimer(SingletonTimerMan.DEAL_CARD_ANI, nDelayTime, new FunctionPointer(End));
        }

        /// <summary>
        /// 첫번째 카드딜 갯수
        /// </summary>
        /// <param name="_oDealCard"></param>
        /// <param name="_vSave"></param>
        private void SetDealCardSelect(Data.SDealCard _oDealCard, List<Data.SCardsInfo> _vSave)
        {
            int i;
            int iCardId;
            Data.SCardsInfo oResultCard;
            Data.SCardsInfo oCopyCard;

            for (i = 0; i < _oDealCard.gs_vCardsInfo.Count; i++)
            {
                oResultCard = _oDealCard.gs_vCardsInfo[i];

                // Each entry is a fresh SCardsInfo copying hand id, seat id and ranking, so the
                // two rounds do not share objects.
                oCopyCard = new Data.SCardsInfo();
                oCopyCard.gs_uiHandsId = oResultCard.gs_uiHandsId;
                oCopyCard.gs_uiSeatId = oResultCard.gs_uiSeatId;
                oCopyCard.SetHandRanking(oResultCard.gs_vHandRanking);

                iCardId = oResultCard.gs_vCardId[0];
                // The id is removed from the source, so the next call for the same hand gets the
                // following card.
                oResultCard.gs_vCardId.RemoveAt(0);

                // An id of 0 is saved as its own entry and the next id is taken too, so this hand
                // adds two entries to the round.
                if (iCardId == 0)
                {
                    oCopyCard.gs_iCardId = iCardId;
                    _vSave.Add(oCopyCard);

                    iCardId = oResultCard.gs_vCardId[0];
                    oResultCard.gs_vCardId.RemoveAt(0);

                    oCopyCard = new Data.SCardsInfo();
                    oCopyCard.gs_uiHandsId = oResultCard.gs_uiHandsId;
                    oCopyCard.gs_uiSeatId = oResultCard.gs_uiSeatId;
                    oCopyCard.SetHandRanking(oResultCard.gs_vHandRanking);

                    oCopyCard.gs_iCardId = iCardId;
                    _vSave.Add(oCopyCard);
                }
                else
                {
                    oCopyCard.gs_iCardId = iCardId;
                    _vSave.Add(oCopyCard);
                }
            }
        }

        private void SetDealCardSelectToDealer(Data.SDealCard _oDealCard, List<Data.SCardsInfo> _vSave)
        {
            int iCardId;

            iCardId = _oDealCard.gs_vDealerCardId[0];
            _oDealCard.gs_vDealerCardId.RemoveAt(0);

            Data.SCardsInfo oDealerCard = new Data.SCardsInfo();
            // Dealer entries use seat 0 and hand 0, which the animation methods route to the
            // dealer because only seats above 0 are players.
            oDealerCard.gs_uiHandsId = 0;
            oDealerCard.gs_uiSeatId = 0;
            oDealerCard.SetHandRanking(_oDealCard.gs_vDealerHandRanking);

            if (iCardId == 0)
            {
                // The 0-id dealer placeholder has its ranking cleared; the real dealer card that
                // follows keeps it.
                oDealerCard.gs_vHandRanking.Clear();
                oDealerCard.gs_iCardId = iCardId;
                _vSave.Add(oDealerCard);

                iCardId = _oDealCard.gs_vDealerCardId[0];
                _oDealCard.gs_vDealerCardId.RemoveAt(0);

                oDealerCard = new Data.SCardsInfo();
                oDealerCard.gs_uiHandsId = 0;
                oDealerCard.gs_uiSeatId = 0;
                oDealerCard.SetHandRanking(_oDealCard.gs_vDealerHandRanking);
                oDealerCard.gs_iCardId = iCardId;
                _vSave.Add(oDealerCard);
            }
            else
            {
                oDealerCard.gs_iCardId = iCardId;
                _vSave.Add(oDealerCard);
            }
        }

        /// <summary>
        /// 첫번째 카드 딜
        /// </summary>
        /// <param name="_uiIndex"></param>
        /// <param name="_nDelayTime"></param>
        /// <returns></returns>
        private bool FirstAnimation(int _uiIndex, float _nDelayTime)
        {
            Data.SCardsInfo oInfo = m_vFirstDealCardInfo[_uiIndex];

            // Returning false for a 0 id tells Start not to advance the delay.
            if (oInfo.gs_iCardId == 0)
            {
                return false;
            }

            if (oInfo.gs_uiSeatId > 0)
            {	
                // First-round cards pass false and false as the two flags for both players and the
                // dealer; the second round passes other values.
                BLACKJACK_VIEW.gs_vGamePlayerUI[(int)oInfo.gs_uiSeatId - 1].CardAniStart((int)oInfo.gs_uiHandsId, oInfo.gs_iCardId, oInfo.gs_vHandRanking, 
						                                                                 false, false, .22f, _nDelayTime, FirstAnimationEndCallBack);
            }
            else
            {
                BLACKJACK_VIEW.gs_oGameDealer.CardAniStart(oInfo.gs_iCardId, oInfo.gs_vHandRanking, false, false, .22f, _nDelayTime, FirstAnimationEndCallBack);
            }

            return true;
        }

        private void FirstAnimationEndCallBack()
        {
        }

        /// <summary>
        /// 두번째 카드 딜
        /// </summary>
        /// <param name="_uiIndex"></param>
        /// <param name="_nDelayTime"></param>
        /// <returns></returns>
        private bool SecondAnimation(int _uiIndex, float _nDelayTime)
        {
            Data.SCardsInfo oInfo = m_vSecondDealCardInfo[_uiIndex];

            if (oInfo.gs_iCardId == 0)
            {
                return false;
            }

            if (oInfo.gs_uiSeatId > 0)
            {
                // In the second round a player card passes false and true while the dealer card
                // passes true and false.
                BLACKJACK_VIEW.gs_vGamePlayerUI[(int)oInfo.gs_uiSeatId - 1].CardAniStart((int)oInfo.gs_uiHandsId, oInfo.gs_iCardId, oInfo.gs_vHandRanking, 
                                                                                         false, true, .22f, _nDelayTime, SecondAnimationEndCallBack);
            }
            else
            {
                BLACKJACK_VIEW.gs_oGameDealer.CardAniStart(oInfo.gs_iCardId, oInfo.gs_vHandRanking, true, false, .22f, _nDelayTime, SecondAnimationEndCallBack);
            }

            return true;
        }

        private void SecondAnimationEndCallBack()
        {
        }

        /// <summary>
        /// 타이밍 관계로 카드 선택 딜레이를 적용할 수 없어서, 카드딜 전체 끝나면 배팅을 시작한다.
        /// </summary>
        private void End()
        {
            // The one-shot timer is stopped first so End does not fire again.
            SingletonTimerMan.GetInstance().StopTimer(SingletonTimerMan.DEAL_CARD_ANI);

            // 페어 결과를 받기 전이고 딜러 첫 카드가 10 이상이면 딜러 카드 확인을 기다림
            if (BLACKJACK_PROXY)
            {
                // With a dealer card number of 10 or more and no pair result received yet, the
                // queue waits for the dealer's card confirmation; in every other case it resumes
                // at once.
                if (m_iDealerCardFirstIndex >= 10 && BLACKJACK_PROXY.gs_bPairResultNotiReceived == false)
                {
                    BLACKJACK_VIEW.gs_oGameDealer.CardConfirm(DealerCardConfirm);
                    // Reset so a later End without a new Start takes the direct path.
                    m_iDealerCardFirstIndex = 0;
                }
                else
                {
                    InGameManager.Instance.CallQueue("DealCardNotiAnimationEnd : Queue IgnoreTime Called");
                }
            }
        }

        /// <summary>
        /// Resumes the same game queue as End's direct path, once the dealer confirmation finishes.
        /// </summary>
        private void DealerCardConfirm(object _oCallback)
        {
            InGameManager.Instance.CallQueue("Dealer SecondCard ConFirm End : Queue IgnoreTime Called");
        }
	}
}
