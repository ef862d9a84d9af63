// Stand-in for the game's servers: the ESS answers of the lobby's social and progress jobs (league record, missions, profile, avatars, ad rewards).
using System;
using System.Collections.Generic;
using Telsavex.Quatano;
using Telsavex.Quatano.Odin.UserManager;
using CS = Telsavex.Quatano.ESS.CALVOBEX.CasinoStar;
using Mission = Telsavex.Quatano.CALVOBEX.CasinoStar.BRATAZAMission;
using Today = Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission;
using EssToday = Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.TodayMission;
using Selbelor = Telsavex.Quatano.CALVOBEX.Selbelor;

namespace Servers
{
	/// <summary>
	/// What the lobby jobs keep for one account.
	/// </summary>
	public class LobbyRecord
	{
		// Tens digit the league grade (1 = rookie), ones digit the division: every player starts in the rookie league's first division.
		public int CoinRank = 11;
		public int TodayMission;
		// Progress of today's and this week's mission, and whether their rewards are collected.
		public int TodayCount, WeeklyCount, Week;
		public bool TodayRewarded, WeeklyRewarded;
		public int AttendedDay;
		public bool SpecialRewarded;
		// The day's ad rewards, one per index (the reward popup's clams), and the indexes paid today.
		public long[] AdRewards;
		public List<int> AdPaid = new List<int>();
		public List<string> Avatars = new List<string>();
		public bool SignInBonusPaid;
		public bool LikeBonusPaid;
	}

	public partial class EssSession
	{
		// The daily and weekly missions: mission key (the client's EMissionKey), count to reach, reward.
		static readonly int[][] missions = { new[] { 1, 3, 50000 }, new[] { 256, 1, 30000 }, new[] { 1024, 1, 30000 }, new[] { 64, 2, 40000 } };
		static readonly int[] weeklyMission = { 2, 5, 300000 };
		// The special (attendance) mission of the day: its id, order, and what it pays.
		const long SpecialMissionId = 21001;
		const long SpecialMissionPrize = 50000000;
		const int MaxAdViews = 5;
		// What an ad reward can be (chips; sent in hundredths), drawn for each index every day.
		static readonly long[] adRewardChips = { 10000, 20000, 30000, 50000, 100000 };
		const long AvatarPrice = 100000;
		const long SignInBonusMoney = 5000000;
		const long FanPageLikeBonus = 10000000;

		static readonly Dictionary<long, LobbyRecord> records = new Dictionary<long, LobbyRecord>();

		static LobbyRecord Record(Account a)
		{
			LobbyRecord r;
			if (!records.TryGetValue(a.Uid, out r))
			{
				records[a.Uid] = r = new LobbyRecord();
				r.TodayMission = DateTime.UtcNow.DayOfYear % missions.Length;
			}
			// A new day: a new daily mission, the attendance mission again, the ad views reset.
			if (r.AttendedDay != DateTime.UtcNow.DayOfYear)
			{
				r.AttendedDay = DateTime.UtcNow.DayOfYear;
				r.TodayMission = DateTime.UtcNow.DayOfYear % missions.Length;
				r.TodayCount = 0;
				r.TodayRewarded = false;
				r.SpecialRewarded = false;
				r.AdRewards = new long[MaxAdViews];
				for (int i = 0; i < MaxAdViews; i++)
					r.AdRewards[i] = adRewardChips[Store.Next(adRewardChips.Length)] * 100;
				r.AdPaid.Clear();
			}
			// A new week (from Monday): the weekly mission again.
			int week = (int)(DateTime.UtcNow - DateTime.MinValue).TotalDays / 7;
			if (r.Week != week)
			{
				r.Week = week;
				r.WeeklyCount = 0;
				r.WeeklyRewarded = false;
			}
			return r;
		}

		/// <summary>
		/// The league and the blackjack record of the user whose parts these are (any answer that holds them).
		/// </summary>
		static void FillLobby(object msg, Account a, int depth)
		{
			if (msg == null || depth > 6)
				return;
			var exs = msg as GameUserInfoExs;
			if (exs != null)
			{
				exs.coinRank = Record(a).CoinRank;
				a.GameRecord.uid = a.Uid;
				if (exs.gameUserInfoExList.Count == 0)
					exs.gameUserInfoExList.Add(a.GameRecord);
				return;
			}
			foreach (var f in msg.GetType().GetFields())
			{
				if (typeof(IDarMsg).IsAssignableFrom(f.FieldType) && !f.Name.StartsWith("target"))
					FillLobby(f.GetValue(msg), a, depth + 1);
			}
		}

		// What the top five places of a league's ranking pay (in hundredths, as money is kept).
		static readonly long[] leaguePrizes = { 500000000, 300000000, 200000000, 100000000, 50000000 };

		/// <summary>
		/// The player's league ranked by money among the accounts held here in that league: the player's place, also
		/// as the ranking of the period (a UTC day; none ends while this stand-in runs, so no league prize has been
		/// paid), and the asked part of the ranking (all of it when getCnt is 0) with what each place pays.
		/// </summary>
		void On(CS.LeaderBoard.GetLeaderBoardRankingInfo_Req req)
		{
			Answer(req, ans =>
			{
				if (Account == null)
					return;
				int league = Record(Account).CoinRank;
				var ranked = new List<Account>();
				foreach (var kv in records)
				{
					var a = Store.Find(kv.Key);
					if (a != null && kv.Value.CoinRank == league)
						ranked.Add(a);
				}
				ranked.Sort((x, y) => x.Money != y.Money ? y.Money.CompareTo(x.Money) : x.Uid.CompareTo(y.Uid));
				var info = ((CS.LeaderBoard.GetLeaderBoardRankingInfo_Res)ans).rankerInfo;
				info.score = Account.Money;
				info.totUserCnt = ranked.Count;
				info.myRank = ranked.IndexOf(Account) + 1;
				info.lastRankingList.Add(new Telsavex.Quatano.CALVOBEX.CasinoStar.LeaderBoard.LastRankingInfo { period = long.Parse(DateTime.UtcNow.ToString("yyyyMMdd")), lastRanking = (int)info.myRank });
				for (int i = Math.Max(0, req.startRankIndex); i < ranked.Count && (req.getCnt <= 0 || i < req.startRankIndex + req.getCnt); i++)
				{
					var a = ranked[i];
					info.userRankList.infoList.Add(new Telsavex.Quatano.CALVOBEX.CasinoStar.LeaderBoard.RankerInfo
					{
						uid = a.Uid, score = a.Money, ranking = i + 1, reward = i < leaguePrizes.Length ? leaguePrizes[i] : 0,
						level = a.Level, fbId = a.Fbid, userName = a.Name,
					});
				}
			});
		}

		void On(CS.GetUserProfileInfo_Req req)
		{
			var target = Store.Find(req.targetUserKey.uid);
			var ans = new CS.GetUserProfileInfo_Res { seqKey = req.seqKey, targetUserKey = req.targetUserKey };
			if (Account == null || target == null)
				ans.errorCode = 1;
			else
			{
				FillAccount(ans.profile, target, 0);
				FillLobby(ans.profile, target, 0);
				ans.profile.gameUserEx.userKey.uid = target.Uid;
			}
			Send(ans);
		}

		/// <summary>
		/// An avatar is bought with game money; one already owned, or too little money, is refused.
		/// </summary>
		void On(Selbelor.InsertAvatarInfo_Req req)
		{
			var ans = new Selbelor.InsertAvatarInfo_Res { seqKey = req.seqKey, userKey = req.userKey, gameIdInfo = req.gameIdInfo, avatarInfo = req.avatarInfo };
			var r = Account == null ? null : Record(Account);
			if (r == null || string.IsNullOrEmpty(req.avatarInfo.avatarCode))
				ans.errorcode = 1;
			else if (r.Avatars.Contains(req.avatarInfo.avatarCode))
				ans.errorcode = 2;
			else if (Account.Money < AvatarPrice)
				ans.errorcode = 3;
			else
			{
				Account.Money -= AvatarPrice;
				r.Avatars.Add(req.avatarInfo.avatarCode);
			}
			Send(ans);
		}

		void On(CS.TodayMission.GetMission_Req req)
		{
			var ans = new CS.TodayMission.GetMission_Res { seqKey = req.seqKey, errorCode = Account == null ? 1u : 0u };
			if (Account != null)
			{
				var r = Record(Account);
				ans.todayMissionInfo = TodayInfo(Account, missions[r.TodayMission], 1, true, r.TodayCount);
				ans.weeklyMissionInfo = TodayInfo(Account, weeklyMission, 1, false, r.WeeklyCount);
			}
			Send(ans);
		}

		// What a daily or weekly mission pays, as it is sent and as it is paid.
		static int Reward(Account a, int[] mission)
		{
			return mission[2] * Retention.MissionRewardRate(a);
		}

		static Today.MissionInfo TodayInfo(Account a, int[] mission, int order, bool canSkip, int count)
		{
			var info = new Today.MissionInfo();
			info.missionUserInfo.roundCount = count;
			info.missionUserInfo.missionKey = mission[0];
			info.missionUserInfo.missionCount = mission[1];
			info.missionUserInfo.rewardMoney = Reward(a, mission);
			info.missionUserInfo.order = order;
			info.missionUserInfo.canSkip = canSkip;
			return info;
		}

		/// <summary>
		/// A round played at a free-bet table counts toward today's and the weekly mission whose key (the client's
		/// EMissionKey) it meets: a win (winCnt3, winCnt5), a dealer bust (dBust2), double downs (dDown1), splits
		/// (split1). Each mission counted is told to the player's ESS connection.
		/// </summary>
		public static void Played(Account a, bool won, bool dealerBust, int doubles, int splits)
		{
			var r = Record(a);
			foreach (var m in new[] { missions[r.TodayMission], weeklyMission })
			{
				int add = m[0] == 1 || m[0] == 2 ? (won ? 1 : 0) : m[0] == 64 ? (dealerBust ? 1 : 0) : m[0] == 256 ? doubles : m[0] == 1024 ? splits : 0;
				bool weekly = m == weeklyMission;
				int before = weekly ? r.WeeklyCount : r.TodayCount;
				int count = Math.Min(m[1], before + add);
				if (count == before)
					continue;
				if (weekly)
					r.WeeklyCount = count;
				else
					r.TodayCount = count;
				EssSession s;
				if (live.TryGetValue(a.Uid, out s))
					s.Send(new EssToday.MissionInfo_noti { TodayMissionInfo = TodayInfo(a, m, 1, !weekly, count) });
			}
		}

		/// <summary>
		/// The account's blackjack record sent unasked to its ESS connection, filled as the answer to GetGameUserInfoEx_Req.
		/// </summary>
		public static void SendRecord(Account a)
		{
			EssSession s;
			if (!live.TryGetValue(a.Uid, out s))
				return;
			var ans = new CS.GetGameUserInfoEx_Res();
			s.Fill(ans);
			s.Send(ans);
		}

		/// <summary>
		/// The Collect of a completed daily or weekly mission (missionId: its key) pays its reward, once
		/// (twice while RETENTION_B runs, the mission popup's daily x2 mark).
		/// </summary>
		void On(EssToday.SetUserMissionInfo_dlv dlv)
		{
			if (Account == null)
				return;
			var r = Record(Account);
			var today = missions[r.TodayMission];
			if (dlv.missionId == today[0].ToString() && r.TodayCount >= today[1] && !r.TodayRewarded)
			{
				r.TodayRewarded = true;
				Account.Money += Reward(Account, today);
			}
			else if (dlv.missionId == weeklyMission[0].ToString() && r.WeeklyCount >= weeklyMission[1] && !r.WeeklyRewarded)
			{
				r.WeeklyRewarded = true;
				Account.Money += Reward(Account, weeklyMission);
			}
		}

		void On(Mission.GetMission_Req req)
		{
			var ans = new CS.BRATAZAMission.GetMission_Res { seqKey = req.seqKey, errorCode = Account == null ? 1u : 0u };
			if (Account != null)
				ans.missionInfoList.infoList.Add(SpecialInfo(Record(Account)));
			Send(ans);
		}

		static Mission.MissionInfo SpecialInfo(LobbyRecord r)
		{
			var info = new Mission.MissionInfo();
			info.missionUserInfo.missionId = SpecialMissionId;
			info.missionUserInfo.roundCount = 1;
			info.missionUserInfo.isReward = r.SpecialRewarded;
			info.missionMasterInfo.order = (int)SpecialMissionId;
			return info;
		}

		/// <summary>
		/// The prize of a completed special mission, paid once (twice the prize while RETENTION_B runs).
		/// </summary>
		void On(Mission.AcceptMissionPrizeInfo_req req)
		{
			var ans = new Mission.AcceptMissionPrizeInfo_res { seqKey = req.seqKey, missionId = req.missionId };
			var r = Account == null ? null : Record(Account);
			if (r == null || req.missionId != SpecialMissionId)
				ans.errorcode = 1;
			else if (r.SpecialRewarded)
				ans.errorcode = 2;
			else
			{
				r.SpecialRewarded = true;
				ans.rewardItemId = "money";
				ans.rewardItemCount = SpecialMissionPrize * Retention.MissionRewardRate(Account);
				Account.Money += ans.rewardItemCount;
			}
			if (r != null)
				ans.missionInfo = SpecialInfo(r);
			Send(ans);
		}

		/// <summary>
		/// The Facebook sign-in bonus (FACEBOOK_MOBILE_LOGIN): a Facebook account's is listed once, and granted as it is listed.
		/// </summary>
		public static void SignInBonus(Account a, List<Telsavex.Quatano.CALVOBEX.CasinoStar.PromotionInfo> list)
		{
			var r = Record(a);
			if (a.Fbid == "" || r.SignInBonusPaid)
				return;
			r.SignInBonusPaid = true;
			a.Money += SignInBonusMoney;
			list.Add(new Telsavex.Quatano.CALVOBEX.CasinoStar.PromotionInfo { key = "FACEBOOK_MOBILE_LOGIN", bonusMoney = SignInBonusMoney, strVal = "" });
		}

		/// <summary>
		/// The fan page's like bonus. No Facebook here tells who likes the page: a Facebook account counts as one who does.
		/// Its first ask is paid the bonus; a later ask finds it already paid.
		/// </summary>
		void On(CS.GetFanPageLikeInfo_Req req)
		{
			var ans = new CS.GetFanPageLikeInfo_Res { seqKey = req.seqKey, userKey = req.userKey, bonusMoney = FanPageLikeBonus };
			var r = Account == null ? null : Record(Account);
			if (r == null || Account.Fbid == "")
				ans.errorCode = 1;
			else if (r.LikeBonusPaid)
				ans.isAlreadyFanPageLikeUser = true;
			else
			{
				r.LikeBonusPaid = true;
				Account.Money += FanPageLikeBonus;
			}
			Send(ans);
		}

		void On(CS.GetAdInfo_Req req)
		{
			var ans = new CS.GetAdInfo_Res { seqKey = req.seqKey, userKey = req.userKey, errorCode = Account == null ? 1u : 0u };
			if (Account != null)
				ans.adInfo = AdInfo(Record(Account));
			Send(ans);
		}

		/// <summary>
		/// The reward at the index the player picked after a video: each of the day's rewards is paid once, a second claim
		/// of it the same day is refused.
		/// </summary>
		void On(CS.AchieveAdVideo_Req req)
		{
			var ans = new CS.AchieveAdVideo_Res { seqKey = req.seqKey, userKey = req.userKey, index = req.index };
			var r = Account == null ? null : Record(Account);
			if (r == null || req.index < 0 || req.index >= r.AdRewards.Length)
				ans.errorCode = 1;
			else if (r.AdPaid.Contains(req.index))
				ans.errorCode = 2;
			else
			{
				r.AdPaid.Add(req.index);
				Account.Money += r.AdRewards[req.index];
			}
			if (r != null)
				ans.adInfo = AdInfo(r);
			Send(ans);
		}

		static Telsavex.Quatano.CALVOBEX.CasinoStar.AdInfo AdInfo(LobbyRecord r)
		{
			var now = DateTime.UtcNow;
			var info = new Telsavex.Quatano.CALVOBEX.CasinoStar.AdInfo
			{
				viewCnt = r.AdPaid.Count,
				maxViewCnt = MaxAdViews,
				remainTime = (int)(now.Date.AddDays(1) - now).TotalSeconds,
			};
			for (int i = 0; i < r.AdRewards.Length; i++)
				info.rewardInfoList.Add(new Telsavex.Quatano.CALVOBEX.CasinoStar.AdRewardInfo { index = i, rewardMoney = r.AdRewards[i] });
			return info;
		}
	}
}
