using System.Text.RegularExpressions;
using System.Linq;
using Xunit;

// The lobby's social and progress jobs run from the start against the servers' stand-in, as a person types them.
[Collection("client")]
public class ClientLobbyTests
{
	static ClientSession GuestInLobby()
	{
		var session = new ClientSession();
		session.GuestLogin();
		return session;
	}

	[Fact]
	public void LeagueShownAdRewardPaidOnceAndMissionRewardPaid()
	{
		using (var session = GuestInLobby())
		{
			// A first league: the welcome popup with the player's name, and the prize of the only place ranked.
			session.Expect(@"\[Notification PopLeague_First\]");
			session.Expect(@"\[Text Text_Name\] Guest\d+");
			session.Expect(@"\[Text Text_Prize\] 5,000,000");

			// A first tap (the lobby's ad button, or the popup's watch again) finds no video loaded and asks for one; the
			// next plays it, and a clam of the reward popup is picked.
			void WatchAndPick(string tap, int clam)
			{
				session.Type("click " + tap);
				session.Expect(@"AdsManager: no rewarded video loaded");
				session.Type("wait 0.5");
				session.Type("click DailyAd.OnClickWatchAdButton");
				session.Expect(@"\[Notification PopAdReward\]");
				session.Type("click PopAdRewardPrefab.OnClickClam " + clam);
			}
			// The reward's clam pays.
			WatchAndPick("DailyAd.OnClickWatchAdButton", 0);
			long reward = long.Parse(Regex.Match(session.Expect(@"\[Text chips0\] \d+K$"), @"(\d+)K$").Groups[1].Value) * 1000;
			session.ExpectChange("_moneyLabel", reward);
			session.Expect(@"\[Notification PopCollect\] hidden");

			// The same reward a second time the same day is refused.
			WatchAndPick("PopAdRewardPrefab.OnClickWatchAgain", 0);
			session.Expect(@"^\[Notification PopError_OneBtn\]  \| 158$");
			session.Type("click PopError_OneBtn.ClickButton 0");
			// Another clam after the refusal pays; the refused popup, closed, no longer hears the answer.
			WatchAndPick("PopAdRewardPrefab.OnClickWatchAgain", 1);
			session.Expect(@"^\[Text _moneyLabel\] ");
			Assert.DoesNotContain(session.Seen, l => l.StartsWith("[Error] Coroutine couldn't be started"));
			session.Type("click UIManager.ShowNotification PopMission");
			session.Expect(@"\[Notification PopMission\]");

			// The completed special mission is counted, and its reward paid once.
			session.Expect(@"\[Text _indicatorDailyCnt\] 1");
			session.Type("click MissionManager.RequestMissionReward 21001");
			session.ExpectChange("_moneyLabel", 500000);
		}
	}

	[Fact]
	public void ProfileAvatarPurchaseSoundSwitchAndFriendsSignIn()
	{
		using (var session = GuestInLobby())
		{
			session.Type("click AvatarManager.ShowPopup_Profile 10000001 0 true");
			session.Expect(@"\[Text _lblProfileName\] Guest10000001");
			session.Expect(@"\[Text _lblProfileTotalMoney\] [\d,]+$");

			// The avatar is paid with game money; the lobby shows the new balance.
			session.Type("click AvatarManager.SelectAvatar 3");
			session.Expect(@"\[UIElement PopProfile/BuyAvatarPopup\] shown");
			session.Type("click PopProfilePrefab.OnClickBuyButton");
			session.ExpectChange("_moneyLabel", -1000);

			// Sound off: sitting down is silent, and the seat shows the bought avatar (the sit-down sends it).
			session.Type("click UIManager.ShowNotification PopSetting");
			session.Type("click PopSettingPrefab._soundOn false");
			session.Type("click PopSettingPrefab.OnSoundValueChanged");
			int silentFrom = session.Seen.Count;
			session.Type("click HomeSceneController.OnClickJoinRoundTourney 100");
			session.Expect(@"^\[Scene\] InGame");
			session.Type("click InGameSceneController.OnClickSitDown 1");
			session.Expect(@"\[RawImage avatar\] Avatar_3");
			session.Expect(@"\[Notification Pop_In_PlaceYourBet\]");
			Assert.DoesNotContain(session.Seen.Skip(silentFrom), l => l.StartsWith("[Sound] "));
			// Sound on again: standing up is heard.
			session.Type("click UIManager.ShowNotification PopSetting");
			session.Type("click PopSettingPrefab._soundOn true");
			session.Type("click PopSettingPrefab.OnSoundValueChanged");
			session.Type("click InGameSceneController.OnClickBack");
			session.Expect(@"^\[Sound\] In_Free_SitDown");
			session.Expect(@"^\[Scene\] Home");

			// A guest has no friends list: connecting goes back to the title to sign in.
			session.Type("click UIManager.ShowNotification PopFriends");
			session.Expect(@"\[Notification PopFriends\]");
			session.Type("click PopFriendPrefab.OnClickConnectNowButton");
			session.Expect(@"^\[Scene\] Title");
		}
	}
}
