/*
 * Plays the insurance payout step of the end-game sequence as an FSM state. On entry, and only
 * when the dealer's rank is blackjack, it starts a pile worth twice each insured first-hand bet
 * moving from the dealer to that hand's insurance spot. Each pile then runs a callback chain
 * through InsuraceProcessEnd, InsuranceMoveToUser and InsuranceProcessEndEnd, carrying one
 * Hashtable, and the chain ends with the money credited and the piles destroyed. Separately, a
 * timer ends the state after a fixed delay and notifies CEndGameAni.
 */
using System.Collections;
using System.Collections.Generic;
using BRATAZA.Data;
using UnityEngine;

namespace BRATAZA
{
    class InsuranceState : FSM.BaseState
    {
        InGameSceneController BLACKJACK_VIEW = null;
        NetworkManager BLACKJACK_MODEL = null;

        CEndGameAni oEndGameAni = null;
        /// <summary>
        /// Dealer rank is copied on entry and compared against RANK_BLACKJACK for every insured
        /// hand.
        /// </summary>
        int iDealerRank = 0;
        
        public InsuranceState( InGameSceneController blackjackView, CEndGameAni endGameAniRef )
        {
            BLACKJACK_MODEL = NetworkManager.Instance;
            BLACKJACK_VIEW = blackjackView;
            oEndGameAni = endGameAniRef;
        }

        public override void OnInit()
        {
            base.OnInit();

            // Without local user info the state finishes at once, but it still notifies
            // CEndGameAni so the sequence moves on.
            if (BLACKJACK_MODEL.gs_myUserinfo == null)
            {
                oEndGameAni.OnEndInsuranceState();
                this.isCompleted = true;
                return;
            }

            iDealerRank = BLACKJACK_MODEL.gs_oEndGameInfo.gs_iDealerRanking;
            // EndState is driven by this timer alone, not by the chip callbacks. If no pile was
            // started, the state ends in the same call.
            if (ProcessInsurance())
            {
                float fTime = BlackjackDefine.RESULT_INSURANCE_DELAY_TIME;
                SingletonTimerMan.GetInstance().StartTimer(SingletonTimerMan.ENDGAME_INSURANCE_ANI, fTime, EndState);
            }
            else
            {
                EndState();
            }
        }

        public override void OnExit()
        {
            base.OnExit();

            // Stopping the named timer keeps a pending EndState from firing after the state has
            // been left. Clearing isCompleted lets the state be entered again.
            SingletonTimerMan.GetInstance().StopTimer(SingletonTimerMan.ENDGAME_INSURANCE_ANI);
            this.isCompleted = false;
        }

        bool ProcessInsurance()
        {
            long iTotalMoney = 0;

            Vector3 vStartPos = Vector3.zero;
            Vector3 vEndPos = Vector3.zero;
            bool bProcessed = false;
            float fDelayLast = 0.025f;

            // Groups and hands are walked back to front. A group is skipped when it is empty, or
            // when the owner of its first hand is known and is not a player; an owner that cannot
            // be found is not skipped.
            for (int i = BLACKJACK_MODEL.gs_vEndGameGroupInfo.Count - 1; i >= 0; i--)
            {
                var handsGroup = BLACKJACK_MODEL.gs_vEndGameGroupInfo[i];
                if (null == handsGroup) continue;
                if (handsGroup.Count <= 0) continue;

                var player = BLACKJACK_MODEL.GetPlayerInfoWithID(handsGroup[0].gs_strPlayerId) as SPlayerInfo;
                if (null != player && false == player.gs_bIsPlayer) continue;

                for (int j = handsGroup.Count - 1; j >= 0; j--)
                {
                    // Only hand 1 with an insurance bet qualifies, and its pile holds twice the
                    // bet, so 500 becomes 1000. When the dealer rank is not blackjack every hand
                    // is skipped and the method returns false.
                    if (handsGroup[j].gs_uiHandsId == 1 && handsGroup[j].gs_llInsuranceBetMoney > 0)
                    {
                        iTotalMoney = handsGroup[j].gs_llInsuranceBetMoney + handsGroup[j].gs_llInsuranceBetMoney;
                        if (BlackjackDefine.RANK_BLACKJACK != iDealerRank)
                        {
                            continue;
                        }

                        int seatID = (int)handsGroup[j].gs_uiBetSeatId;
                        int playerSeatID = (int)handsGroup[j].gs_uiBetPlayerSeatId;

                        vStartPos = BLACKJACK_VIEW.gs_oGameUIPos.DealerChips.transform.position;
                        Transform endTransform = BLACKJACK_VIEW.gs_oGameUIPos.GetInsuarChipPos(seatID, playerSeatID).transform;

                        SChips oPChips = null;
                        oPChips = ObjectPool.Get(e_POOLTYPE.PILE_DEALER, true).GetComponent<SChips>();
                        oPChips.Init(Vector2.zero, BLACKJACK_VIEW, true);
                        oPChips.gs_strBetPlayerID = handsGroup[j].gs_strPlayerId;
                        oPChips.SetChipMoney(iTotalMoney);
                        oPChips.transform.position = vStartPos;
                        oPChips.transform.SetParent(BLACKJACK_VIEW.gs_oGameUIPos.DealerChips.transform);

                        // The 51-unit left offset is used for both the landing point of the pile
                        // and its text position.
                        Vector3 textMovePos = Vector3.left * 51f;

                        Hashtable temp = new Hashtable();

                        temp.Add("dealerchips", oPChips);
                        temp.Add("money", iTotalMoney);

                        temp.Add("betseatid", seatID);
                        temp.Add("betplayerseatid", playerSeatID);
                        temp.Add("textPos", endTransform.TransformPoint(textMovePos + Define.TEXT_POS));

                        oPChips.PileChipsToMove(endTransform, textMovePos, 0.2f, fDelayLast, 1f, 1f, InsuraceProcessEnd, temp, null, null);
                        BLACKJACK_VIEW.ChipSoundPlay(oPChips.GetChipCount(), fDelayLast + 0.2f, true);
                        bProcessed = true;
                    }
                }
            }
            return bProcessed;
        }

        /// <summary>
        /// If the player's insurance pile is missing, the chain stops here with the dealer pile
        /// left in place and nothing credited. The total adds the player pile: 1000 paid plus a 500
        /// pile shows 15 after the integer division by 100. Keys are added to the shared table, so
        /// a second run on the same table would throw.
        /// </summary>
        void InsuraceProcessEnd(object obj)
        {
            var temp = obj as Hashtable;

            var d = (SChips)temp["dealerchips"];
            var money = (long)temp["money"];
            var seadID = (int)temp["betseatid"];
            var playerSeatID = (int)temp["betplayerseatid"];

            var p = BLACKJACK_VIEW.gs_vGamePlayerUI[seadID - 1].GetInsuarChip(playerSeatID);
            if (null == p) return;

            temp.Add("playerchips", p);

            long totalMoney = money + p.GetChipMoney();
            temp.Add("totalmoney", totalMoney);

            string strChat = Utility.ConvertResource(totalMoney / 100);
            d.SetNewMoneyText((Vector3)temp["textPos"], strChat, true);
            p.ShowMoneyText(false);

            SingletonTimerMan.GetInstance().DelayedCall(InsuranceMoveToUser, 0.6f, temp);
        }

        void InsuranceMoveToUser(object obj)
        {
            var temp = obj as Hashtable;

            var d = (SChips)temp["dealerchips"];
            var p = (SChips)temp["playerchips"];
            var seadID = (int)temp["betseatid"];
            var playerSeatID = (int)temp["betplayerseatid"];

            float delay0 = 0.200f;
            float fDelayLast = 0.025f;

            var end = BLACKJACK_VIEW.gs_oGameUIPos.gs_vPlayerTakeChip[playerSeatID].transform;
            // textPos already exists, so it is replaced through the indexer; Add would throw here.
            temp["textPos"] = end.TransformPoint(Define.TEXT_POS);

            p.gs_bMyChip(false);
            // Only the player pile carries the final callback. The dealer pile moves to the second
            // take-chip spot without one and is cleaned up when the player pile's move completes.
            p.PileChipsToMove(end, delay0, fDelayLast, 1f, 1f, InsuranceProcessEndEnd, temp, null, null);

            SChips lastChip = p;

            if (null != d)
            {
                end = BLACKJACK_VIEW.gs_oGameUIPos.gs_vPlayerTakeChip2[playerSeatID].transform;
                d.PileChipsToMove(end, delay0, fDelayLast, 1, 1, null, null, null, null);
                lastChip = d;
            }

            if (null != lastChip)
            {
                BLACKJACK_VIEW.ChipSoundPlay(lastChip.GetChipCount(), fDelayLast + 0.2f, true);
            }
        }

        /// <summary>
        /// Credits the total once, through the player block when there is no dealer pile and
        /// otherwise through the dealer block. After Destroy, the dealer pile is also taken out of
        /// the PILE_DEALER pool.
        /// </summary>
        void InsuranceProcessEndEnd(object obj)
        {
            var temp = obj as Hashtable;

            var d = (SChips)temp["dealerchips"];
            var p = (SChips)temp["playerchips"];
            var totalMoney = (long)temp["totalmoney"];
            var seadID = (int)temp["betseatid"];
            var playerSeatID = (int)temp["betplayerseatid"];

            if (null == d)
            {
                p.ShowMoneyText(true);
            }
            else
            {
                string strChat = Utility.ConvertResource(totalMoney / 100);
                d.SetNewMoneyText((Vector3)temp["textPos"], strChat, true);
            }

            var from = BLACKJACK_VIEW.gs_oGameUIPos.gs_vPlayerTakeChipsPile[playerSeatID].transform;

            if (p)
            {
                p.Destroy();

                if (null == d)
                {
                    if (BLACKJACK_VIEW.gs_vGamePlayerUI[playerSeatID - 1])
                    {
                        BLACKJACK_VIEW.OnUpdateUserMoneyPlus(playerSeatID, totalMoney);
                    }
                }
            }

            if (d)
            {
                d.Destroy();
                ObjectPool.RemoveTo(e_POOLTYPE.PILE_DEALER, d.gameObject);
                ObjectPool.Remove(e_POOLTYPE.PILE_DEALER, d.gameObject);
                if (BLACKJACK_VIEW.gs_vGamePlayerUI[playerSeatID - 1])
                {
                    BLACKJACK_VIEW.OnUpdateUserMoneyPlus(playerSeatID, totalMoney);
                }
            }
        }

        void EndState()
        {
            oEndGameAni.OnEndInsuranceState();
            this.isCompleted = true;
        }
    }
}
