// Stand-in for the game's servers: the retention promotions (behind the --retention=on setting) and the ESS's time-attack answers.
using System;
using System.Collections.Generic;
using CS = Telsavex.Quatano.CALVOBEX.CasinoStar;
using ECS = Telsavex.Quatano.ESS.CALVOBEX.CasinoStar;

namespace Servers
{
	public static class Retention
	{
		// The retention offers run for an account's first days, as its five daily steps (RETENTION_A) do.
		public const int OfferDays = 5;
		// The time attacks' keys, one for each of the client's language variants.
		static readonly string[] timeAttackKeys = { "PROMOTION_MISSION_TIME_ATTACK_en", "PROMOTION_MISSION_TIME_ATTACK_en_2", "PROMOTION_MISSION_TIME_ATTACK_ar-XA", "PROMOTION_MISSION_TIME_ATTACK_tr" };
		// A time attack's slots: the seconds each waits after the one before is collected (the first is ready at
		// once), and what each pays (in hundredths, as money is kept).
		static readonly int[] slotWaits = { 0, 600, 1800, 3600, 7200 };
		static readonly long[] slotPrizes = { 1000000, 2000000, 3000000, 5000000, 10000000 };

		/// <summary>
		/// An account's progress in one time attack: the slot to collect next, and when it opens.
		/// </summary>
		class TimeAttack
		{
			public int Next;
			public DateTime OpensAt = DateTime.UtcNow;
		}

		static readonly Dictionary<string, TimeAttack> timeAttacks = new Dictionary<string, TimeAttack>();

		/// <summary>
		/// With the setting on, the retention offers while they run (val1: their seconds left, strVal: the title).
		/// </summary>
		public static List<CS.PromotionInfo> Promotions(Account a)
		{
			var list = new List<CS.PromotionInfo>();
			int left = Shop.Remain(a.Created.AddDays(OfferDays));
			if (Settings.Current.Retention != "on" || left <= 0)
				return list;
			list.Add(new CS.PromotionInfo { key = "RETENTION_A", val1 = left, strVal = "Daily Steps" });
			list.Add(new CS.PromotionInfo { key = "RETENTION_B", val1 = left, strVal = "Missions x2" });
			foreach (var key in timeAttackKeys)
				list.Add(new CS.PromotionInfo { key = key, val1 = left, strVal = "Time Attack" });
			return list;
		}

		/// <summary>
		/// Missions pay twice while RETENTION_B runs (the mission popup's x2 marks).
		/// </summary>
		public static int MissionRewardRate(Account a)
		{
			return Promotions(a).Exists(p => p.key == "RETENTION_B") ? 2 : 1;
		}

		// Called under Store.Gate, as every session handler is; null for a key that is not offered to the account.
		static TimeAttack Of(Account a, string key)
		{
			if (Array.IndexOf(timeAttackKeys, key) < 0 || !Promotions(a).Exists(p => p.key == key))
				return null;
			TimeAttack t;
			if (!timeAttacks.TryGetValue(a.Uid + "/" + key, out t))
				timeAttacks[a.Uid + "/" + key] = t = new TimeAttack();
			return t;
		}

		/// <summary>
		/// The slots: collected (status 0), the next one (1, with the seconds until it opens) and those after it
		/// (2, with the seconds each will wait).
		/// </summary>
		static void Slots(TimeAttack t, CS.TimeAttackBonusInfos infos)
		{
			for (int i = 0; i < slotWaits.Length; i++)
			{
				int status = i < t.Next ? 0 : i == t.Next ? 1 : 2;
				infos.timeAttackBonusInfoList.Add(new CS.TimeAttackBonusInfo { index = i + 1, status = status, remainTime = status == 1 ? Shop.Remain(t.OpensAt) : status == 2 ? slotWaits[i] : 0 });
			}
		}

		/// <summary>
		/// The open slot pays its prize; the next slot opens after its wait.
		/// </summary>
		static long Collect(Account a, TimeAttack t)
		{
			if (t.Next >= slotWaits.Length || Shop.Remain(t.OpensAt) > 0)
				return 0;
			long prize = slotPrizes[t.Next];
			a.Money += prize;
			if (++t.Next < slotWaits.Length)
				t.OpensAt = DateTime.UtcNow.AddSeconds(slotWaits[t.Next]);
			return prize;
		}

		public static void Info(Account a, string key, ECS.GetTimeAttackBonusInfo_Res ans)
		{
			var t = Of(a, key);
			if (t == null)
				ans.errorCode = Shop.NotAvailable;
			else
				Slots(t, ans.timeAttackBonusInfos);
		}

		public static void Prize(Account a, string key, ECS.GetTimeAttackBonusPrizeInfo_Res ans)
		{
			var t = Of(a, key);
			if (t != null)
				ans.bonusMoney = Collect(a, t);
			if (ans.bonusMoney == 0)
				ans.errorCode = Shop.NotAvailable;
			if (t != null)
				Slots(t, ans.timeAttackBonusInfos);
		}
	}

	public partial class EssSession
	{
		void On(ECS.GetTimeAttackBonusInfo_Req req)
		{
			Answer(req, ans =>
			{
				if (Account != null)
					Retention.Info(Account, req.promotionKey, (ECS.GetTimeAttackBonusInfo_Res)ans);
			});
		}

		void On(ECS.GetTimeAttackBonusPrizeInfo_Req req)
		{
			Answer(req, ans =>
			{
				if (Account != null)
					Retention.Prize(Account, req.promotionKey, (ECS.GetTimeAttackBonusPrizeInfo_Res)ans);
			});
		}
	}
}
