/*
 * Animates a double down. A pooled chip pile holding the bet money starts on the betting player's
 * avatar and moves to that player's main-bet spot on the given hand, found by the player's order
 * on the hand. That player's shown balance drops right away. When the chips arrive, ChipMoveEnd
 * adds the amount to the seat's main pile and destroys the moving pile.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using Data = BRATAZA.Data;

namespace BRATAZA
{
	public class CDoubleDownAni : CAnimationBase
	{
		/**
         * 생성자
         * @param oBlackjackView
         */
        public CDoubleDownAni(InGameSceneController oBlackjackView) : base(oBlackjackView)
        {

        }

        public override void Destroy()
        {
            base.Destroy();
        }

		public void Start(int _uiBetSeatId, int _uiHandsId, Data.SBettingResult _oInfo)
        {
            // The pile is taken from the pool before the position checks below, which can still
            // return early.
            SChips oChip = ObjectPool.Get(e_POOLTYPE.PILE_PLAYER).GetComponent<SChips>();
            oChip.Init(Vector2.zero, BLACKJACK_VIEW);

            // This spot is used only for the null check and the pile's parent; the actual target
            // comes from GetOrderToMainChipPos.
            GameObject pBetPos = BLACKJACK_VIEW.gs_oGameUIPos.GetMainChipPos(_uiBetSeatId, _uiHandsId, (int)_oInfo.gs_uiBetPlayerSeatId);
            if (null == pBetPos)
            {
                return;
            }
            oChip.transform.SetParent(pBetPos.transform.parent);

            Vector3 vPos = BLACKJACK_VIEW.gs_oGameUIPos.gs_vAvartarPos[(int)_oInfo.gs_uiBetPlayerSeatId].transform.position;
			// A DOTween move with duration 0 places the pile on the avatar at once.
			oChip.transform.DOMove(vPos, 0f, false);
            oChip.SetChipMoney(_oInfo.gs_llBetMoney);

            Transform pTargetPos = null;

            //하드코딩 처리..
            SPlayerHands oHand = BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatId - 1].gs_vPlayerHands[_uiHandsId];

			// A negative order means the betting player has no main-bet slot on this hand, so
			// nothing moves.
			int iOrder = BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatId - 1].GetMainPlayerOrder(_uiHandsId, (int)_oInfo.gs_uiBetPlayerSeatId);
            if (0 <= iOrder)
            {
                // The slot is looked up at the hand's current position.
                pTargetPos = BLACKJACK_VIEW.gs_oGameUIPos.GetOrderToMainChipPos(_uiBetSeatId, oHand.gs_uiCurrentPos, iOrder).transform;
            }
            else
            {
                return;
            }

            Hashtable oHttpSaveInfo = new Hashtable();
            oHttpSaveInfo.Add("chip", oChip);
            oHttpSaveInfo.Add("betseatid", _uiBetSeatId);
            oHttpSaveInfo.Add("betmoney", _oInfo.gs_llBetMoney);
            oHttpSaveInfo.Add("handsid", _uiHandsId);
            // Stored without conversion; ChipMoveEnd unboxes it as uint, so the boxed type must be
            // uint.
            oHttpSaveInfo.Add("betplayerseatid", _oInfo.gs_uiBetPlayerSeatId);

            float nChipMoveDelayTime = 0.025f;

            oChip.PileChipsToMove(pTargetPos, .2f, nChipMoveDelayTime, 1f, .5f, ChipMoveEnd, oHttpSaveInfo);

            // The sound waits 0.025 + 0.2 = 0.225 and plays once per chip in the pile.
            BLACKJACK_VIEW.ChipSoundPlay(oChip.GetChipCount(), nChipMoveDelayTime + .2f, true);

            // The money leaves the balance at the start of the move; a 1000 bet passes -1000.
            BLACKJACK_VIEW.gs_vGamePlayerUI[(int)_oInfo.gs_uiBetPlayerSeatId - 1].UpdateUserMoneyPlus((_oInfo.gs_llBetMoney) * -1, false, false);
        }

        /// <summary>
        /// 칩 이동끝나면 칩삭제 하고 오브젝트풀에 저장 -> 넘버링도 지움
        /// </summary>
        /// <param name="_oCallback"></param>
        private void ChipMoveEnd(object _oCallback)
        {
            Hashtable oHash = (Hashtable)_oCallback;

            SChips pChips = (SChips)oHash["chip"];
            int uiBetSeatId = (int)oHash["betseatid"];
            long llBetMoney = (long)oHash["betmoney"];
            int uiHandsId = (int)oHash["handsid"];
            uint uiBetPlayerSeatId = (uint)oHash["betplayerseatid"];

			// The amount is added with _bCurrentPosUsed true, so it lands at the hand's current
			// position like the target above.
			BLACKJACK_VIEW.gs_vGamePlayerUI[uiBetSeatId - 1].SetMainChips(llBetMoney, uiHandsId, (int)uiBetPlayerSeatId, _bMoneyPass: false, _bCurrentPosUsed: true);
            DeleteChip(pChips);
        }
        
        private void DeleteChip(SChips _oChips)
        {
            _oChips.Destroy();
        }
	}
}
