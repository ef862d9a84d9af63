using System;
using System.Collections;
using System.Collections.Generic;
using DoozyUI;
using QuickEngine.Common;
using UnityEngine;
using UnityEngine.Events;
using Telsavex.Quatano.Odin.UserManager;
using ESS = Telsavex.Quatano.ESS.CALVOBEX.CasinoStar;

namespace BRATAZA
{
	/// <summary>
	/// The shop: its product lists (getShopInfo.php), buying a product through the store, the
	/// special time bonus, and the secret case opened with keys. A purchase only counts once the
	/// server has granted it (CompleteBuy); any other end is CancelBuy.
	/// </summary>
	public class ShopManager : Singleton<ShopManager>
	{
		[Serializable]
		public class ShopProductData
		{
			public string id;
			public string type;
			public string currency;
			public long money;
			public long base_money;
			public long chip;
			public string fbDisplayChip;
			public string fbDisplayTicket;
			public string fbDisplayKey;
			public int fbDisplaySaleRate;
			public int fbDisplayBonusRate;
		}

		[Serializable]
		public class ShopProductDataList
		{
			public List<ShopProductData> product_list = new List<ShopProductData>();
		}

		/// <summary>
		/// The round ticket of each tournament city.
		/// </summary>
		public static readonly Dictionary<ETournamentLobbyIndex, string> TICKET_PRODUCT_ID = new Dictionary<ETournamentLobbyIndex, string>()
		{
			{ ETournamentLobbyIndex.LASVEGAS, "p_ticket_round_las" },
			{ ETournamentLobbyIndex.SYDNEY, "p_ticket_round_syd" },
			{ ETournamentLobbyIndex.MACAU, "p_ticket_round_mac" },
			{ ETournamentLobbyIndex.TOKYO, "p_ticket_round_tok" },
		};

		/// <summary>
		/// Set by every construction, so IsActive is true from the first instance on; nothing here
		/// sets it back to null.
		/// </summary>
		private static ShopManager s_self = null;

		public static bool IsActive
		{
			get { return null != s_self; }
		}

		public event Action CompleteBuyEvent;
		public event Action CancelBuyEvent;
		public event Action ShopButtonOnEvent;
		public event Action UnlockTheSecretCaseEvent;
		public event Action ResetSepcialBonusEvent;
		public event Action ClosePromotionPopupEvent;
		public event Action CompleteGetSBBoxInifoEvent;
		public event Action OpenSBBoxEvent;

		public EPurchaseLocation purchaseLocation = EPurchaseLocation.NONE;
		public ECollectType collectType = ECollectType.NONE;
		public EShopTabLocation shopTapLocation = EShopTabLocation.CHIPS;
		public string bannerLocation = string.Empty;
		public string CurrentProductPayValue = string.Empty;
		public string currentCouponId = string.Empty;
		public string currentOrderId = string.Empty;
		public bool isAllin = false;
		public bool mileageOn = false;

		/// <summary>
		/// True from BuyProduct until the purchase completes or is cancelled.
		/// </summary>
		public bool Purchasing = false;

		/// <summary>
		/// The product lists by shop tab (EShopTabLocation's number).
		/// </summary>
		public Dictionary<int, ShopProductDataList> shopProductDataList = new Dictionary<int, ShopProductDataList>();

		public ESS.GetPaymentRequestId_Res GetPaymentRequestId_Res = new ESS.GetPaymentRequestId_Res();
		public ESS.GetSBSecretBoxInfo_Res GetSBSecretBoxInfo_Res = new ESS.GetSBSecretBoxInfo_Res();
		public ESS.OpenSBBox_Res OpenSBBox_Res = new ESS.OpenSBBox_Res();
		public ESS.Free_PurchaseItem_Res Free_PurchaseItem_Res = new ESS.Free_PurchaseItem_Res();

		private ESS.GetSpecialBonusInfo_Res getSpecialBonusInfo_Res = new ESS.GetSpecialBonusInfo_Res();
		private bool specialBonusKnown = false;
		private DateTime specialBonusTime = DateTime.MinValue;

		private string buyingProductId = string.Empty;

		public ShopManager()
		{
			s_self = this;
		}

		private UserKey MyKey()
		{
			return new UserKey() { uid = GameManager.Instance.Auth_Res.uid };
		}

		#region Shop info
		/// <summary>
		/// Reads the product list of a shop tab from getShopInfo.php into shopProductDataList.
		/// </summary>
		public IEnumerator GetShopInfoData(EShopTabLocation tab)
		{
			int marketType = SocialManager.Instance.GetMarketType(false);
			// Only "tr" and "ar" get their own country value; every other language sends "4".
			string country = I2.Loc.LocalizationManager.CurrentLanguageCode == "tr" ? "2" : I2.Loc.LocalizationManager.CurrentLanguageCode == "ar" ? "3" : "4";
			// A market type of 0 (neither Android nor iOS/macOS) is sent as 3. The tab's enum
			// number is the category.
			string url = string.Format("{0}/casinostar/mobile/payment/getShopInfo.php?markeyType={1}&category={2}&country={3}",
				BRATAZAEnvironment.Instance.TargetServer, 0 == marketType ? 3 : marketType, (int)tab, country);

			WWW loader = new WWW(url);
			yield return loader;

			// A failed or empty download adds no entry for the tab, so the next ShowPopup_Shop for
			// that tab fetches it again.
			if (string.IsNullOrEmpty(loader.error) && false == string.IsNullOrEmpty(loader.text))
			{
				ShopProductDataList data = JsonUtility.FromJson<ShopProductDataList>(loader.text);
				if (null != data)
				{
					// Replaces the tab's whole list; nothing is merged.
					shopProductDataList[(int)tab] = data;
				}
			}
			// Runs on every path, failed downloads included.
			loader.Dispose();
		}

		/// <summary>
		/// Searches every loaded tab and returns the first product with this id, or null if no
		/// loaded tab holds it.
		/// </summary>
		private ShopProductData FindProduct(string productId)
		{
			foreach (ShopProductDataList list in shopProductDataList.Values)
			{
				ShopProductData data = list.product_list.Find(p => p.id == productId);
				if (null != data)
					return data;
			}
			return null;
		}

		public string GetTicketProductId(ETournamentLobbyIndex index)
		{
			string id;
			// A city missing from TICKET_PRODUCT_ID gives an empty id.
			return TICKET_PRODUCT_ID.TryGetValue(index, out id) ? id : string.Empty;
		}

		/// <summary>
		/// The city ticket's price as the store shows it (e.g. "$2.99"), empty while unknown.
		/// </summary>
		public string GetTicketPrice(ETournamentLobbyIndex index)
		{
			ShopProductData data = FindProduct(GetTicketProductId(index));
			return null == data ? string.Empty : GameManager.Instance.ConvertMoneyExpress(data.currency, data.money, true);
		}

		/// <summary>
		/// The ticket's sale as a badge text ("30%"), empty when it is not on sale.
		/// </summary>
		public string GetTicketSaleRate(ETournamentLobbyIndex index)
		{
			ShopProductData data = FindProduct(GetTicketProductId(index));
			// A rate of 0 or below means no sale and gives no badge.
			return (null == data || 0 >= data.fbDisplaySaleRate) ? string.Empty : data.fbDisplaySaleRate + "%";
		}
		#endregion

		#region Coupon
		/// <summary>
		/// Falls back to an empty product, so the getters below return 0 instead of throwing while
		/// the coupon's product is not loaded.
		/// </summary>
		private ShopProductData Coupon
		{
			get { return FindProduct(currentCouponId) ?? new ShopProductData(); }
		}

		public long GetMoney()
		{
			return Coupon.money;
		}

		public long GetBaseMoney()
		{
			return Coupon.base_money;
		}

		public int GetBonusRate()
		{
			// Coupon ids containing "bonus" report the bonus rate; all others report the sale
			// rate.
			return currentCouponId.Contains("bonus") ? Coupon.fbDisplayBonusRate : Coupon.fbDisplaySaleRate;
		}

		public long GetCoinCount()
		{
			return Coupon.chip;
		}

		/// <summary>
		/// The chips without the coupon's bonus.
		/// </summary>
		public long GetBaseCoinCount()
		{
			// Multiplies before dividing and truncates: 13000 chips at a 30% bonus give
			// 13000*100/130 = 10000. A bonus rate of 0 returns the chips unchanged.
			return Coupon.chip * 100L / (100L + Coupon.fbDisplayBonusRate);
		}

		/// <summary>
		/// Time left on the coupon item, as "Dd HH:MM".
		/// </summary>
		public string GetRemainExpireDate()
		{
			// The time left comes from the inventory item with the coupon's id. It is empty when
			// the player holds no such item.
			ItemInfo item = InventoryManager.Instance.itemInfoList.Find(e => e.itemId == currentCouponId);
			if (null == item)
			{
				return string.Empty;
			}
			// Clamped at 0, so an expired coupon shows "0d 00:00". For example, 93784 s shows "1d
			// 02:03".
			long sec = Math.Max(0L, item.expireDate - TimeManager.Instance.currentUTCTimeTick);
			return string.Format("{0}d {1:00}:{2:00}", sec / 86400, (sec / 3600) % 24, (sec / 60) % 60);
		}

		public void BuyCoupon()
		{
			BuyProduct(currentCouponId, "coin");
		}
		#endregion

		#region Purchase
		/// <summary>
		/// Starts buying a product: the server gives the payment's request id, then the store is
		/// asked (OnGetPaymentRequestId_Res).
		/// </summary>
		public void BuyProduct(string productId, string iconType)
		{
			// Only one purchase runs at a time. A second call while one is open is dropped, not
			// queued.
			if (Purchasing)
			{
				return;
			}
			Purchasing = true;
			buyingProductId = productId;
			// Reset so the previous purchase's request id and error code are not left in place.
			GetPaymentRequestId_Res = new ESS.GetPaymentRequestId_Res();
			AnalyticsManager.Instance.FirebaseLogEvent("purchase_" + iconType);

			ESS.GetPaymentRequestId_Req req = new ESS.GetPaymentRequestId_Req();
			req.userKey = MyKey();
			req.loc = purchaseLocation.ToString();
			req.gameId = Define.GAMEID_BLACKJACK;
			// The store product id travels to the server as subGameId.
			req.subGameId = productId;
			NetworkManager.Instance.ESSClient.Send(req);
		}

		public void OnGetPaymentRequestId_Res()
		{
			// An answer that arrives after a cancel, or with no purchase open, is ignored.
			if (false == Purchasing)
			{
				return;
			}
			if (0 != GetPaymentRequestId_Res.errorCode)
			{
				// CancelBuy must run first to clear Purchasing; the error popup then shows the
				// request id and code.
				CancelBuy();
				PurchaseError(GetPaymentRequestId_Res.request_id, GetPaymentRequestId_Res.errorCode.ToString());
				return;
			}
			currentOrderId = GetPaymentRequestId_Res.request_id;

			// The store is looked up in the scene on each purchase. Without an InAppPurchase
			// object, the purchase is cancelled with no popup.
			InAppPurchase store = UnityEngine.Object.FindObjectOfType<InAppPurchase>();
			if (null == store)
			{
				CancelBuy();
				return;
			}
			// Uses the id saved by BuyProduct. It cannot change in between, because BuyProduct
			// refuses to start while Purchasing is set.
			store.BuyProductID(buyingProductId);
		}

		public void CompleteBuy()
		{
			// Cleared before the refresh and the event, so CompleteBuyEvent handlers can start
			// another purchase.
			Purchasing = false;
			LoadingManager.Instance.HideLoading();
			GameManager.Instance.GetGameUserAssetInfo(0);
			InventoryManager.Instance.SyncInventoryInfo(ESyncInventoryActionStats.NONE);
			if (null != CompleteBuyEvent)
			{
				CompleteBuyEvent();
			}
		}

		public void CancelBuy()
		{
			Purchasing = false;
			LoadingManager.Instance.HideLoading();
			if (null != CancelBuyEvent)
			{
				CancelBuyEvent();
			}
		}

		/// <summary>
		/// Opens the purchase error popup (which lets the player send a support ticket) with the
		/// payment's request id and the error code.
		/// </summary>
		public void PurchaseError(string requestId, string code)
		{
			LoadingManager.Instance.HideLoading();
			// A null id or code is shown as an empty string.
			UIManager.ShowNotification("PopPurchaseError", -1f, false, requestId ?? string.Empty, code ?? string.Empty, (UnityAction)null);
		}

		/// <summary>
		/// A free product (an item the server hands out) was granted.
		/// </summary>
		public void OnFree_PurchaseItem_Res()
		{
			// A failed free grant shows nothing and leaves the inventory as it is.
			if (0 != Free_PurchaseItem_Res.errorCode)
			{
				return;
			}
			InventoryManager.Instance.SyncInventoryInfo(ESyncInventoryActionStats.NONE);
		}

		public void OnGetPurchaseInfoList_Res()
		{
			InventoryManager.Instance.SyncInventoryInfo(ESyncInventoryActionStats.NONE);
		}
		#endregion

		#region Special bonus
		/// <summary>
		/// The special time bonus; setting it starts its countdown.
		/// </summary>
		public ESS.GetSpecialBonusInfo_Res GetSpecialBonusInfo_Res
		{
			get { return getSpecialBonusInfo_Res; }
			set
			{
				// A null answer becomes an empty one, but the bonus still counts as known from
				// here on.
				getSpecialBonusInfo_Res = value ?? new ESS.GetSpecialBonusInfo_Res();
				specialBonusKnown = true;
				SetSpecialBonusTime(getSpecialBonusInfo_Res.specialBonusInfo.remainTime);
			}
		}

		public long remainSpecialBonusTime
		{
			// Rounded up, so 0.2 s left reads as 1 and 0 means due; never negative. It runs on the
			// device clock, so changing that clock moves the bonus.
			get { return Math.Max(0L, (long)Math.Ceiling((specialBonusTime - DateTime.UtcNow).TotalSeconds)); }
		}

		/// <summary>
		/// The bonus can be taken once its time has run out.
		/// </summary>
		public bool IsSpecialBonus()
		{
			// Before the first info answer the bonus is never takable, even though the unset time
			// would read as 0 left.
			return specialBonusKnown && 0 >= remainSpecialBonusTime;
		}

		public void SetSpecialBonusTime(int seconds)
		{
			// A negative remainTime counts as 0, making the bonus due at once. The reset event
			// fires on every set, including each info answer.
			specialBonusTime = DateTime.UtcNow.AddSeconds(Math.Max(0, seconds));
			if (null != ResetSepcialBonusEvent)
			{
				ResetSepcialBonusEvent();
			}
		}

		public void GetSpecialBonusInfo()
		{
			ESS.GetSpecialBonusInfo_Req req = new ESS.GetSpecialBonusInfo_Req();
			req.userKey = MyKey();
			NetworkManager.Instance.ESSClient.Send(req);
		}

		/// <summary>
		/// Takes the bonus; the answer (OnGetSpecialBonusPrizeInfo_Res) restarts its time.
		/// </summary>
		public void GetSpecialBonus()
		{
			if (false == IsSpecialBonus())
			{
				return;
			}
			ESS.GetSpecialBonusPrizeInfo_Req req = new ESS.GetSpecialBonusPrizeInfo_Req();
			req.userKey = MyKey();
			NetworkManager.Instance.ESSClient.Send(req);
		}

		public void OnGetSpecialBonusPrizeInfo_Res(ESS.GetSpecialBonusPrizeInfo_Res res)
		{
			if (0 != res.errorCode)
			{
				return;
			}
			// Stores the new info and restarts the countdown before the collect popup opens as a
			// coin collect.
			getSpecialBonusInfo_Res.specialBonusInfo = res.specialBonusInfo;
			SetSpecialBonusTime(res.specialBonusInfo.remainTime);
			collectType = ECollectType.COIN;
			ShowPopup_Collect(false);
			GameManager.Instance.GetGameUserAssetInfo(0);
		}
		#endregion

		#region Secret case
		public void GetSBSecretBoxInfo()
		{
			ESS.GetSBSecretBoxInfo_Req req = new ESS.GetSBSecretBoxInfo_Req();
			req.userKey = MyKey();
			NetworkManager.Instance.ESSClient.Send(req);
		}

		public void OnGetSBSecretBoxInfo_Res()
		{
			if (null != CompleteGetSBBoxInifoEvent)
			{
				CompleteGetSBBoxInifoEvent();
			}
		}

		/// <summary>
		/// Opens box 1..3 with the player's case key.
		/// </summary>
		public void OpenSBBox(int boxType)
		{
			// Uses the first key item in the inventory. With none, keyItemUniqueNo 0 is sent and
			// the server decides.
			ItemInfo key = InventoryManager.Instance.itemInfoList.Find(e => e.itemId == InventoryManager.KEY_ITEM_ID);
			ESS.OpenSBBox_Req req = new ESS.OpenSBBox_Req();
			req.userKey = MyKey();
			req.boxType = boxType;
			req.keyItemUniqueNo = null == key ? 0 : key.itemUniqueNo;
			NetworkManager.Instance.ESSClient.Send(req);
		}

		public void OnOpenSBBox_Res()
		{
			if (0 != OpenSBBox_Res.errorCode)
			{
				UIManager.ShowNotification("PopInventory_Error", -1f, false, string.Empty, I2.Loc.LocalizationManager.GetTranslation("158"), (UnityAction)null);
				return;
			}
			// Only the gauge point is carried into the box info; its other fields keep their
			// values until the next GetSBSecretBoxInfo answer.
			GetSBSecretBoxInfo_Res.result.gaugePoint = OpenSBBox_Res.result.gaugePoint;
			InventoryManager.Instance.GetItemInfoList();
			GameManager.Instance.GetGameUserAssetInfo(0);
			if (null != OpenSBBoxEvent)
			{
				OpenSBBoxEvent();
			}
		}

		public void UnlockTheSecretCase()
		{
			InventoryManager.Instance.GetItemInfoList();
			GetSBSecretBoxInfo();
			if (null != UnlockTheSecretCaseEvent)
			{
				UnlockTheSecretCaseEvent();
			}
		}
		#endregion

		#region Popup
		public void ShowPopup_Shop(EShopTabLocation tab)
		{
			shopTapLocation = tab;
			purchaseLocation = EPurchaseLocation.SHOP;
			// KEY collects keys, TICKET collects tickets, and every other tab collects coins.
			collectType = tab == EShopTabLocation.KEY ? ECollectType.KEYS : tab == EShopTabLocation.TICKET ? ECollectType.TICKET : ECollectType.COIN;
			UIManager.ShowNotification("PopShop", -1f, true, string.Empty, string.Empty, (UnityAction)null);
			// The special bonus info is asked for again every time the shop opens.
			GetSpecialBonusInfo();
			// Each tab's list is fetched once until Clear. Opening the tab again while its fetch
			// is still running starts a second fetch.
			if (false == shopProductDataList.ContainsKey((int)tab))
			{
				StartCoroutine(GetShopInfoData(tab));
			}
		}

		public void ShowPopup_Collect(bool syncInventory = false)
		{
			UIManager.ShowNotification("PopCollect", -1f, false, "shop", string.Empty, (UnityAction)null);
			if (syncInventory)
			{
				InventoryManager.Instance.SyncInventoryInfo(ESyncInventoryActionStats.NONE);
			}
		}

		public void ShowPopup_Promotion(string banner, UnityAction onClose)
		{
			bannerLocation = banner;
			UIManager.ShowNotification("PopPromotions", -1f, true, banner, string.Empty, onClose);
		}

		public void ShowPopup_SecretCase()
		{
			bannerLocation = "SECRET_CASE";
			GetSBSecretBoxInfo();
			UIManager.ShowNotification("PopSecretCase", -1f, false, string.Empty, string.Empty, (UnityAction)null);
		}

		public void ShowPopup_SecretCaseInfo(int boxType)
		{
			UIManager.ShowNotification("PopSecretCase_Info", -1f, false, string.Empty, boxType.ToString(), (UnityAction)null);
		}

		public void ShowPopup_SecretCaseResult()
		{
			UIManager.ShowNotification("PopSecretCase_Result", -1f, false, string.Empty, string.Empty, (UnityAction)null);
		}

		public void ShopButtonOn()
		{
			if (null != ShopButtonOnEvent)
			{
				ShopButtonOnEvent();
			}
		}

		public void ClosePromotionPopup()
		{
			if (null != ClosePromotionPopupEvent)
			{
				ClosePromotionPopupEvent();
			}
		}

		public void MileageOn()
		{
			mileageOn = true;
		}
		#endregion

		/// <summary>
		/// Events stay subscribed. buyingProductId, mileageOn, bannerLocation,
		/// CurrentProductPayValue and the payment and free-item answers are kept. specialBonusTime
		/// stays, but IsSpecialBonus is false until new info arrives.
		/// </summary>
		public void Clear()
		{
			Purchasing = false;
			purchaseLocation = EPurchaseLocation.NONE;
			collectType = ECollectType.NONE;
			shopTapLocation = EShopTabLocation.CHIPS;
			currentOrderId = string.Empty;
			currentCouponId = string.Empty;
			isAllin = false;
			shopProductDataList.Clear();
			getSpecialBonusInfo_Res = new ESS.GetSpecialBonusInfo_Res();
			specialBonusKnown = false;
			GetSBSecretBoxInfo_Res = new ESS.GetSBSecretBoxInfo_Res();
			OpenSBBox_Res = new ESS.OpenSBBox_Res();
		}
	}
}
