namespace BRATAZA
{
	/// <summary>
	/// Blackjack table constants. The READY_ and EM_STATE_ values are the ready states of
	/// Define.EReadyState, and RANK_BLACKJACK is Define.RANK_BLACKJACK.
	/// </summary>
	public class BlackjackDefine
	{
		public const int MAX_BJPLYAERCOUNT = 3;
		public const int TABLE_3 = 3;

		public const int GAMESTATE_WAIT = 0;
		public const int GAMESTATE_BETTING = 1;
		public const int GAMESTATE_PLAYING = 2;
		public const int GAMESTATE_RESULT = 3;

		public const int READY_INITBETTING = (int)Define.EReadyState.READY_INITBETTING;
		public const int READY_ENDGAME = (int)Define.EReadyState.READY_ENDGAME;
		public const int READY_SHUFFLE = (int)Define.EReadyState.READY_SHUFFLE;

		/// <summary>
		/// A hand ranking above 21 is a bust unless it is RANK_BLACKJACK.
		/// </summary>
		public const int RANK_BLACKJACK = (int)Define.RANK_BLACKJACK;
		public const int RANK_BUST = 100;

		public const int RESULT_WIN = 1;
		public const int RESULT_LOSE = 2;
		public const int RESULT_PUSH = 3;

		public const float RESULT_WIN_ANI_TIME = 0.5f;
		public const float RESULT_INSURANCE_DELAY_TIME = 1.0f;
		public const float RESULT_ALL_STATE_END = 1.5f;

		public const int ROUNDEVENTBOUNSMUL = 3;

		public const int ZONETYPE_MAIN = 1;
		public const int ZONETYPE_PAIR = 2;

		public const int ERRORZONEMAX = 1;
		public const int ERRORZONEMIN = 2;
		public const int ERRORPAIRBET = 3;
		public const int ERRORMULTIBET = 4;

		/// <summary>
		/// Card gaps in a hand, in world units: normal cards, cards from the resize count on, and
		/// split hands.
		/// </summary>
		public const int CARDNORMALCAP = 30;
		public const int CARDSMALLCAP = 20;
		public const int CARDSPLITCAP = 12;

		public const int PAIR_NORMAL = 0;
		public const int PAIR_SAMECOLOR = 1;
		public const int PAIR_SUITE = 2;

		/// <summary>
		/// Event types of a result (gs_nTypeMegaTMEvent). The suited blackjack events run up to 114.
		/// </summary>
		public const int EVENT_PAIR_SUITED = 101;
		public const int EVENT_PAIR_SAMECOLORED = 102;
		public const int EVENT_BLACKJACK_SUITED = 111;
		public const int EVENT_BLACKJACK_SAMECOLORED = 115;

		/// <summary>
		/// The bottom bar modes of UIE_Table.OnBottomEventBar: seated (the observer bar goes),
		/// watching during play, watching during the bets.
		/// </summary>
		public static class EUI_MODE
		{
			public const int SIT_NOBETTTING = 0;
			public const int NOSIT_NOBETTTING = 1;
			public const int NOSIT_BETTTING = 2;
		}

		public enum e_EM_BJ_STATE
		{
			EM_STATE_PAIRBET = (int)Define.EReadyState.READY_PAIRBETRESULT,
		}
	}
}
