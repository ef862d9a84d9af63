using QuickEngine.Common;
using Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.LeaderBoard;

namespace BRATAZA
{
	/// <summary>
	/// The leaderboard (Top 100) answer the server last sent.
	/// </summary>
	public class Top100Manager : Singleton<Top100Manager>
	{
		public GetLeaderBoardRankingInfo_Res GetLeaderBoardRankingInfo_Res = null;

		/// <summary>
		/// The answer is kept in GetLeaderBoardRankingInfo_Res; the league reads its last ranking.
		/// </summary>
		public void OnGetLeaderBoardRankingInfo_Res()
		{
		}

		public void Clear()
		{
			GetLeaderBoardRankingInfo_Res = null;
		}
	}
}
