/*
 * Starts the round-intro effect of a tournament table and plays its result effects (eliminated,
 * all-in, final winner) through the round effect manager. Callers start a round with Start and
 * then poll MoveComplete, which turns true when the effect's completion callback fires.
 * Spin-and-go channels, detected once in the constructor, get a separate round-number display.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using BRATAZA;
using BRATAZA.Data;

namespace BRATAZA
{
	public class CRoundTournamentStartAni : CAnimationBase 
	{
		private bool m_bMoveComplete;
		private bool m_bSpinAndGo;

		public bool MoveComplete { get { return m_bMoveComplete; } }

		public CRoundTournamentStartAni(  InGameSceneController oBlackjackView) : base( oBlackjackView)
		{
			// 스핀엔고만 숫자의 색을 다르게 한다.
			if (ChannelListManager.Instance.IsSpinAndGoChannel((int)GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCodeOfEnterTables))
				m_bSpinAndGo = true;
		}

		public override void Destroy()
		{
			base.Destroy();
		}

		private void createSpinAndGoNum()
		{
		}

		/// <summary>
		/// Clears the completion flag before starting, so MoveComplete stays false until this
		/// round's callback arrives.
		/// </summary>
		public void Start( int _iRoundIdx )
		{
			m_bMoveComplete = false;

			BLACKJACK_VIEW.gs_oBackUI.gs_oRoundEffectmanager.StartRound( _iRoundIdx, OnMoveCompleteHandler );

			if(m_bSpinAndGo)
			{
				BLACKJACK_VIEW.gs_oBackUI.SetSpinAndGoRoundNumber(_iRoundIdx);
			}
			else
			{
				BLACKJACK_VIEW.gs_oBackUI.SetRoundNumber( _iRoundIdx );
			}
		}

		private void OnMoveCompleteHandler()
		{
			m_bMoveComplete = true;
		}


		public void OnEliminatedEffect()
		{
			BLACKJACK_VIEW.gs_oBackUI.gs_oRoundEffectmanager.ResultEffect( ERoundEffect.ELIMINATED, null );
		}

		public void OnAllinEffect()
		{
			BLACKJACK_VIEW.gs_oBackUI.gs_oRoundEffectmanager.ResultEffect( ERoundEffect.ALL_IN, null );
		}
		
		/// <summary>
		/// Only the final-winner effect forwards a callback; the other two pass null.
		/// </summary>
		public void OnFinalWinner( NoParamDelegate fCallback)
		{
			BLACKJACK_VIEW.gs_oBackUI.gs_oRoundEffectmanager.ResultEffect( ERoundEffect.ROUND_FINAL_WINNER, fCallback );
		}
	}
}
