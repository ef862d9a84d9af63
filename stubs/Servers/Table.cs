// Stand-in for the game's servers: one blackjack table (3 seats, 6-deck shoe, dealer stands on 17, blackjack 3:2, double, split, surrender, insurance 2:1).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BJ = Telsavex.Quatano.Blackjack.Room;
using SR = Telsavex.Quatano.Service.Room;
using FR = Telsavex.Quatano.FBCommon.Room;
using PR = Telsavex.Quatano.Poker.Room;

namespace Servers
{
	public class Player
	{
		public GameSession Session;
		public Account Account;
		public string Id;
		public uint Seat;
		public uint Ready;
		public bool BetComplete;
		public uint Games;
		public uint Wins;
		public long NetProfit;
		public bool Paused;
	}

	public class Hand
	{
		public uint Seat;
		public uint Id;
		public Player Owner;
		public List<int> Cards = new List<int>();
		public long Bet;
		public long Pair;
		public long PairWin;
		public long Insurance;
		public long More;
		public bool Split;
		public bool Done;
		public bool Surrendered;
		public bool EvenMoney;
		public bool InsuranceAnswered;
	}

	public partial class Table
	{
		// Blackjack bet codes (Define.EBetType).
		public const int NOBET = 0x83, BET = 0x84, INSURANCE = 0x85, EVENMONEY = 0x86, SURRENDER = 0x87, HIT = 0x88, STAND = 0x89, DOUBLEDOWN = 0x8a, SPLIT = 0x8b;
		// Ready states (Define.EReadyState).
		public const int READY_INITBETTING = 2, READY_ENDGAME = 4, READY_SHUFFLE = 14, READY_PAIRBETRESULT = 0x15;
		public const int Seats = 3;
		const int MaxHands = 4;
		const int WaitSeconds = 20;

		enum Phase { Waiting, Betting, PairResult, Insurance, Turns, Result }

		public readonly uint Channel;
		public readonly long TableId;
		public readonly uint Room;
		public readonly string GameId;
		public readonly long MinBet, MaxBet, MinPair, MaxPair;

		readonly Dictionary<string, Player> players = new Dictionary<string, Player>();
		readonly Player[] seats = new Player[Seats + 1];
		List<int> shoe = Cards.Shoe();
		int used;
		Phase phase = Phase.Waiting;
		uint key;
		uint round;
		readonly List<Hand> hands = new List<Hand>();
		int turn = -1;
		readonly List<int> dealer = new List<int>();
		Timer timer;
		int timerGen;

		public Table(uint channel, long tableId, uint room, string gameId)
		{
			Channel = channel;
			TableId = tableId;
			Room = room;
			GameId = gameId;
			// Stakes grow with the channel code: 100 → 1,000 .. 100,000.
			MinBet = Math.Max(100, channel % 1000 == 0 && channel >= 1000 ? channel : channel * 10);
			// The free-bet channels 100..600 take the minimums the client's chip sets know (UIE_BetButton.Init: minimum/100 is the key).
			if (channel >= 100 && channel <= 600 && channel % 100 == 0)
				MinBet = FreeBetMinimums[channel / 100 - 1];
			if (IsTourney)
				MinBet = TourneyMinBet(channel);
			MaxBet = MinBet * 100;
			MinPair = MinBet / 10;
			MaxPair = MinBet * 10;
			if (IsTourney)
			{
				MinBet = TourneyMinBet(channel);
				MaxBet = MinBet * 100;
				MinPair = MinBet / 10;
				MaxPair = MinBet * 10;
			}
		}

		const uint HiddenCard = 1;
		static readonly long[] FreeBetMinimums = { 1000000, 2500000, 10000000, 50000000, 250000000, 1000000000 };

		public int Count { get { return players.Count; } }
		public bool HasFreeSeat { get { return FreeSeat() != 0 && !tourneyStarted; } }

		uint FreeSeat()
		{
			for (uint s = 1; s <= Seats; s++)
				if (seats[s] == null)
					return s;
			return 0;
		}

		IEnumerable<Player> Seated { get { return players.Values.Where(p => p.Seat != 0); } }

		void Broadcast(Telsavex.Quatano.IDarMsg msg)
		{
			foreach (var p in players.Values.ToList())
				p.Session.Send(msg);
		}

		// ---------------------------------------------------------------- room

		public void Join(GameSession s)
		{
			var p = new Player { Session = s, Account = s.Account, Id = s.Account.Uid.ToString() };
			var joined = new FR.JoinedPlayerInfo_Noti
			{
				strPlayerId = p.Id, strNickname = p.Account.Name, llTotalMoney = p.Account.Money, llPlayingMoney = p.Account.Money,
				strName = p.Account.Name, strFBId = p.Account.Fbid, nLevelId = (uint)p.Account.Level, nAccountSite = p.Account.AccountSite,
				nUserTableCount = 1, nStarLevel = 0,
			};
			Broadcast(joined);
			players[p.Id] = p;
			s.Player = p;
			s.Table = this;
		}

		public void SendRoomInfo(GameSession s)
		{
			s.Send(RoomInfo());
		}

		public BJ.RoomInfo_Noti RoomInfo()
		{
			var r = new BJ.RoomInfo_Noti();
			r.clRoomInfo = new SR._RoomInfo
			{
				nRoomId = Room, strRoomTitle = "Table " + TableId, strRoomHost = "", bIsLockRoom = false,
				nMaxPlayerCount = Seats, nMaxViewerCount = 20,
				nPlayState = phase == Phase.Waiting ? 0 : phase == Phase.Result ? 2 : 1,
				nCurPlayerSeatId = turn >= 0 && turn < hands.Count ? hands[turn].Seat : 0,
			};
			foreach (var p in players.Values)
			{
				r.lstGamePlayerInfo.Add(GamePlayer(p));
				r.lstFBCommonPlayerInfo.Add(new FR._GamePlayerInfo
				{
					strPlayerId = p.Id, strName = p.Account.Name, strFBId = p.Account.Fbid, strAvatarInfo = "0", RTMWinCnt = 0, nLeagueInfo = 0,
					nLevelId = (uint)p.Account.Level, nAccountSite = p.Account.AccountSite, nPing = 0, llNetProfitInRoom = p.NetProfit,
					nGameCountInRoom = p.Games, nWinCountInRoom = p.Wins, bInitBettingCompleted = p.BetComplete, nUserTableCount = 1, nStarLevel = 0,
				});
				r.lstPokerGamePlayerInfo.Add(new PR._GamePlayerInfo { strPlayerId = p.Id, llTotalBetMoney = hands.Where(h => h.Owner == p).Sum(h => h.Bet) });
			}
			r.clBlackjackRoomInfo = new BJ._RoomInfo
			{
				llMaxBetMoney = MaxBet, llMinBetMoney = MinBet, llMaxPairBetMoney = MaxPair, llMinPairBetMoney = MinPair,
				nUsedCardCount = (uint)used, bIsPresentDummyCard = false,
				nCurSeatId = turn >= 0 && turn < hands.Count ? hands[turn].Seat : 0,
				nCurHandsId = turn >= 0 && turn < hands.Count ? hands[turn].Id : 0,
			};
			foreach (var h in hands)
			{
				var hi = new BJ._HandsInfo { nSeatId = h.Seat, nHandsId = h.Id, lstCards = new List<int>(h.Cards), lstHandRanking = h.Cards.Count > 0 ? Cards.Ranking(h.Cards, h.Split) : new List<int>() };
				hi.lstBettingPlayerInfo.Add(new BJ._BettingPlayerInfo { strPlayerId = h.Owner.Id, avatarInfo = "0", llInitBetMoney = h.Bet, llPairBetMoney = h.Pair, llInsuranceBetMoney = h.Insurance });
				r.lstBlackjackHandsInfo.Add(hi);
			}
			// The hole card stays hidden until the dealer's turn.
			var shown = phase == Phase.Result ? dealer : dealer.Take(1).ToList();
			r.lstDealerCards = new List<int>(shown);
			r.lstDealerHandRanking = shown.Count > 0 ? Cards.Ranking(shown, false, true) : new List<int>();
			return r;
		}

		SR._GamePlayerInfo GamePlayer(Player p)
		{
			return new SR._GamePlayerInfo
			{
				nSeatId = p.Seat, nGameCount = p.Games, strPlayerId = p.Id, strNickname = p.Account.Name,
				bIsAlive = p.Seat != 0, bIsPlayer = p.Seat != 0, llTotalMoney = p.Account.Money, llPlayingMoney = p.Account.Money, nBettingGauge = (uint)Gauge(p),
			};
		}

		public int SitDown(Player p, SR.SitDown_Req req)
		{
			uint seat = req.nSeatId == 0 ? FreeSeat() : req.nSeatId;
			if (p.Seat != 0)
				return 2;
			if (seat < 1 || seat > Seats || seats[seat] != null)
				return 404;
			if (p.Account.Money < MinBet)
				return 3;
			seats[seat] = p;
			p.Seat = seat;
			// A round tournament's buy-in is taken as the seat is, so that the seat shows the balance after it.
			p.Account.Money -= SeatBuyIn(p);
			Broadcast(new SR.SitDown_Ans
			{
				eResult = 0, strPlayerId = p.Id, nRoomId = Room, nSeatId = seat, llBuyinMoney = p.Account.Money,
				avatarInfo = string.IsNullOrEmpty(req.avatarInfo) ? "0" : req.avatarInfo, RTMWinCnt = req.RTMWinCnt, nLeagueInfo = req.nLeagueInfo, nPing = req.nPing,
			});
			if (IsTourney)
				TourneySatDown(p);
			else if (phase == Phase.Waiting)
				StartRound();
			return 0;
		}

		public void StandUp(Player p)
		{
			if (p.Seat == 0)
				return;
			uint seat = p.Seat;
			// Bets left on the table are lost.
			foreach (var h in hands.Where(h => h.Owner == p && !h.Done).ToList())
			{
				h.Done = true;
				h.Surrendered = false;
			}
			seats[seat] = null;
			p.Seat = 0;
			Broadcast(new SR.StandUp_Ans { eResult = 0, strPlayerId = p.Id, nRoomId = Room, nSeatId = seat });
			Advance();
		}

		public void Exit(Player p)
		{
			StandUp(p);
			Broadcast(new SR.ExitRoom_Ans { eResult = 0, strPlayerId = p.Id, nRoomId = Room });
			players.Remove(p.Id);
			p.Session.Table = null;
			p.Session.Player = null;
			if (!Seated.Any())
				Reset();
		}

		public void Chat(Player p, string msg)
		{
			Broadcast(new SR.ChatMsg_Ans { eResult = 0, strPlayerId = p.Id, strMsg = msg ?? "" });
		}

		void Reset()
		{
			phase = Phase.Waiting;
			hands.Clear();
			dealer.Clear();
			turn = -1;
			timerGen++;
		}

		// ---------------------------------------------------------------- timing

		/// <summary>
		/// Moves on after a wait when some player doesn't answer; a newer wait cancels an older one.
		/// </summary>
		void After(int seconds, Action action)
		{
			int gen = ++timerGen;
			if (timer != null)
				timer.Dispose();
			timer = new Timer(_ =>
			{
				lock (Store.Gate)
				{
					if (gen == timerGen)
						action();
				}
			}, null, seconds * 1000, Timeout.Infinite);
		}

		int Draw()
		{
			if (shoe.Count == 0)
			{
				shoe = Cards.Shoe();
				used = 0;
			}
			int c = shoe[0];
			shoe.RemoveAt(0);
			used++;
			return c;
		}

		// ---------------------------------------------------------------- betting

		void StartRound()
		{
			if (IsTourney && !TourneyRoundMayStart())
				return;
			Reset();
			if (!Seated.Any())
				return;
			// A shoe three quarters used is reshuffled between rounds.
			if (used > Cards.Decks * 52 * 3 / 4)
			{
				shoe = Cards.Shoe();
				used = 0;
			}
			phase = Phase.Betting;
			round++;
			key++;
			foreach (var p in players.Values)
			{
				p.Ready = 0;
				p.BetComplete = false;
			}
			var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			var start = new BJ.StartGame_Noti { nKey = key, nFirstTurnSeatId = Seated.Min(p => p.Seat), tCurTime = now, tStartGameTime = now, nUsedCardCount = (uint)used, nCurRoundNumber = round };
			foreach (var p in Seated)
				start.lstGamePlayerInfo.Add(GamePlayer(p));
			Broadcast(start);
			Broadcast(new BJ.InitBettingOrder_Noti { nBettingSeatId = start.nFirstTurnSeatId });
			foreach (var p in Seated.Where(p => p.Account.Money < MinBet))
				p.Session.Send(new FR.NotEnoughDeposit_Noti { llCurDeposit = p.Account.Money });
			After(WaitSeconds, Deal);
		}

		long Committed(Player p)
		{
			return hands.Where(h => h.Owner == p).Sum(h => h.Bet + h.Pair + h.Insurance + h.More);
		}

		public BJ.InitBetting_Ans InitBetting(Player p, BJ.InitBetting_Req req)
		{
			uint seat = req.nBettingSeatId;
			var hand = hands.FirstOrDefault(h => h.Seat == seat);
			// A negative amount (the bet buttons' clear) takes the bet back, down to 0.
			long bet = Math.Max(req.llBetMoney, hand != null ? -hand.Bet : 0), pair = Math.Max(req.llPairBetMoney, hand != null ? -hand.Pair : 0);
			var ans = new BJ.InitBetting_Ans { strPlayerId = p.Id, nBettingSeatId = req.nBettingSeatId, nBettingButton = req.nBettingButton, llBetMoney = bet, llPairBetMoney = pair };
			if (phase != Phase.Betting || p.Seat == 0 || p.BetComplete)
				ans.eResult = 1;
			else if (seat < 1 || seat > Seats || (seats[seat] != null && seats[seat] != p) || (hand != null && hand.Owner != p))
				ans.eResult = 2;
			else if (Committed(p) + bet + pair > p.Account.Money)
				ans.eResult = 3;
			else if ((hand != null ? hand.Bet : 0) + bet > MaxBet || (hand != null ? hand.Pair : 0) + pair > MaxPair)
				ans.eResult = 4;
			if (ans.eResult != 0)
				return ans;
			if (hand == null)
			{
				hand = new Hand { Seat = seat, Id = 1, Owner = p };
				hands.Add(hand);
			}
			hand.Bet += bet;
			hand.Pair += pair;
			ans.llTotalBetMoney = hand.Bet;
			ans.llTotalPairBetMoney = hand.Pair;
			return ans;
		}

		public void BetComplete(Player p, bool ready)
		{
			if (phase != Phase.Betting || p.Seat == 0)
				return;
			p.BetComplete = ready;
			Broadcast(new FR.InitBettingComplete_Ans { eResult = 0, strPlayerId = p.Id, bReadyState = ready });
			if (IsTourney && ready)
				TourneyNextBettor();
			if (Seated.All(x => x.BetComplete))
				Deal();
		}

		public void Ready(Player p, int state)
		{
			p.Ready = (uint)state;
			if (state == READY_INITBETTING)
				BetComplete(p, true);
			else
				Advance();
		}

		bool AllReady(int state)
		{
			return Seated.All(x => x.Ready == state || x.Paused);
		}

		/// <summary>
		/// Moves the round on when everyone seated has answered the current step.
		/// </summary>
		void Advance()
		{
			switch (phase)
			{
				case Phase.Betting:
					if (!Seated.Any())
						Reset();
					else if (Seated.All(x => x.BetComplete))
						Deal();
					break;
				case Phase.PairResult:
					if (AllReady(READY_PAIRBETRESULT))
						AfterPairResult();
					break;
				case Phase.Insurance:
					if (hands.Where(h => !h.Done).All(h => h.InsuranceAnswered))
						AfterInsurance();
					break;
				case Phase.Turns:
					if (turn >= 0 && turn < hands.Count && hands[turn].Done)
						NextTurn();
					break;
				case Phase.Result:
					if (AllReady(READY_ENDGAME) && Watching.All(x => x.Ready == READY_ENDGAME))
						StartRound();
					break;
			}
		}

		// ---------------------------------------------------------------- dealing

		void Deal()
		{
			if (phase != Phase.Betting)
				return;
			// A hand needs the table's minimum main bet; the rest is taken back.
			hands.RemoveAll(h => h.Bet < MinBet || h.Owner.Seat == 0);
			if (hands.Count == 0)
			{
				// Nobody bet: a new betting round.
				StartRound();
				return;
			}
			hands.Sort((a, b) => a.Seat.CompareTo(b.Seat));
			var result = new BJ.InitBettingResult_Noti();
			foreach (var h in hands)
				result.lstResult.Add(new BJ._InitBettingResult { strPlayerId = h.Owner.Id, nBettingSeatId = h.Seat, llBetMoney = h.Bet, llPairBetMoney = h.Pair });
			Broadcast(result);

			for (int i = 0; i < 2; i++)
			{
				foreach (var h in hands)
					h.Cards.Add(Draw());
				dealer.Add(Draw());
			}
			var deal = new BJ.DealCard_Noti();
			foreach (var h in hands)
				deal.lstCardsInfo.Add(new BJ._CardsInfo { nSeatId = h.Seat, nHandsId = h.Id, lstHandRanking = Cards.Ranking(h.Cards, false), lstCardId = h.Cards.Select(c => (uint)c).ToList() });
			// The hole card goes as 0 (hidden) and a stand-in card dealt face down, as CDealCardAni reads it;
			// OpenDealerCard_Noti tells the real one.
			deal.lstDealerCardId.Add((uint)dealer[0]);
			deal.lstDealerCardId.Add(0);
			deal.lstDealerCardId.Add(HiddenCard);
			deal.lstDealerHandRanking = Cards.Ranking(dealer.Take(1).ToList(), false);
			Broadcast(deal);

			// Pair bets are paid at once: same suit 25:1, same colour 12:1, other pair 6:1.
			var pairs = new BJ.PairBetResult_Noti();
			foreach (var h in hands)
			{
				if (h.Pair > 0)
				{
					int a = h.Cards[0], b = h.Cards[1];
					int evt = 0;
					long win = -h.Pair;
					if (Cards.Number(a) == Cards.Number(b))
					{
						if (Cards.Suit(a) == Cards.Suit(b)) { win = h.Pair * 25; evt = 101; }
						else if (Cards.Red(a) == Cards.Red(b)) { win = h.Pair * 12; evt = 102; }
						else win = h.Pair * 6;
					}
					h.PairWin = win;
					pairs.lstPairBetResult.Add(new BJ._IntermediateResult { strPlayerId = h.Owner.Id, nBettingSeatId = h.Seat, llChangedMoney = win, nTypeMegaTMEvent = evt });
				}
				if (Cards.Blackjack(h.Cards, false))
				{
					int evt = Cards.Suit(h.Cards[0]) == Cards.Suit(h.Cards[1]) ? 111 : Cards.Red(h.Cards[0]) == Cards.Red(h.Cards[1]) ? 115 : 0;
					pairs.lstBlackjackResult.Add(new BJ._IntermediateResult { strPlayerId = h.Owner.Id, nBettingSeatId = h.Seat, llChangedMoney = h.Bet * 3 / 2, nTypeMegaTMEvent = evt });
				}
			}
			phase = Phase.PairResult;
			foreach (var p in players.Values)
				p.Ready = 0;
			Broadcast(pairs);
			// When every seat holds a blackjack the client sends no ready for the pair result (CPairResultAni.SendIamReady).
			if (pairs.lstBlackjackResult.Count >= Seated.Count())
				AfterPairResult();
			else
				After(WaitSeconds, AfterPairResult);
		}

		void AfterPairResult()
		{
			if (phase != Phase.PairResult)
				return;
			if (Cards.Number(dealer[0]) == 1)
			{
				// Dealer shows an ace: insurance, or even money for a blackjack.
				phase = Phase.Insurance;
				key++;
				// A robot declines at once; each player is offered its own hands only (an offer names no owner), a player with none gets nothing.
				foreach (var h in hands.Where(x => robots.Contains(x.Owner)))
					h.InsuranceAnswered = true;
				foreach (var p in players.Values.ToList())
				{
					var noti = new BJ.SelectInsurance_Noti();
					foreach (var h in hands.Where(x => x.Owner == p && !x.InsuranceAnswered))
					{
						var buttons = new List<int> { Cards.Blackjack(h.Cards, false) ? EVENMONEY : INSURANCE, NOBET };
						noti.lstInsuranceInfo.Add(new BJ._InsuranceInfo { nKey = key, nBettingSeatId = h.Seat, lstEnableButtons = buttons });
					}
					if (noti.lstInsuranceInfo.Count > 0)
						p.Session.Send(noti);
				}
				After(WaitSeconds, AfterInsurance);
				// With no offer left to answer (robots alone), the round goes on at once.
				Advance();
				return;
			}
			AfterInsurance();
		}

		public BJ.SelectInsurance_Ans Insurance(Player p, BJ.SelectInsurance_Req req)
		{
			var h = hands.FirstOrDefault(x => x.Seat == req.nBettingSeatId && x.Id == 1);
			var ans = new BJ.SelectInsurance_Ans { strPlayerId = p.Id, strBetPlayerId = p.Id, nBettingSeatId = req.nBettingSeatId, nSelectedButton = req.nSelectedButton };
			if (phase != Phase.Insurance || req.nKey != key || h == null || h.Owner != p || h.InsuranceAnswered)
			{
				ans.eResult = 1;
				return ans;
			}
			if (req.nSelectedButton == INSURANCE && !Cards.Blackjack(h.Cards, false))
			{
				long cost = h.Bet / 2;
				if (Committed(p) + cost > p.Account.Money)
				{
					ans.eResult = 3;
					return ans;
				}
				h.Insurance = cost;
				ans.llBetMoney = cost;
			}
			else if (req.nSelectedButton == EVENMONEY && Cards.Blackjack(h.Cards, false))
			{
				// Even money: the blackjack is paid 1:1 now, whatever the dealer holds.
				h.EvenMoney = true;
				h.Done = true;
				ans.llBetMoney = h.Bet;
				ans.llChangedMoney = h.Bet;
			}
			else if (req.nSelectedButton != NOBET)
			{
				ans.eResult = 2;
				return ans;
			}
			h.InsuranceAnswered = true;
			return ans;
		}

		public void InsuranceAnswered()
		{
			Advance();
		}

		void AfterInsurance()
		{
			if (phase != Phase.PairResult && phase != Phase.Insurance)
				return;
			foreach (var h in hands)
			{
				h.InsuranceAnswered = true;
				// Blackjacks stand at once.
				if (Cards.Blackjack(h.Cards, false))
					h.Done = true;
			}
			phase = Phase.Turns;
			turn = -1;
			// With a ten or an ace up, the dealer checks for blackjack first and ends the round on one.
			if (Cards.Blackjack(dealer, false))
			{
				foreach (var h in hands)
					h.Done = true;
				DealerPlays();
				return;
			}
			NextTurn();
		}

		// ---------------------------------------------------------------- turns

		void NextTurn()
		{
			while (++turn < hands.Count)
			{
				if (!hands[turn].Done && hands[turn].Owner.Seat != 0)
				{
					AskAction(hands[turn]);
					return;
				}
			}
			DealerPlays();
		}

		List<int> Buttons(Hand h)
		{
			var b = new List<int> { HIT, STAND };
			long free = h.Owner.Account.Money - Committed(h.Owner);
			if (h.Cards.Count == 2 && free >= h.Bet)
			{
				b.Add(DOUBLEDOWN);
				if (Cards.Value(h.Cards[0]) == Cards.Value(h.Cards[1]) && hands.Count(x => x.Seat == h.Seat) < MaxHands)
					b.Add(SPLIT);
			}
			if (h.Cards.Count == 2 && !h.Split)
				b.Add(SURRENDER);
			TourneyButtons(h, b);
			return b;
		}

		void AskAction(Hand h)
		{
			key++;
			Broadcast(new BJ.BettingInfo_Noti { nKey = key, strBettingPlayerId = h.Owner.Id, nBettingSeatId = h.Seat, nHandsId = h.Id, lstEnableButtons = Buttons(h) });
			// A player who doesn't answer stands.
			After(WaitSeconds, () => Act(h.Owner, key, h.Seat, h.Id, STAND));
			RobotTurn(h);
		}

		/// <summary>
		/// Hit, stand, double down, split or surrender on the hand whose turn it is. Returns the error (0 = done).
		/// </summary>
		public int Act(Player p, uint reqKey, uint seat, uint handId, int button)
		{
			if (phase != Phase.Turns || turn < 0 || turn >= hands.Count)
				return 1;
			var h = hands[turn];
			if (h.Owner != p || h.Seat != seat || h.Id != handId || reqKey != key)
				return 2;
			if (!Buttons(h).Contains(button))
				return 3;

			var ans = new BJ.BettingInfo_Ans { eResult = 0, strPlayerId = p.Id, nBettingSeatId = seat, nHandsId = handId, strMainBettingPlayerId = p.Id };
			var res = new BJ._BettingResult { strPlayerId = p.Id, nSelectedButton = button, llBetMoney = h.Bet };
			ans.lstResult.Add(res);
			var dealt = new List<Hand>();
			switch (button)
			{
				case HIT:
					h.Cards.Add(Draw());
					dealt.Add(h);
					if (Cards.Best(h.Cards) >= 21)
						h.Done = true;
					break;
				case STAND:
					h.Done = true;
					break;
				case DOUBLEDOWN:
					// llBetMoney is the stake added (CDoubleDownAni piles it and takes it from the player).
					h.More += h.Bet;
					res.llChangedMoney = -h.Bet;
					ans.nBettingGauge = DoublePay(h.Owner);
					h.Cards.Add(Draw());
					dealt.Add(h);
					h.Done = true;
					break;
				case SURRENDER:
					h.Surrendered = true;
					res.llChangedMoney = -(h.Bet / 2);
					h.Done = true;
					break;
				case SPLIT:
					var second = new Hand { Seat = h.Seat, Id = (uint)hands.Count(x => x.Seat == h.Seat) + 1, Owner = p, Bet = h.Bet, Split = true };
					second.Cards.Add(h.Cards[1]);
					h.Cards.RemoveAt(1);
					h.Split = true;
					hands.Insert(turn + 1, second);
					res.llChangedMoney = -h.Bet;
					bool aces = Cards.Number(h.Cards[0]) == 1;
					h.Cards.Add(Draw());
					second.Cards.Add(Draw());
					dealt.Add(h);
					dealt.Add(second);
					// Split aces get one card each.
					if (aces)
						h.Done = second.Done = true;
					break;
			}
			Broadcast(ans);
			foreach (var d in dealt)
			{
				Broadcast(new BJ.DealCardToPlayer_Noti
				{
					nSeatId = d.Seat, nHandsId = d.Id, lstHandRanking = Cards.Ranking(d.Cards, d.Split),
					nCardId = (uint)d.Cards[d.Cards.Count - 1], nChangeCardId = 0, nSelectedButton = button,
				});
			}
			if (h.Done)
				NextTurn();
			else
				AskAction(h);
			return 0;
		}

		// ---------------------------------------------------------------- dealer and result

		void DealerPlays()
		{
			phase = Phase.Result;
			turn = -1;
			Broadcast(new BJ.OpenDealerCard_Noti { nCardId = (uint)dealer[1], lstHandRanking = Cards.Ranking(dealer, false, true) });
			// The dealer draws only while some hand still waits for the comparison; stands on every 17.
			bool live = hands.Any(h => !h.Surrendered && !h.EvenMoney && Cards.Best(h.Cards) <= 21 && !Cards.Blackjack(h.Cards, h.Split));
			while (live && Cards.Best(dealer) < 17)
			{
				dealer.Add(Draw());
				Broadcast(new BJ.DealCardToDealer_Noti { nCardId = (uint)dealer[dealer.Count - 1], lstHandRanking = Cards.Ranking(dealer, false, true) });
			}
			Settle();
		}

		void Settle()
		{
			int d = Cards.Best(dealer);
			bool dealerBj = Cards.Blackjack(dealer, false);
			var end = new BJ.EndGame_Noti { eResult = 0, bIsAbstentionWin = false, bIsLastResult = false };
			var net = new Dictionary<Player, long>();
			foreach (var h in hands)
			{
				int v = Cards.Best(h.Cards);
				bool bj = Cards.Blackjack(h.Cards, h.Split);
				long bet = h.Bet + h.More;
				long change;
				byte result;
				if (h.EvenMoney) { change = h.Bet; result = 1; }
				else if (h.Surrendered) { change = -(h.Bet / 2); result = 2; }
				else if (v > 21) { change = -bet; result = 2; }
				else if (bj && !dealerBj) { change = h.Bet * 3 / 2; result = 1; }
				else if (dealerBj && !bj) { change = -bet; result = 2; }
				else if (bj && dealerBj) { change = 0; result = 3; }
				else if (d > 21 || v > d) { change = bet; result = 1; }
				else if (v < d) { change = -bet; result = 2; }
				else { change = 0; result = 3; }
				change = Bonus(h, change, bj && !h.EvenMoney);
				h.Owner.Account.CountHand(result, bj, h.More > 0, h.Split);
				// Insurance pays 2:1 when the dealer has blackjack, else it is lost.
				if (h.Insurance > 0)
					change += dealerBj ? h.Insurance * 2 : -h.Insurance;
				change += h.PairWin;

				long total;
				net.TryGetValue(h.Owner, out total);
				net[h.Owner] = total + change;
				// The client's result pays a blackjack ranking 3:2 (CEndGameAni): even money goes as the 21 it is paid as.
				end.lstEndGameInfo.Add(new BJ._EndGamePlayerInfo
				{
					strPlayerId = h.Owner.Id, nSeatId = h.Seat, nHandsId = h.Id, lstCardId = h.Cards.Select(c => (uint)c).ToList(),
					cGameResult = result, nRanking = bj && !h.EvenMoney ? Cards.RankBlackjack : v, llInitBetMoney = h.Bet, llPairBetMoney = h.Pair,
					llInsuranceBetMoney = h.Insurance, llMoreBetMoney = h.More, llChangedMoney = change, llPairBetResultMoney = h.PairWin,
				});
			}
			end.lstDealerCardId = dealer.Select(c => (uint)c).ToList();
			end.nDealerRanking = dealerBj ? Cards.RankBlackjack : d;

			var result2 = new FR.GameResult_Noti();
			foreach (var kv in net)
			{
				var p = kv.Key;
				var a = p.Account;
				a.Money = Math.Max(0, a.Money + kv.Value);
				p.Games++;
				p.NetProfit += kv.Value;
				if (dealerBj)
					a.GameRecord.DealerBlackjack++;
				if (kv.Value > 0)
				{
					p.Wins++;
					end.lstWinners.Add(p.Id);
				}
				end.lstEndGameFBInfo.Add(new FR._EndGamePlayerInfo { strPlayerId = p.Id, llTableJackpotMoney = 0 });
				// Experience: one point per 100 bet as the client shows money (1/100); a level takes level * 1000 points and pays a bonus.
				a.Exp += Math.Max(1, hands.Where(h => h.Owner == p).Sum(h => h.Bet + h.More) / 10000);
				long bonus = 0;
				while (a.Exp >= a.Level * 1000L)
				{
					a.Exp -= a.Level * 1000L;
					a.Level++;
					bonus += a.Level * 1000000L;
				}
				a.Money += bonus;
				result2.lstFBGameResult.Add(new FR._GameResult
				{
					// The seat shows buy-in + total; a free-bet table holds no buy-in apart from the balance.
					strPlayerId = p.Id, llTotalMoney = a.Money, llBuyinMoney = IsTourney ? a.Money : 0, llTotalMoneyInRoom = a.Money, llNetProfitInRoom = p.NetProfit,
					nGameCountInRoom = p.Games, nWinCountInRoom = p.Wins, llLevelExp = a.Exp, llMinLevelExp = 0, llMaxLevelExp = a.Level * 1000L,
					nLevelId = (uint)a.Level, llLevelUpBonusMoney = bonus, nStarLevel = 0,
				});
				result2.llCurTableDeposit = a.Money;
				if (!IsTourney)
					EssSession.Played(a, kv.Value > 0, d > 21, hands.Count(h => h.Owner == p && h.More > 0), hands.Count(h => h.Owner == p && h.Id > 1));
			}
			Broadcast(result2);
			Jackpot.Feed(Channel, hands.Sum(h => h.Bet));
			DoublePayRoundOver();
			if (IsTourney)
				TourneySettled(end);
			Broadcast(end);
			foreach (var p in players.Values)
				p.Ready = 0;
			After(WaitSeconds, StartRound);
		}

		// ---------------------------------------------------------------- pause

		public BJ.ApplicationPauseInfo_Ans Pause(Player p, bool pause)
		{
			p.Paused = pause;
			var ans = new BJ.ApplicationPauseInfo_Ans
			{
				eResult = 0, strPlayerId = p.Id, isApplicationPause = pause, nSeatId = p.Seat, nRoomId = Room, nCurRoundNumber = round,
				llDealerMoney = 0, strBettingPlayerId = turn >= 0 && turn < hands.Count ? hands[turn].Owner.Id : "",
				roomInfoNoti = RoomInfo(), prizeInfoNoti = new BJ.PrizeInfo_Noti { nRoomId = Room, strPayCode = "", nPrizeValue = 0 },
				nFirstTurnSeatId = hands.Count > 0 ? hands[0].Seat : 0,
			};
			foreach (var h in hands.Where(h => h.More > 0 && !h.Split))
				ans.lstDDownPlayerId.Add(h.Owner.Id);
			return ans;
		}
	}
}
