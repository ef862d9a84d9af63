using Xunit;

// The table's jobs from the start against the servers' stand-in, as a person types them: join a free-bet
// table, sit, bet, deal, play the hand to its result, leave, and the lobby shows the money the table left.
[Collection("client")]
public class ClientTableTests
{
	static void LoginToHome(ClientSession session)
	{
		session.Expect(@"\[Text _loadingText\] 7%");
		session.Type("click TitleSceneController.OnClickGuestButton");
		session.Expect(@"\[Notification PopPrivacy_Title\]");
		session.Type("click PopPrivacyTitlePrefab._required");
		session.Type("click PopPrivacyTitlePrefab.OnValueChangedForRequired");
		session.Type("click PopPrivacyTitlePrefab.OnClickOkButton");
		session.Expect(@"^\[Scene\] Home");
	}

	[Fact]
	public void HandFromBetToResultThenHomeShowsTheNewMoney()
	{
		using (var session = new ClientSession())
		{
			LoginToHome(session);
			session.Type("click HomeSceneController.OnClickJoinRoundTourney 100");
			session.Expect(@"^\[Scene\] InGame");
			// Channel 100's stakes, as the bet buttons know them (shown in 1/100).
			session.Expect(@"\[Text _lblID\] 10K~1M");
			session.Type("click InGameSceneController.OnClickSitDown 1");
			session.Expect(@"\[Notification Pop_In_PlaceYourBet\]");
			session.Type("click UIE_BetButton.OnClickChipBtn 5");
			session.Expect(@"\[Text m_oMoneyText\] 10K");
			session.Type("click UIE_BetButton.OnClickDeal");

			// Two cards each to the seat, the dealer's up card (the hole card stays down).
			session.Expect(@"\[Card\] \S+ \(\d+\) Player1/");
			session.Expect(@"\[Card\] \S+ \(\d+\) m_oGameDealer/");
			session.Expect(@"\[Card\] \S+ \(\d+\) Player1/");

			// Hit on the first turn, stand on the next; a blackjack, a bust or the dealer's blackjack ends it sooner.
			const string turnOrResult = @"In_Free_MyTurn|\[Text m_oText\] (WIN|LOSE|PUSH)$";
			string line = session.Expect(turnOrResult, 30);
			if (line.Contains("MyTurn"))
			{
				session.Type("click UIE_BetButton.OnClickHit");
				session.Expect(@"\[Card\] \S+ \(\d+\) Player1/");
				line = session.Expect(turnOrResult, 30);
				if (line.Contains("MyTurn"))
				{
					session.Type("click UIE_BetButton.OnClickStand");
					line = session.Expect(turnOrResult, 30);
				}
			}
			session.Expect(@"CEndGameAni::OnALLStateEnd", 20);

			// Back home, the lobby shows the money of the login, then the money the table left.
			session.Type("click InGameSceneController.OnClickBack");
			session.Expect(@"^\[Scene\] Home");
			Assert.Equal("[Text _moneyLabel] 1,000,000", session.Expect(@"\[Text _moneyLabel\] "));
			if (!line.EndsWith("PUSH"))
				Assert.Matches(line.EndsWith("WIN") ? @"\] 1,0[1-9][0-9],[0-9]{3}$" : @"\] 99[0-9],[0-9]{3}$", session.Expect(@"\[Text _moneyLabel\] "));
		}
	}
}
