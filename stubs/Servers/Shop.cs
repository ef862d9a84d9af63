// Stand-in for the game's servers: the shop catalog that getShopInfo.php lists (prices in hundredths), and the ESS's shop, bonus, promotion and gift answers; purchases stay unpaid.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Telsavex.Quatano.Odin.UserManager;
using CS = Telsavex.Quatano.CALVOBEX.CasinoStar;
using ECS = Telsavex.Quatano.ESS.CALVOBEX.CasinoStar;

namespace Servers
{
	public static class Shop
	{
		// The answer to every store purchase: the payment was not verified, nothing is granted.
		public const int Unpaid = 402;
		// An ESS request for what the account doesn't have (a bonus not ready yet, a gift or key it doesn't hold).
		public const int NotAvailable = 404;

		// The special time bonus: the first is ready at once, the next this long after one is taken.
		public const int SpecialBonusWaitSeconds = 4 * 3600;
		public const long SpecialBonusMoney = 4000000;
		// The daily wheel: a unit (chips, from the wheel's own amounts; sent in hundredths) times a multiple 2..7, once a UTC day.
		static readonly int[] dailyUnits = { 1000, 3000, 5000, 8000, 10000, 15000, 20000, 30000 };
		// The mega wheel: a unit (chips, from its inner ring; sent in hundredths) times a multiple from its outer ring.
		static readonly int[] megaUnits = { 1000, 3000, 5000, 8000, 10000, 15000, 20000, 30000, 50000, 100000, 200000, 500000 };
		static readonly int[] megaMultiples = { 20, 30, 40, 50, 60, 70 };
		// The secret case: the keys each box takes (as the popup labels them), the gauge points and the money it
		// gives, and the gauge (50 cells, as the popup draws it) whose prize is paid each time it fills.
		static readonly int[] boxKeys = { 3, 15, 85 };
		static readonly int[] boxPoints = { 1, 5, 30 };
		public const long BoxMoneyPerKey = 100000;
		public const int GaugeCells = 50;
		public const long GaugePrize = 10000000;

		/// <summary>
		/// What the shop side of the ESS keeps for an account.
		/// </summary>
		public class State
		{
			public DateTime SpecialBonusAt = DateTime.MinValue;
			public DateTime DailyBonusDay = DateTime.MinValue;
			public int PaymentRequests;
			public int GaugePoint;
			// A new account's free mega wheel spin; further spins are purchases.
			public int MegaWheelSpins = 1;
			public List<ItemInfo> Items = new List<ItemInfo>();
			public List<CS.SendCoinInfo> Gifts = new List<CS.SendCoinInfo>();
		}

		static readonly Dictionary<long, State> states = new Dictionary<long, State>();

		// Called under Store.Gate, as every session handler is.
		public static State Of(Account a)
		{
			State s;
			if (!states.TryGetValue(a.Uid, out s))
				states[a.Uid] = s = new State();
			return s;
		}

		public static int Remain(DateTime at)
		{
			var now = DateTime.UtcNow;
			return at <= now ? 0 : (int)Math.Ceiling((at - now).TotalSeconds);
		}

		// The package offer (the shop's category 6) runs for a new account's first days.
		public const int PackageOfferDays = 7;

		/// <summary>
		/// The promotions listed to an account: the package offer while it runs (val1: its seconds left, strVal: its
		/// title, lines split on '\'), the mega wheel while a free spin is left (val1: the spins), and the daily wheel's
		/// bonus, granted as it is listed, once a UTC day.
		/// </summary>
		public static List<CS.PromotionInfo> Promotions(Account a)
		{
			var list = new List<CS.PromotionInfo>();
			EssSession.SignInBonus(a, list);
			var s = Of(a);
			int packageLeft = Remain(a.Created.AddDays(PackageOfferDays));
			if (packageLeft > 0)
				list.Add(new CS.PromotionInfo { key = "PACKAGE", val1 = packageLeft, val2 = 0, bonusMoney = 0, strVal = "Limited\\Package" });
			list.AddRange(Retention.Promotions(a));
			if (s.MegaWheelSpins > 0)
				list.Add(new CS.PromotionInfo { key = "MEGA_WHEEL", val1 = s.MegaWheelSpins, val2 = 0, bonusMoney = 0, strVal = "" });
			if (s.DailyBonusDay < DateTime.UtcNow.Date)
			{
				s.DailyBonusDay = DateTime.UtcNow.Date;
				int unit = dailyUnits[Store.Next(dailyUnits.Length)] * 100;
				int multiple = 2 + Store.Next(6);
				a.Money += (long)unit * multiple;
				list.Add(new CS.PromotionInfo { key = "DAILY_BONUS", val1 = unit, val2 = multiple, bonusMoney = (long)unit * multiple, strVal = "" });
			}
			return list;
		}

		/// <summary>
		/// A free mega wheel spin, paid at once; null when none is left.
		/// </summary>
		public static CS.PromotionInfo SpinMegaWheel(Account a)
		{
			var s = Of(a);
			if (s.MegaWheelSpins <= 0)
				return null;
			s.MegaWheelSpins--;
			int unit = megaUnits[Store.Next(megaUnits.Length)] * 100;
			int multiple = megaMultiples[Store.Next(megaMultiples.Length)];
			a.Money += (long)unit * multiple;
			return new CS.PromotionInfo { key = "MEGA_WHEEL", val1 = unit, val2 = multiple, bonusMoney = (long)unit * multiple, strVal = "" };
		}

		/// <summary>
		/// The secret case's boxes, and the account's gauge.
		/// </summary>
		public static void SecretBox(CS.SBSecretBoxInfo box, State s)
		{
			box.needKeyType1 = boxKeys[0];
			box.needKeyType2 = boxKeys[1];
			box.needKeyType3 = boxKeys[2];
			box.accuirePointType1 = boxPoints[0];
			box.accuirePointType2 = boxPoints[1];
			box.accuirePointType3 = boxPoints[2];
			box.gaugePoint = s.GaugePoint;
			box.gaugePrize = GaugePrize;
		}

		public static int BoxKeys(int boxType)
		{
			return 1 <= boxType && boxType <= boxKeys.Length ? boxKeys[boxType - 1] : int.MaxValue;
		}

		/// <summary>
		/// An opened box pays its money and points; a full gauge pays its prize and starts again.
		/// </summary>
		public static void OpenBox(Account a, State s, int boxType, CS.OpenSBBoxResult result)
		{
			result.boxType = boxType;
			result.bonusMoney = boxKeys[boxType - 1] * BoxMoneyPerKey;
			a.Money += result.bonusMoney;
			s.GaugePoint += boxPoints[boxType - 1];
			if (s.GaugePoint >= GaugeCells)
			{
				s.GaugePoint -= GaugeCells;
				a.Money += GaugePrize;
			}
			result.gaugePoint = s.GaugePoint;
		}

		// Shop tabs as the client numbers them: chips 1, tickets 2, keys 4, promotion packages 6.
		public static Dictionary<string, object> Info(NameValueCollection q)
		{
			int category;
			int.TryParse(q["category"], out category);
			var list = new List<object>();
			switch (category)
			{
				case 1:
					list.Add(Item("p_money_lv10_299", "chip", 299, 299, 300000, 0, 0, 0, 0));
					list.Add(Item("p_money_lv10_599", "chip", 599, 599, 700000, 0, 0, 0, 10));
					list.Add(Item("p_money_lv10_1499", "chip", 1499, 1499, 2000000, 0, 0, 0, 20));
					list.Add(Item("p_money_lv10_2999", "chip", 2999, 2999, 4500000, 0, 0, 0, 30));
					list.Add(Item("p_money_lv10_5499", "chip", 5499, 5499, 9000000, 0, 0, 0, 40));
					list.Add(Item("p_money_lv10_9999", "chip", 9999, 9999, 18000000, 0, 0, 0, 50));
					break;
				case 2:
					list.Add(Item("p_ticket_round_las", "ticket", 299, 299, 0, 1, 0, 0, 0));
					list.Add(Item("p_ticket_round_mac", "ticket", 599, 599, 0, 1, 0, 0, 0));
					list.Add(Item("p_ticket_round_syd", "ticket", 999, 999, 0, 1, 0, 0, 0));
					list.Add(Item("p_ticket_round_tok", "ticket", 1999, 1999, 0, 1, 0, 0, 0));
					break;
				case 4:
					list.Add(Item("p_case_key_bundle_1", "key", 299, 299, 0, 0, 3, 0, 0));
					list.Add(Item("p_case_key_bundle_2", "key", 599, 599, 0, 0, 7, 0, 10));
					list.Add(Item("p_case_key_bundle_3", "key", 1499, 1499, 0, 0, 20, 0, 30));
					break;
				case 6:
					list.Add(Item("p_pack_limit_499_e", "package", 499, 999, 1500000, 1, 0, 50, 0));
					list.Add(Item("p_pack_limit_1499_e", "package", 1499, 1499, 5000000, 2, 5, 0, 100));
					break;
			}
			var a = Php.Ok("product_list", list);
			a["category"] = category;
			return a;
		}

		/// <summary>
		/// The display strings are split on '\' by the client's bonus layout: chips "amount\bonus", tickets
		/// "count\city\label", keys "count\label", "0" when the product holds none. A product on sale goes to the
		/// sale layout, which shows each string whole: "amount", "count Round Ticket", "count Keys".
		/// </summary>
		static Dictionary<string, object> Item(string id, string type, long money, long baseMoney, long chips, int tickets, int keys, int saleRate, int bonusRate)
		{
			string sep = saleRate > 0 ? " " : "\\";
			return new Dictionary<string, object>
			{
				{ "id", id },
				{ "type", type },
				{ "currency", "USD" },
				{ "money", money },
				{ "base_money", baseMoney },
				{ "chip", chips },
				{ "ticket", tickets },
				{ "key", keys },
				{ "fbDisplayChip", chips == 0 ? "0" : chips.ToString("N0") + (saleRate > 0 ? "" : "\\+" + bonusRate + "%") },
				{ "fbDisplayTicket", tickets == 0 ? "0" : tickets + sep + "Round" + sep + "Ticket" },
				{ "fbDisplayKey", keys == 0 ? "0" : keys + sep + "Keys" },
				{ "fbDisplaySaleRate", saleRate },
				{ "fbDisplayBonusRate", bonusRate },
			};
		}
	}

	public partial class EssSession
	{
		void On(ECS.GetPaymentRequestId_Req req)
		{
			var s = Account == null ? null : Shop.Of(Account);
			Answer(req, ans =>
			{
				if (s != null)
					Set(ans, "request_id", string.Format("PR{0}-{1}-{2}", Account.Uid, ++s.PaymentRequests, req.subGameId));
			});
		}

		void On(ECS.GetSpecialBonusInfo_Req req)
		{
			Answer(req, ans =>
			{
				if (Account != null)
					SpecialBonus(((ECS.GetSpecialBonusInfo_Res)ans).specialBonusInfo, Shop.Of(Account));
			});
		}

		/// <summary>
		/// The bonus is paid when its time has run out; its time then starts again.
		/// </summary>
		void On(ECS.GetSpecialBonusPrizeInfo_Req req)
		{
			Answer(req, ans =>
			{
				if (Account == null)
					return;
				var s = Shop.Of(Account);
				if (Shop.Remain(s.SpecialBonusAt) > 0)
					Set(ans, "errorCode", Shop.NotAvailable);
				else
				{
					Account.Money += Shop.SpecialBonusMoney;
					s.SpecialBonusAt = DateTime.UtcNow.AddSeconds(Shop.SpecialBonusWaitSeconds);
				}
				SpecialBonus(((ECS.GetSpecialBonusPrizeInfo_Res)ans).specialBonusInfo, s);
			});
		}

		static void SpecialBonus(CS.SpecialBonusInfo info, Shop.State s)
		{
			info.remainTime = Shop.Remain(s.SpecialBonusAt);
			info.specialBonusMoney = Shop.SpecialBonusMoney;
		}

		void On(ECS.GetPromotionInfoList_Req req)
		{
			Answer(req, ans =>
			{
				if (Account != null)
					((CS.GetPromotionInfoList_Res)ans).promotionInfoList.infoList.AddRange(Shop.Promotions(Account));
			});
		}

		/// <summary>
		/// The mega wheel's free spin is the one prize to accept here: the daily wheel's is paid as it is listed, and a
		/// further mega wheel spin is only had by a purchase, which stays unpaid.
		/// </summary>
		void On(ECS.AcceptPromotionPrizeInfo_Req req)
		{
			Answer(req, ans =>
			{
				var prize = Account != null && req.promotionKey == "MEGA_WHEEL" ? Shop.SpinMegaWheel(Account) : null;
				if (prize == null)
					Set(ans, "errorCode", Shop.NotAvailable);
				else
					((ECS.AcceptPromotionPrizeInfo_Res)ans).promotionInfo = prize;
			});
		}

		void On(Telsavex.Quatano.ESS.UserManager.GetItemInfoList_Req req)
		{
			Answer(req, ans =>
			{
				var result = ((Telsavex.Quatano.ESS.UserManager.GetItemInfoList_Res)ans).result;
				result.currentDate = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
				if (Account != null)
					result.itemInfoList.AddRange(Shop.Of(Account).Items);
			});
		}

		void On(ECS.GetCoinMessageList_Req req)
		{
			Answer(req, ans =>
			{
				var list = ((ECS.GetCoinMessageList_Res)ans).coinList;
				list.currentDate = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
				if (Account != null)
					list.coinInfoList.AddRange(Shop.Of(Account).Gifts);
			});
		}

		/// <summary>
		/// A gift in the account's inbox is paid and leaves the inbox.
		/// </summary>
		void On(ECS.AcceptCoin_Req req)
		{
			Answer(req, ans =>
			{
				if (Account == null)
					return;
				var gifts = Shop.Of(Account).Gifts;
				var gift = gifts.Find(g => g.sendCoinRequestKey == req.sendCoinRequestKey);
				if (gift == null)
				{
					Set(ans, "errorCode", Shop.NotAvailable);
					return;
				}
				gifts.Remove(gift);
				Account.Money += gift.sendMoney;
			});
		}

		void On(ECS.GetSBSecretBoxInfo_Req req)
		{
			Answer(req, ans =>
			{
				if (Account != null)
					Shop.SecretBox(((ECS.GetSBSecretBoxInfo_Res)ans).result, Shop.Of(Account));
			});
		}

		/// <summary>
		/// A box opens with the keys it takes from the key item the client names; its points fill the gauge.
		/// </summary>
		void On(ECS.OpenSBBox_Req req)
		{
			Answer(req, ans =>
			{
				if (Account == null)
					return;
				var s = Shop.Of(Account);
				var key = s.Items.Find(i => i.itemUniqueNo == req.keyItemUniqueNo);
				int need = Shop.BoxKeys(req.boxType);
				if (key == null || key.curCnt < need)
				{
					Set(ans, "errorCode", Shop.NotAvailable);
					return;
				}
				key.curCnt -= need;
				var result = ((ECS.OpenSBBox_Res)ans).result;
				Shop.OpenBox(Account, s, req.boxType, result);
				result.keyCnt = (int)key.curCnt;
			});
		}
	}
}
