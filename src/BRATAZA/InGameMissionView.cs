using UnityEngine;

namespace BRATAZA
{
	/// <summary>
	/// The in-game mission marks over a hand. MISSIONTYPE numbers the marks SPlayerHands shows:
	/// the result marks, the 21 and bust marks, the pair mark and the two blackjack event marks.
	/// </summary>
	public class InGameMissionView : MonoBehaviour
	{
		public enum MISSIONTYPE
		{
			WIN = 0,
			LOSE = 1,
			PUSH = 2,
			BUST = 3,
			TWENTYONE = 4,
			PAIR = 5,
			BLACKJACK_SUITED = 7,
			BLACKJACK_SAMECOLORED = 8,
		}
	}
}
