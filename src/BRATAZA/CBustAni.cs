using System.Collections;

namespace BRATAZA
{
	/// <summary>
	/// A hand went over 21: the bust mark shows over it and, once it has been seen, the in-game
	/// queue goes on to the next command (a hit's or a double down's card, CHandsChangeAni). A
	/// round tournament's doubled hand shows its bust at the game's end (CEndGameAni.Start via
	/// DoubleDownCheck), and CEndGameAni moves the queue on itself, so that mark does not.
	/// </summary>
	public class CBustAni : CAnimationBase
	{
		public const float BUST_ANI_TIME = 0.5f;

		public CBustAni(InGameSceneController oBlackjackGameView) : base(oBlackjackGameView)
		{
		}

		/// <summary>
		/// The table holds "uiSeatId" and "uiHandsId", both uint.
		/// </summary>
		public void StartAll(Hashtable _htData)
		{
			uint uiSeatId = (uint)_htData["uiSeatId"];
			uint uiHandsId = (uint)_htData["uiHandsId"];

			if (null != BLACKJACK_VIEW && 0 < uiSeatId && uiSeatId <= BLACKJACK_VIEW.gs_vGamePlayerUI.Count)
			{
				BLACKJACK_VIEW.gs_vGamePlayerUI[(int)uiSeatId - 1].ShowMark((int)uiHandsId, (uint)InGameMissionView.MISSIONTYPE.BUST);
				if (BlackjackDefine.GAMESTATE_RESULT == BLACKJACK_PROXY.gs_uiGameState)
					return;
			}

			SingletonTimerMan.GetInstance().DelayedCall(() =>
			{
				InGameManager.Instance.CallQueue("CBustAni ->  Queue IgnoreTime Called");
			}, BUST_ANI_TIME);
		}
	}
}
