using System.Collections.Generic;
using BRATAZA;
using DoozyUI;
using UnityEngine;
using Xunit;
using ESS = Telsavex.Quatano.ESS.CALVOBEX.CasinoStar;

// The shop's rules: a city ticket's price and sale badge from the ticket tab, the special bonus's time, and a
// payment request the server refuses.
[Collection("client")]
public class ShopRulesTests
{
	[Fact]
	public void TicketPriceAndSaleRateComeFromTheTicketTab()
	{
		ShopManager shop = ShopManager.Instance;
		// The manager is a shared singleton, so each test clears it first and again at the end.
		shop.Clear();
		ShopManager.ShopProductDataList tickets = new ShopManager.ShopProductDataList();
		// Prices are in cents: 299 shows as "$2.99", and 1000 shows as "$10" with no decimals.
		tickets.product_list.Add(new ShopManager.ShopProductData { id = "p_ticket_round_las", currency = "USD", money = 299 });
		tickets.product_list.Add(new ShopManager.ShopProductData { id = "p_ticket_round_syd", currency = "USD", money = 1000, fbDisplaySaleRate = 30 });
		shop.shopProductDataList[(int)EShopTabLocation.TICKET] = tickets;

		Assert.Equal("$2.99", shop.GetTicketPrice(ETournamentLobbyIndex.LASVEGAS));
		// A product without a display sale rate gets an empty badge.
		Assert.Equal("", shop.GetTicketSaleRate(ETournamentLobbyIndex.LASVEGAS));
		Assert.Equal("$10", shop.GetTicketPrice(ETournamentLobbyIndex.SYDNEY));
		Assert.Equal("30%", shop.GetTicketSaleRate(ETournamentLobbyIndex.SYDNEY));
		// A city with no product in the ticket tab gets an empty price.
		Assert.Equal("", shop.GetTicketPrice(ETournamentLobbyIndex.TOKYO));
		shop.Clear();
	}

	[Fact]
	public void SpecialBonusIsReadyOnlyWhenKnownAndItsTimeIsOut()
	{
		ShopManager shop = ShopManager.Instance;
		shop.Clear();
		Assert.False(shop.IsSpecialBonus());

		ESS.GetSpecialBonusInfo_Res res = new ESS.GetSpecialBonusInfo_Res();
		res.specialBonusInfo.remainTime = 90;
		shop.GetSpecialBonusInfo_Res = res;
		Assert.False(shop.IsSpecialBonus());
		// A second may pass between setting and reading, so 89 is also accepted.
		Assert.InRange(shop.remainSpecialBonusTime, 89, 90);

		shop.SetSpecialBonusTime(0);
		Assert.True(shop.IsSpecialBonus());
		shop.Clear();
	}

	[Fact]
	public void RefusedPaymentRequestCancelsTheBuyAndShowsThePurchaseError()
	{
		ShopManager shop = ShopManager.Instance;
		List<string> shown = new List<string>();
		var factory = UIManager.NotificationFactory;
		// Popups are recorded by name instead of built, and the factory is restored in finally.
		UIManager.NotificationFactory = name => { shown.Add(name); return new GameObject(name); };
		bool cancelled = false;
		System.Action onCancel = () => cancelled = true;
		shop.CancelBuyEvent += onCancel;
		try
		{
			shop.Purchasing = true;
			// A nonzero error code is the server's refusal.
			shop.GetPaymentRequestId_Res = new ESS.GetPaymentRequestId_Res { errorCode = 7, request_id = "PR1" };
			shop.OnGetPaymentRequestId_Res();
			Assert.False(shop.Purchasing);
			Assert.True(cancelled);
			Assert.Contains("PopPurchaseError", shown);
		}
		finally
		{
			shop.CancelBuyEvent -= onCancel;
			UIManager.NotificationFactory = factory;
			shop.Clear();
		}
	}
}
