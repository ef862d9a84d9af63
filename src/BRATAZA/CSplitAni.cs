/*
 * Animates a blackjack split and the extra bet that follows it for one seat. Start locks the
 * game's queue, then runs two stages back to back: BeforSplitAni shifts every later hand's last
 * card and chips one hand slot to the right to make room, and NextSplitAni tweens the split hand's
 * second card into the freed slot. When that tween ends, NextSplitAniEnd hands the card over to
 * the new hand and NewHandToChipBetting flies each bettor's new stake from their avatar onto the
 * new hand. A timer sized to the number of bets then calls back into the queue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using BRATAZA.Data;

namespace BRATAZA
{
    public class CSplitAni : CAnimationBase
    {
        /// <summary>
        /// Guards Start so the animation runs once; it stays false after the first run until
        /// gs_bOnceCardAni sets it again.
        /// </summary>
        private bool m_bOnceCardAni = true;

        public CSplitAni(InGameSceneController oBlackjackView)
            : base(oBlackjackView)
        {
        }

        #region public getter & setter

        public bool gs_bOnceCardAni { set { m_bOnceCardAni = value; } }

        #endregion public getter & setter

        #region public interface

        public override void Destroy()
        {
            base.Destroy();
        }

        /// <summary>
        /// _oValue must be a Hashtable whose "data" entry is a List&lt;SBettingResult&gt;.
        /// NewHandToChipBetting casts it that way once the card tween finishes.
        /// </summary>
        public void Start(int _uiBetSeatId, int _uiHandsId, object _oValue)
        {
            if (m_bOnceCardAni)
            {
                // The lock is held until NewHandChipBetQueueCall calls CallQueue after the chip
                // bets are timed out.
                InGameManager.Instance.LockQueue();

                // The shift must come first so that the slot at _uiHandsId is cleared before
                // NextSplitAni moves a card into it.
                BeforSplitAni(_uiBetSeatId, _uiHandsId, _oValue);
                NextSplitAni(_uiBetSeatId, _uiHandsId, _oValue);

                m_bOnceCardAni = false;
            }
        }

        #endregion public interface

        private void BeforSplitAni(int _uiBetSeatId, int _uiHandsId, object _oValue)
        {
            List<CCardGroup> vecCard = null;
            CCardGroup goCard = null;
            Vector2 vecEnd = Vector2.zero;
            SPlayerHands oHands = null;
            List<SChips> _vHandsChips;

            List<int> vecSecondCards = new List<int>();
            int iSecondCardNum = 0;

            List<List<SHandChipsInfo>> vecHandsChips = new List<List<SHandChipsInfo>>();
            // Re-lays hands 2 through _uiHandsId at their current positions. For example,
            // _uiHandsId = 3 visits hands 2 and 3.
            for (int uiHandIndex = 2; uiHandIndex <= _uiHandsId; uiHandIndex++)
            {
                oHands = BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatId - 1].GetPosToHands(uiHandIndex);
                vecCard = oHands.gs_oCards.gs_vCards;
                if (vecCard != null)
                {
                    if (vecCard.Count > 0)
                    {
                        oHands.HideAllMark();
                        Transform trans = BLACKJACK_VIEW.gs_oGameUIPos.GetMainCardPos(_uiBetSeatId, oHands.gs_uiCurrentPos).transform;

                        for (int i = 0; i < vecCard.Count; i++)
                        {
                            // Cards are spaced CARDSPLITCAP apart along the slot's local right
                            // axis, so card i sits i * CARDSPLITCAP from the first.
                            vecCard[i].transform.position = trans.TransformPoint(Vector3.right * (i * BlackjackDefine.CARDSPLITCAP));

                            if (i == vecCard.Count - 1)
                            {
                                // The marks are placed only once, after the last card has been
                                // positioned.
                                MainToSplitMoveEnd(oHands);
                            } //end if
                        } //end for
                    } //end if--vecCard.Count > 0
                } //end if--vecCard!=null

                _vHandsChips = oHands.gs_vMainChips;
                for (int i = 0; i < _vHandsChips.Count; i++)
                {
                    if (!_vHandsChips[i].IsEmpty)
                    {
                        _vHandsChips[i].PileChipsToMove(BLACKJACK_VIEW.gs_oGameUIPos.GetOrderToMainChipPos(_uiBetSeatId, oHands.gs_uiCurrentPos, i).transform);
                    }
                }
            } //end for

            // Pass one of the shift: for each hand from _uiHandsId to 4, the last card and the
            // chips are taken off. Only hands that hold cards add an entry, so vecSecondCards and
            // vecHandsChips always grow together and share indices.
            for (int uiHandIndex = _uiHandsId; uiHandIndex <= 4; uiHandIndex++)
            {
                vecCard = BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatId - 1].gs_vPlayerHands[uiHandIndex].gs_oCards.gs_vCards;

                //----count
                if (vecCard != null)
                {
                    if (vecCard.Count > 0)
                    {
                        //----second card delete,add
                        iSecondCardNum = BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatId - 1].gs_vPlayerHands[uiHandIndex].gs_oCards.LastCardDelete();
                        vecSecondCards.Add(iSecondCardNum);

                        //----chips save
                        List<SHandChipsInfo> vecChipsInfo = new List<SHandChipsInfo>();
                        List<SChips> vecHandChips = BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatId - 1].GetMainAllChip(uiHandIndex);
                        for (int i = 0; i < vecHandChips.Count; ++i)
                        {
                            if (vecHandChips[i] != null)
                            {
                                SHandChipsInfo oInfo = new SHandChipsInfo();
                                // Only stacks with money above zero are recorded, each with its
                                // order slot, so it can be rebuilt in the same slot.
                                if (vecHandChips[i].GetChipMoney() > 0)
                                {
                                    oInfo.gs_uiOrder = i;
                                    oInfo.gs_uiBetPlayerSeatId = vecHandChips[i].gs_uiBetPlayerSeatId;
                                    oInfo.gs_llMoney = vecHandChips[i].GetChipMoney();

                                    vecChipsInfo.Add(oInfo);
                                }
                            }
                        }
                        vecHandsChips.Add(vecChipsInfo);

                        // Clears this hand's chips after their values have been copied, so the
                        // rebuilt stacks don't appear twice.
                        BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatId - 1].SetMainChipAllReset(uiHandIndex);
                    }
                }
            } //end for

            Vector2 vecEnd2 = Vector2.zero;
            int iListIndex = 0;
            // Pass two of the shift: each saved card and chip list moves from hand uiHandIndex to
            // uiHandIndex + 1. iListIndex advances only when an entry is consumed, so entries pair
            // with hands in order starting from _uiHandsId. Because uiHandIndex can reach 4,
            // gs_vPlayerHands is indexed up to 5.
            for (int uiHandIndex = _uiHandsId; uiHandIndex <= 4; uiHandIndex++)
            {
                if (vecSecondCards.Count > 0 && iListIndex < vecSecondCards.Count)
                {
                    iSecondCardNum = vecSecondCards[iListIndex];
                    BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatId - 1].gs_vPlayerHands[uiHandIndex + 1].gs_oCards.CardAdd((uint)iSecondCardNum, uiHandIndex + 1);
                    vecCard = BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatId - 1].gs_vPlayerHands[uiHandIndex + 1].gs_oCards.gs_vCards;
                    vecEnd2 = BLACKJACK_VIEW.gs_oGameUIPos.GetMainCardPos(_uiBetSeatId, uiHandIndex).transform.position;
                    vecEnd = BLACKJACK_VIEW.gs_oGameUIPos.GetMainCardPos(_uiBetSeatId, uiHandIndex + 1).transform.position;
                    goCard = vecCard[0];
                    goCard.SetLocalScale(Define.BLACKJACK_CARDSIZE_SPLITW, Define.BLACKJACK_CARDSIZE_SPLITH);
                    // The new card object starts at the old hand's position and tweens to the next
                    // slot over 0.4 s. This makes it look like the card itself slides over.
                    goCard.transform.position = vecEnd2;
                    goCard.transform.DOMove((Vector3)vecEnd, 0.4f).SetEase(Ease.OutQuad);

                    //---chip move
                    for (int i = 0; i < vecHandsChips[iListIndex].Count; ++i)
                    {
                        if (vecHandsChips[iListIndex][i].gs_llMoney > 0)
                        {
                            // The chips are rebuilt on hand uiHandIndex + 1 with the saved money,
                            // bettor and order, then piled into that order's position over 0.3 s.
                            SChips oHandChips = BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatId - 1].SetMainChips2(
                                vecHandsChips[iListIndex][i].gs_llMoney,
                                uiHandIndex + 1,
                                vecHandsChips[iListIndex][i].gs_uiBetPlayerSeatId,
                                vecHandsChips[iListIndex][i].gs_uiOrder);

                            Transform poMainChipPos = BLACKJACK_VIEW.gs_oGameUIPos.GetOrderToMainChipPos(_uiBetSeatId, (uiHandIndex + 1), vecHandsChips[iListIndex][i].gs_uiOrder).transform;
                            oHandChips.PileChipsToMove(poMainChipPos, 0.3f);
                        }
                    }
                    iListIndex++;
                }
            }
        }

        /// <summary>
        /// Called once a hand's cards are repositioned, so that its marks follow the new card
        /// layout.
        /// </summary>
        private void MainToSplitMoveEnd(SPlayerHands _oMainHands)
        {
            _oMainHands.UpdateMarkPosition();
            _oMainHands.ShowSumMark();
        }

        private void NextSplitAni(int _uiBetSeatId, int _uiHandsId, object _oValue)
        {
            // iIndex is the hand being split, whose second card goes to hand _uiHandsId.
            int iIndex = _uiHandsId - 1;
            if (BLACKJACK_VIEW.gs_vGamePlayerUI == null)
            {
                return;
            }

            if (BLACKJACK_VIEW.gs_vGamePlayerUI.Count < _uiBetSeatId)
            {
                return;
            }

            // These guards only end the animation early; nothing is rolled back.
            if (BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatId - 1].gs_vPlayerHands.Count < iIndex)
            {
                return;
            }

            SPlayerHands oHands = null;
            SCards oCards = null;
            List<CCardGroup> vecCard = null;
            CCardGroup goCard = null;
            string wrongStr = string.Empty;

            oHands = BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatId - 1].gs_vPlayerHands[iIndex];
            oCards = oHands.gs_oCards;
            vecCard = oCards.gs_vCards;

            if (vecCard == null)
            {
                return;
            }

            // A hand with fewer than two cards has no second card to split off. A text is built
            // from the hand's state and the method returns before any tween.
            if (vecCard.Count < 2)
            {
                if (vecCard.Count == 1)
                {
                    bool oplayerb = BLACKJACK_MODEL.gs_myUserinfo.gs_bIsPlayer;
                    bool oaliveb = BLACKJACK_MODEL.gs_myUserinfo.gs_bIsAlive;

                    wrongStr = "---NextSplitAni() CardListLen:" + vecCard.Count + " cardid:" + vecCard[0].gs_uiCardId
                                                                + " bplayer:" + oplayerb
                                                                + " balive:" + oaliveb;
                }
                else
                {
                    wrongStr = "---NextSplitAni() CardListLen:" + vecCard.Count;
                }

                return;
            }

            // The second card (index 1) is the one that moves; the first stays with the original
            // hand.
            goCard = vecCard[1];

            Transform poMainStart = BLACKJACK_VIEW.gs_oGameUIPos.GetMainCardPos(_uiBetSeatId, _uiHandsId);
            if (null != poMainStart)
            {
                goCard.SetSize(Define.BLACKJACK_CARDSIZE_SPLITW, Define.BLACKJACK_CARDSIZE_SPLITH);
                // Only this tween's OnComplete continues the chain, so a null target position
                // stops the animation at this point.
                goCard.transform.DOMove(poMainStart.position, 0.4f).SetEase(Ease.OutQuad).OnComplete(() =>
                {
                    NextSplitAniEnd(_uiBetSeatId, _uiHandsId, _oValue);
                });
            }
            else
            {
                UIE_Player oPlayer = BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatId - 1];
                int splitcount = oPlayer.gs_uiSplitCount;

                wrongStr = "---NextSplitAni()-2 vecEnd null betseatid:" + _uiBetSeatId + " handsid:" + _uiHandsId + " splitctn:" + splitcount;
            }

            // The split hand's marks and select mark are hidden whether or not the tween started.
            BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatId - 1].gs_vPlayerHands[iIndex].HideAllMark();
            BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatId - 1].ShowSelectMark(iIndex, false);
        }

        private void NextSplitAniEnd(int _uiBetSeatId, int _uiHandsId, object _oValue)
        {
            // SecondCardDelete returns the id of the card taken from the original hand. CardAdd
            // then gives that id to hand _uiHandsId as a new card object, placed where the tween
            // ended and scaled to split size.
            int iCardId = BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatId - 1].gs_vPlayerHands[_uiHandsId - 1].gs_oCards.SecondCardDelete();
            CCardGroup goCard = BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatId - 1].gs_vPlayerHands[_uiHandsId].gs_oCards.CardAdd((uint)iCardId, _uiHandsId);
            goCard.transform.position = BLACKJACK_VIEW.gs_oGameUIPos.GetMainCardPos(_uiBetSeatId, _uiHandsId).transform.position;
            goCard.SetLocalScale(Define.BLACKJACK_CARDSIZE_SPLITW, Define.BLACKJACK_CARDSIZE_SPLITH);
            // The select mark is then shown again on the original hand, index _uiHandsId - 1.
            BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatId - 1].CardMarkHideToNext((uint)(_uiHandsId - 1));
            BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatId - 1].ShowSelectMark(_uiHandsId - 1, true);
            NewHandToChipBetting(_uiBetSeatId, _uiHandsId, _oValue);
        }

        private void NewHandToChipBetting(int _uiBetSeatId, int _uiHandsId, object _oCallback)
        {
            // "data" holds one SBettingResult per bettor on the seat, and each one becomes a new
            // chip stack on the new hand.
            Hashtable oIn = (Hashtable)_oCallback;
            List<SBettingResult> vecBetInfo = (List<SBettingResult>)oIn["data"];

            float fDelayTime = 0.0f;

            foreach (var oInfo in vecBetInfo)
            {
                BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatId - 1].SetMainChips(0, _uiHandsId, (int)oInfo.gs_uiBetPlayerSeatId, true, false);

                GameObject oChip = null;
                SChips oNewChip = null;

                // The chip starts at the bettor's avatar, is parented to the new hand's chip slot,
                // and piles into it over 0.2 s. NewHandChipBetEnd receives oOut when the move
                // ends.
                oChip = ObjectPool.Get(e_POOLTYPE.PILE_PLAYER, true);
                oNewChip = oChip.GetComponent<SChips>();
                oNewChip.Init(Vector2.zero, BLACKJACK_VIEW, true);
                oNewChip.SetChipMoney(oInfo.gs_llBetMoney);
                oNewChip.transform.position = BLACKJACK_VIEW.gs_oGameUIPos.gs_vAvartarPos[(int)oInfo.gs_uiBetPlayerSeatId].transform.position;

                Hashtable oOut = new Hashtable();

                // Boxed values must be unboxed later as the exact same type: int for the ids, and
                // the type of gs_llBetMoney for "money", which is read back as long.
                oOut.Add("chip", oNewChip);
                oOut.Add("betseatid", _uiBetSeatId);
                oOut.Add("money", oInfo.gs_llBetMoney);
                oOut.Add("handsid", _uiHandsId);
                oOut.Add("betplayerseatid", (int)oInfo.gs_uiBetPlayerSeatId);

                Transform trPos;

                trPos = BLACKJACK_VIEW.gs_oGameUIPos.GetMainChipPos(_uiBetSeatId, _uiHandsId, ((int)oInfo.gs_uiBetPlayerSeatId), -1).transform;
                oNewChip.transform.SetParent(trPos);

                oNewChip.PileChipsToMove(trPos, 0.2f, 0.025f, 1f, 1f, NewHandChipBetEnd, oOut);

                // The bettor's displayed money drops by the bet right away, before the chip lands.
                BLACKJACK_VIEW.gs_vGamePlayerUI[(int)oInfo.gs_uiBetPlayerSeatId - 1].UpdateUserMoneyPlus(oInfo.gs_llBetMoney * -1);

                // fDelayTime is not used to stagger the moves; it only lengthens the final wait by
                // 0.05 s per bet.
                fDelayTime += 0.05f;
            }

            float fAniCT = 0.6f;
            float fDelayCT = 0.5f;
            // Total wait = 0.6 + 0.05 × bets + 0.5. With 2 bets that is 0.6 + 0.1 + 0.5 = 1.2 s
            // before the queue is called.
            float fCT = fAniCT + fDelayTime + fDelayCT;
            SingletonTimerMan.GetInstance().DelayedCall(NewHandChipBetQueueCall, fCT);
        }

        private void NewHandChipBetEnd(object _oCallback)
        {
            Hashtable oOut = (Hashtable)_oCallback;

            SChips oChip = (SChips)oOut["chip"];
            int iBetSeatId = (int)oOut["betseatid"];
            long llMoney = (long)oOut["money"];
            int iHandsId = (int)oOut["handsid"];
            int iBetPlayerSeatId = (int)oOut["betplayerseatid"];

            // Writes the landed money into the new hand's chip stack for that bettor; the flying
            // chip is then removed.
            BLACKJACK_VIEW.gs_vGamePlayerUI[iBetSeatId - 1].SetMainChips(llMoney, iHandsId, iBetPlayerSeatId, false, true);

            DeleteChip(oChip);
        }

        private void NewHandChipBetQueueCall()
        {
            // Releases the queue locked in Start.
            InGameManager.Instance.CallQueue("CSplitAni Animation End : -> Queue IgnoreTime Called");
        }

        /// <summary>
        /// Destroys the chip, then takes its object out of the PILE_DEALER pool lists with RemoveTo
        /// and Remove.
        /// </summary>
        private void DeleteChip(SChips _oChips)
        {
            _oChips.Destroy();
            ObjectPool.RemoveTo(e_POOLTYPE.PILE_DEALER, _oChips.gameObject);
            ObjectPool.Remove(e_POOLTYPE.PILE_DEALER, _oChips.gameObject);
        }
    } //end class

    /// <summary>
    /// Snapshot of one chip stack taken during the shift: money, order slot and bettor seat, used
    /// to rebuild the stack one hand over. gs_strBetPlayerId is not set in this file.
    /// </summary>
    class SHandChipsInfo
    {
        private long m_llMoney;
        private int m_uiOrder;
        private int m_uiBetPlayerSeatId;
        private string m_strBetPlayerId = string.Empty;

        public SHandChipsInfo() { }

        public long gs_llMoney { get { return m_llMoney; } set { m_llMoney = value; } }

        public int gs_uiOrder { get { return m_uiOrder; } set { m_uiOrder = value; } }
        public int gs_uiBetPlayerSeatId { get { return m_uiBetPlayerSeatId; } set { m_uiBetPlayerSeatId = value; } }
        public string gs_strBetPlayerId { get { return m_strBetPlayerId; } set { m_strBetPlayerId = value; } }
    }
} //end namespace
