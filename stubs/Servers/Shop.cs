// Stand-in for the game's servers: the shop catalog that getShopInfo.php lists (prices in hundredths); purchases stay unpaid.
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Servers
{
	public static class Shop
	{
		// The answer to every store purchase: the payment was not verified, nothing is granted.
		public const int Unpaid = 402;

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
		/// The display strings are split on '\' by the client: chips "amount\bonus", tickets "count\city\label",
		/// keys "count\label", "0" when the product holds none.
		/// </summary>
		static Dictionary<string, object> Item(string id, string type, long money, long baseMoney, long chips, int tickets, int keys, int saleRate, int bonusRate)
		{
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
				{ "fbDisplayChip", chips == 0 ? "0" : chips.ToString("N0") + "\\+" + bonusRate + "%" },
				{ "fbDisplayTicket", tickets == 0 ? "0" : tickets + "\\Round\\Ticket" },
				{ "fbDisplayKey", keys == 0 ? "0" : keys + "\\Keys" },
				{ "fbDisplaySaleRate", saleRate },
				{ "fbDisplayBonusRate", bonusRate },
			};
		}
	}
}
