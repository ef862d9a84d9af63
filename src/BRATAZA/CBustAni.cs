using System.Collections;

namespace BRATAZA
{
	/// <summary>
	/// A hand went over 21: the bust mark shows over it. Its one caller is the double-down card
	/// turned at the game's end (CEndGameAni.Start via DoubleDownCheck), and CEndGameAni moves the
	/// queue on itself, so the mark does not.
	/// </summary>
	public class CBustAni : CAnimationBase
	{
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
			}

		}
	}
}
