// Stand-in for the game's servers: the free-bet table's double-pay gauge (each double down fills it; a full gauge makes the next round's wins pay three times).
using System.Collections.Generic;
using System.Linq;

namespace Servers
{
	public partial class Table
	{
		// A double down fills a fifth of the gauge; a full gauge pays wins times BlackjackDefine.ROUNDEVENTBOUNSMUL.
		public const int GaugeStep = 20, GaugeFull = 100, BonusMultiplier = 3;
		readonly Dictionary<Player, int> gauges = new Dictionary<Player, int>();
		// Filled during this round: the bonus is for the next one.
		readonly HashSet<Player> filledNow = new HashSet<Player>();

		int Gauge(Player p)
		{
			int g;
			gauges.TryGetValue(p, out g);
			return g;
		}

		/// <summary>
		/// A double down at a free-bet table: the gauge after it.
		/// </summary>
		uint DoublePay(Player p)
		{
			if (IsTourney)
				return 0;
			int g = Gauge(p);
			if (g < GaugeFull)
			{
				gauges[p] = g = System.Math.Min(GaugeFull, g + GaugeStep);
				if (g == GaugeFull)
					filledNow.Add(p);
			}
			return (uint)g;
		}

		/// <summary>
		/// A hand's win with a full gauge (filled before this round): the stake pays three times, a blackjack its first bet three times.
		/// </summary>
		long Bonus(Hand h, long change, bool blackjack)
		{
			if (change <= 0 || IsTourney || Gauge(h.Owner) < GaugeFull || filledNow.Contains(h.Owner))
				return change;
			return blackjack ? h.Bet * BonusMultiplier + h.More : change * BonusMultiplier;
		}

		/// <summary>
		/// After a round's result: gauges that paid their bonus empty.
		/// </summary>
		void DoublePayRoundOver()
		{
			foreach (var p in gauges.Keys.ToList())
				if (gauges[p] >= GaugeFull && !filledNow.Contains(p))
					gauges[p] = 0;
			filledNow.Clear();
		}
	}
}
