/*
 * Plays the card animation when a player is dealt a card, moving a split hand into the main slot
 * first when the card goes to a hand not currently there. Start either animates the card directly
 * or calls HandsChangeAni, which tweens the two hands' cards and chips into each other's slots.
 * The last card tween of each hand triggers a completion handler, and the main-slot one deals the
 * card. Every path that does not bust ends by calling the game manager's queue after a timer, and
 * remembered seat and hand ids decide whether the next card needs a swap.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using System.Collections;
using BRATAZA.Data;

namespace BRATAZA
{
    public class CHandsChangeAni : CAnimationBase
    {

        // member
        protected	SCardsInfo		m_oCardInfo;
        /// <summary>
        /// Seat and hand last moved into the main slot; 0 means no swap is remembered, so only hand
        /// 1 skips the swap.
        /// </summary>
        int m_uiBeforSeatId;
        int m_uiBeforHandId;

        public CHandsChangeAni(InGameSceneController oBlackjackGameView) : base(oBlackjackGameView)
        {
        }

        public override void Destroy()
        {
            base.Destroy();

            m_oCardInfo = null;
        }

        public override void Clear()
        {
            base.Clear();

            m_uiBeforSeatId = 0;
            m_uiBeforHandId = 0;
        }

        /// <summary>
        /// Entry point for one dealt card; the completion chain must finish before the next card
        /// arrives, because the remembered ids and m_oCardInfo are overwritten here.
        /// </summary>
        public void Start(SCardsInfo _oCardInfo)
        {
            m_oCardInfo = _oCardInfo;

            // A card for another seat discards the remembered hand, so that seat's hand 2 and
            // later are swapped into the main slot again.
            if (m_uiBeforSeatId != _oCardInfo.gs_uiSeatId)
            {
                m_uiBeforSeatId = 0;
                m_uiBeforHandId = 0;
            }

            var bTournamentHitDouble = false;
            var bDoubleDownFlipEffect = true;
            // Hand 1, or the hand swapped in last time, is already in the main slot and needs no
            // move. This branch records the seat but not the hand, so the remembered hand only
            // changes in HandsChangeAni.
            if (_oCardInfo.gs_uiHandsId == 1 || (m_uiBeforHandId == _oCardInfo.gs_uiHandsId))
            {
                // During a double down with a first ranking under 21, the second ranking is zeroed
                // before the card animation reads the list.
                if (m_oCardInfo.gs_vHandRanking[0] < 21 && BLACKJACK_VIEW.gs_bDoubleDownBetting && (_oCardInfo.gs_vHandRanking.Count > 1))
                {
                    _oCardInfo.gs_vHandRanking[1] = 0;
                }

                // A tournament double down is passed to the card animation as a hit-double with no
                // flip effect.
                if (BLACKJACK_VIEW.gs_bDoubleDownBetting && GlobalInfo.GetInstance().gs_bRoundTournament)
                {
                    bTournamentHitDouble = true;
                    bDoubleDownFlipEffect = false;
                }
                BLACKJACK_VIEW.gs_vGamePlayerUI[(int)_oCardInfo.gs_uiSeatId - 1].CardAniStart2((int)_oCardInfo.gs_uiHandsId, (int)_oCardInfo.gs_iCardId, (List<int>)_oCardInfo.gs_vHandRanking, bTournamentHitDouble, bDoubleDownFlipEffect, 0.15f, 0.0f, CardAnimationEnd);

                m_uiBeforSeatId = (int)_oCardInfo.gs_uiSeatId;
            }
            else
            {
                HandsChangeAni(_oCardInfo);
            }
        }

        /// <summary>
        /// Picks how the turn continues once the dealt card has landed, from the first hand
        /// ranking.
        /// </summary>
        void CardAnimationEnd()
        {
			// Checked before the bust test, so a blackjack ranking goes straight to the delayed
			// queue call whatever its numeric value.
			if (m_oCardInfo.gs_vHandRanking[0] == BlackjackDefine.RANK_BLACKJACK)
			{
				CardAnimationEndDelay ();				
			}
			else if (m_oCardInfo.gs_vHandRanking[0] > 21)
			{				
                Hashtable htData = new Hashtable();
                htData.Add("uiSeatId", m_oCardInfo.gs_uiSeatId);
                htData.Add("uiHandsId", m_oCardInfo.gs_uiHandsId);

                // A bust plays the bust animation after 1.5 s unless it was a tournament double
                // down. That case instead ends the double down and calls the queue at once, with
                // no bust animation started here.
                if (BLACKJACK_VIEW.gs_bDoubleDownBetting == false)
                {
                    SingletonTimerMan.GetInstance().DelayedCall(delegate () { BLACKJACK_VIEW.gs_oBustAni.StartAll(htData); }, 1.5f);
                }
                else if (GlobalInfo.GetInstance().gs_bRoundTournament == false)
                {
                    SingletonTimerMan.GetInstance().DelayedCall(delegate () { BLACKJACK_VIEW.gs_oBustAni.StartAll(htData); }, 1.5f);
                }
                else
                {
                    BLACKJACK_VIEW.gs_bDoubleDownBetting = false;
                    BLACKJACK_VIEW.gs_vGamePlayerUI[(int)m_oCardInfo.gs_uiSeatId - 1].DoubleDownCard((int)m_oCardInfo.gs_uiHandsId);

                    InGameManager.Instance.CallQueue("CBustAni ->  Queue IgnoreTime Called");
                }
			}
			else
			{
				// A surviving double down is closed here; outside tournaments the hand's sum
				// display is also fixed before the delayed queue call.
				if (BLACKJACK_VIEW.gs_bDoubleDownBetting)
                {
                    BLACKJACK_VIEW.gs_bDoubleDownBetting = false;

                    BLACKJACK_VIEW.gs_vGamePlayerUI[(int)m_oCardInfo.gs_uiSeatId - 1].DoubleDownCard((int)m_oCardInfo.gs_uiHandsId);
                    
                    if (GlobalInfo.GetInstance().gs_bRoundTournament == false)
                    {
						BLACKJACK_VIEW.gs_vGamePlayerUI[(int)m_oCardInfo.gs_uiSeatId - 1].SetDisPlaySumBackFixed((int)m_oCardInfo.gs_uiHandsId);
                    }
                }

                CardAnimationEndDelay();
			}
        }

        /// <summary>
        /// Calls the game manager's queue after 1 s.
        /// </summary>
        void CardAnimationEndDelay()
        {
            SingletonTimerMan.GetInstance().DelayedCall(delegate()
            {
                CallQueue("DealcardToPlayerNotiCardAnimationEndDelay (HandsChangeAni) ->  Queue IgnoreTime Called");

            }, 1.0f);
        }


		/// <summary>
		/// Hands the change animation.
		/// </summary>
		/// <param name="_oCardInfo">O card info.</param>
		void HandsChangeAni(SCardsInfo _oCardInfo)
        {
        	int iSeatId = (int)_oCardInfo.gs_uiSeatId;
			int iHandsID = (int)_oCardInfo.gs_uiHandsId;

        	// The hand list is indexed by the hand id itself, while the seat list uses seat id
        	// minus one.
        	SPlayerHands oTargetHands = BLACKJACK_VIEW.gs_vGamePlayerUI[iSeatId - 1].gs_vPlayerHands[iHandsID];

			// Gets the current point card location.
			Transform oTargetPos = BLACKJACK_VIEW.gs_oGameUIPos.GetMainCardPos(iSeatId, (int)oTargetHands.gs_uiCurrentPos);
			// With no slot found nothing moves and no completion callback is scheduled.
			if ( null == oTargetPos)
				return;

			// Front Split Hands, Main Hands Change
			SPlayerHands oHands = null;
			oHands = BLACKJACK_VIEW.gs_vGamePlayerUI[iSeatId - 1].GetPosToHands(1);

			SCards oCards = null;
			oCards			= oHands.gs_oCards;

			List<CCardGroup> vCards = null;
			vCards = oCards.gs_vCards;

			// The displaced hand takes over the target's slot number before its cards move.
			oHands.gs_uiCurrentPos = oTargetHands.gs_uiCurrentPos;
			oHands.HideAllMark();

			float		m_fWaitTime = 0.0f;
			for (int i = 0; i < vCards.Count; ++i)
			{
				Vector3 oPos = oTargetPos.TransformPoint (Vector3.right * (i * BlackjackDefine.CARDSPLITCAP));

				CCardGroup oCC = vCards [i];

				// Only the last card's tween carries the completion callback, so a hand with no
				// cards never reaches it.
				if (i == vCards.Count - 1)
				{
					oCC.gameObject.transform.DOMove (oPos, 0.4f).SetEase(Ease.OutQuad).SetDelay( m_fWaitTime ).OnComplete(delegate{ MainToSplitMoveEnd(oHands); });
				}
				else
				{
					oCC.gameObject.transform.DOMove (oPos, 0.4f).SetEase(Ease.OutQuad).SetDelay( m_fWaitTime );
				}
				oCC.SetSize (Define.BLACKJACK_CARDSIZE_SPLITW, Define.BLACKJACK_CARDSIZE_SPLITH, 0.39f, m_fWaitTime);


				m_fWaitTime += 0.05f;
			}

			List<SChips> oChip = null;
			// Chips follow the displaced hand only when its fixed ranking is at most 21 or is
			// blackjack; their move callback does nothing.
			if (oHands.gs_oCards.gs_uiFixedHandRanking <= 21 || oHands.gs_oCards.gs_uiFixedHandRanking == BlackjackDefine.RANK_BLACKJACK) 
			{
				oChip = oHands.gs_vMainChips;
				for (int i = 0; i < oChip.Count; i++)
				{
					if (oChip [i].IsEmpty == false)
					{
						Hashtable htData = new Hashtable ();
						htData.Add ("chip", oChip [i]);

						oChip [i].PileChipsToMove (BLACKJACK_VIEW.gs_oGameUIPos.GetOrderToMainChipPos (iSeatId, iHandsID, i).transform, 0.3f, 0.0f, 1.0f, 1.0f, MainToSplitMoveChipEnd, htData);
					}
				}
			}



			// back Main Hands Change
			Transform oMainPos = BLACKJACK_VIEW.gs_oGameUIPos.GetMainCardPos(iSeatId, 1).transform;

			oCards = oTargetHands.gs_oCards;
			vCards = oCards.gs_vCards;

			oTargetHands.gs_uiCurrentPos = 1;
			oTargetHands.HideAllMark();

			int iPlus = 0;
			// More than six cards use the smaller spacing so the main hand fits its slot.
			if (vCards.Count > 6){
				iPlus = BlackjackDefine.CARDSMALLCAP;
			}else{
				iPlus = BlackjackDefine.CARDNORMALCAP;
			}

			// Sets the desired size and position of the point card.
			for (int i=0; i<vCards.Count; ++i)
			{
				vCards [i].SetSize (Define.BLACKJACK_CARDSIZE_NORMALW, Define.BLACKJACK_CARDSIZE_NORMALH, 0.29f, m_fWaitTime);

				Vector3 oPos = oMainPos.TransformPoint( Vector3.right * (i * iPlus) );

				if (i == vCards.Count - 1)
				{
					// The target hand's last tween deals the new card through SplitToMainMoveEnd.
					vCards[i].gameObject.transform.DOMove (oPos, 0.3f).SetEase(Ease.OutQuad).SetDelay(m_fWaitTime).OnComplete(delegate{ SplitToMainMoveEnd(_oCardInfo, oTargetHands); });
				}
				else
				{
					vCards[i].gameObject.transform.DOMove (oPos, 0.3f).SetEase(Ease.OutQuad).SetDelay(m_fWaitTime);
				}

				m_fWaitTime += 0.05f;
			}


			oChip = oTargetHands.gs_vMainChips;
			for (int i = 0; i < oChip.Count; i++)
			{
				if (oChip [i].IsEmpty == false)
				{
					Transform oChipPos = BLACKJACK_VIEW.gs_oGameUIPos.GetOrderToMainChipPos (iSeatId, 1, i).transform;

					Hashtable htData = new Hashtable ();
					htData.Add ("chip", oChip [i]);
					htData.Add ("target", oChipPos);

					oChip [i].PileChipsToMove (oChipPos, 0.3f, 0.0f, 1.0f, 1.0f, ChipMoveEnd, htData);
				}
			}
			// Remembering this hand lets later cards to it take Start's direct path.
			m_uiBeforHandId = iHandsID;
			m_uiBeforSeatId = iSeatId;
        }

        /// <summary>
        /// Shows the chip's money text at the slot stored under "target" once the chip pile
        /// arrives.
        /// </summary>
        void ChipMoveEnd(object _oCallback)
		{
			Hashtable callbackData = (Hashtable)_oCallback;

			SChips			oDestChip = (SChips)callbackData ["chip"];

			Transform tran = (Transform)callbackData ["target"];

			if (_oCallback != null && oDestChip != null)
			{
				oDestChip.ShowMoneyText (true, tran);
			}
		}


		/// <summary>
		/// Runs when the swapped-in hand reaches slot 1. It repositions and shows the sum mark,
		/// then deals the card, and the card animation's end waits 1.6 s before calling the queue.
		/// </summary>
		void SplitToMainMoveEnd(SCardsInfo _oCardInfo, SPlayerHands _oMainHands)
		{		
			_oMainHands.UpdateMarkPosition();
            _oMainHands.ShowSumMark();

			BLACKJACK_VIEW.gs_vGamePlayerUI[(int)_oCardInfo.gs_uiSeatId - 1].CardAniStart((int)_oCardInfo.gs_uiHandsId, (int)_oCardInfo.gs_iCardId, (List<int>)_oCardInfo.gs_vHandRanking, false, true, 0.22f, 0.0f, DealcardToPlayerNotiDelay, true);


		}

		/// <summary>
		/// Refreshes the displaced hand's marks at its new slot. For hands of two or more cards it
		/// also shows the sum, using the two-value form when IsSumValueTwo is true, hides the chip
		/// money, and fixes the sum display. In tournaments a doubled-down hand skips the sum
		/// display and the fix.
		/// </summary>
		void MainToSplitMoveEnd(SPlayerHands _oMainHands)
		{
			_oMainHands.UpdateMarkPosition();
            _oMainHands.ShowSumMark();

            if (_oMainHands.gs_oCards.gs_vCards.Count >= 2)
            {
                bool bIsTournament = GlobalInfo.GetInstance().gs_bRoundTournament;
                if (bIsTournament)
                {
                    if(false == _oMainHands.gs_bDoubleDown)
                    {
                        if(_oMainHands.gs_oCards.IsSumValueTwo())
                        {
                            _oMainHands.gs_oCards.DisplaySum(true, true);
                        }
                        else
                        {
                            _oMainHands.gs_oCards.DisplaySum(true);
                        }

                    }

                    _oMainHands.ShowChipMoneyDispaly(false);

                    if (_oMainHands.gs_bDoubleDown == false)
                    {
                        _oMainHands.SetDisPlaySumBackFixed();
                    }
                }
                else
                {
                    if(_oMainHands.gs_oCards.IsSumValueTwo())
                    {
                        _oMainHands.gs_oCards.DisplaySum(true, true);
                    }
                    else
                    {
                        _oMainHands.gs_oCards.DisplaySum(true);
                    }

                    _oMainHands.ShowChipMoneyDispaly(false);
                    _oMainHands.SetDisPlaySumBackFixed();
                }
            }

			
		}

		// Animation end delay
		void DealcardToPlayerNotiDelay()
		{				
			SingletonTimerMan.GetInstance().DelayedCall( delegate(){  CallQueue("DealcardToPlayerNotiAnimationEnd (HandsChangeAni) ->  Queue IgnoreTime Called"); },1.6f );	
		}

		/// <summary>
		/// Sends a log label to the game manager's queue.
		/// </summary>
		void CallQueue(string log)
		{
            InGameManager.Instance.CallQueue(log);
		}

		void MainToSplitMoveChipEnd(object _oCallbackData){}
    }

}
