using System.Collections.Generic;
using BRATAZA.Data;

namespace BRATAZA
{
	/// <summary>
	/// Pays the blackjacks of the seats that played before the seat now on turn: each bettor gets
	/// the stake on the hand back with the win (the result's changed money), the chips leave the
	/// hand, and the results are dropped so they are paid once. The callback runs when the payout
	/// has been shown.
	/// </summary>
	public class CBlackjackAni : CAnimationBase
	{
		public const float BLACKJACK_ANI_TIME = 1.0f;

		private OneObjParamDelegate m_fCallBack = null;
		private object m_oCallBackData = null;
		private int m_iAniKey = 0;

		public CBlackjackAni(InGameSceneController oBlackjackGameView) : base(oBlackjackGameView)
		{
		}

		public override void Destroy()
		{
			ExitClear();
			base.Destroy();
		}

		public void Start(int _uiBetSeatId, OneObjParamDelegate _fCallBack, object _oCallBackData)
		{
			m_fCallBack = _fCallBack;
			m_oCallBackData = _oCallBackData;

			List<SIntermediateResult> vResult = BLACKJACK_MODEL.gs_vBlackJackResult;
			foreach (SIntermediateResult oResult in vResult)
			{
				if (null == oResult || oResult.gs_uiBetSeatId >= _uiBetSeatId)
				{
					continue;
				}

				UIE_Player oSeat = BLACKJACK_VIEW.gs_vGamePlayerUI[(int)oResult.gs_uiBetSeatId - 1];
				UIE_Player oBettor = BLACKJACK_VIEW.gs_vGamePlayerUI[(int)oResult.gs_uiBetPlayerSeatId - 1];

				long llStake = oSeat.GetMainChipMoney(1, (int)oResult.gs_uiBetPlayerSeatId);
				oBettor.UpdateUserMoneyPlus(llStake + oResult.gs_llChangedMoney, false, true);

				SChips oChips = oSeat.GetMainChip(1, (int)oResult.gs_uiBetPlayerSeatId);
				if (null != oChips)
				{
					oChips.Clear();
				}
			}
			vResult.RemoveAll(r => null != r && r.gs_uiBetSeatId < _uiBetSeatId);

			int iAniKey = ++m_iAniKey;
			SingletonTimerMan.GetInstance().DelayedCall(() => End(iAniKey), BLACKJACK_ANI_TIME);
		}

		/// <summary>
		/// Drops a payout still being shown, so its callback does not run after the table is left.
		/// </summary>
		public void ExitClear()
		{
			++m_iAniKey;
			m_fCallBack = null;
			m_oCallBackData = null;
		}

		private void End(int _iAniKey)
		{
			if (_iAniKey != m_iAniKey)
			{
				return;
			}

			OneObjParamDelegate fCallBack = m_fCallBack;
			object oCallBackData = m_oCallBackData;
			m_fCallBack = null;
			m_oCallBackData = null;

			if (null != fCallBack)
			{
				fCallBack(oCallBackData);
			}
		}
	}
}
