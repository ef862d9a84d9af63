// Stand-in for the game's servers: blackjack cards — a shuffled 6-deck shoe and hand values as the client reads them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Servers
{
	public static class Cards
	{
		public const int Decks = 6;
		// Define.RANK_BLACKJACK: the ranking the client shows as a blackjack.
		public const int RankBlackjack = 200;

		/// <summary>
		/// Card ids 1..52 per deck (spade, diamond, heart, clover; ace..king), deck d adds 52*d as the client wraps them.
		/// </summary>
		public static List<int> Shoe()
		{
			var shoe = new List<int>();
			for (int d = 0; d < Decks; d++)
				for (int c = 1; c <= 52; c++)
					shoe.Add(d * 52 + c);
			for (int i = shoe.Count - 1; i > 0; i--)
			{
				int j = Store.Next(i + 1);
				int t = shoe[i];
				shoe[i] = shoe[j];
				shoe[j] = t;
			}
			// BRATAZA_SHOE (card ids, comma-separated) puts those cards on top, in that order, for a hand one can replay.
			string top = Environment.GetEnvironmentVariable("BRATAZA_SHOE");
			if (!string.IsNullOrEmpty(top))
			{
				var first = top.Split(',').Select(int.Parse).ToList();
				foreach (var c in first)
					shoe.Remove(c);
				shoe.InsertRange(0, first);
			}
			return shoe;
		}

		public static int Number(int card) { return (card - 1) % 13 + 1; }
		public static int Suit(int card) { return (card - 1) % 52 / 13; }
		public static bool Red(int card) { return Suit(card) == 1 || Suit(card) == 2; }
		public static int Value(int card) { int n = Number(card); return n > 10 ? 10 : n; }

		public static int Hard(List<int> cards)
		{
			int sum = 0;
			foreach (var c in cards)
				sum += Value(c);
			return sum;
		}

		/// <summary>
		/// The best total: an ace counts 11 while that stays at 21 or under.
		/// </summary>
		public static int Best(List<int> cards)
		{
			int hard = Hard(cards);
			return HasAce(cards) && hard + 10 <= 21 ? hard + 10 : hard;
		}

		public static bool HasAce(List<int> cards)
		{
			foreach (var c in cards)
				if (Number(c) == 1)
					return true;
			return false;
		}

		public static bool Blackjack(List<int> cards, bool fromSplit)
		{
			return !fromSplit && cards.Count == 2 && Best(cards) == 21;
		}

		/// <summary>
		/// [hard] or [hard, soft] while an ace may count 11; [200] for a blackjack. Over 21 is a bust.
		/// The dealer stands on a soft 17 or more: that hand has the soft total alone.
		/// </summary>
		public static List<int> Ranking(List<int> cards, bool fromSplit, bool dealer = false)
		{
			if (Blackjack(cards, fromSplit))
				return new List<int> { RankBlackjack };
			int hard = Hard(cards);
			if (HasAce(cards) && hard + 10 <= 21)
				return dealer && hard + 10 >= 17 ? new List<int> { hard + 10 } : new List<int> { hard, hard + 10 };
			return new List<int> { hard };
		}
	}
}
