using BRATAZA;
using Telsavex.Quatano.Odin.UserManager;
using Xunit;
using Mission = Telsavex.Quatano.CALVOBEX.CasinoStar.BRATAZAMission;

// The rules the lobby's progress jobs rest on: the league change popups, mission completion counts, the lobby's pendants.
[Collection("client")]
public class LobbyRulesTests
{
	/// <summary>
	/// In these tests a change in the tens digit is a grade change and a change in the units digit
	/// is a division change.
	/// </summary>
	static void League(int coinRank)
	{
		GameManager.Instance.GetGameUserInfoEx_Res.gameUserEx.gameUserInfoExs.coinRank = coinRank;
	}

	[Fact]
	public void LeagueChangesCompareWithTheLeagueShownBefore()
	{
		LeagueManager league = LeagueManager.Instance;
		League(0);
		// SetLeagueStartedTime records the league as shown; HasNewLeague and the changed flags
		// compare with that record.
		league.SetLeagueStartedTime();

		League(11);
		// From 0 to 11 is a first league: new before it is recorded, and not new after.
		Assert.True(league.HasNewLeague);
		league.SetLeagueStartedTime();
		Assert.True(league.IsNewLeaguer);
		Assert.False(league.HasNewLeague);

		League(12);
		league.SetLeagueStartedTime();
		Assert.False(league.IsNewLeaguer);
		Assert.False(league.IsLeagueGradeChanged);
		Assert.True(league.IsLeagueDivisionChanged > 0);

		League(21);
		league.SetLeagueStartedTime();
		Assert.True(league.IsLeagueGradeChanged);
		Assert.Equal(LeagueInfo.EGrade.GAMBLER, league.LeagueInfo.Grade);

		League(12);
		league.SetLeagueStartedTime();
		// Going back from 21 to 12 gives a negative division change.
		Assert.True(league.IsLeagueDivisionChanged < 0);
	}

	[Fact]
	public void MissionCompletionCounts()
	{
		MissionManager missions = MissionManager.Instance;
		// Cleared first so missions left by other tests do not count, and again at the end for the
		// next test.
		missions.Clear();
		var special = missions.getMission_Res.missionInfoList.infoList;
		special.Add(new Mission.MissionInfo());
		special[0].missionUserInfo.roundCount = 1;
		special.Add(new Mission.MissionInfo());
		special[1].missionUserInfo.roundCount = 1;
		special[1].missionUserInfo.isReward = true;
		var today = missions.todayMissionInfo.missionUserInfo;
		today.missionKey = 1;
		today.missionCount = 3;
		today.roundCount = 3;
		missions.weeklyMissionInfo.missionUserInfo.missionKey = 2;
		missions.weeklyMissionInfo.missionUserInfo.missionCount = 5;
		missions.weeklyMissionInfo.missionUserInfo.roundCount = 4;

		Assert.Equal(1, missions.GetMissionCompleteCount(true));
		// By default today's mission, at 3 of 3, is counted as well; the weekly one at 4 of 5 is
		// not complete.
		Assert.Equal(2, missions.GetMissionCompleteCount());
		missions.IsRewardTodayMission = true;
		// Once today's reward is taken it no longer counts.
		Assert.Equal(1, missions.GetMissionCompleteCount());
		missions.Clear();
	}

	[Fact]
	public void LobbyPendantsReadThePlayersOwnRecord()
	{
		var own = GameManager.Instance.GetGameUserInfoEx_Res.gameUserEx.gameUserInfoExs.gameUserInfoExList;
		own.Clear();
		own.Add(new GameUserInfoEx { RTMWinCnt1000 = 12 });
		AvatarManager.Instance.Clear();

		int count, perWin, remained;
		// 12 wins give two pendants (5 + 6 = 11) with one win left over; the next one costs 7.
		GameManager.Instance.GetPendantCount(EPendantIndex.RIO, out count, out perWin, out remained, true);
		Assert.Equal(2, count);
		Assert.Equal(1, remained);
		Assert.Equal(7, perWin);
		Assert.Equal(0, GameManager.Instance.GetPendantCount(EPendantIndex.RIO));
		own.Clear();
	}
}
