using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// The table's jobs from the start against the servers' stand-in, as a person types them: join a free-bet
// table, sit, bet, deal, play the hand to its result, leave, and the lobby shows the money the table left
// (the profile, the hands counted).
[Collection("client")]
public class ClientTableTests
{
	internal static ClientSession WithShoe(string cards)
	{
		// The stand-in's shoe starts with these card ids (inherited by the servers' process).
		System.Environment.SetEnvironmentVariable("BRATAZA_SHOE", cards);
		try { return new ClientSession(); }
		finally { System.Environment.SetEnvironmentVariable("BRATAZA_SHOE", null); }
	}

	[Fact]
	public void HandFromBetToResultThenHomeShowsTheNewMoney()
	{
		// 10♠ (seat), 6♠ (dealer), 2♠ (seat), A♠ (dealer's hole card), 7♠ (the hit).
		using (var session = WithShoe("10,6,2,1,7"))
		{
			session.GuestLogin();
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
			session.Expect(@"\[Card\] 10♠ \(10\) Player1/");
			session.Expect(@"\[Card\] 6♠ \(6\) m_oGameDealer/");
			session.Expect(@"\[Card\] 2♠ \(2\) Player1/");
			session.Expect(@"\[Text m_oText\] 12$");

			// Hit to 19, stand; the dealer turns A♠ and stands on a soft 17, whose total the result shows (not 0).
			session.Expect(@"In_Free_MyTurn");
			session.Type("click UIE_BetButton.OnClickHit");
			session.Expect(@"\[Card\] 7♠ \(7\) Player1/");
			session.Expect(@"In_Free_MyTurn");
			session.Type("click UIE_BetButton.OnClickStand");
			session.Expect(@"\[Card\] A♠ \(1\) m_oGameDealer/");
			session.Expect(@"\[Text m_oText\] 17$");
			Assert.Equal("[Text m_oText] WIN", session.Expect(@"^\[Text m_oText\] "));
			session.Expect(@"CEndGameAni::OnALLStateEnd");

			// Back home, the lobby shows the money the table left: the 1,000,000 bet won (10,000 shown); the seat
			// showed the same after the round (buy-in + total), not twice it.
			session.Type("wait 2");
			session.Type("click InGameSceneController.OnClickBack");
			session.Expect(@"^\[Scene\] Home");
			long home = session.ExpectChange("_moneyLabel", 10000);
			var seat = session.Seen.TakeWhile(l => !l.Contains("> click InGameSceneController.OnClickBack")).Last(l => Regex.IsMatch(l, @"^\[Text _lblMoney\] [\d,]+$"));
			Assert.Equal(home, ClientSession.Number(seat));
			// The league popup's ranking, from the leaderboard: the only account of the league is first.
			session.Expect(@"\[Text Text_Last_League_Rank\] 1st");
		}
	}

	[Fact]
	public void InsuranceOfferedAndTakenThenDoubleDownAndSplitWin()
	{
		// 10♠ (seat), A♠ (dealer), 6♥ (seat), 7♣ (dealer's hole card), 5◇ (the double's card);
		// then 8♠ (seat), 9♠ (dealer), 8◇ (seat), 7♠ (hole card), 2♠ and 3♠ (the split hands), 10♣ (the dealer's bust).
		ClientSession session = WithShoe("10,1,32,46,18,8,9,21,7,2,3,49");
		using (session)
		{
			session.GuestLogin();
			session.Type("click HomeSceneController.OnClickJoinRoundTourney 100");
			session.Expect(@"^\[Scene\] InGame");
			session.Type("click InGameSceneController.OnClickSitDown 1");
			session.Expect(@"\[Notification Pop_In_PlaceYourBet\]");
			session.Type("click UIE_BetButton.OnClickChipBtn 5");
			session.Type("click UIE_BetButton.OnClickDeal");
			session.Expect(@"\[Card\] A♠ \(1\) m_oGameDealer/");
			session.Expect(@"\[Text m_oText\] 16$");

			// The dealer shows an ace: the insurance popup; taking it puts half the bet (5K shown) on the table.
			session.Expect(@"\[Notification Pop_In_Insuarance\] ");
			session.Type("wait 1");    // the popup starts (reads the offer) on the next frame
			session.Type("click PopInsuarancePrefab.OnClickOK");
			session.Expect(@"\[Text m_oMoneyText\] 5K");
			session.Expect(@"In_Free_MyTurn");

			// Double down on 16: one card (5◇ makes 21), the stake doubled (20K shown), the dealer stands on 18.
			session.Type("click UIE_BetButton.OnClickDoubleDown");
			session.Expect(@"\[Text m_oMoneyText\] 20K");
			session.Expect(@"\[Card\] 5◇ \(18\) Player1/");
			session.Expect(@"\[Card\] 7♣ \(46\) m_oGameDealer/");
			session.Expect(@"\[Text m_oText\] WIN$");
			session.Expect(@"CEndGameAni::OnALLStateEnd");

			// A pair of eights split into two hands of one bet each, a card to each; both stand and the dealer busts.
			session.Expect(@"\[Notification Pop_In_PlaceYourBet\]  \| ");
			session.Type("click UIE_BetButton.OnClickChipBtn 5");
			session.Type("click UIE_BetButton.OnClickDeal");
			session.Expect(@"\[Card\] 8◇ \(21\) Player1/m_vPlayerHands1/");
			session.Expect(@"In_Free_MyTurn");
			session.Type("click UIE_BetButton.OnClickSplit");
			session.Expect(@"\[Card\] 8◇ \(21\) Player1/m_vPlayerHands2/");
			session.Expect(@"\[Card\] 2♠ \(2\) Player1/m_vPlayerHands1/");
			session.Expect(@"\[Card\] 3♠ \(3\) Player1/m_vPlayerHands2/");
			session.Expect(@"In_Free_MyTurn");
			session.Type("click UIE_BetButton.OnClickStand");
			session.Expect(@"In_Free_MyTurn");
			session.Type("click UIE_BetButton.OnClickStand");
			session.Expect(@"\[Card\] 10♣ \(49\) m_oGameDealer/");
			session.Expect(@"CEndGameAni::OnALLStateEnd");

			// Today's mission (as the table's strip names it) counted from the two rounds: two wins, a double down, a
			// split, a dealer bust; the strip shows the progress at each round's end.
			var progress = new Dictionary<string, string> { { "winCnt3", "(2 / 3)" }, { "dDown1", "(1 / 1)" }, { "split1", "(1 / 1)" }, { "dBust2", "(1 / 2)" } };
			string today = Regex.Match(session.Seen.Last(l => l.StartsWith("[Text _notificationMesssage] MISSION_")), @"MISSION_(\w+)").Groups[1].Value;
			Assert.Contains(session.Seen, l => l.StartsWith("[Notification PopBottom] ") && l.EndsWith("MISSION_" + today + " " + progress[today]));

			// +2,000,000 for the doubled win, -500,000 for the lost insurance, +2,000,000 for the split hands:
			// 35,000 more shown in the lobby.
			session.Type("click InGameSceneController.OnClickBack");
			session.Expect(@"^\[Scene\] Home");
			session.ExpectChange("_moneyLabel", 35000);

			// The profile counts the three hands won in a row, the doubled one and the two split ones, and the most money held.
			session.Type("click AvatarManager.ShowPopup_Profile 10000001 0 true");
			session.Expect(@"\[Text _lblTotalHandsWon\] 3$");
			session.Expect(@"\[Text _lblLongestWinningStreak\] 3$");
			session.Expect(@"\[Text _lblDoubleDownWon\] 1$");
			session.Expect(@"\[Text _lblSplitWon\] 2$");
			session.Expect(@"\[Text _lblMaxChips\] 1\.\d+M$");
		}
	}
}
