// Stand-in for the game's servers: the round tournament and Spin & Go rules of a table on channels 1000 and up (robots fill the seats, bets in turn, rounds, elimination of the lowest stack, tie-break by card, prizes).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Telsavex.Quatano.Odin.UserManager;
using BJ = Telsavex.Quatano.Blackjack.Room;
using SR = Telsavex.Quatano.Service.Room;

namespace Servers
{
	/// <summary>
	/// A robot's connection: it takes the table's messages and answers nothing itself; the table plays it.
	/// </summary>
	public class RobotSession : GameSession
	{
		protected override string Name { get { return "ROBOT"; } }
	}

	public partial class Table
	{
		// Rounds of a tournament table, and the rounds after which the lowest stack leaves.
		public const int TourneyRounds = 2;
		public static readonly int[] EliminationRounds = { 1, 2 };
		const int RobotWaitSeconds = 3, AniOkWaitSeconds = 10;
		// The money prize's pay code; a ticket prize is paid as the city's round ticket.
		public const string MoneyPayCode = "CF3111000015";
		static readonly string[] TicketPayCodes = { "p_ticket_round_las", "p_ticket_round_syd", "p_ticket_round_mac_t", "p_ticket_round_tok" };
		// Spin & Go prizes per tier (channel / 100000): a ticket, then ten amounts, and their weights per 1000.
		static readonly long[,] SpinPrizes =
		{
			{ 150000L, 200000L, 240000L, 280000L, 300000L, 400000L, 500000L, 700000L, 2000000L, 10000000L },
			{ 1500000L, 2000000L, 2300000L, 2700000L, 3500000L, 4500000L, 6000000L, 8000000L, 17000000L, 100000000L },
			{ 15000000L, 20000000L, 23000000L, 27000000L, 34000000L, 43000000L, 55000000L, 75000000L, 150000000L, 1000000000L },
			{ 150000000L, 200000000L, 230000000L, 270000000L, 330000000L, 400000000L, 500000000L, 700000000L, 1500000000L, 10000000000L },
		};
		static readonly int[] SpinWeights = { 300, 250, 150, 100, 80, 50, 30, 20, 10, 7, 3 };
		static readonly Random random = new Random();

		bool IsTourney { get { return Channel >= 1000; } }

		/// <summary>
		/// A tournament's minimum bet, one of the client's chip sets (its key * 100): by city (Rio .. Tokyo, both rounds),
		/// and by tier for Spin & Go.
		/// </summary>
		static long TourneyMinBet(uint channel)
		{
			if (channel >= 100000)
				return 1000000L * (long)Math.Pow(10, Math.Min(3, channel / 100000 - 1));
			long[] keys = { 1000, 5000, 10000, 50000, 500000 };
			return keys[City(channel)] * 100;
		}
		bool IsSpinAndGo { get { return Channel >= 100000; } }

		// A round tournament's buy-in by city (Rio .. Tokyo, both rounds), as the lobby shows it (100K .. 100M; in
		// hundredths, as the client's money), and its prize: Rio's single round's, else the final's (1.2M .. 400M).
		static readonly long[] TourneyBuyIns = { 10000000L, 30000000L, 100000000L, 1000000000L, 10000000000L };
		static readonly long[] TourneyPrizes = { 22000000L, 120000000L, 400000000L, 4000000000L, 40000000000L };
		static int City(uint channel) { return Math.Max(0, Math.Min(4, (int)(channel / 1000) - 1)); }

		/// <summary>
		/// A round tournament channel's buy-in, listed as its deposit (the client's GetChannelBuyInMoney); Spin & Go takes none.
		/// </summary>
		public static long TourneyBuyIn(uint channel)
		{
			return channel >= 1000 && channel < 100000 ? TourneyBuyIns[City(channel)] : 0;
		}

		bool tourneyStarted, tourneyOver, robotsCalled;
		readonly HashSet<Player> robots = new HashSet<Player>();
		readonly HashSet<Player> aniOk = new HashSet<Player>();
		// The players out of the tournament, the last one out first.
		readonly List<Player> eliminated = new List<Player>();
		// The players out who still watch from the room (robots answer nothing); a round's end waits for their ready.
		IEnumerable<Player> Watching { get { return eliminated.Where(x => players.ContainsValue(x) && !x.Paused); } }
		BJ.PrizeInfo_Noti prize;
		static long nextRobot = 900000001;

		/// <summary>
		/// Runs an action under the table lock after a wait; unlike After, it keeps the table's own step timer.
		/// </summary>
		void Later(double seconds, Action action)
		{
			Timer t = null;
			t = new Timer(_ =>
			{
				lock (Store.Gate)
				{
					try { action(); }
					catch (Exception ex) { Console.WriteLine("table {0} error: {1}", Room, ex); }
				}
				t.Dispose();
			}, null, (int)(seconds * 1000), Timeout.Infinite);
		}

		// ---------------------------------------------------------------- seats

		/// <summary>
		/// Someone sat down at a tournament table: once the seats are full everyone is told, the prize is drawn for
		/// Spin & Go, and the first round starts when each player's sit-down animation is over.
		/// </summary>
		void TourneySatDown(Player p)
		{
			if (HasFreeSeat)
			{
				if (!robotsCalled && !robots.Contains(p))
				{
					robotsCalled = true;
					Later(RobotWaitSeconds, FillWithRobots);
				}
				return;
			}
			tourneyStarted = true;
			Broadcast(new BJ.SitDownAll_Noti { nRoomId = Room });
			if (IsSpinAndGo)
			{
				// BRATAZA_SPIN_ROLL (0..999) fixes the draw, for a prize one can replay (below 300: the ticket).
				string roll = Environment.GetEnvironmentVariable("BRATAZA_SPIN_ROLL");
				prize = DrawSpinPrize(Channel, string.IsNullOrEmpty(roll) ? random.Next(1000) : int.Parse(roll));
				prize.nRoomId = Room;
				Broadcast(prize);
			}
			Later(AniOkWaitSeconds, () => TourneyAniOk(null));
		}

		void FillWithRobots()
		{
			if (tourneyStarted || !Seated.Any(p => !robots.Contains(p)))
			{
				robotsCalled = false;
				return;
			}
			while (HasFreeSeat)
			{
				long uid = Interlocked.Increment(ref nextRobot);
				var s = new RobotSession { Account = new Account { Uid = uid, Name = "Robot" + uid % 1000, Money = Store.StartMoney + TourneyBuyIn(Channel) } };
				Join(s);
				robots.Add(s.Player);
				// A robot answers every step at once, so the table never waits for it.
				s.Player.Paused = true;
				SitDown(s.Player, new SR.SitDown_Req { strPlayerId = s.Player.Id, nRoomId = Room, nSeatId = 0, avatarInfo = "0" });
			}
		}

		/// <summary>
		/// A player's sit-down animation is over (null: the wait for the others is over); the first round starts.
		/// </summary>
		public void TourneyAniOk(Player p)
		{
			if (!IsTourney || !tourneyStarted || round > 0)
				return;
			if (p != null)
				aniOk.Add(p);
			if (p == null || Seated.All(x => robots.Contains(x) || aniOk.Contains(x)))
				StartRound();
		}

		/// <summary>
		/// Whether a tournament table may start a round: after the seats are full, before the result.
		/// </summary>
		bool TourneyRoundMayStart()
		{
			if (!tourneyStarted || tourneyOver)
				return false;
			// A robot's first bet waits while the client takes the last round's cards back (StartGameNoti), else robots
			// alone deal before the new round is set up and a watching player misses the cards.
			Later(RobotWaitSeconds, TourneyNextBettor);
			return true;
		}

		// ---------------------------------------------------------------- bets in turn

		/// <summary>
		/// Tournament bets go in seat order: the next player without a finished bet is told it's their turn; a robot
		/// bets the minimum at once.
		/// </summary>
		void TourneyNextBettor()
		{
			if (phase != Phase.Betting)
				return;
			var next = Seated.Where(x => !x.BetComplete).OrderBy(x => x.Seat).FirstOrDefault();
			if (next == null)
				return;
			if (!robots.Contains(next))
			{
				// The round's start already named its first bettor.
				if (Seated.Any(x => x.BetComplete))
					Broadcast(new BJ.InitBettingOrder_Noti { nBettingSeatId = next.Seat });
				return;
			}
			var ans = InitBetting(next, new BJ.InitBetting_Req { strPlayerId = next.Id, nKey = key, nBettingSeatId = next.Seat, nBettingButton = BET, llBetMoney = MinBet });
			if (ans.eResult == 0)
				Broadcast(ans);
			BetComplete(next, true);
		}

		/// <summary>
		/// A robot's move: hit below 17, else stand.
		/// </summary>
		void RobotTurn(Hand h)
		{
			if (!robots.Contains(h.Owner))
				return;
			uint k = key;
			int button = Cards.Best(h.Cards) < 17 ? HIT : STAND;
			Later(1, () => Act(h.Owner, k, h.Seat, h.Id, button));
		}

		// ---------------------------------------------------------------- special change

		// The special change (Define.EBetType.BET_SPECIALCHANGE): once a tournament, a player swaps one of a two-card hand's cards for a new one.
		public const int SPECIALCHANGE = 0x8c;
		readonly HashSet<Player> specialUsed = new HashSet<Player>();

		void TourneyButtons(Hand h, List<int> buttons)
		{
			if (IsTourney && h.Cards.Count == 2 && !h.Split && !specialUsed.Contains(h.Owner) && !robots.Contains(h.Owner))
				buttons.Add(SPECIALCHANGE);
		}

		/// <summary>
		/// The player's hand gives up the card that the request names (nChangeCardId) for a new one; the turn goes on.
		/// </summary>
		public void SpecialChange(Player p, BJ.BettingInfo_Req req)
		{
			var ans = new BJ.BettingInfo_Ans { strPlayerId = p.Id, nBettingSeatId = req.nBettingSeatId, nHandsId = req.nHandsId, strMainBettingPlayerId = p.Id, nChangeCardId = req.nChangeCardId };
			var h = phase == Phase.Turns && turn >= 0 && turn < hands.Count ? hands[turn] : null;
			int at = h == null ? -1 : h.Cards.FindIndex(c => c == req.nChangeCardId || (c - 1) % 52 == ((int)req.nChangeCardId - 1) % 52);
			if (h == null || h.Owner != p || h.Seat != req.nBettingSeatId || h.Id != req.nHandsId || req.nKey != key)
				ans.eResult = 2;
			else if (!Buttons(h).Contains(SPECIALCHANGE) || at < 0)
				ans.eResult = 3;
			if (ans.eResult != 0)
			{
				p.Session.Send(ans);
				return;
			}
			specialUsed.Add(p);
			int old = h.Cards[at];
			h.Cards.RemoveAt(at);
			h.Cards.Add(Draw());
			ans.lstResult.Add(new BJ._BettingResult { strPlayerId = p.Id, nSelectedButton = SPECIALCHANGE, llBetMoney = h.Bet });
			Broadcast(ans);
			Broadcast(new BJ.DealCardToPlayer_Noti
			{
				nSeatId = h.Seat, nHandsId = h.Id, lstHandRanking = Cards.Ranking(h.Cards, h.Split),
				nCardId = (uint)h.Cards[h.Cards.Count - 1], nChangeCardId = (uint)old, nSelectedButton = SPECIALCHANGE,
			});
			if (Cards.Best(h.Cards) >= 21)
			{
				h.Done = true;
				NextTurn();
			}
			else
				AskAction(h);
		}

		// ---------------------------------------------------------------- end of a round

		/// <summary>
		/// After a round's money is settled: players who can't pay the minimum bet are out, the lowest stack is out
		/// after an elimination round, and the last round (or one player left) ends the tournament with its result.
		/// Sent before the round's EndGame_Noti, which is marked the last when the tournament is over.
		/// </summary>
		void TourneySettled(BJ.EndGame_Noti end)
		{
			var alive = Seated.ToList();
			var broke = alive.Where(x => x.Account.Money < MinBet).ToList();
			var rest = alive.Except(broke).ToList();
			var lowest = EliminationRounds.Contains((int)round)
				? Eliminate(rest.ToDictionary(x => x.Id, x => x.NetProfit))
				: new List<string>();
			foreach (var x in broke)
				Out(x, false);
			foreach (var x in rest.Where(x => lowest.Contains(x.Id)).ToList())
				Out(x, true);
			rest = Seated.ToList();
			if (rest.Count > 1 && round < TourneyRounds)
			{
				// Robots alone are ready at once; a player out and still watching is waited for as a seated one (its ready at the
				// end of the round's show, else the round's WaitSeconds).
				if (rest.All(robots.Contains) && !Watching.Any())
					Later(3, Advance);
				return;
			}

			tourneyOver = true;
			end.bIsLastResult = true;
			var result = new BJ.RoundTournamentResult_Noti { bIsLastResult = true, bIsAbstentionWin = alive.Count == 1 && eliminated.Count == 0 };
			var order = Rank(rest.ToDictionary(x => x.Id, x => x.NetProfit), eliminated.Select(x => x.Id).ToList(), Cards.Shoe());
			foreach (var r in order)
			{
				var x = players.Values.Concat(eliminated).First(y => y.Id == r.strPlayerId);
				if (r.nRank % 10 == 1)
					Award(x, r);
				r.llTotalMoney = x.Account.Money;
				result.bIsTieBreak |= r.bIsTieUser;
				result.lstWinners.Add(r);
			}
			Broadcast(result);
		}

		/// <summary>
		/// A player leaves the tournament: off the seat (the client stands them up itself) but still watching.
		/// </summary>
		void Out(Player x, bool eliminationRound)
		{
			Broadcast(new BJ.Elimination_Noti { strPlayerId = x.Id, nRoomId = Room, nSeatId = x.Seat, bIsEliminationRound = eliminationRound, llTotalMoney = x.Account.Money });
			seats[x.Seat] = null;
			x.Seat = 0;
			eliminated.Insert(0, x);
		}

		/// <summary>
		/// The winner's prize: a first round's winner goes on to the final (channel + 2) with a ticket to it and takes the
		/// lobby's first-round prize (the buy-in), the winner of a final or of Rio's single round (1000) takes the prize, a
		/// Spin & Go winner the drawn prize (nPrizeValue, as the client reads it), or for a ticket the tier's city's ticket item.
		/// The win is counted into the winner's record (RTMWinCnt of the channel; a round tournament won is Rio's or a
		/// final's), which goes to its ESS connection before the result, as the result popup reads it.
		/// </summary>
		void Award(Player x, BJ._TournamentResult r)
		{
			var won = typeof(GameUserInfoEx).GetField("RTMWinCnt" + Channel);
			if (won != null)
				won.SetValue(x.Account.GameRecord, (int)won.GetValue(x.Account.GameRecord) + 1);
			if (IsSpinAndGo)
			{
				if (prize != null && prize.strPayCode == MoneyPayCode)
					r.llPrizeMoney = prize.nPrizeValue;
				else
					FinalTicket(x.Account, (Channel / 100000 + 1) * 1000, true).curCnt++;
			}
			else if (Channel % 1000 == 0 && Channel != 1000)
			{
				r.llTournamentChannelCode = Channel + 2;
				r.llPrizeMoney = TourneyBuyIn(Channel);
				FinalTicket(x.Account, Channel, true).curCnt++;
			}
			else
			{
				r.llTournamentChannelCode = Channel;
				r.llPrizeMoney = TourneyPrizes[City(Channel)];
				x.Account.GameRecord.roundTMWinCount++;
			}
			x.Account.Money += r.llPrizeMoney;
			EssSession.SendRecord(x.Account);
		}

		/// <summary>
		/// The buy-in a seat takes: a final's seat takes a held ticket of its city instead.
		/// </summary>
		long SeatBuyIn(Player p)
		{
			var ticket = Channel % 1000 == 2 ? FinalTicket(p.Account, Channel - 2, false) : null;
			if (ticket == null || ticket.curCnt == 0)
				return TourneyBuyIn(Channel);
			ticket.curCnt--;
			return 0;
		}

		/// <summary>
		/// A two-round city's final ticket (first rounds 2000 .. 5000), an item of the inventory answer named like the
		/// city's round ticket (the lobby counts it by the city in its id); null for other channels, or when not held
		/// and not to be made.
		/// </summary>
		static ItemInfo FinalTicket(Account a, uint round1, bool make)
		{
			if (round1 < 2000 || round1 > 5000)
				return null;
			string id = TicketPayCodes[round1 / 1000 - 2];
			var items = Shop.Of(a).Items;
			var ticket = items.Find(i => i.itemId == id);
			if (ticket == null && make)
				items.Add(ticket = new ItemInfo { itemUniqueNo = round1, itemId = id, type = "ticket", payCode = id });
			return ticket;
		}

		// ---------------------------------------------------------------- rules

		/// <summary>
		/// The players out after an elimination round: the one lowest stack; none when the lowest is shared (the tied
		/// players all go on) or only one is left.
		/// </summary>
		public static List<string> Eliminate(Dictionary<string, long> stacks)
		{
			if (stacks.Count < 2)
				return new List<string>();
			long low = stacks.Values.Min();
			var lows = stacks.Where(kv => kv.Value == low).Select(kv => kv.Key).ToList();
			return lows.Count == 1 ? lows : new List<string>();
		}

		/// <summary>
		/// The final ranking: players still in by stack, then the eliminated (last out first). Players in with the same
		/// stack draw a card each from the shoe (higher card, ace high, then suit, ranks first); their rank is
		/// card * 10 + place, as the tie-break popup reads it.
		/// </summary>
		public static List<BJ._TournamentResult> Rank(Dictionary<string, long> stacks, List<string> eliminated, List<int> shoe)
		{
			var list = new List<BJ._TournamentResult>();
			int place = 1;
			foreach (var group in stacks.GroupBy(kv => kv.Value).OrderByDescending(g => g.Key))
			{
				var ids = group.Select(kv => kv.Key).ToList();
				if (ids.Count == 1)
				{
					list.Add(new BJ._TournamentResult { strPlayerId = ids[0], nRank = place++ });
					continue;
				}
				var drawn = new Dictionary<string, int>();
				foreach (var id in ids)
				{
					int c = shoe.Select(x => (x - 1) % 52 + 1).First(x => !drawn.ContainsValue(x));
					shoe.RemoveAt(shoe.FindIndex(x => (x - 1) % 52 + 1 == c));
					drawn[id] = c;
				}
				foreach (var kv in drawn.OrderByDescending(kv => CardOrder(kv.Value)))
					list.Add(new BJ._TournamentResult { strPlayerId = kv.Key, bIsTieUser = true, nRank = kv.Value * 10 + place++ });
			}
			foreach (var id in eliminated)
				list.Add(new BJ._TournamentResult { strPlayerId = id, nRank = place++ });
			return list;
		}

		static int CardOrder(int card)
		{
			int n = Cards.Number(card);
			return (n == 1 ? 14 : n) * 4 + Cards.Suit(card);
		}

		/// <summary>
		/// Spin & Go's prize for a roll of 0..999: the tier's round ticket or one of its ten amounts (in hundredths),
		/// the bigger the rarer.
		/// </summary>
		public static BJ.PrizeInfo_Noti DrawSpinPrize(uint channel, int roll)
		{
			int tier = Math.Max(0, Math.Min(3, (int)(channel / 100000) - 1));
			int i = 0;
			for (int sum = SpinWeights[0]; i < SpinWeights.Length - 1 && roll >= sum; sum += SpinWeights[++i]) { }
			if (i == 0)
				return new BJ.PrizeInfo_Noti { strPayCode = TicketPayCodes[tier], nPrizeValue = 0 };
			return new BJ.PrizeInfo_Noti { strPayCode = MoneyPayCode, nPrizeValue = SpinPrizes[tier, i - 1] * 100 };
		}
	}
}
