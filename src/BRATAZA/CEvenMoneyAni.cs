/*
 * Animates a chip payout that matches one hand's main bet, as a three-step chain of chip moves.
 * Start_Old builds a dealer-side chip pile worth the hand's main chips and sends it to the bet
 * spot. EvenMoneyProcessEnd shows the combined total of both piles, and after 0.3 seconds
 * ChipMoveToUser sends both piles to the player's take-chip spots. ChipMoveToUserEnd0 then
 * destroys the piles and credits the total. One Hashtable carries the piles, amounts and seat IDs
 * from step to step.
 */
using System.Collections;
using UnityEngine;
using BRATAZA.Data;

namespace BRATAZA
{
    public class CEvenMoneyAni : CAnimationBase
    {
        public CEvenMoneyAni(InGameSceneController oBlackjackView)
            : base(oBlackjackView)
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
        /// Nothing is created unless the selected button code equals 134 and the hand's main chips
        /// hold money. Bet seat IDs are 1-based, which is why the seat ID is reduced by one before
        /// indexing gs_vGamePlayerUI.
        /// </summary>
        public void Start_Old(SInsuranceResult _oEvenMoney, float _nDelayTime = 0)
        {
            if (_oEvenMoney.gs_uiSelectedButton == 134)
            {
                long randLoop0 = 0;
                randLoop0 = BLACKJACK_VIEW.gs_vGamePlayerUI[(int)_oEvenMoney.gs_uiBetSeatId - 1].GetMainChipMoney(1, (int)_oEvenMoney.gs_uiBetPlayerSeatId);

                if (randLoop0 > 0)
                {
                    float fDealer = 0f;

                    SChips oDChip = null;
                    oDChip = ObjectPool.Get(e_POOLTYPE.PILE_PLAYER, true).GetComponent<SChips>();
                    oDChip.Init(Vector2.zero, BLACKJACK_VIEW, true);
                    oDChip.gs_strBetPlayerID = _oEvenMoney.gs_strPlayerId;

                    // The dealer pile gets the same amount that was just read from the player's
                    // main chips.
                    oDChip.SetChipMoney( randLoop0);

                    oDChip.transform.position = BLACKJACK_VIEW.gs_oGameUIPos.DealerChips.transform.position;
                    oDChip.transform.SetParent(BLACKJACK_VIEW.gs_oGameUIPos.DealerChips.transform);

                    Transform endTransform = BLACKJACK_VIEW.gs_oGameUIPos.GetMainChipPos((int)_oEvenMoney.gs_uiBetSeatId,
                    1, (int)_oEvenMoney.gs_uiBetPlayerSeatId).transform;

                    // Each callback reads these keys back with exact unboxing casts, so money must
                    // stay a long and the seat IDs must stay ints, or the casts throw.
                    Hashtable temp = new Hashtable();

                    temp.Add("dealerchips", oDChip);
                    temp.Add("money", (long)randLoop0);

                    temp.Add("betseatid", (int)_oEvenMoney.gs_uiBetSeatId);
                    temp.Add("betplayerseatid", (int)_oEvenMoney.gs_uiBetPlayerSeatId);
                    temp.Add("textPos", endTransform.TransformPoint(Define.LEFT_CHIP_GAP+Define.TEXT_POS));

                    oDChip.PileChipsToMove(endTransform, Define.LEFT_CHIP_GAP, 0.2f, fDealer, 1f, 1f, EvenMoneyProcessEnd, temp, null, null);
                    // Only the sound uses _nDelayTime. With _nDelayTime 0.5 the sound starts at
                    // 0.5 + 0 + 0.2 = 0.7 seconds, while the chip move starts after fDealer, which
                    // is 0.
                    BLACKJACK_VIEW.ChipSoundPlay(oDChip.GetChipCount(), _nDelayTime + fDealer + 0.2f, true);
                }
            }
        }

        /// <summary>
        /// Looks the player's main pile up again. If the pile is gone, the chain stops, the dealer
        /// pile stays where it landed and nothing is credited. The text shows totalMoney / 100 in
        /// integer division, so 12345 is passed to Utility.ConvertResource as 123.
        /// </summary>
        public void EvenMoneyProcessEnd(object _oCallback)
        {
            Hashtable temp = (Hashtable)_oCallback;
            var d = (SChips)temp["dealerchips"];
            var money = (long)temp["money"];
            var seatID = (int)temp["betseatid"];
            var playerSeatID = (int)temp["betplayerseatid"];

            var p = BLACKJACK_VIEW.gs_vGamePlayerUI[seatID - 1].GetMainChip(1, playerSeatID);
            if (null == p) return;

            long totalMoney = money + p.GetChipMoney();

            string strChat = Utility.ConvertResource(totalMoney / 100);
            d.SetNewMoneyText((Vector3)temp["textPos"], strChat, false);
            p.ShowMoneyText(false);

            // Hashtable.Add throws on an existing key, so this step can run only once per table.
            temp.Add("llTotalMoney", totalMoney);

            // Both piles stay in place with the total shown for 0.3 seconds before ChipMoveToUser
            // moves them.
            SingletonTimerMan.GetInstance().DelayedCall(()=> { ChipMoveToUser(temp); }, 0.3f);
        }

        /// <summary>
        /// Builds a new table with different key names (playerchips, totalmoney), because
        /// ChipMoveToUserEnd0 and both OnBezier handlers read that layout.
        /// </summary>
        public void ChipMoveToUser(object _oCallback)
        {
            Hashtable temp = (Hashtable)_oCallback;

            var d = (SChips)temp["dealerchips"];
            var money = (long)temp["money"];
            var seatID = (int)temp["betseatid"];
            var playerSeatID = (int)temp["betplayerseatid"];
            var totalMoney = (long)temp["llTotalMoney"];

            var p = BLACKJACK_VIEW.gs_vGamePlayerUI[seatID - 1].GetMainChip(1, playerSeatID);
            if(null == p) return;

            Hashtable newTemp = new Hashtable();

            newTemp.Add("playerchips", p);
            newTemp.Add("dealerchips", d);
            newTemp.Add("betplayerseatid", playerSeatID);
            newTemp.Add("totalmoney", totalMoney);

            float delay0 = 0.200f;
            float fDelayLast = 0.025f;

            // Take-chip slots are indexed by the player seat ID as is, without the minus one used
            // for gs_vGamePlayerUI.
            var end = BLACKJACK_VIEW.gs_oGameUIPos.gs_vPlayerTakeChip[playerSeatID].transform;
            newTemp.Add("textPos", end.TransformPoint(Define.TEXT_POS));

            // Only the player pile's move carries a completion callback. The dealer pile moves on
            // the same timing without one and is destroyed in ChipMoveToUserEnd0.
            p.PileChipsToMove(end, delay0, fDelayLast, 1f, 1f, ChipMoveToUserEnd0, newTemp, null, null);

            SChips lastChip = p;

            if (d)
            {
                end = BLACKJACK_VIEW.gs_oGameUIPos.gs_vPlayerTakeChip2[playerSeatID].transform;
                d.PileChipsToMove(end, delay0, fDelayLast, 1, 1, null, null, null, null);
                lastChip = d;
            }

            if (null != lastChip)
                BLACKJACK_VIEW.ChipSoundPlay(lastChip.GetChipCount(), fDelayLast + 0.2f, true);
        }

        /// <summary>
        /// Money is credited in only one branch: the player-pile block when there is no dealer
        /// pile, otherwise the dealer-pile block. This way OnUpdateUserMoneyPlus gets the full
        /// total at most once.
        /// </summary>
        public void ChipMoveToUserEnd0(object _oCallback)
        {
            Hashtable temp = (Hashtable)_oCallback;

            var p = (SChips)temp["playerchips"];
            var d = (SChips)temp["dealerchips"];
            var playerSeatID = (int)temp["betplayerseatid"];
            var totalMoney = (long)temp["totalmoney"];

            if (null == d)
            {
                p.ShowMoneyText(true);
            }
            else
            {
                string strChat = Utility.ConvertResource(totalMoney / 100);
                d.SetNewMoneyText((Vector3)temp["textPos"], strChat, false);
                p.ShowMoneyText(false);
            }


            if (p)
            {
                p.Destroy();
                if (null == d && BLACKJACK_VIEW.gs_vGamePlayerUI[playerSeatID - 1])
                {
                    BLACKJACK_VIEW.OnUpdateUserMoneyPlus(playerSeatID, totalMoney);
                }
            }

            if (d)
            {
                d.Destroy();
                if (BLACKJACK_VIEW.gs_vGamePlayerUI[playerSeatID - 1])
                {
                    BLACKJACK_VIEW.OnUpdateUserMoneyPlus(playerSeatID, totalMoney);
                }
            }

        }

        /// <summary>
        /// Reads the layout built by ChipMoveToUser. It credits only when no dealer pile exists and
        /// always destroys the player pile if it is still alive.
        /// </summary>
        public void OnBezierPlayerChipsEnd(object _oCallback)
        {
            Hashtable temp = (Hashtable)_oCallback;

            SChips p = (SChips)temp["playerchips"];
            SChips d = (SChips)temp["dealerchips"];
            int playerSeatID = (int)temp["betplayerseatid"];
            long totalMoney = (long)temp["totalmoney"];

            if (p)
            {
                if (null == d && BLACKJACK_VIEW.gs_vGamePlayerUI[playerSeatID - 1])
                {
                    BLACKJACK_VIEW.OnUpdateUserMoneyPlus(playerSeatID, totalMoney);
                }
            }

            if (p)
            {
                p.Destroy();
            }
        }

        /// <summary>
        /// Credits the total and destroys the dealer pile only while that pile exists, and leaves
        /// the player pile alone.
        /// </summary>
        public void OnBezierDealerChipsEnd(object _oCallback)
        {
            Hashtable temp = (Hashtable)_oCallback;

            var playerChips = (SChips)temp["playerchips"];
            var dealerChips = (SChips)temp["dealerchips"];
            int playerSeatID = (int)temp["betplayerseatid"];
            long totalMoney = (long)temp["totalmoney"];

            if (dealerChips)
            {
                if (BLACKJACK_VIEW.gs_vGamePlayerUI[playerSeatID - 1])
                {
                    BLACKJACK_VIEW.OnUpdateUserMoneyPlus(playerSeatID, totalMoney);
                }

                dealerChips.Destroy();
            }
        }
    }
}
