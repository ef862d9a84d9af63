using System;
using System.Linq;
using Xunit;

// The title's jobs run from the start against the servers' stand-in: version check, sign-in, privacy consent, settings, logout.
[Collection("client")]
public class ClientTitleTests
{
	[Fact]
	public void VersionCheckStopsForMaintenanceAndForcesAnUpdate()
	{
		using (var session = new ClientSession("maintenance"))
		{
			session.Expect(@"^\[Notification PopError_Title_NoneBtn\]  \| Server maintenance\. \d{4}-\d\d-\d\d \d\d:\d\d:\d\d ~ \d{4}-");
		}
		using (var session = new ClientSession("update"))
		{
			session.Expect(@"^\[Notification PopUpdateNewVersion\]");
			session.Type("click PopUpdateNewVersion.ClickButton 0");
			session.Expect(@"Application\.OpenURL http://127\.0\.0\.1:\d+/store");
			session.Expect(@"Application\.Quit");
		}
	}

	[Fact]
	public void ATitleErrorNoticeGoesBackToTheTitle()
	{
		using (var session = new ClientSession())
		{
			session.Expect(@"\[Text _loadingText\] 7%");
			session.Type("click UIManager.ShowNotification PopError_Title_OneBtn");
			session.Type("wait 0.5");
			session.Type("click PopErrorPrefab.OnClickTitleOneBtn");
			session.Type("wait 1");
			// The client is still there: the title's guest button logs in.
			session.Type("click TitleSceneController.OnClickGuestButton");
			session.Expect(@"\[Notification PopPrivacy_Title\]");
			Assert.DoesNotContain("[Log] Application.Quit", session.Seen);
		}
	}

	[Fact]
	public void FacebookLoginWithFriendsBonusesShareSupportLogoutAndLoginAgain()
	{
		// The sign-in stand-in's user has one friend.
		Environment.SetEnvironmentVariable("BRATAZA_FB_FRIENDS", "100000000000002");
		using (var session = new ClientSession())
		{
			session.Expect(@"\[Text _loadingText\] 7%");
			session.Type("click TitleSceneController.OnClickFaceBookButton");
			session.Expect(@"FB\.API /me/friends: 1 friend");
			session.Expect(@"\[Notification PopPrivacy_Title\]");
			session.Type("wait 0.5");
			session.Type("click PopPrivacyTitlePrefab._required true");
			session.Type("click PopPrivacyTitlePrefab.OnClickOkButton");
			session.Expect(@"\[Text _loadingText\] 100%");
			session.Expect(@"^\[Scene\] Home");

			// The like bonus, paid as the lobby asks for it, and the league's first popup open in either order.
			session.Expect(@"\[Text _moneyCount\] 100,000$");
			if (!session.Seen.Any(l => l.StartsWith("[Notification PopLeague_First]")))
				session.Expect(@"\[Notification PopLeague_First\]");
			session.Type("click PopFBLikeBonusPrefab.OnClickCollectMoney");
			session.Expect(@"\[Notification PopFBLikeBonus\] hidden");
			session.Type("click PopLeagueFirstPrefab.OnShareClicked");
			session.Expect(@"FB\.ShareLink .*Share_League_participated\.jpg: done");
			// The sign-in bonus is the promotion listed to a Facebook account.
			session.Type("click UIManager.ShowNotification PopFBSignInBonus");
			session.Expect(@"\[Text _moneyCount\] 50,000$");

			// The friends popup with its one friend: a gift to it, and an invitation.
			session.Type("click UIManager.ShowNotification PopFriends");
			session.Type("click PopFriendPrefab.OnClickSelectAllButton");
			session.Type("click PopFriendPrefab.OnClickSendGiftButton");
			session.Expect(@"FB\.AppRequest gift to \[100000000000002\]: done");
			session.Type("click PopFriendPrefab.OnClickInviteButton");
			session.Expect(@"FB\.AppRequest invite to \[\]: done");

			// An empty e-mail (none is known for this account) is refused before anything is sent.
			session.Type("click UIManager.ShowNotification PopSetting");
			session.Type("click PopSettingPrefab.OnClickBtnSupport");
			session.Type("click PopSupportPrefab._context The table froze");
			session.Type("click PopSupportPrefab.OnSubmitClicked");
			session.Expect(@"^\[Notification PopError_OneBtn\] support \| 12$");

			session.Type("click PopSettingPrefab.OnClickLogOutButton");
			session.Expect(@"FB\.LogOut: signed out");
			session.Expect(@"^\[Scene\] Title");
			session.Expect(@"\[Text _loadingText\] 7%");

			// The same run logs in again, as a guest: a new account, asked for consent, and welcomed
			// to its first league (not to the Facebook account's).
			session.Type("click TitleSceneController.OnClickGuestButton");
			session.Expect(@"\[Notification PopPrivacy_Title\]");
			session.Type("wait 0.5");
			session.Type("click PopPrivacyTitlePrefab._required true");
			session.Type("click PopPrivacyTitlePrefab.OnClickOkButton");
			session.Expect(@"\[Text _loadingText\] 100%");
			session.Expect(@"^\[Scene\] Home");
			Assert.StartsWith("[Notification PopLeague_First]", session.Expect(@"^\[Notification PopLeague_\w+\]  \|"));
		}
	}

	[Fact]
	public void PrivacyWithdrawalDeletesTheAccount()
	{
		using (var session = new ClientSession())
		{
			session.GuestLogin();

			// The lobby's policy button shows the stored consent; clearing the required one offers withdrawal.
			session.Type("click UIManager.ShowNotification PopSetting");
			session.Type("click PopSettingPrefab.OnClickBtnPolicy");
			session.Expect(@"^\[Notification PopPrivacy_Lobby\] 1 \| 0");
			session.Type("click PopPrivacyLobbyPrefab._required false");
			session.Type("click PopPrivacyLobbyPrefab.OnClickWithdrawOkButton");
			session.Expect(@"ESSClient closed: withdraw");
			session.Expect(@"^\[Scene\] Title");

			// The same device now joins as a new account, which is asked for consent again.
			session.Expect(@"\[Text _loadingText\] 7%");
			session.Type("click TitleSceneController.OnClickGuestButton");
			session.Expect(@"\[Notification PopPrivacy_Title\]");
		}
	}
}
