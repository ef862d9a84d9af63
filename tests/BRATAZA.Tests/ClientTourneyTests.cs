using Xunit;

// The table's special modes from the start: a round tournament's rounds, Spin & Go's prize, the free-bet table.
[Collection("client")]
public class ClientTourneyTests
{
	[Fact]
	public void RoundTournamentPlayedToItsWinThenHomeShowsThePrize()
	{
		// Each table's deal, at Las Vegas' first round and at its final: round 1, the player 10+K, the robots 10+9 and
		// 10+7, the dealer 10+8 (the 17 is out); round 2, the player K+J, the robot K+7, the dealer K+8 (the robot is out).
		using (var session = ClientTableTests.WithShoe("10,23,36,49,13,9,7,8,26,39,52,11,20,21"))
		{
			session.GuestLogin();
			session.Type("click HomeSceneController.OnClickJoinRoundTourney 2000");
			session.Expect(@"^\[Scene\] InGame");
			for (int final = 0; final < 2; final++)
			{
				// The seats fill (robots), and the waiting screen's animation ends.
				session.Expect(@"\[Text _lblID\] Robot");
				session.Type("click PopLoading_TounamentPrefab.OnSeatBLABLABLA");
				session.Expect(@"\[Sound\] In_Round_TournamentBegin");
				// The player's bet goes in when the betting time is up; they stand on their turn, in each round.
				for (int round = 0; round < 2; round++)
				{
					session.Expect(@"\[Sound\] In_Free_MyTurn", 60);
					session.Type("click UIE_BetButton.OnClickStand");
				}
				session.Expect(@"\[Notification Pop_In_TounaResult\]", 90);
				if (final == 0)
				{
					// Round 1 won: on to the final's table, in the same scene (the popup closes as it is reset), with the
					// ticket the win gave.
					session.Expect(@"\[Text _lbl1Round_Prize\]");
					session.Type("click PopTounaResultPrefab.OnClickNew2Round");
					session.Expect(@"\[Notification Pop_In_TounaResult\] hidden");
				}
			}
			long prize = ClientSession.Number(session.Expect(@"\[Text _lbl2Round_Prize\] [\d,]+$"));
			long buyIn = ClientSession.Number(session.Expect(@"\[Text _lblRetry1Round_BuyIn\] [\d,]+$"));
			session.Type("click PopTounaResultPrefab.OnClickOK");
			session.Expect(@"^\[Scene\] Home");
			// The final's prize and four won bets of the 5,000 minimum, less one buy-in (the final took the ticket).
			session.ExpectChange("_moneyLabel", prize + 4 * 5000 - buyIn);
		}
	}

	[Fact]
	public void SpinAndGoShowsItsDrawnPrize()
	{
		using (var session = new ClientSession())
		{
			session.GuestLogin();
			session.Type("click HomeSceneController.OnClickJoinRoundTourney 100000");
			session.Expect(@"^\[Scene\] InGame");
			// The seats fill and the slot with the prize row of the tier opens.
			session.Expect(@"\[Notification Pop_In_SpinGo_Slot\]");
			session.Expect(@"\[Text firstPrize\] \S+ 10M");
			// The reel spins and the slot closes; the first round begins.
			session.Type("click PopLoading_TounamentPrefab.OnSeatBLABLABLA");
			session.Expect(@"\[Notification Pop_In_SpinGo_Slot\] hidden");
			session.Expect(@"\[Sound\] In_Round_TournamentBegin");
		}
	}

	[Fact]
	public void FreeBetTableGaugeFillsAFifthADoubleDown()
	{
		// The seat 6+5, the dealer 10+8; the double's card 10.
		using (var session = ClientTableTests.WithShoe("6,10,5,8,23"))
		{
			session.GuestLogin();
			session.Type("click HomeSceneController.OnClickJoinRoundTourney 100");
			session.Expect(@"^\[Scene\] InGame");
			session.Expect(@"\[Text m_lblGauge\] 0%");
			session.Type("click InGameSceneController.OnClickSitDown 1");
			session.Expect(@"\[Notification Pop_In_PlaceYourBet\]");
			session.Type("click UIE_BetButton.OnClickChipBtn 5");
			session.Type("click UIE_BetButton.OnClickDeal");
			session.Expect(@"In_Free_MyTurn");
			session.Type("click UIE_BetButton.OnClickDoubleDown");
			session.Expect(@"\[Text m_lblGauge\] 20%");
		}
	}
}
