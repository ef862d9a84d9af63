using System.Linq;
using Xunit;

// The table's special modes from the start: a round tournament's rounds, Spin & Go's prize, the free-bet table.
[Collection("client")]
public class ClientTourneyTests
{
	[Fact]
	public void RoundTournamentPlayedToItsWinThenHomeShowsThePrize()
	{
		// Each table's deal, at Las Vegas' first round and at its final: round 1, the player 10+K, the robots 10+9 and
		// 10+7, the dealer A+8 (the 17 is out); round 2, the player K+J, the robot K+7, the dealer K+8 (the robot is out).
		using (var session = ClientTableTests.WithShoe("10,23,36,40,13,9,7,8,26,39,52,11,20,21"))
		{
			session.GuestLogin();
			long home = ClientSession.Number(session.Seen.Last(l => l.StartsWith("[Text _moneyLabel] ")));
			// Las Vegas in the lobby: the 300K buy-in, and the final's 1.2M prize.
			session.Type("click LobbyManager.ChangeLobby LASVEGAS");
			session.Expect(@"\[Text _round2ForRound2PrizeLabel\] 1.2M");
			session.Expect(@"\[Text _round1ForRound2ButtonPriceLabel\] 300K");
			session.Type("click LobbyRound.OnClickRound1JoinButton");
			session.Expect(@"^\[Scene\] InGame");
			for (int final = 0; final < 2; final++)
			{
				// The seats fill (robots), and the waiting screen's animation ends; the seat shows the balance less the buy-in.
				session.Expect(@"\[Text _lblID\] Robot");
				if (final == 0)
					Assert.Equal(home - 300000, ClientSession.Number(session.Seen.Last(l => l.StartsWith("[Text _lblMoney] "))));
				session.Type("click PopLoading_TounamentPrefab.OnSeatBLABLABLA");
				session.Expect(@"\[Sound\] In_Round_TournamentBegin");
				// The player's bet goes in when the betting time is up; they stand on their turn, in each round.
				for (int round = 0; round < 2; round++)
				{
					if (round == 0)
					{
						// The dealer's ace: insurance is offered for the player's own hand alone (one hand, not the robots'); it declines.
						Assert.StartsWith("[Notification Pop_In_Insuarance] ", session.Expect(@"\[Notification Pop_In_\w*Insuarance", 60));
						session.Type("wait 1");
						session.Type("click PopInsuarancePrefab.OnClickCancel");
					}
					session.Expect(@"\[Sound\] In_Free_MyTurn", 60);
					session.Type("click UIE_BetButton.OnClickStand");
				}
				session.Expect(@"\[Notification Pop_In_TounaResult\]", 90);
				if (final == 0)
				{
					// Round 1 won: its prize, then on to the final's table, in the same scene (the popup closes as it is
					// reset), with the ticket the win gave.
					session.Expect(@"\[Text _lbl1Round_Prize\] 300,000");
					session.Type("click PopTounaResultPrefab.OnClickNew2Round");
					session.Expect(@"\[Notification Pop_In_TounaResult\] hidden");
				}
			}
			// The final's result: the lobby's prize, and the lobby's buy-in for a new tournament.
			session.Expect(@"\[Text _lbl2Round_Prize\] 1,200,000");
			session.Expect(@"\[Text _lblRetry1Round_BuyIn\] 300,000");
			session.Type("click PopTounaResultPrefab.OnClickOK");
			session.Expect(@"^\[Scene\] Home");
			// Both prizes and four won bets of the 5,000 minimum, less one buy-in (the final took the ticket).
			session.ExpectChange("_moneyLabel", 1200000 + 300000 + 4 * 5000 - 300000);
		}
	}

	[Fact]
	public void RioWonTwiceFillsItsPendant()
	{
		// At each table the player wins both of Rio's rounds (the README's replayable deal), in two tournaments.
		using (var session = ClientTableTests.WithShoe("10,23,36,49,13,9,7,8,26,39,52,11,20,21"))
		{
			session.GuestLogin();
			session.Type("click HomeSceneController.OnClickJoinRoundTourney 1000");
			for (int won = 1; won <= 2; won++)
			{
				session.Expect(@"\[Text _lblID\] Robot");
				session.Type("click PopLoading_TounamentPrefab.OnSeatBLABLABLA");
				for (int round = 0; round < 2; round++)
				{
					session.Expect(@"\[Sound\] In_Free_MyTurn", 60);
					session.Type("click UIE_BetButton.OnClickStand");
				}
				// Each win counts toward Rio's first pendant (5 wins), none acquired yet.
				session.Expect(@"\[Text _pendantGaugeFillCount\] " + won + " / 5$", 90);
				Assert.DoesNotContain(session.Seen, l => l.StartsWith("[Text _acruireDesc]"));
				if (won == 1)
				{
					session.Type("click PopTounaResultPrefab.OnClickNewRound");
					session.Expect(@"\[Notification Pop_In_TounaResult\] hidden");
				}
			}
		}
	}

	[Fact]
	public void NewTournamentFromTheResultAsksForOneBuyIn()
	{
		// At each Las Vegas table the player's 10+7 loses round 1 to the dealer's 10+9 (a robot's 10+9 pushes, the
		// other's 10+K wins), so the player is out first.
		using (var session = ClientTableTests.WithShoe("10,23,36,49,7,22,13,9"))
		{
			session.GuestLogin();
			long home = ClientSession.Number(session.Seen.Last(l => l.StartsWith("[Text _moneyLabel] ")));
			session.Type("click HomeSceneController.OnClickJoinRoundTourney 2000");
			for (int played = 1; played <= 2; played++)
			{
				session.Expect(@"\[Text _lblID\] Robot");
				session.Type("click PopLoading_TounamentPrefab.OnSeatBLABLABLA");
				session.Expect(@"\[Sound\] In_Free_MyTurn", 60);
				session.Type("click UIE_BetButton.OnClickStand");
				session.Expect(@"\[Text _lblRetry1Round_BuyIn\] 300,000", 90);
				// After the second, two buy-ins and two lost bets of the 5,000 minimum leave less than two buy-ins.
				session.Type("click PopTounaResultPrefab.OnClickNewRound");
				session.Expect(@"\[Notification Pop_In_TounaResult\] hidden");
			}
			// The third table's seat takes its buy-in; no shop is offered.
			session.Expect(@"\[Text _lblID\] Robot");
			Assert.Equal(home - 3 * 300000 - 2 * 5000, ClientSession.Number(session.Seen.Last(l => l.StartsWith("[Text _lblMoney] "))));
			Assert.DoesNotContain(session.Seen, l => l.StartsWith("[Notification PopShop]"));
		}
	}

	[Fact]
	public void SpinAndGoWonWithItsDrawnTicketThenTheFinalTakesIt()
	{
		// The draw's roll 0 is the tier's ticket (BRATAZA_SPIN_ROLL, inherited by the servers as the shoe is), and the
		// deal of the round tournament above makes the player win both rounds.
		ClientSession started;
		System.Environment.SetEnvironmentVariable("BRATAZA_SPIN_ROLL", "0");
		try { started = ClientTableTests.WithShoe("10,23,36,49,13,9,7,8,26,39,52,11,20,21"); }
		finally { System.Environment.SetEnvironmentVariable("BRATAZA_SPIN_ROLL", null); }
		using (var session = started)
		{
			session.GuestLogin();
			session.Type("click HomeSceneController.OnClickJoinRoundTourney 100000");
			session.Expect(@"^\[Scene\] InGame");
			// The seats fill and the slot with the prize row of the tier opens.
			session.Expect(@"\[Notification Pop_In_SpinGo_Slot\]");
			session.Expect(@"\[Text firstPrize\] \S+ 10M");
			// The reel spins and the slot closes; the player stands in each round.
			session.Type("click PopLoading_TounamentPrefab.OnSeatBLABLABLA");
			session.Expect(@"\[Notification Pop_In_SpinGo_Slot\] hidden");
			session.Expect(@"\[Sound\] In_Round_TournamentBegin");
			for (int round = 0; round < 2; round++)
			{
				session.Expect(@"\[Sound\] In_Free_MyTurn", 60);
				session.Type("click UIE_BetButton.OnClickStand");
			}
			// Won with the drawn prize, the ticket of the tier's city.
			session.Expect(@"\[Text _lblSpinAndGo_PrizeTicket\] LASVEGAS", 90);
			session.Type("click PopTounaResultPrefab.OnClickOK");
			session.Expect(@"^\[Scene\] Home");
			// Two won bets of the 10,000 minimum (the ticket pays no money), and the ticket in the inventory.
			long home = session.ExpectChange("_moneyLabel", 2 * 10000);
			session.Type("click UIManager.ShowNotification PopInventory");
			session.Expect(@"\[Text _lblIndicatorItemCnt\] 1");
			// Las Vegas' final joins without a purchase, and its seat takes the ticket instead of the buy-in.
			session.Type("click LobbyManager.ChangeLobby LASVEGAS");
			session.Type("click LobbyRound.OnClickRound2JoinButton");
			session.Expect(@"^\[Scene\] InGame");
			session.Expect(@"\[Text _lblID\] Robot");
			Assert.Equal(home, ClientSession.Number(session.Seen.Last(l => l.StartsWith("[Text _lblMoney] "))));
		}
	}

	[Fact]
	public void FreeBetTableGaugeFillsAFifthADoubleDown()
	{
		// Each round the seat 6+5, the dealer 10+8; the double's card 10 (a deck further each round).
		string shoe = string.Join(",", Enumerable.Range(0, 6).Select(d => string.Join(",", new[] { 6, 10, 5, 8, 23 }.Select(c => c + 52 * d))));
		using (var session = ClientTableTests.WithShoe(shoe))
		{
			session.GuestLogin();
			session.Type("click HomeSceneController.OnClickJoinRoundTourney 100");
			session.Expect(@"^\[Scene\] InGame");
			session.Expect(@"\[Text m_lblGauge\] 0%");
			session.Type("click InGameSceneController.OnClickSitDown 1");
			// Five doubles fill the gauge; the sixth round is the bonus round (a double in it keeps the gauge full).
			for (int round = 1; round <= 6; round++)
			{
				session.Expect(@"\[Notification Pop_In_PlaceYourBet\]  \| ");
				session.Type("click UIE_BetButton.OnClickChipBtn 5");
				session.Type("click UIE_BetButton.OnClickDeal");
				session.Expect(@"In_Free_MyTurn");
				session.Type("click UIE_BetButton.OnClickDoubleDown");
				if (round <= 5)
					session.Expect(@"\[Text m_lblGauge\] " + round * 20 + "%");
				session.Expect(@"CEndGameAni::OnALLStateEnd");
			}
			// After the bonus round the gauge is empty: the next round starts at 0%, without the bonus stage.
			int end = session.Seen.Count;
			session.Expect(@"\[Text m_lblGauge\] 0%");
			session.Expect(@"\[Notification Pop_In_PlaceYourBet\]  \| ");
			Assert.DoesNotContain(session.Seen.Skip(end), l => l.Contains("Lobby_Gage"));
		}
	}
}
