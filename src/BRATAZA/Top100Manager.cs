using QuickEngine.Common;
using Telsavex.Quatano.Odin.UserManager;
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
		/// Asks for the player's league ranking and its top 100.
		/// </summary>
		public void GetLeaderBoardRankingInfo()
		{
			GetLeaderBoardRankingInfo_Req req = new GetLeaderBoardRankingInfo_Req();
			req.userKey = new UserKey() { uid = GameManager.Instance.Auth_Res.uid };
			req.getCnt = 100;
			NetworkManager.Instance.ESSClient.Send(req);
		}

		/// <summary>
		/// The answer is kept in GetLeaderBoardRankingInfo_Res, where the league reads its ranking and
		/// prizes; the lobby that asked shows the league once it is there (HomeSceneController).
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
