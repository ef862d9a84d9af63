// Stand-in for the game's servers: the small in-memory store of accounts (a uid per udid or fbid, tokens, money, GDPR consent).
using System;
using System.Collections.Generic;
using Telsavex.Quatano.Odin.UserManager;

namespace Servers
{
	public class Account
	{
		public long Uid;
		public string Udid = "";
		public string Fbid = "";
		public int AccountSite;
		public string POdinToken = "";
		public string OdinToken = "";
		public int WebAccessKey;
		public string Name = "";
		long money = Store.StartMoney;
		// The most money held so far (the profile's max chips).
		public long MaxMoney = Store.StartMoney;
		public long Money { get { return money; } set { money = value; MaxMoney = Math.Max(MaxMoney, value); } }
		public int Level = 1;
		public long Exp;
		public int Keys;
		// "" until asked, then "1" or "0" as updateGDPR sent them.
		public string EssentialGDPR = "";
		public string OptionalGDPR = "";
		public string RegDate = "";
		public DateTime Created = DateTime.UtcNow;
		public Dictionary<string, string> Config = new Dictionary<string, string>();
		public List<long> Items = new List<long>();
		// The player's blackjack record, as the lobby and the profile read it.
		public GameUserInfoEx GameRecord = new GameUserInfoEx { gameId = "blackjack" };
		// Hands won in a row so far (the record keeps the longest run).
		public int WinStreak;

		/// <summary>
		/// A settled hand into the record (result 1 won, 2 lost, 3 pushed, as EndGame_Noti gives it): a loss ends
		/// the winning run, a push leaves it.
		/// </summary>
		public void CountHand(byte result, bool blackjack, bool doubled, bool split)
		{
			if (blackjack)
				GameRecord.numberOfMade++;
			if (result == 2)
				WinStreak = 0;
			if (result != 1)
				return;
			GameRecord.winCount++;
			GameRecord.maxWinStreak = Math.Max(GameRecord.maxWinStreak, ++WinStreak);
			if (doubled)
				GameRecord.doubleDownWinCount++;
			if (split)
				GameRecord.splitWinCount++;
		}
	}

	public static class Store
	{
		public const long StartMoney = 100000000;
		static readonly object gate = new object();
		static readonly Dictionary<long, Account> byUid = new Dictionary<long, Account>();
		static long nextUid = 10000001;
		static readonly Random random = new Random();

		public static object Gate { get { return gate; } }

		/// <summary>
		/// A guest is found by udid, a Facebook user by fbid; an unknown one gets a new account.
		/// </summary>
		public static Account Join(string udid, string fbid)
		{
			lock (gate)
			{
				foreach (var a in byUid.Values)
				{
					if (fbid != "" ? a.Fbid == fbid : (a.Fbid == "" && a.Udid == udid))
					{
						a.POdinToken = Token();
						return a;
					}
				}
				var n = new Account();
				n.Uid = nextUid++;
				n.Udid = udid;
				n.Fbid = fbid;
				n.AccountSite = fbid == "" ? 0 : 1;
				n.Name = (fbid == "" ? "Guest" : "Player") + n.Uid;
				n.POdinToken = Token();
				byUid[n.Uid] = n;
				return n;
			}
		}

		public static Account Find(string uid)
		{
			long id;
			if (!long.TryParse(uid, out id))
				return null;
			return Find(id);
		}

		public static Account Find(long uid)
		{
			lock (gate)
			{
				Account a;
				return byUid.TryGetValue(uid, out a) ? a : null;
			}
		}

		public static void Remove(long uid)
		{
			lock (gate)
			{
				byUid.Remove(uid);
			}
		}

		public static string Token()
		{
			lock (random)
			{
				var b = new byte[16];
				random.NextBytes(b);
				return BitConverter.ToString(b).Replace("-", "").ToLowerInvariant();
			}
		}

		public static int Next(int max)
		{
			lock (random)
			{
				return random.Next(max);
			}
		}
	}
}
