using Xunit;

// The client's jobs run from the start against the servers' stand-in, as a person types them.
[Collection("client")]
public class ClientJobTests
{
	[Fact]
	public void GuestLoginReachesTheHomeScene()
	{
		using (var session = new ClientSession())
		{
			session.Expect(@"\[Text _loadingText\] 7%");
			session.Type("click TitleSceneController.OnClickGuestButton");
			session.Expect(@"\[Notification PopPrivacy_Title\]");
			session.Type("click PopPrivacyTitlePrefab._required");
			session.Type("click PopPrivacyTitlePrefab.OnValueChangedForRequired");
			session.Type("click PopPrivacyTitlePrefab.OnClickOkButton");
			session.Expect(@"^\[Scene\] Home");
			session.Expect(@"\[Text _moneyLabel\] [0-9,]+");
		}
	}
}
