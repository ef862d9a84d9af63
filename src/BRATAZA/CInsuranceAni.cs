/*
 * Animates insurance bets: a pooled chip flies from the betting player's avatar to the insurance
 * slot, and later all insurance chips fly to the dealer. Start must run first. Its completion
 * handler, StartEnd, charges the player, records the bet on the insured seat, and destroys the
 * temporary chip. Data travels to completion handlers through a Hashtable passed to
 * PileChipsToMove. InsuarChipAllToDealer later sweeps every seat's insurance chips to the dealer's
 * chip position.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using BRATAZA;
using BRATAZA.Data;

namespace BRATAZA
{
    public class CInsuranceAni : CAnimationBase
    {
        public CInsuranceAni(InGameSceneController oBlackjackView) : base(oBlackjackView)
        {
        }

        public override void Destroy()
        {
            base.Destroy();
        }

        public override void Clear()
        {
            base.Clear();
        }

        /// <summary>
        /// Insurance by player chips
        /// </summary>
        /// <param name="_oValue">Insurance Result</param>
        public void Start(SInsuranceResult _oValue)
        {
            // Only selection code 133 animates a bet; any other result leaves the view unchanged.
            if (_oValue.gs_uiSelectedButton == 133)
            {

                // The insured seat is first given a zero-amount entry with the flag set; the real
                // amount is written in StartEnd after the chip lands.
                BLACKJACK_VIEW.gs_vGamePlayerUI[(int)_oValue.gs_uiBetSeatId - 1].SetInsuarChips(0, (int)_oValue.gs_uiBetPlayerSeatId, true, _oValue.gs_strPlayerId);

                GameObject oChipObj = ObjectPool.Get(e_POOLTYPE.PILE_PLAYER);
                SChips oChip = oChipObj.GetComponent<SChips>();
                oChip.Init(new Vector2(0, 0), BLACKJACK_VIEW, true);
                oChip.SetChipMoney(_oValue.gs_llBetMoney, null, 0.0f, 0.0f);
                // The avatar position list is indexed by seat id directly, while player UIs use
                // seat id minus one.
                oChipObj.transform.position = BLACKJACK_VIEW.gs_oGameUIPos.gs_vAvartarPos[(int)_oValue.gs_uiBetPlayerSeatId].transform.position;

                float fDelayTime = 0.025f;


                Hashtable htData = new Hashtable();
                htData.Add("chip", oChip);
                htData.Add("money", _oValue.gs_llBetMoney);
                htData.Add("playerID", _oValue.gs_strPlayerId);
                htData.Add("betseatid", _oValue.gs_uiBetSeatId);
                htData.Add("betplayerseatid", _oValue.gs_uiBetPlayerSeatId);

                Transform oFinishPos = BLACKJACK_VIEW.gs_oGameUIPos.GetInsuarChipPos((int)_oValue.gs_uiBetSeatId, (int)_oValue.gs_uiBetPlayerSeatId).transform;
                oChipObj.transform.SetParent(oFinishPos);
                oChip.PileChipsToMove(oFinishPos, 0.2f, 0.025f, 0.5f, 1f, StartEnd, htData);
                // The sound is delayed by the start delay plus the move time, 0.025 + 0.2 = 0.225
                // s.
                BLACKJACK_VIEW.ChipSoundPlay(oChip.GetChipCount(), fDelayTime + 0.2f);
            }
        }

        /// <summary>
        /// Unboxing casts must match the boxed types exactly, so these reads only succeed if the
        /// stored bet money is a long and the seat ids are uint.
        /// </summary>
        private void StartEnd(object _oCallback)
        {
            Hashtable callbackData = (Hashtable)_oCallback;

            SChips oChips = (SChips)callbackData["chip"];
            long llBetMoney = (long)callbackData["money"];
            string strPlayerID = (string)callbackData["playerID"];
            uint uiBetID = (uint)callbackData["betseatid"];
            uint uiBetPlayerID = (uint)callbackData["betplayerseatid"];

            // The bet amount is passed negated so the betting player's money drops by it.
            BLACKJACK_VIEW.gs_vGamePlayerUI[(int)uiBetPlayerID - 1].UpdateUserMoneyPlus((llBetMoney * -1), false, false, false, false);
            BLACKJACK_VIEW.gs_vGamePlayerUI[(int)uiBetID - 1].SetInsuarChips(llBetMoney, (int)uiBetPlayerID, false, strPlayerID);

            // The flying chip is only visual; the seat keeps the bet through SetInsuarChips.
            DeleteChip(oChips);
        }

        private void DeleteChip(SChips _oChips)
        {
            _oChips.Destroy();
        }

        /// <summary>
        /// Insurance by Player Chips to Dealer Chip
        /// </summary>
        public void InsuarChipAllToDealer()
        {
            Transform finishPos = null;
            SChips chip = null;
            List<SChips> chips = null;
            Hashtable htData = null;
            float fDelayTime = 0.025f;
            bool bDelay = true;
            // 전체 플레이어를 조회한다 (null 처리)
            for (int i = 1; i <= BlackjackDefine.MAX_BJPLYAERCOUNT; i++)
            {
                chips = BLACKJACK_VIEW.gs_vGamePlayerUI[i - 1].gs_vInsuarChips;
                // Seats without an insurance list are skipped; null and empty chips inside a list
                // are skipped too.
                if (chips == null)
                {
                    continue;
                }

                finishPos = BLACKJACK_VIEW.gs_oGameUIPos.DealerChips.transform;
                for (int j = 0; j < chips.Count; j++)
                {
                    chip = chips[j];
                    if (null != chip && chip.IsEmpty == false)
                    {
                        htData = new Hashtable();
                        htData.Add("chip", chip);
                        chip.gs_bMyChip(false);
                        chip.PileChipsToMove(finishPos, 0.2f, fDelayTime, 1f, 1f, InsuarChipToDealerEnd, htData);
                        BLACKJACK_VIEW.ChipSoundPlay(chip.GetChipCount(), fDelayTime + 0.2f, bDelay);
                        bDelay = false;
                    }
                }
            }
        }

        /// <summary>
        /// Adds the arrived chip's money to the dealer's taken money, when a dealer object exists,
        /// then clears the chip.
        /// </summary>
        public void InsuarChipToDealerEnd(object _oCallback)
        {
            Hashtable callbackData = (Hashtable)_oCallback;

            SChips oChips = (SChips)callbackData["chip"];
            if (BLACKJACK_VIEW.gs_oGameDealer)
            {
                BLACKJACK_VIEW.gs_oGameDealer.UpdateDealerTakeMoney(oChips.GetChipMoney());
            }


            oChips.Clear();
        }

        /// <summary>
        /// Same as InsuarChipToDealerEnd: credits the dealer if present, then clears the chip.
        /// </summary>
        public void BezierEnd(object _oCallback)
        {
            Hashtable callbackData = (Hashtable)_oCallback;

            SChips oChips = (SChips)callbackData["chip"];
            if (BLACKJACK_VIEW.gs_oGameDealer)
            {
                BLACKJACK_VIEW.gs_oGameDealer.UpdateDealerTakeMoney(oChips.GetChipMoney());
            }


            oChips.Clear();
        }
    }
}
