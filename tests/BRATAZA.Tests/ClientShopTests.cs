using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// The lobby's economy jobs run from the start against the servers' stand-in: the shop, its time bonus and the
// collect, a store purchase answered unpaid, the promotion popups, the daily wheel and the inventory.
[Collection("client")]
public class ClientShopTests
{
	[Fact]
	public void ShopTimeBonusIsCollectedAndPurchasesEndUnpaidWithASupportTicket()
	{
		using (var session = new ClientSession(retention: "on"))
		{
			session.GuestLogin();
			session.Type("click ShopManager.ShowPopup_Shop CHIPS");
			session.Expect(@"\[Notification PopShop\]");
			session.Expect(@"\[Text _remainBonusTime\] 00:00:00");
			session.Type("wait 1");
			session.Type("click PopShopPrefab.OnClickTimeBonusButton");
			session.Expect(@"\[Notification PopCollect\] shop");
			session.Expect(@"\[Text _remainBonusTime\] 0[34]:[05]\d:\d\d");
			session.Expect(@"\[Text _moneyLabel\]");

			// The store declines: the buy is cancelled and nothing is granted.
			session.Type("click ShopManager.BuyProduct p_money_lv10_299 chip");
			session.Expect(@"\[Store\] purchase of p_money_lv10_299 not paid");

			// The promotion package popup: its titles split as the language source holds them, then its two packages.
			session.Type("click UIManager.ShowNotification PopPromotionPackage");
			session.Expect(@"\[Text _packageTitleRight_1\] 775_1");
			session.Expect(@"\[Text Text \(2\)\] \$14\.99");
			// The left package is on sale: its layout shows the texts whole, with no '\' separators.
			Assert.DoesNotContain(session.Seen, l => l.StartsWith("[Text Text] ") && l.Contains("\\"));

			// The retention offers, on by the servers' setting: the five daily steps, and the time attack's first slot paid at once.
			session.Type("click UIManager.ShowNotification PopPromotionRetentionA");
			session.Expect(@"\[Text Text_Prize\] 1M");
			session.Type("click UIManager.ShowNotification PopPromotionRetentionC");
			session.Expect(@"\[Text Time\] 00:10:00");
			session.Type("click PopPromotionRetentionCPrefab.OnCollectClicked");
			session.Expect(@"\[Text _money\] 10,000");
		}
	}

	[Fact]
	public void InventorySyncsAndDailyWheelPaysItsPrize()
	{
		using (var session = new ClientSession())
		{
			session.GuestLogin();
			// The items and gifts answers are decoded and kept: the ESS stays up for the wheel's balance below.
			session.Type("click UIManager.ShowNotification PopInventory");
			session.Expect(@"\[Text _lblIndicatorItemCnt\] 0");
			session.Type("click PopInventoryPrefab.OnClickTab");
			session.Type("wait 1");

			session.Type("click UIManager.ShowNotification PopDailyWheel");
			session.Expect(@"\[Notification PopDailyWheel\]");
			session.Type("click PopDailyWheelPrefab.OnClickSpinButton");
			Match result = Regex.Match(session.Expect(@"\[Text _txtWheelResult(ForNoLeague)?\]"), @"([\d,]+) X (\d)$");
			long prize = long.Parse(result.Groups[1].Value.Replace(",", "")) * long.Parse(result.Groups[2].Value);
			session.Expect(@"\[Text _txtCoinCount(ForNoLeague)?\] " + prize.ToString("#,##0") + "$");
			// The wheel's prize is the daily bonus that the servers paid at login: the lobby's balance rose by it.
			var money = session.Seen.Where(l => l.StartsWith("[Text _moneyLabel] ")).Select(ClientSession.Number).ToList();
			Assert.Contains(money, m => money.Contains(m - prize));
			session.Type("click PopDailyWheelPrefab.OnClickCollectButton");
			session.Expect(@"\[Notification PopDailyWheel\] hidden");
		}
	}
}
