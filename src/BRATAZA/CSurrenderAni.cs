/*
 * Animates a surrender for one bettor's stake on one hand. StartProcess creates two pooled chip
 * stacks, each worth the absolute changed money, beside the hand's chip slot and slides them
 * apart; OnSurrenderUpdate runs while the dealer-side stack moves. When that move ends,
 * StartProcess2 shows each stack's amount, waits 0.4 s, and sends one stack to the dealer and the
 * other to the bettor. The end handlers then credit the dealer or the bettor and destroy the
 * stack. One Hashtable carries shared state between these steps, and its keys and boxed types must
 * match across them.
 */
using System;
using DG.Tweening;
using UnityEngine;
using System.Collections;
using BRATAZA.Data;

namespace BRATAZA
{
    public class CSurrenderAni : CAnimationBase
    {
        public CSurrenderAni(InGameSceneController oBlackjackView)
            : base(oBlackjackView)
        {
        }

        #region public interface

        public override void Destroy()
        {
            base.Destroy();
        }

        public void Start(int _uiBetSeatId, int _uiHandsId, SBettingResult _oInfo, float _nDelayTime)
        {
            StartProcess(_uiBetSeatId, _uiHandsId, _oInfo);
        }

        #endregion public interface

        /// <summary>
        /// Both stacks share the parent of the bettor's main chip slot and start at local zero,
        /// then split apart. The player stack moves to 15 units left of the slot and the dealer
        /// stack to 70 units right, both over 0.3 s.
        /// </summary>
        private void StartProcess(int _uiBetSeatId, int _uiHandsId, SBettingResult _oInfo)
        {
            Transform poStartGroup_1 = BLACKJACK_VIEW.gs_oGameUIPos.GetMainChipPos(_uiBetSeatId, _uiHandsId, (int)_oInfo.gs_uiBetPlayerSeatId, -1).transform;
            Hashtable oIn = new Hashtable();
            oIn.Add("betseatid", _uiBetSeatId);
            oIn.Add("handsid", _uiHandsId);
            // Stored as gs_uiBetPlayerSeatId's own type and later unboxed as uint, so that type
            // must be uint.
            oIn.Add("betplayerseatid", _oInfo.gs_uiBetPlayerSeatId);
            // The absolute value is used, so a change of -500 gives both stacks a value of 500.
            oIn.Add("changedmoney", System.Math.Abs(_oInfo.gs_llChangedMoney));

            SChips oPlayerChips = null;

            GameObject oPlayerChip = ObjectPool.Get(e_POOLTYPE.PILE_PLAYER, true);
            oPlayerChips = oPlayerChip.GetComponent<SChips>();
            oPlayerChips.Init(Vector2.zero, BLACKJACK_VIEW, true);
            oPlayerChips.gs_strBetPlayerID = _oInfo.gs_strBetPlayerId;

            oPlayerChips.transform.SetParent(poStartGroup_1.parent);
            oPlayerChips.transform.localPosition = Vector3.zero;

            oPlayerChips.SetChipMoney(System.Math.Abs(_oInfo.gs_llChangedMoney));

            Vector3 vecMove = Vector3.left * 15;

            oIn.Add("playerchips", oPlayerChips);
            // Text positions are saved now, at the stacks' end offsets plus TEXT_POS, so
            // StartProcess2 can place the amount labels there.
            oIn.Add("playerchips_textPos", poStartGroup_1.TransformPoint(vecMove + Define.TEXT_POS));

            oPlayerChips.PileChipsToMove(poStartGroup_1, vecMove, 0.3f);


            SChips oDealerChips = null;

            GameObject oDealerChip = ObjectPool.Get(e_POOLTYPE.PILE_PLAYER, true);
            oDealerChips = oDealerChip.GetComponent<SChips>();
            oDealerChips.Init(Vector2.zero, BLACKJACK_VIEW, true);
            oDealerChips.transform.SetParent(poStartGroup_1.parent);
            oDealerChips.transform.localPosition = Vector3.zero;
            oDealerChips.SetChipMoney(System.Math.Abs(_oInfo.gs_llChangedMoney));

            Vector3 vecMove2 = Vector3.right * 70;

            oIn.Add("dealerchips", oDealerChips);
            oIn.Add("dealerchips_textPos", poStartGroup_1.TransformPoint(vecMove2 + Define.TEXT_POS));

            // Only the dealer-stack move carries callbacks: OnSurrenderUpdate during the move and
            // StartProcess2 at its end, both receiving oIn.
            oDealerChips.PileChipsToMove(poStartGroup_1, vecMove2, 0.3f, 0f, 1f, 1f, StartProcess2, oIn, OnSurrenderUpdate, oIn);
        }

        public void OnSurrenderUpdate(object _oCallback)
        {
            Hashtable oInfo = (Hashtable)_oCallback;
            SChips oDealerChips = (SChips)oInfo["dealerchips"];
            SChips oPlayerChips = (SChips)oInfo["playerchips"];

            int iBetSeatId = (int)oInfo["betseatid"];
            int iHandsId = (int)oInfo["handsid"];
            uint uiBetPlayerSeatId = (uint)oInfo["betplayerseatid"];

            long iMoney = (long)oInfo["changedmoney"];

            // Reactivates either stack if it is inactive, then clears the bettor's original chips
            // on the hand so the two new stacks replace them.
            if (!oDealerChips.gameObject.activeInHierarchy)
                oDealerChips.gameObject.SetActive(true);
            if (!oPlayerChips.gameObject.activeInHierarchy)
                oPlayerChips.gameObject.SetActive(true);

            BLACKJACK_VIEW.gs_vGamePlayerUI[iBetSeatId - 1].SetMainChipReset(iHandsId, (int)uiBetPlayerSeatId);
        }

        public void StartProcess2(object _oCallback)
        {
            Hashtable oInfo = (Hashtable)_oCallback;
            SChips dealerchips = (SChips)oInfo["dealerchips"];
            SChips playerchips = (SChips)oInfo["playerchips"];

            int iBetSeatId = (int)oInfo["betseatid"];
            long iMoney = (long)oInfo["changedmoney"];
            int iHandsId = (int)oInfo["handsid"];
            uint uiBetPlayerSeatId = (uint)oInfo["betplayerseatid"];

            float fDelayTime = 0.4f;

            //dealer
            {
                Transform poEndDealer = BLACKJACK_VIEW.gs_oGameUIPos.DealerChips.transform;

                Hashtable oIn = new Hashtable();
                oIn.Add("chip", dealerchips);

                // The label shows iMoney / 100 using integer division, so 550 becomes 5 before
                // ConvertResource formats it.
                dealerchips.SetNewMoneyText(
                    (Vector3)oInfo["dealerchips_textPos"], Utility.ConvertResource(iMoney / 100L));

                SingletonTimerMan.GetInstance().DelayedCall(() =>
                {
                    dealerchips.PileChipsToMove(poEndDealer, 0.25f, 0.025f, 1f, 1f, ToDealerEnd, oIn);
                },
                fDelayTime);
            }

            //user
            {
                // gs_vPlayerTakeChip is indexed by the seat id itself, while gs_vGamePlayerUI uses
                // seat id - 1.
                Transform poEndUser = BLACKJACK_VIEW.gs_oGameUIPos.gs_vPlayerTakeChip[(int)uiBetPlayerSeatId].transform;

                Hashtable oIn = new Hashtable();
                oIn.Add("chip", playerchips);
                oIn.Add("betplayerseatid", uiBetPlayerSeatId);
                oIn.Add("money", iMoney);

                playerchips.SetNewMoneyText(
                    (Vector3)oInfo["playerchips_textPos"], Utility.ConvertResource(iMoney / 100L));


                SingletonTimerMan.GetInstance().DelayedCall(() =>
                {
                    playerchips.PileChipsToMove(poEndUser, 0.25f, 0.025f, 1f, 1f, ToUserEnd, oIn);
                },
                fDelayTime);
            }

            // The chip sound is timed to 0.6 s, 0.2 s after both stacks start flying.
            BLACKJACK_VIEW.ChipSoundPlay(playerchips.GetChipCount(), fDelayTime + 0.2f, true);

            BLACKJACK_VIEW.gs_vGamePlayerUI[iBetSeatId - 1].DisplaySumFixedNoSound(iHandsId);
        }

        private void ToDealerEnd(object _oCallback)
        {
            Hashtable poInfo = (Hashtable)_oCallback;
            SChips poChips = (SChips)poInfo["chip"];

            // Shows the amount, adds the stack's money to the dealer's take, and then destroys the
            // stack.
            poChips.ShowMoneyText(true);

            BLACKJACK_VIEW.gs_oGameDealer.UpdateDealerTakeMoney(poChips.GetChipMoney());

            DeleteChip(_oCallback);
        }
        /// <summary>
        /// Same dealer credit as ToDealerEnd, but without showing the label, and the stack is
        /// destroyed 3.2 s later.
        /// </summary>
        private void BezierEnd(object _oCallback)
        {
            Hashtable poInfo = (Hashtable)_oCallback;
            SChips poChips = (SChips)poInfo["chip"];

            BLACKJACK_VIEW.gs_oGameDealer.UpdateDealerTakeMoney(poChips.GetChipMoney());

            SingletonTimerMan.GetInstance().DelayedCall(() =>
            {
                DeleteChip(_oCallback);
            },
            3.2f);
        }
        private void ToUserEnd(object _oCallback)
        {
            Hashtable oInfo = (Hashtable)_oCallback;
            SChips oChips = (SChips)oInfo["chip"];
            uint uiBetPlayerSeatId = (uint)oInfo["betplayerseatid"];
            long iMoney = (long)oInfo["money"];

            oChips.ShowMoneyText(true);

            // Unity's bool conversion skips the credit if the bettor's UI object has been
            // destroyed.
            if (BLACKJACK_VIEW.gs_vGamePlayerUI[(int)uiBetPlayerSeatId - 1])
            {
                BLACKJACK_VIEW.gs_vGamePlayerUI[(int)uiBetPlayerSeatId - 1].UpdateUserMoneyPlus(iMoney);
            }

            DeleteChip(_oCallback);
        }
        /// <summary>
        /// Same bettor credit as ToUserEnd, but the stack is destroyed 3.2 s later instead of at
        /// once.
        /// </summary>
        private void BezierEnd2(object _oCallback)
        {
            Hashtable poInfo = (Hashtable)_oCallback;
            SChips poChips = (SChips)poInfo["chip"];
            uint uiBetPlayerSeatId = (uint)poInfo["betplayerseatid"];
            long iMoney = (long)poInfo["money"];

            if (BLACKJACK_VIEW.gs_vGamePlayerUI[(int)uiBetPlayerSeatId - 1])
            {
                BLACKJACK_VIEW.gs_vGamePlayerUI[(int)uiBetPlayerSeatId - 1].UpdateUserMoneyPlus(iMoney);
            }

            SingletonTimerMan.GetInstance().DelayedCall(() =>
            {
                DeleteChip(_oCallback);
            },
            3.2f);
        }

        private void DeleteChip(object _oCallback)
        {
            Hashtable oInfo = (Hashtable)_oCallback;
            SChips oChips = (SChips)oInfo["chip"];

            // Hides the amount label before destroying the stack.
            oChips.ShowMoneyText(false);
            oChips.Destroy();
        }

    } //end class
} //end namespace
