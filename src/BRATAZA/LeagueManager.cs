using System.Linq;
using DoozyUI;
using QuickEngine.Common;
using UnityEngine;
using UnityEngine.Events;
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.CALVOBEX.CasinoStar.LeaderBoard;

namespace BRATAZA
{
	/// <summary>
	/// The player's league, read from the user's coinRank (tens digit the grade 1..7, ones digit the
	/// division; 0 while no league is assigned), compared with the league seen last time
	/// (PlayerPrefs), and the last league's ranking and prize from the leaderboard answer.
	/// </summary>
	public class LeagueManager : Singleton<LeagueManager>
	{
		// One per account: a device's other account keeps its own league seen last.
		private string LAST_RANK_KEY { get { return "LEAGUE_LAST_COIN_RANK_" + GameManager.Instance.Auth_Res.uid; } }
		private const string STARTED_TIME_KEY = "LEAGUE_STARTED_TIME";

		public LeagueInfo LeagueInfo = new LeagueInfo();

		private GameUserInfoExs Exs
		{
			get { return GameManager.Instance.GetGameUserInfoEx_Res.gameUserEx.gameUserInfoExs; }
		}

		private int CoinRank
		{
			get { return Exs.coinRank; }
		}

		/// <summary>
		/// The league shown before the current one: read before SetLeagueStartedTime stores the
		/// current one, which the checks after it compare against.
		/// </summary>
		private int previousCoinRank = -1;

		private int LastCoinRank
		{
			get { return 0 <= previousCoinRank ? previousCoinRank : PlayerPrefs.GetInt(LAST_RANK_KEY, 0); }
		}

		/// <summary>
		/// A player takes part in leagues once the server keeps league records for them.
		/// </summary>
		public bool IsLeaguer
		{
			get { return 0 < Exs.gameUserInfoExList.Count; }
		}

		/// <summary>
		/// Taking part, but no league assigned yet.
		/// </summary>
		public bool Ready4League
		{
			get { return 0 == CoinRank; }
		}

		public bool IsNewLeaguer
		{
			get { return 0 == LastCoinRank && 0 != CoinRank; }
		}

		/// <summary>
		/// A league the player has not been shown yet: its rank differs from the one last shown.
		/// </summary>
		public bool HasNewLeague
		{
			get { return PlayerPrefs.GetInt(LAST_RANK_KEY, 0) != CoinRank; }
		}

		public bool IsLeagueGradeChanged
		{
			get { return 0 != LastCoinRank && LastCoinRank / 10 != CoinRank / 10; }
		}

		/// <summary>
		/// Above 0 the player moved up (to a higher grade, or a higher division in the same grade),
		/// below 0 down, 0 when unchanged.
		/// </summary>
		public int IsLeagueDivisionChanged
		{
			get
			{
				if (0 == LastCoinRank)
					return 0;
				return CoinRank.CompareTo(LastCoinRank);
			}
		}

		public bool IsHighestLeaguer
		{
			get { return LeagueInfo.EGrade.INFINITY == LeagueInfo.Grade; }
		}

		/// <summary>
		/// The player's ranking in the league that ended last (0 when none).
		/// </summary>
		public int LastLeague_ranking
		{
			get
			{
				var res = Top100Manager.Instance.GetLeaderBoardRankingInfo_Res;
				if (null == res || 0 == res.rankerInfo.lastRankingList.Count)
					return 0;
				return res.rankerInfo.lastRankingList.OrderBy(r => r.period).Last().lastRanking;
			}
		}

		/// <summary>
		/// What the last league paid the player (0 when nothing).
		/// </summary>
		public long LastLeague_prize
		{
			get
			{
				var res = Top100Manager.Instance.GetLeaderBoardRankingInfo_Res;
				if (null == res)
					return 0;
				return res.promotionInfoList.infoList.Sum(p => p.bonusMoney);
			}
		}

		/// <summary>
		/// Reads the current league into LeagueInfo and remembers it as shown, so the next check only
		/// reports later changes; the one shown before stays the base of this check's comparisons.
		/// </summary>
		public void SetLeagueStartedTime()
		{
			int rank = CoinRank;
			if (0 < rank)
			{
				LeagueInfo.Grade = (LeagueInfo.EGrade)Mathf.Clamp(rank / 10 - 1, 0, (int)LeagueInfo.EGrade.INFINITY);
				LeagueInfo.Division = rank % 10;
				LeagueInfo._name = LeagueInfo.Grade.ToString() + " LEAGUE";
			}

			var res = Top100Manager.Instance.GetLeaderBoardRankingInfo_Res;
			LeagueInfo._prizePool = null == res ? 0 : res.rankerInfo.userRankList.infoList.Sum(r => r.reward);

			previousCoinRank = PlayerPrefs.GetInt(LAST_RANK_KEY, 0);
			PlayerPrefs.SetInt(LAST_RANK_KEY, rank);
			PlayerPrefs.SetInt(STARTED_TIME_KEY, TimeManager.Instance.currentUTCTimeTick);
			PlayerPrefs.Save();
		}

		public void ShowPopup_LeagueInfo()
		{
			UIManager.ShowNotification("PopLeagueInfo", -1f, false, string.Empty, string.Empty, (UnityAction)null);
		}

		public void Clear()
		{
			LeagueInfo = new LeagueInfo();
			previousCoinRank = -1;
		}
	}
}
