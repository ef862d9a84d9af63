/*
 * Runs the losing-hands step of the end-game sequence as an FSM state. ProcessLose walks every
 * end-game group. When the dealer holds other than exactly one card, it shows win, lose or push
 * marks. It passes losing hands, and every hand whose owner is unknown or not a player, to
 * CEndGameAni.ToDealer. If a qualifying loss was found, a timer ends the state after
 * RESULT_INSURANCE_DELAY_TIME; otherwise the state ends at once, and CEndGameAni is told through
 * OnEndLoseState.
 */
using System.Collections.Generic;
using BRATAZA.Data;
using UnityEngine;

namespace BRATAZA
{
    class LoseState : FSM.BaseState
    {
        InGameSceneController BLACKJACK_VIEW = null;
        NetworkManager BLACKJACK_MODEL = null;
        CEndGameAni oEndGameAni = null;

        public LoseState( InGameSceneController blackjackView, CEndGameAni endGameAniRef)
        {
            this.BLACKJACK_VIEW = blackjackView;
            this.BLACKJACK_MODEL = NetworkManager.Instance;
            this.oEndGameAni = endGameAniRef;
        }

        public override void OnInit()
        {
            base.OnInit();

            if (BLACKJACK_MODEL.gs_myUserinfo == null)
            {
                EndState();
                return;
            }

            if (ProcessLose())
            {
                float fTime = BlackjackDefine.RESULT_INSURANCE_DELAY_TIME;
                SingletonTimerMan.GetInstance().StartTimer(SingletonTimerMan.ENDGAME_LOSE_ANI, fTime, EndState);
            }
            else
            {
                EndState();
            }
        }

        public override void OnExit()
        {
            base.OnExit();

            // Keeps a pending EndState from firing after exit and clears isCompleted so the state
            // can run again.
            SingletonTimerMan.GetInstance().StopTimer(SingletonTimerMan.ENDGAME_LOSE_ANI);
            this.isCompleted = false;
        }

        void EndState()
        {
            oEndGameAni.OnEndLoseState();
            this.isCompleted = true;
        }

        bool ProcessLose()
        {
            int handsLoop = 0;
            int iInnerLoop = 0;

            bool bFinshed = false;
            bool bCheckTask0 = true;
            bool bCheckFlex = false;
            // Marks are skipped only when exactly one dealer card ID is present; zero, two or more
            // turn them on.
            if(BLACKJACK_MODEL.gs_oEndGameInfo.gs_vDealerCardId.Count == 1)
            {
                bCheckFlex = false;
            }
            else
            {
                bCheckFlex = true;
            }

            for (handsLoop = 0; handsLoop < BLACKJACK_MODEL.gs_vEndGameGroupInfo.Count; handsLoop++)
            {
                var handsGroup = BLACKJACK_MODEL.gs_vEndGameGroupInfo[handsLoop];
                if (null == handsGroup) continue;
                if (handsGroup.Count <= 0) continue;

                if (bCheckFlex)
                {
                    ShowResultMark(handsGroup);
                }

                // The return value depends only on each group's first hand: a lost first hand
                // ranked at most 21, or equal to RANK_BLACKJACK, makes it true. If no group
                // qualifies, the state ends immediately even when ToDealer calls were made.
                if (BlackjackDefine.RESULT_LOSE == (int)(handsGroup[0].gs_uiGameResult))
                {
                    if (handsGroup[0].gs_iRanking <= 21 ||
                        handsGroup[0].gs_iRanking == BlackjackDefine.RANK_BLACKJACK)
                    {
                        bFinshed = true;
                    }
                }

                BRATAZA.Data.SPlayerInfo player = null;

                int iSeatID = 0;
                int iHandsID = 0;
                int playerSeadID = 0;
                // 패자
                for (iInnerLoop = 0; iInnerLoop < handsGroup.Count; iInnerLoop++)
                {
                    iSeatID = (int)handsGroup[iInnerLoop].gs_uiBetSeatId;
                    iHandsID = (int)handsGroup[iInnerLoop].gs_uiHandsId;
                    playerSeadID = (int)handsGroup[iInnerLoop].gs_uiBetPlayerSeatId;

                    if (BlackjackDefine.RESULT_LOSE == (int)(handsGroup[iInnerLoop].gs_uiGameResult))
                    {
                        // bCheckTask0 stays true until the first ToDealer call that returns true,
                        // and every later call in this pass gets false.
                        if (oEndGameAni.ToDealer(iSeatID, iHandsID, playerSeadID, bCheckTask0))
                        {
                            bCheckTask0 = false;
                        }
                    }

                    player = BLACKJACK_MODEL.GetPlayerInfoWithID(handsGroup[iInnerLoop].gs_strPlayerId) as BRATAZA.Data.SPlayerInfo;

                    // This test is separate from the loss test above, so a losing hand owned by an
                    // unknown or non-player seat reaches ToDealer twice.
                    if (null == player || (null != player && false == player.gs_bIsPlayer)) 
                    {
                        if (oEndGameAni.ToDealer(iSeatID, iHandsID, playerSeadID, bCheckTask0))
                        {
                            bCheckTask0 = false;
                        }
                    }
                }
            }

            return bFinshed;
        }

        /// <summary>
        /// Only the group's first hand sets the mark: 0 for win, 1 for lose, 2 for push, and
        /// nothing for any other result.
        /// </summary>
        private void ShowResultMark(List<BRATAZA.Data.SEndGamePlayerInfo> vHandsGroupRef)
        {
            List<BRATAZA.Data.SEndGamePlayerInfo> vHandsGroup = vHandsGroupRef;

            if (null == vHandsGroup) return;
            if (vHandsGroup.Count <= 0) return;

            BRATAZA.Data.SEndGamePlayerInfo _EndGameInfoPlayerRef = vHandsGroup[0];
            if (_EndGameInfoPlayerRef == null) { return; }

            if (BlackjackDefine.RESULT_WIN == (int)_EndGameInfoPlayerRef.gs_uiGameResult)
            {
                BLACKJACK_VIEW.gs_vGamePlayerUI[(int)_EndGameInfoPlayerRef.gs_uiBetSeatId - 1].ShowMark((int)_EndGameInfoPlayerRef.gs_uiHandsId, 0);
            }
            else if (BlackjackDefine.RESULT_LOSE == (int)_EndGameInfoPlayerRef.gs_uiGameResult)
            {
                BLACKJACK_VIEW.gs_vGamePlayerUI[(int)_EndGameInfoPlayerRef.gs_uiBetSeatId - 1].ShowMark((int)_EndGameInfoPlayerRef.gs_uiHandsId, 1);
            }
            else if (BlackjackDefine.RESULT_PUSH == (int)_EndGameInfoPlayerRef.gs_uiGameResult)
            {
                BLACKJACK_VIEW.gs_vGamePlayerUI[(int)_EndGameInfoPlayerRef.gs_uiBetSeatId - 1].ShowMark((int)_EndGameInfoPlayerRef.gs_uiHandsId, 2);
            }
        }
    }
}
