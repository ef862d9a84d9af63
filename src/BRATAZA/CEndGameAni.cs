/*
 * Plays the end-of-round blackjack result sequence: a cheer sound, chip stacks flying between
 * dealer, bet spots and players, and the cleanup and server messages that follow. Start resets
 * per-round state and runs a state machine through Insurance, Lose and Win; each state calls back
 * OnEnd…State to advance, and the Win end schedules OnALLStateEnd. NextChipMove turns one group of
 * hand results into chip animations, and each animation's callback receives a Hashtable whose keys
 * the next step reads. Dealer-side stacks taken from the pool are kept in m_vChipManager so
 * ExitClear and Destroy can remove them.
 */
using System;
using System.Collections;
using BRATAZA.Data;
using System.Collections.Generic;
using UnityEngine;
using BRATAZA;

namespace BRATAZA
{
    public class CEndGameAni
    {
        /// <summary>
        /// View that owns the seats, chip positions, dealer and buttons; almost every animation and
        /// UI call goes through it.
        /// </summary>
        private InGameSceneController BLACKJACK_VIEW = null;
        private InGameManager BLACKJACK_PROXY = null;
        /// <summary>
        /// Holds the end-game results read here: dealer ranking, hand groups and the local player's
        /// info.
        /// </summary>
        private NetworkManager BLACKJACK_MODEL = null;
        /// <summary>
        /// Drives the Insurance, Lose and Win phases; built once in the constructor and set to null
        /// by Destroy.
        /// </summary>
        private FSM.StateManager m_oStateManager = null;

        /// <summary>
        /// Cleared by Init at the start of every round and set to null by Destroy.
        /// </summary>
        private List<SInsuranceInfo> m_vInsuranceInfo = new List<SInsuranceInfo>();

        // Main 관리
        private List<SChips> m_vChipManager = new List<SChips>();

        /// <summary>
        /// Takes the singletons once and registers the three result states, each given the view and
        /// this object so it can call OnEndInsuranceState, OnEndLoseState or OnEndWinState when it
        /// finishes.
        /// </summary>
        public CEndGameAni(InGameSceneController oBlackjackGameView)
        {
            BLACKJACK_VIEW = oBlackjackGameView;
            BLACKJACK_PROXY = InGameManager.Instance;
            BLACKJACK_MODEL = NetworkManager.Instance;

            m_oStateManager = new FSM.StateManager();
            m_oStateManager.AddState("Insurance", new InsuranceState(BLACKJACK_VIEW ,this));
            m_oStateManager.AddState("Lose", new LoseState(BLACKJACK_VIEW, this));
            m_oStateManager.AddState("Win", new WinState(BLACKJACK_VIEW, this));
        }

        public void Start()
        {
            // In a round tournament, DoubleDownCheck is handed Start itself; when it returns true,
            // nothing else in this call runs.
            if (GlobalInfo.GetInstance().gs_bRoundTournament)
            {
                if (BLACKJACK_VIEW.DoubleDownCheck(Start))
                {
                    return;
                }
            }

            BLACKJACK_VIEW.HideAllBetCommandMark();

            // Only drops references from the previous round; the stacks themselves are not
            // destroyed here.
            m_vChipManager.Clear();

            if (!BLACKJACK_VIEW.gs_oGameDealer.GetRankingCheck17Under())
            {
                // The dealer's sum display is fixed only when GetRankingCheck17Under reports
                // false.
                BLACKJACK_VIEW.gs_oGameDealer.DisplaySumFixed(true, false);
            }
            Init();

            // 모든 배팅 Button Disable
            BLACKJACK_VIEW.gs_oBetButtonUI.GameButtonAllDisable();
            // With no dealer cards there is nothing to animate, so the sequence skips straight to
            // the final cleanup in OnALLStateEnd.
            if (BLACKJACK_VIEW.gs_oGameDealer.GetCardCount() > 0)
            {
                CheckCheerSound();
                GameResultStart();
            }
            else
            {
                OnALLStateEnd();
            }
        }

        /// <summary>
        /// Picks one sound from the local player's hands only, and plays nothing when the dealer
        /// has 21 or a blackjack or when no hand belongs to this player.
        /// </summary>
        private void CheckCheerSound()
        {
            int nDealerRanking = BLACKJACK_MODEL.gs_oEndGameInfo.gs_iDealerRanking;

            if (nDealerRanking == 21 || nDealerRanking == BlackjackDefine.RANK_BLACKJACK)
                return;

            bool bEnableTarget = false;
            int nWinCnt = 0;
            int nLoseCnt = 0;

            // Walks every hand in every group, counting only hands whose player id matches the
            // local player's id.
            for (int groupIndex = 0; groupIndex < BLACKJACK_MODEL.gs_vEndGameGroupInfo.Count; groupIndex++)
            {
                List<SEndGamePlayerInfo> vHandsGroup = BLACKJACK_MODEL.gs_vEndGameGroupInfo[groupIndex];

                for (int groupIndex2 = 0; groupIndex2 < vHandsGroup.Count; groupIndex2++)
                {
                    if (!vHandsGroup[groupIndex2].gs_strPlayerId.Equals(BLACKJACK_MODEL.gs_oMyInfo.gs_strPlayerID))
                        continue;

                    bEnableTarget = true;

                    if ((long)vHandsGroup[groupIndex2].gs_uiGameResult == BlackjackDefine.RESULT_WIN)
                    {
                        nWinCnt++;
                    }
                    else if ((long)vHandsGroup[groupIndex2].gs_uiGameResult == BlackjackDefine.RESULT_LOSE)
                    {
                        nLoseCnt++;
                    }
                }
            }

            if (!bEnableTarget)
                return;

            // Example: two wins and one loss gives the partial-win sound; two wins and no loss
            // gives the win-all sound.
            if (1 <= nWinCnt && 1 <= nLoseCnt)
            {
                DoozyUI.UIManager.PlaySound("In_Play_WWinPart");
            }
            else if (0 < nWinCnt && nLoseCnt == 0)
            {
                DoozyUI.UIManager.PlaySound("In_Play_WWinAll");
            }
            else if (0 < nLoseCnt && nWinCnt == 0)
            {
                DoozyUI.UIManager.PlaySound("In_Play_Wlose");
            }
            else if (nWinCnt == 0 && nLoseCnt == 0)
            {
                DoozyUI.UIManager.PlaySound("In_Play_WWinPart");
            }
        }

        private void Init()
        {
            m_vInsuranceInfo.Clear();
        }

        /// <summary>
        /// Each round starts from a reset machine and always enters at Insurance; the later phases
        /// follow through the OnEnd callbacks.
        /// </summary>
        private void GameResultStart()
        {
            m_oStateManager.ResetState();
            m_oStateManager.Start();
            m_oStateManager.ChangeState("Insurance");
        }

        /// <summary>
        /// Tears the object down for good: after this the state machine and insurance list are
        /// null, so Start or ExitClear can no longer be called.
        /// </summary>
        public void Destroy()
        {
            ExitClear();
            m_vInsuranceInfo = null;

            m_oStateManager.Stop();
            m_oStateManager.Clear();
            m_oStateManager = null;
        }

        /// <summary>
        /// Can run between rounds and leaves the object usable; the loop goes backwards so RemoveAt
        /// does not shift entries still to be visited.
        /// </summary>
        public void ExitClear()
        {
            m_oStateManager.Stop();
            BLACKJACK_MODEL.gs_oEndGameInfo.Clear();

            for (int i = m_vChipManager.Count - 1; i >= 0; i--)
            {
                m_vChipManager[i].Destroy();
                m_vChipManager.RemoveAt(i);
            }

            m_vChipManager.Clear();
        }

        /// <summary>
        /// Returns whatever CardReturnAll reports after hiding card marks and clearing table chips.
        /// </summary>
        public bool CardReturn()
        {
            BLACKJACK_VIEW.CardMarkAllHide();
            BLACKJACK_VIEW.AllTableChipsClear();

            // 전부 덱으로 회수
            return BLACKJACK_VIEW.CardReturnAll();
        }

        /// <summary>
        /// Handles one hand group: winning hands get a new dealer stack that flies to the bet spot,
        /// ties send the stake back to the player, and hands over 21 send the stake to the dealer.
        /// A losing hand that is neither tied nor over 21 moves no chips here.
        /// </summary>
        public void NextChipMove(List<SEndGamePlayerInfo> _vHandsGroup)
        {
            int nBetSeatId = 0;
            int nHandsId = 0;
            int nBetPlayerSeatId = 0;

            // Stagger between individual chips in a pile move, also used to time the chip sound.
            float nMoveDelayTime = 0.025f;

            float nCardTime = 0.0f;

            
            long llPoint = 0;

            // Lets only the first stack moved to the dealer in this group play a chip sound.
            bool bFirst = true;

            for (int i = 0; i < _vHandsGroup.Count; ++i)
            {
                nBetSeatId = (int)_vHandsGroup[i].gs_uiBetSeatId;
                nHandsId = (int)_vHandsGroup[i].gs_uiHandsId;
                nBetPlayerSeatId = (int)_vHandsGroup[i].gs_uiBetPlayerSeatId;
                
                SPlayerInfo player = BLACKJACK_MODEL.GetPlayerInfoWithID(_vHandsGroup[i].gs_strPlayerId) as SPlayerInfo;

                // Hands whose player cannot be found, or whose player is not seated as a player,
                // are skipped entirely.
                if (player == null)
                    continue;

                if (player != null && !player.gs_bIsPlayer)
                    continue;

                // 승리했을때
                if (BlackjackDefine.RESULT_WIN == (long)_vHandsGroup[i].gs_uiGameResult)
                {
                    long llPlayerGetChip = _vHandsGroup[i].gs_llInitBetMoney * 3;
                    int nEvent3x = BlackjackDefine.ROUNDEVENTBOUNSMUL;

                    // Blackjack with init bet 100 gives llBlackjackChip 50 (integer division, so
                    // 101 also gives 50) and llTableChip 150, so llPoint = extra bet + 150; with a
                    // full gauge llPoint = extra bet + 100 × ROUNDEVENTBOUNSMUL instead.
                    if (_vHandsGroup[i].gs_iRanking == BlackjackDefine.RANK_BLACKJACK)
                    {
                        long llBlackjackChip = _vHandsGroup[i].gs_llInitBetMoney / 2;
                        long llTableChip = _vHandsGroup[i].gs_llInitBetMoney + llBlackjackChip;

                        if (player.gs_nBettingGauge >= 100)
                        {
                            llTableChip *= nEvent3x;
                            llPlayerGetChip = _vHandsGroup[i].gs_llInitBetMoney * nEvent3x;
                            llPoint = _vHandsGroup[i].gs_llMoreBetMoney + llPlayerGetChip;
                        }
                        else
                        {
                            llPoint = _vHandsGroup[i].gs_llMoreBetMoney + llTableChip;
                        }
                    }
                    else
                    {
                        if (player.gs_nBettingGauge >= 100)
                        {
                            llPlayerGetChip = _vHandsGroup[i].gs_llMoreBetMoney + _vHandsGroup[i].gs_llInitBetMoney;
                            llPoint = llPlayerGetChip * nEvent3x;
                        }
                        else
                        {
                            llPoint = _vHandsGroup[i].gs_llMoreBetMoney + _vHandsGroup[i].gs_llInitBetMoney;
                        }
                    }

                    // 딜러 쪽에 칩을 뿌려준다
                    SChips oDealerChips = ObjectPool.Get(e_POOLTYPE.PILE_DEALER, true).GetComponent<SChips>();
                    // The new dealer stack starts at the dealer chip anchor and is parented to it
                    // before it moves anywhere.
                    oDealerChips.Init(Vector2.zero, BLACKJACK_VIEW, true);

                    oDealerChips.gs_strBetPlayerID = _vHandsGroup[i].gs_strPlayerId;

                    oDealerChips.SetChipMoney(llPoint);
                    oDealerChips.transform.position = BLACKJACK_VIEW.gs_oGameUIPos.DealerChips.transform.position;
                    oDealerChips.transform.SetParent(BLACKJACK_VIEW.gs_oGameUIPos.DealerChips.transform);

                    // Registered before the checks below, so a stack skipped by a later continue
                    // is still destroyed by ExitClear.
                    m_vChipManager.Add(oDealerChips);

                    // These keys must match what WinChipToHandsMoveAnimationEnd and
                    // WinChipToUserMove read back.
                    Hashtable oData = new Hashtable();
                    oData.Add("dealerchips", oDealerChips);
                    oData.Add("money", llPoint);
                    oData.Add("betseatid", nBetSeatId);
                    oData.Add("betplayerseatid", nBetPlayerSeatId);
                    oData.Add("handid", nHandsId);

                    // Bet seat ids are 1-based here, hence the -1 when indexing gs_vGamePlayerUI;
                    // a negative order means this hand has no main chip position and the animation
                    // is skipped.
                    int order = BLACKJACK_VIEW.gs_vGamePlayerUI[nBetSeatId - 1].GetMainPlayerOrder(nHandsId, nBetPlayerSeatId);

                    if (order < 0)
                    {
                        continue;
                    }

                    SPlayerHands hands = BLACKJACK_VIEW.gs_vGamePlayerUI[nBetSeatId - 1].gs_vPlayerHands[nHandsId];
                    Transform oOrderBetPos = BLACKJACK_VIEW.gs_oGameUIPos.GetOrderToMainChipPos(nBetSeatId, hands.gs_uiCurrentPos, order).transform;

                    if (oOrderBetPos == null)
                    {
                        continue;
                    }

                    // The dealer stack lands offset by LEFT_CHIP_GAP from the bet position, and
                    // its money label goes at that offset plus TEXT_POS in world space.
                    Vector3 targetPos = Define.LEFT_CHIP_GAP;
                    oData.Add("textPos", oOrderBetPos.TransformPoint(targetPos + Define.TEXT_POS));

                    // The move starts 0.05 s later and calls WinChipToHandsMoveAnimationEnd with
                    // oData when it arrives.
                    SingletonTimerMan.GetInstance().DelayedCall
                    (
                        () =>
                        {
                            oDealerChips.PileChipsToMove(oOrderBetPos, targetPos, 0.2f, nMoveDelayTime, 1.0f, 1.0f, WinChipToHandsMoveAnimationEnd, oData);
                        }, 0.05f);


                    // Sound delay is 0 + 0.025 + 0.2 = 0.225 s, matching the 0.2 s move plus one
                    // chip's stagger.
                    BLACKJACK_VIEW.ChipSoundPlay(oDealerChips.GetChipCount(), nCardTime + nMoveDelayTime + 0.2f);
                }

                // 패배했을때
                else
                {
                    int nDealerRanking = BLACKJACK_MODEL.gs_oEndGameInfo.gs_iDealerRanking;
                    // 무승부일때
                    if ((_vHandsGroup[i].gs_iRanking == nDealerRanking && _vHandsGroup[i].gs_iRanking <= 21) ||
                        (nDealerRanking == BlackjackDefine.RANK_BLACKJACK && _vHandsGroup[i].gs_iRanking == BlackjackDefine.RANK_BLACKJACK))
                    {
                        ToPlayer(nBetSeatId, nHandsId, nBetPlayerSeatId);
                    }

                    // 버스트일때
                    else
                    {
                        // Only a hand ranked above 21 that is not a blackjack counts as bust;
                        // ToDealer returns true only when it actually moved a stack, and only then
                        // is the sound flag cleared.
                        if (_vHandsGroup[i].gs_iRanking > 21 && _vHandsGroup[i].gs_iRanking != BlackjackDefine.RANK_BLACKJACK)
                        {
                            if (ToDealer(nBetSeatId, nHandsId, nBetPlayerSeatId, bFirst))
                            {
                                bFirst = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the winnings reach the bet spot: it shows the combined amount on the dealer
        /// stack, hides the player stack's own label, then after 0.15 s sends both stacks to the
        /// player.
        /// </summary>
        private void WinChipToHandsMoveAnimationEnd(object _oCallback)
        {
            Hashtable oData = (Hashtable)_oCallback;
            SChips oDealerChips = (SChips)oData["dealerchips"];
            int nBetPlayerSeatId = (int)oData["betplayerseatid"];
            int nBetSeatId = (int)oData["betseatid"];
            int nHandsId = (int)oData["handid"];
            long llBetReward = (long)oData["money"];

            SChips returnChip = null;

            // With no main chip for this hand, the chain stops here and the dealer stack stays
            // where it landed.
            returnChip = BLACKJACK_VIEW.gs_vGamePlayerUI[nBetSeatId - 1].GetMainChip(nHandsId, nBetPlayerSeatId);

            if (null == returnChip)
            {
                return;
            }

            // Amounts are divided by 100 before formatting; example: reward 15000 plus stake 10000
            // gives 25000, shown as 250.
            var totalChip = llBetReward + returnChip.GetChipMoney();
            var totalMoneyStr = Utility.ConvertResource(totalChip / 100);

            oDealerChips.SetNewMoneyText((Vector3)oData["textPos"], totalMoneyStr, true);
            returnChip.ShowMoneyText(false);

            SingletonTimerMan.GetInstance().DelayedCall
            (
                () =>
                {
                    WinChipToUserMove(_oCallback, totalChip);
                }, 0.15f);
        }

        /// <summary>
        /// Sends the player's stake to gs_vPlayerTakeChip and the winnings to gs_vPlayerTakeChip2,
        /// both indexed directly by the bet player seat id.
        /// </summary>
        public void WinChipToUserMove(object _oCallback, long _llTotalMoney)
        {
            Hashtable oData = (Hashtable)_oCallback;
            SChips oDealerChips = (SChips)oData["dealerchips"];
            int nBetPlayerSeatId = (int)oData["betplayerseatid"];
            int nBetSeatId = (int)oData["betseatid"];
            int nHandsId = (int)oData["handid"];
            long llBetReward = (long)oData["money"];

            SChips retChip = null;
            float nMoveDelayTime = 0.025f;

            SChips returnChip = null;

            returnChip = BLACKJACK_VIEW.gs_vGamePlayerUI[nBetSeatId - 1].GetMainChip(nHandsId, nBetPlayerSeatId);

            Transform oTragetPos = BLACKJACK_VIEW.gs_oGameUIPos.gs_vPlayerTakeChip[nBetPlayerSeatId].transform;

            if (null != returnChip)
            {
                Hashtable oMyData = new Hashtable();
                oMyData.Add("playerchips", returnChip);
                oMyData.Add("dealerchips", oDealerChips);
                oMyData.Add("betplayerseatid", nBetPlayerSeatId);
                oMyData.Add("totalmoney", _llTotalMoney);
                oMyData.Add("textPos", oTragetPos.TransformPoint(Define.TEXT_POS));

                returnChip.gs_bMyChip(false);

                // Only the stake's move carries a completion callback; ChipMoveToUserEnd gets both
                // stacks and does the crediting and cleanup for the pair.
                returnChip.PileChipsToMove(oTragetPos, 0.2f, nMoveDelayTime, 1.0f, 1.0f, ChipMoveToUserEnd, oMyData);

                retChip = returnChip;
            }

            if (oDealerChips)
            {
                oTragetPos = BLACKJACK_VIEW.gs_oGameUIPos.gs_vPlayerTakeChip2[nBetPlayerSeatId].transform;

                // The winnings move has no callback, so it is destroyed by ChipMoveToUserEnd from
                // the stake's move, or else by ExitClear.
                oDealerChips.PileChipsToMove(oTragetPos, 0.2f, nMoveDelayTime, 1.0f, 1.0f, null);

                retChip = oDealerChips;
            }

            // The sound uses the dealer stack's chip count when both stacks moved, since it was
            // assigned last.
            if (retChip != null)
            {
                BLACKJACK_VIEW.ChipSoundPlay(retChip.GetChipCount(), nMoveDelayTime + 0.2f);
            }
        }

        // 다시 딜러에게
        public bool ToDealer(int _uiBetSeatId, int _uiHandsId, int _uiBetPlayerSeatrId, bool bSoundPlay)
        {
            // Returns true only when a stack with positive money started moving to the dealer; a
            // zero-money stack is cleared at once and reports false so the next bust hand can
            // still play the sound.
            if (null == BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatId - 1])
                return false;

            SChips returnChip = BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatId - 1].GetMainChip(_uiHandsId, _uiBetPlayerSeatrId);

            if (returnChip)
            {
                float nMoveDelayTime = 0.025f;

                if (returnChip.GetChipMoney() <= 0)
                {
                    returnChip.Clear();
                    return false;
                }

                returnChip.gs_bMyChip(false);

                Hashtable oMyData = new Hashtable();
                oMyData.Add("playerchips", returnChip);
                returnChip.PileChipsToMove(BLACKJACK_VIEW.gs_oGameUIPos.DealerChips.transform, 0.2f, 0.025f, 1.0f, 1.0f, ChipMoveToDealerEnd, oMyData, null);

                if (bSoundPlay)
                {
                    BLACKJACK_VIEW.ChipSoundPlay(returnChip.GetChipCount(), nMoveDelayTime + 0.2f);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Adds the stack's money to the dealer's take before clearing it, so GetChipMoney must be
        /// read first.
        /// </summary>
        private void ChipMoveToDealerEnd(object _oCallback)
        {
            Hashtable oData = (Hashtable)_oCallback;
            SChips oPlayerChips = (SChips)oData["playerchips"];

            if (null != oPlayerChips)
            {
                if (BLACKJACK_VIEW.gs_oGameDealer)
                {
                    BLACKJACK_VIEW.gs_oGameDealer.UpdateDealerTakeMoney(oPlayerChips.GetChipMoney());
                }

                oPlayerChips.Clear();
            }
        }

        /// <summary>
        /// Same dealer crediting as ChipMoveToDealerEnd, but the stack is cleared 2.7 s later
        /// instead of at once.
        /// </summary>
        private void BezierEnd(object _oCallback)
        {
            Hashtable oData = (Hashtable)_oCallback;
            SChips oPlayerChips = (SChips)oData["playerchips"];

            if (null != oPlayerChips)
            {
                if (BLACKJACK_VIEW.gs_oGameDealer)
                {
                    BLACKJACK_VIEW.gs_oGameDealer.UpdateDealerTakeMoney(oPlayerChips.GetChipMoney());
                }

                SingletonTimerMan.GetInstance().DelayedCall
                (
                    () =>
                    {
                        oPlayerChips.Clear();
                    }, 2.7f);
            }
        }

        /// <summary>
        /// Returns a tied hand's stake to the player's take position; missing or empty stacks are
        /// cleared or ignored without animation.
        /// </summary>
        private void ToPlayer(int _uiBetSeatId, int _uiHandsId, int _uiBetPlayerSeatId)
        {
            SChips oPlayerChips = BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatId - 1].GetMainChip(_uiHandsId, _uiBetPlayerSeatId);

            if (oPlayerChips == null)
                return;

            if (oPlayerChips.GetChipMoney() <= 0)
            {
                oPlayerChips.Clear();
                return;
            }

            // No "dealerchips" key is added, so the Hashtable lookup in ChipMoveToUserEnd yields
            // null and it takes the single-stack path.
            Hashtable oData = new Hashtable();
            oData.Add("playerchips", oPlayerChips);
            oData.Add("betplayerseatid", _uiBetPlayerSeatId);
            oData.Add("totalmoney", oPlayerChips.GetChipMoney());

            float nMoveDelayTime = 0.025f;

            Transform oTragetPos = BLACKJACK_VIEW.gs_oGameUIPos.gs_vPlayerTakeChip[_uiBetPlayerSeatId].transform;
            oData.Add("textPos", oTragetPos.TransformPoint(Define.TEXT_POS));

            oPlayerChips.PileChipsToMove(oTragetPos, 0.2f, nMoveDelayTime, 1.0f, 1.0f, ChipMoveToUserEnd, oData);

            BLACKJACK_VIEW.ChipSoundPlay(oPlayerChips.GetChipCount(), nMoveDelayTime + 0.2f);
        }

        /// <summary>
        /// Two modes: without a dealer stack (tie) it credits the player stack's amount; with one
        /// (win) it labels the dealer stack with the total and credits through the dealer branch.
        /// The null check in the player branch keeps the player from being credited twice.
        /// </summary>
        public void ChipMoveToUserEnd(object _oCallback)
        {
            Hashtable oData = (Hashtable)_oCallback;
            SChips oPlayerChips = (SChips)oData["playerchips"];
            SChips oDealerChips = (SChips)oData["dealerchips"];
            int nBetPlayerSeatId = (int)oData["betplayerseatid"];
            long llBetReward = (long)oData["totalmoney"];

            if (null == oDealerChips)
            {
                oPlayerChips.ShowMoneyText(true);
            }
            else
            {
                oDealerChips.SetNewMoneyText((Vector3)oData["textPos"], Utility.ConvertResource(llBetReward / 100), false);
                oPlayerChips.ShowMoneyText(false);
            }

            Transform oTragetPos = BLACKJACK_VIEW.gs_oGameUIPos.gs_vPlayerTakeChipsPile[nBetPlayerSeatId].transform;

            if (oPlayerChips)
            {
                oPlayerChips.Destroy();

                // Seats are indexed with nBetPlayerSeatId - 1 here while the take positions above
                // use it directly.
                if (null == oDealerChips && BLACKJACK_VIEW.gs_vGamePlayerUI[nBetPlayerSeatId - 1])
                {
                    BLACKJACK_VIEW.OnUpdateUserMoneyPlus(nBetPlayerSeatId, llBetReward);
                }
            }

            if (oDealerChips)
            {
                oDealerChips.Destroy();
                // The dealer stack is removed from the PILE_DEALER pool with both RemoveTo and
                // Remove after Destroy.
                ObjectPool.RemoveTo(e_POOLTYPE.PILE_DEALER, oDealerChips.gameObject);
                ObjectPool.Remove(e_POOLTYPE.PILE_DEALER, oDealerChips.gameObject);

                if (BLACKJACK_VIEW.gs_vGamePlayerUI[nBetPlayerSeatId - 1])
                {
                    BLACKJACK_VIEW.OnUpdateUserMoneyPlus(nBetPlayerSeatId, llBetReward);
                }
            }
        }

        /// <summary>
        /// Split form of ChipMoveToUserEnd's ending: the player stack is destroyed and credited
        /// only when no dealer stack exists, and the dealer stack just shows its label.
        /// </summary>
        public void OnBezierPlayerChipsEnd(object _oCallback)
        {
            Hashtable oData = (Hashtable)_oCallback;
            SChips oPlayerChips = (SChips)oData["playerchips"];
            SChips oDealerChips = (SChips)oData["dealerchips"];
            int nBetPlayerSeatId = (int)oData["betplayerseatid"];
            long llBetReward = (long)oData["totalmoney"];


            if (oPlayerChips)
            {
                if (oPlayerChips != null)
                {
                    oPlayerChips.Destroy();
                }

                if (null == oDealerChips && BLACKJACK_VIEW.gs_vGamePlayerUI[nBetPlayerSeatId - 1])
                {
                    BLACKJACK_VIEW.OnUpdateUserMoneyPlus(nBetPlayerSeatId, llBetReward);
                }
            }

            if (oDealerChips)
            {
                oDealerChips.ShowMoneyText(true);
            }
        }

        /// <summary>
        /// Companion to OnBezierPlayerChipsEnd: destroys and unpools the dealer stack and credits
        /// the total, so between the two the seat is credited once.
        /// </summary>
        public void OnBezierDealerChipsEnd(object _oCallback)
        {
            Hashtable oData = (Hashtable)_oCallback;
            SChips oPlayerChips = (SChips)oData["playerchips"];
            SChips oDealerChips = (SChips)oData["dealerchips"];
            int nBetPlayerSeatId = (int)oData["betplayerseatid"];
            long llBetReward = (long)oData["totalmoney"];

            if (oDealerChips)
            {
                oDealerChips.Destroy();
                ObjectPool.RemoveTo(e_POOLTYPE.PILE_DEALER, oDealerChips.gameObject);
                ObjectPool.Remove(e_POOLTYPE.PILE_DEALER, oDealerChips.gameObject);

                if (BLACKJACK_VIEW.gs_vGamePlayerUI[nBetPlayerSeatId - 1])
                {
                    BLACKJACK_VIEW.OnUpdateUserMoneyPlus(nBetPlayerSeatId, llBetReward);
                }
            }
        }

        /// <summary>
        /// Expects the stack under the "chip" key and removes it from the PILE_DEALER pool; a null
        /// argument does nothing.
        /// </summary>
        private void DeleteChip(object _oCallback)
        {
            Hashtable oData = (Hashtable)_oCallback;
            if (oData != null)
            {
                SChips chip = (SChips)oData["chip"];
                chip.Destroy();
                ObjectPool.RemoveTo(e_POOLTYPE.PILE_DEALER, chip.gameObject);
                ObjectPool.Remove(e_POOLTYPE.PILE_DEALER, chip.gameObject);
            }
            
        }

        /// <summary>
        /// Called by the Insurance state when it finishes; moves the machine to Lose.
        /// </summary>
        public void OnEndInsuranceState()
        {
            m_oStateManager.ChangeState("Lose");
        }
        
        /// <summary>
        /// Called by the Lose state when it finishes; moves the machine to Win.
        /// </summary>
        public void OnEndLoseState()
        {
            m_oStateManager.ChangeState("Win");
        }

        /// <summary>
        /// Last state callback: the dealer and every seat collect their chips, the machine is
        /// reset, and the final cleanup is delayed by RESULT_ALL_STATE_END.
        /// </summary>
        public void OnEndWinState()
        {
            BLACKJACK_VIEW.gs_oGameDealer.GameEndTakeChips();

            for (int i = 0; i < BLACKJACK_VIEW.gs_vGamePlayerUI.Count; i++)
            {
                BLACKJACK_VIEW.gs_vGamePlayerUI[i].GameEndTakeChips();
            }

            m_oStateManager.ResetState();

            // 다음 StateEnd 호출로 넘어가도록
            SingletonTimerMan.GetInstance().DelayedCall(OnALLStateEnd, BlackjackDefine.RESULT_ALL_STATE_END);
        }

        /// <summary>
        /// Reached either after the Win phase or straight from Start when the dealer has no cards;
        /// it finishes the round and tells the server what comes next.
        /// </summary>
        public void OnALLStateEnd()
        {
            BLACKJACK_VIEW.PlayerChipsToDealer();

            InGameManager.Instance.CallQueue("CEndGameAni::OnALLStateEnd");
            // ProcessEnd(true) runs before the tournament or exit checks, so money, bankruptcy and
            // stand-up handling are already done by then.
            ProcessEnd(true);

            if (GlobalInfo.GetInstance().gs_bRoundTournament)
            {
                SingletonTimerMan.GetInstance().DelayedCall(OnRoundTournamentResultProcess, 1.5f);
            }
            else
            {
                TutorialManager.Instance.RequestGameCount();
            }

            // With an exit reserved, the room exit is sent and the method returns, so no ready
            // message is sent and the seat buttons below are left alone.
            if (BLACKJACK_VIEW.gs_oBackUI.gs_bReserveExitGame)
            {
                BLACKJACK_MODEL.SendExitRoom();
                return;
            }
            else
            {
                // Ready is sent when the local user is either alive or a player.
                if (BLACKJACK_MODEL.gs_myUserinfo.gs_bIsAlive || BLACKJACK_MODEL.gs_myUserinfo.gs_bIsPlayer)
                {
                    BLACKJACK_MODEL.SendIamReady(BlackjackDefine.READY_ENDGAME);
                }
            }

            // 최초 입장시 앉아있는 상황인지 확인
            if (GlobalInfo.GetInstance().gs_oMyInfo.gs_strGameId.Equals("BLACKJACK") && BLACKJACK_MODEL.gs_myUserinfo.gs_uiSeatID > 0)
            {
                BLACKJACK_VIEW.gs_oBackUI.SetLobbyBtnState(true);
                BLACKJACK_VIEW.gs_oBackUI.SetStandBtnState(true);
            }


            // AvailSpectate 체크
            BLACKJACK_VIEW.EnableSitButton();
        }

        private void OnRoundTournamentResultProcess()
        {
            InGameManager.Instance.SendNotification(NetworkEvent.BLACKJACK_ROUNDTOURNAMENTRESULT_NOTI, null, string.Empty);
        }

        /// <summary>
        /// Shared round-end cleanup; the flag marks a full end, which resets the game state to wait
        /// and lets the deposit notice, bankruptcy and elimination steps act on it.
        /// </summary>
        public void ProcessEnd(bool _bEndCall = false)
        {
            // The call queue is cleared and unlocked first, so queued work can run again even if
            // this method returns early.
            InGameManager.Instance.ClearQueue();
            InGameManager.Instance.UnLockQueue();
            BLACKJACK_MODEL.gs_oEndGameInfo.Clear();

            // Without local user info everything after this point is skipped, including table
            // info, stand-up and bankruptcy handling.
            if (BLACKJACK_MODEL.gs_myUserinfo == null)
                return;

            BLACKJACK_PROXY.AllUsersOfGameUpdate();

            // 방제목 변경된 건이 있으면.
            if (BLACKJACK_PROXY.gs_bChangeTableInfo)
            {
                BLACKJACK_VIEW.ChangeTableInfo();
            }

            if (_bEndCall)
            {
                BLACKJACK_PROXY.gs_uiGameState = BlackjackDefine.GAMESTATE_WAIT;

                if (BLACKJACK_PROXY.gs_bNotEnoughDepositDlgOpen)
                {
                    BLACKJACK_VIEW.NotEnoughDeposit_Noti(BLACKJACK_PROXY.gs_llNotEngoughDepositMoney);
                }
            }


            SPlayerInfo myInfo = BLACKJACK_MODEL.gs_myUserinfo as SPlayerInfo;
            SRoomInfo roomInfo = BLACKJACK_MODEL.gs_myRoominfo as SRoomInfo;

            if (myInfo != null && roomInfo != null)
            {
                long totalMoney = myInfo.gs_llTotalMoney;
                // A seated player whose money is below the room's minimum bet is stood up and
                // shown the rescue popup; example: min bet 1000, money 900 triggers it, while 1000
                // does not.
                if (myInfo.gs_bIsPlayer && roomInfo.gs_llMinBetMoney > totalMoney && 
                    GlobalInfo.GetInstance().gs_oMyInfo.gs_strGameId == "BLACKJACK")
                {
                    BLACKJACK_MODEL.SendStandUp();

                    BLACKJACK_VIEW.ShowPopup_RescuePoorUser();

                    ShopManager.Instance.isAllin = true;
                    AnalyticsManager.Instance.SendEvent("yv3eun");
                }
            }

            // In tutorial mode the cards and table chips are returned here as part of the round
            // end.
            if (BLACKJACK_PROXY.gs_bTutorialMode)
                CardReturn();
            BLACKJACK_VIEW.BankruptProcess(_bEndCall);
            BLACKJACK_VIEW.EliminationProcess(_bEndCall);
            BLACKJACK_VIEW.CheckGameResultMoney();
        }
    }
}
