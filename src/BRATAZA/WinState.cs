/*
 * Runs the winning-hands step of the end-game sequence as an FSM state. OnInit schedules one
 * delayed startWinAnimation for each end-game group. Each call hands its group to
 * CEndGameAni.NextChipMove through ProcessWin and counts iHandLoopCount down. When the count
 * reaches zero, OnEndWinState is scheduled two seconds later and the state completes.
 */
using System.Collections.Generic;
using BRATAZA.Data;
using UnityEngine;

namespace BRATAZA
{
    class WinState : FSM.BaseState
    {
        InGameSceneController BLACKJACK_VIEW = null;
        NetworkManager BLACKJACK_MODEL = null;

        CEndGameAni oEndGameAni = null;

        /// <summary>
        /// Number of scheduled groups not yet handled. It is set on entry and decremented by each
        /// scheduled call.
        /// </summary>
        int iHandLoopCount = 0;
        int uiPreSelectSeatId = 0;
        int uiPreSelectHandsId = 0;

        public WinState( InGameSceneController blackjackView, CEndGameAni endGameAniRef )
        {
            BLACKJACK_VIEW = blackjackView;
            BLACKJACK_MODEL = NetworkManager.Instance;
            oEndGameAni = endGameAniRef;
        }

        public override void OnInit()
        {
            base.OnInit();

            if (BLACKJACK_MODEL.gs_myUserinfo == null)
            {
                oEndGameAni.OnEndWinState();
                this.isCompleted = true;
                return;
            }

            iHandLoopCount = BLACKJACK_MODEL.gs_vEndGameGroupInfo.Count;
            if (iHandLoopCount <= 0)
            {
                oEndGameAni.OnEndWinState();
                this.isCompleted = true;
                return;
            }
            for (int i = 0; i < iHandLoopCount; ++i)
            {
                // All calls share the same RESULT_WIN_ANI_TIME delay instead of being staggered.
                // The index is looked up in gs_vEndGameGroupInfo only when the call fires.
                SingletonTimerMan.GetInstance().DelayedCall(startWinAnimation, BlackjackDefine.RESULT_WIN_ANI_TIME, i );
            }
        }

        public override void OnExit()
        {
            base.OnExit();

            iHandLoopCount = 0;
            uiPreSelectSeatId = 0;
            uiPreSelectHandsId = 0;
            this.isCompleted = false;
        }

        void startWinAnimation(object oValue)
        {
            int _iIndex = (int)oValue;

            ProcessWin( BLACKJACK_MODEL.gs_vEndGameGroupInfo[_iIndex] );
            // Runs even when ProcessWin skips the group, so skipped groups still count toward
            // completion.
            endWinAnimation();
        }

        void endWinAnimation()
        {
            iHandLoopCount--;
            if (0 < iHandLoopCount)
            {
                return;
            }
            SingletonTimerMan.GetInstance().DelayedCall( oEndGameAni.OnEndWinState, 2f );
            this.isCompleted = true;
        }

        void ProcessWin( List<BRATAZA.Data.SEndGamePlayerInfo> _vHandsGroup)
        {
            if (null == _vHandsGroup) return;
            if (_vHandsGroup.Count <= 0) return;

            // Lost groups and wins with zero changed money are skipped, while push and any other
            // result go on to NextChipMove.
            if (BlackjackDefine.RESULT_LOSE == (int)_vHandsGroup[0].gs_uiGameResult) return;
            if (BlackjackDefine.RESULT_WIN == (int)_vHandsGroup[0].gs_uiGameResult && _vHandsGroup[0].gs_llChangedMoney == 0) return;

            int iSeadID = (int)_vHandsGroup[0].gs_uiBetSeatId;

            if (uiPreSelectSeatId > 0)
            {
                BLACKJACK_VIEW.gs_vGamePlayerUI[uiPreSelectSeatId - 1].ShowSelectMark(uiPreSelectHandsId, false);
            }
            oEndGameAni.NextChipMove( _vHandsGroup );
        }
    }
}
