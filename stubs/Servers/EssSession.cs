// Stand-in for the game's servers: the ESS (session, auth, user data, time, channels, promotions, missions, items ...).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Telsavex.Quatano;
using Telsavex.Quatano.ESS.Common;
using Telsavex.Quatano.ESS.Auth;

namespace Servers
{
	public partial class EssSession : Session
	{
		protected override string Name { get { return "ESS"; } }

		// Free-bet channels (100..600) and the round-tournament channels the lobby lists.
		static readonly int[] blackjackChannels = { 100, 200, 300, 400, 500, 600 };
		static readonly int[] roundChannels = { 1000, 1002, 2000, 2002, 3000, 3002, 4000, 4002, 5000, 5002 };

		// The authorized ESS connection of each account, for what the game server tells it (mission progress).
		static readonly Dictionary<long, EssSession> live = new Dictionary<long, EssSession>();

		protected override void Closed()
		{
			EssSession s;
			if (Account != null && live.TryGetValue(Account.Uid, out s) && s == this)
				live.Remove(Account.Uid);
		}

		void On(InitSession_Req req)
		{
			Account = Store.Find(req.uid);
			Send(new InitSession_Res { seqKey = req.seqKey, errorCode = Account == null ? 1u : 0u, uid = req.uid });
		}

		void On(Auth_Req req)
		{
			var a = Store.Find(req.uid);
			bool ok = a != null && !string.IsNullOrEmpty(req.accessToken) && (req.accessToken == a.OdinToken || req.accessToken == a.POdinToken);
			if (ok)
			{
				Account = a;
				live[a.Uid] = this;
			}
			Send(new Auth_Res { seqKey = req.seqKey, errorCode = ok ? 0u : 2u, uid = req.uid, accessToken = ok ? a.OdinToken : "", marketType = req.marketType });
		}

		void On(GetOdinAccessToken_Req req)
		{
			var a = Store.Find(req.uid);
			Answer(req, ans =>
			{
				Set(ans, "errorCode", a == null || a != Account ? 2 : 0);
				Set(ans, "accessToken", a == null || a != Account ? "" : a.OdinToken);
			});
		}

		void On(GetUTCTime_Req req)
		{
			var now = DateTime.UtcNow;
			var ans = new GetUTCTime_Res { seqKey = req.seqKey, errorCode = 0 };
			ans.currentUTCTime = new Time { year = (short)now.Year, month = (short)now.Month, day = (short)now.Day, hour = (short)now.Hour, mininute = (short)now.Minute, second = (short)now.Second };
			ans.currentUTCTimeTick = (int)new DateTimeOffset(now).ToUnixTimeSeconds();
			Send(ans);
		}

		void On(AliveCheck_Req req)
		{
			Send(new AliveCheck_Res { tick = req.tick });
		}

		void On(Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.GetJackpotInfo_Req req)
		{
			Send(new Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.GetJackpotInfo_Res { seqKey = req.seqKey, errorCode = Account == null ? 1u : 0u, jackpotInfo = Jackpot.Info() });
		}

		/// <summary>
		/// Every other answer: not before auth (errorCode 1); else what the account holds, set on the fields
		/// found by name, and the channel lists for the channel requests.
		/// </summary>
		protected override void Fill(IDarMsg ans)
		{
			if (Account == null)
			{
				Set(ans, "errorCode", 1);
				return;
			}
			FillAccount(ans, Account, 0);
			FillLobby(ans, Account, 0);
			if (ans.GetType().Name.StartsWith("GetChannelInfoListAll"))
			{
				Channels(ans, "BlackjackChannelList", blackjackChannels);
				Channels(ans, "blackjackRoundChannelList", roundChannels);
			}
		}

		static void Channels(IDarMsg ans, string field, int[] codes)
		{
			Type item;
			var list = List(ans, field, out item);
			if (list == null)
				return;
			list.Clear();
			foreach (var code in codes)
			{
				// The same stakes the game server's tables use.
				var t = new Table((uint)code, 0, 0, "");
				var c = Activator.CreateInstance(item);
				Set(c, "channelCode", code);
				Set(c, "channelName", "Channel " + code);
				Stakes(Get(c, "Bet"), t.MinBet, t.MaxBet);
				Stakes(Get(c, "PairBet"), t.MinPair, t.MaxPair);
				// A round tournament's deposit is its buy-in.
				Stakes(Get(c, "Deposit"), code >= 1000 ? Table.TourneyBuyIn((uint)code) : t.MinBet, t.MaxBet * 10);
				Stakes(Get(c, "RecommendDeposit"), t.MinBet * 20, t.MaxBet * 10);
				Set(c, "minBankroll", t.MinBet);
				list.Add(c);
			}
		}

		static void Stakes(object part, long min, long max)
		{
			if (part == null)
				return;
			foreach (var f in part.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				string n = f.Name.ToLowerInvariant();
				if (n.Contains("min"))
					Set(part, f.Name, min);
				else if (n.Contains("max"))
					Set(part, f.Name, max);
			}
		}

		/// <summary>
		/// The account's own values on the fields named for them, in the message and its parts (a target
		/// user's parts are left as the request gave them).
		/// </summary>
		static void FillAccount(object msg, Account a, int depth)
		{
			if (msg == null || depth > 6)
				return;
			foreach (var f in msg.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				string n = f.Name.ToLowerInvariant();
				if (n.StartsWith("target"))
					continue;
				var v = f.GetValue(msg);
				if (typeof(IDarMsg).IsAssignableFrom(f.FieldType) && !f.FieldType.IsInterface)
				{
					if (v == null && f.FieldType.GetConstructor(Type.EmptyTypes) != null)
						f.SetValue(msg, v = Activator.CreateInstance(f.FieldType));
					FillAccount(v, a, depth + 1);
					continue;
				}
				if (v is IList)
					continue;
				switch (n)
				{
					case "uid":
						if (v != null && !(v is string) && Convert.ToInt64(v) == 0)
							Set(msg, f.Name, a.Uid);
						break;
					case "name":
					case "nickname":
						if (string.IsNullOrEmpty(v as string))
							Set(msg, f.Name, a.Name);
						break;
					case "fbid": Set(msg, f.Name, a.Fbid); break;
					case "accountsite": Set(msg, f.Name, a.AccountSite); break;
					case "money":
					case "totalmoney":
					case "curtotalmoney":
						if (f.FieldType != typeof(string))
							Set(msg, f.Name, a.Money);
						break;
					case "maxtotalmoney": Set(msg, f.Name, a.MaxMoney); break;
					case "level":
					case "levelid":
						Set(msg, f.Name, a.Level);
						break;
					case "exp":
					case "levelexp":
						Set(msg, f.Name, a.Exp);
						break;
					case "clientip": Set(msg, f.Name, Settings.Host); break;
					case "ip":
					case "serverip":
						if (msg.GetType().Name.Contains("Server"))
							Set(msg, f.Name, Settings.Host);
						break;
					case "port":
					case "serverport":
						if (msg.GetType().Name.Contains("Server"))
							Set(msg, f.Name, Settings.GamePort);
						break;
					case "regdate":
						if (f.FieldType == typeof(string))
							Set(msg, f.Name, a.Created.ToString("yyyy-MM-dd HH:mm:ss"));
						break;
				}
			}
		}
	}
}
