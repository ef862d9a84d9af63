// Stand-in for the game's servers: the tables' jackpots, one a channel, fed by a share of the main bets and listed by GetJackpotInfo.
using System.Collections.Generic;
using System.Linq;
using Telsavex.Quatano.CALVOBEX.CasinoStar;

namespace Servers
{
	public static class Jackpot
	{
		// A hundredth of every main bet goes to its channel's jackpot.
		public const int ShareDivisor = 100;
		public const string GrandType = "GRAND-JACKPOT";
		static readonly Dictionary<uint, long> pools = new Dictionary<uint, long>();

		public static void Feed(uint channel, long mainBets)
		{
			long pool;
			pools.TryGetValue(channel, out pool);
			pools[channel] = pool + mainBets / ShareDivisor;
		}

		public static JackpotInfo Info()
		{
			var info = new JackpotInfo { JackpotKey = "", remainJackpotMoney = pools.Values.Sum() };
			foreach (var kv in pools.OrderBy(kv => kv.Key))
				info.jackPotSubInfoList.infoList.Add(new JackpotSubInfo { gameType = GrandType, gameId = "BLACKJACK", channelCode = (int)kv.Key, reserveMoney = kv.Value });
			return info;
		}
	}
}
