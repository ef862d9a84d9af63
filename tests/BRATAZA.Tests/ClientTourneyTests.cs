using Xunit;

// The table's special modes from the start: a round tournament's rounds, Spin & Go's prize, the free-bet table.
[Collection("client")]
public class ClientTourneyTests
{
	[Fact]
	public void RoundTournamentSeatsItsPlayersAndPlaysRounds()
	{
		using (var session = new ClientSession())
		{
			session.GuestLogin();
			session.Type("click HomeSceneController.OnClickJoinRoundTourney 1000");
			session.Expect(@"^\[Scene\] InGame");
			// The seats fill (robots), and the waiting screen's animation ends.
			session.Expect(@"\[Text _lblID\] Robot");
			session.Type("click PopLoading_TounamentPrefab.OnSeatBLABLABLA");
			session.Expect(@"\[Sound\] In_Round_TournamentBegin");
			// The player's bet goes in when the betting time is up; they stand on their turn; the round ends.
			session.Expect(@"\[Sound\] In_Free_MyTurn", 60);
			session.Type("click UIE_BetButton.OnClickStand");
			session.Expect(@"\[Queue\] CEndGameAni::OnALLStateEnd", 90);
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
		}
	}

	[Fact]
	public void FreeBetTableJoinsWithItsBonusGauge()
	{
		using (var session = new ClientSession())
		{
			session.GuestLogin();
			session.Type("click HomeSceneController.OnClickJoinRoundTourney 100");
			session.Expect(@"^\[Scene\] InGame");
			session.Expect(@"\[Text m_lblGauge\] 0%");
		}
	}
}
