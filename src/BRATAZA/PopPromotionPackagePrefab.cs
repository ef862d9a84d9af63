/*
 * Shows the package promotion popup with two product slots, left and right. Awake hides every
 * child of both slots, except grandchildren named Button, so that only the layout matching each
 * product is turned on later. Start subscribes to promotion timer and shop purchase events, fills
 * the background, title and timer from PromotionManager, then loads product category 6 either from
 * the ShopManager cache or through a web request that stores its result in that cache. A purchase
 * marks the shop's purchase location as this popup, and the completion handler ignores purchases
 * from anywhere else; OnDestroy unsubscribes and resets the location.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DoozyUI;
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
    public class PopPromotionPackagePrefab : MonoBehaviour
    {
        public RawImage _bg;

        /// <summary>
        /// These are the two-line title texts and _title3_* the three-line ones; Start clears all
        /// five and fills only one set.
        /// </summary>
        public Text _title2_0;
        public Text _title2_1;

        public Text _title3_0;
        public Text _title3_1;
        public Text _title3_2;

        public Text _packageTitleLeft_0;
        public Text _packageTitleLeft_1;
        public Text _packageTitleRight_0;
        public Text _packageTitleRight_1;

        public Text _timer;

        public GameObject _left;
        public GameObject _right;

        private void Awake()
        {
            SetEmpty(_left.transform);
            SetEmpty(_right.transform);
        }

        private void Start()
        {
            PromotionManager.Instance.TimeOver.AddListener(OnPromotionExpired);
            PromotionManager.Instance.TimeTick.AddListener(SetRemainTime);
            ShopManager.Instance.CompleteBuyEvent += OnPurchaseCompleted;
            ShopManager.Instance.CancelBuyEvent += OnPurchaseCanceled;

            var promotion = PromotionManager.Instance.GetPromotion(PromotionInfo.EType.PACKAGE);
            _bg.texture = promotion._popupBg;

            // All title texts are cleared so the layout that isn't used shows nothing.
            _title2_0.text = _title2_1.text = _title3_0.text = _title3_1.text = _title3_2.text = string.Empty;
            // The title is split on backslashes: two parts fill the two-line set, three parts fill
            // the three-line set, and any other count, such as 1 or 4, puts only the first part
            // into _title2_0.
            string[] parsedStr = promotion._popupTitle.Split('\\');
            switch (parsedStr.Length)
            {
                case 2:
                    _title2_0.text = parsedStr[0];
                    _title2_1.text = parsedStr[1];
                    break;
                case 3:
                    _title3_0.text = parsedStr[0];
                    _title3_1.text = parsedStr[1];
                    _title3_2.text = parsedStr[2];
                    break;
                default:
                    _title2_0.text = parsedStr[0];
                    break;
            }

            // The first two space-separated words of each translation go to the two labels; any
            // further words are not shown.
            var titleLeftStrs = I2.Loc.LocalizationManager.GetTranslation("774").Split(' ');
            _packageTitleLeft_0.text = titleLeftStrs[0];
            _packageTitleLeft_1.text = titleLeftStrs[1];
            var titleRightStrs = I2.Loc.LocalizationManager.GetTranslation("775").Split(' ');
            _packageTitleRight_0.text = titleRightStrs[0];
            _packageTitleRight_1.text = titleRightStrs[1];

            // Sets the timer text once now; later updates arrive through TimeTick.
            SetRemainTime(PromotionInfo.EType.PACKAGE, promotion._remainTime);
            RetrieveDataAndUpdate();
        }

        private void OnDestroy()
        {
            PromotionManager.Instance.TimeOver.RemoveListener(OnPromotionExpired);
            PromotionManager.Instance.TimeTick.RemoveListener(SetRemainTime);
            ShopManager.Instance.CompleteBuyEvent -= OnPurchaseCompleted;
            ShopManager.Instance.CancelBuyEvent -= OnPurchaseCanceled;
            ShopManager.Instance.purchaseLocation = EPurchaseLocation.NONE;
        }

        public void OnPromotionExpired(PromotionInfo.EType type)
        {
            // The event carries a promotion type, and any type other than PACKAGE is ignored.
            if (!PromotionInfo.EqualType(type, PromotionInfo.EType.PACKAGE))
            { return; }

            // The final callback of the notice hides this popup through the home scene controller.
            UIManager.ShowNotification("PopInventory_Error",
                -1,
                false,
                string.Empty,
                I2.Loc.LocalizationManager.GetTranslation("161"),
                null,
                () =>
                {
                    GameManager.Instance._homeSceneController.HidePopup(gameObject);
                });
        }

        public void SetRemainTime(PromotionInfo.EType type, TimeSpan time)
        {
            if (!PromotionInfo.EqualType(type, PromotionInfo.EType.PACKAGE))
            { return; }

            // A negative remaining time leaves the last shown text in place.
            if (time < TimeSpan.Zero) return;
            _timer.text = Utility.ConvertRemainTime(time);
        }

        /// <summary>
        /// Walks two levels: each child of the slot is turned off together with its grandchildren,
        /// except grandchildren named Button, which keep their state for when the child is turned
        /// on again.
        /// </summary>
        private void SetEmpty(Transform container)
        {
            for (int i = 0; i < container.childCount; ++i)
            {
                Transform child = container.GetChild(i);

                for (int j = 0; j < child.childCount; ++j)
                {
                    Transform grandchild = child.GetChild(j);
                    if (grandchild.name.Equals("Button")) { continue; }
                    grandchild.gameObject.SetActive(false);
                }

                child.gameObject.SetActive(false);
            }
        }

        public void RetrieveDataAndUpdate()
        {
            // Key 6 matches the category requested in FetchItemsFromDataSourceAndUpdate; once it
            // is stored, later popups skip the request.
            if (ShopManager.Instance.shopProductDataList.ContainsKey(6))
            {
                OnDataRetrieved();
            }
            else
            {
                StartCoroutine(FetchItemsFromDataSourceAndUpdate());
            }
        }

        private IEnumerator FetchItemsFromDataSourceAndUpdate()
        {
            LoadingManager.Instance.ShowLoading(0);

            // A market type of 0 is sent as "3", and any other value is sent as it is.
            string markeyType = SocialManager.Instance.GetMarketType(false) == 0 ? "3" : SocialManager.Instance.GetMarketType(false).ToString();
            string category = "6";
            // The country parameter picks one of three codes from the current language: "tr",
            // "ar", or any other language.
            string country = I2.Loc.LocalizationManager.CurrentLanguageCode == "tr" ? "2" : I2.Loc.LocalizationManager.CurrentLanguageCode == "ar" ? "3" : "4";

            var url = string.Format("{0}{1}{2}", "https://" + GameManager.Instance.CheckVersionPhp.serverIP, "/casinostar/mobile/payment/getShopInfo.php?",
            "markeyType=" + markeyType + "&category=" + category + "&country=" + country);
            WWW loader = new WWW(url);

            yield return loader;

            // Only a response with no error and non-empty text is parsed, cached and shown; on
            // failure both slots stay as Awake left them, and loading is still hidden below.
            if (loader.isDone)
            {
                if (string.IsNullOrEmpty(loader.error) && !string.IsNullOrEmpty(loader.text))
                {
                    var data = JsonUtility.FromJson<ShopManager.ShopProductDataList>(loader.text);
                    ShopManager.Instance.shopProductDataList.Add(6, data);
                    OnDataRetrieved();
                }
            }

            LoadingManager.Instance.HideLoading();
        }

        private void OnDataRetrieved()
        {
            var dataList = ShopManager.Instance.shopProductDataList[6].product_list;
            // Exactly two products are required, one for each slot; any other count leaves both
            // slots empty.
            if (dataList.Count != 2) { return; }

            SetPromotionPackage(_left.transform, dataList[0]);
            SetPromotionPackage(_right.transform, dataList[1]);
        }

        private void SetPromotionPackage(Transform container, ShopManager.ShopProductData data)
        {
            // A product whose type isn't "package" leaves its slot empty.
            if (data.type != "package") { return; }

            // A positive sale rate picks the Sale layout, which shows the old and new price;
            // otherwise the Bonus layout shows a bonus rate badge.
            if (data.fbDisplaySaleRate > 0)
            {
                SetSale(container.Find("Sale"), data);
            }
            else
            {
                SetBonus(container.Find("Bonus"), data);
            }
        }

        private void SetBonus(Transform container, ShopManager.ShopProductData data)
        {
            container.gameObject.SetActive(true);

            // Each display field is a backslash-separated list whose parts go to separate texts:
            // the chip field uses two parts, the ticket field three and the key field two.
            string[] chip = data.fbDisplayChip.Split('\\');
            string[] ticket = data.fbDisplayTicket.Split('\\');
            string[] key = data.fbDisplayKey.Split('\\');

            // A field equal to "0" means the product contains none of that item.
            bool haveChip = !data.fbDisplayChip.Equals("0");
            bool haveTicket = !data.fbDisplayTicket.Equals("0");
            bool haveKey = !data.fbDisplayKey.Equals("0");

            // The child name is built from the items present, in a fixed order, so chip and key
            // give "ChipKey"; when no child has that name the method returns before filling the
            // button.
            string key2 = string.Empty;
            key2 += haveChip ? "Chip" : string.Empty;
            key2 += haveTicket ? "Ticket" : string.Empty;
            key2 += haveKey ? "Key" : string.Empty;

            Transform child2 = container.Find(key2);
            if (child2 == null) { return; }
            child2.gameObject.SetActive(true);

            if (haveChip)
            {
                child2.Find("Chip/Text (1)").GetComponent<Text>().text = chip[0];
                child2.Find("Chip/Text (2)").GetComponent<Text>().text = chip[1];
            }

            if (haveTicket)
            {
                child2.Find("Ticket/Text").GetComponent<Text>().text = ticket[0];
                child2.Find("Ticket/Text (1)").GetComponent<Text>().text = ticket[1];
                child2.Find("Ticket/Text (2)").GetComponent<Text>().text = ticket[2];
            }

            if (haveKey)
            {
                child2.Find("Keys/Text (1)").GetComponent<Text>().text = key[0];
                child2.Find("Keys/Text (2)").GetComponent<Text>().text = key[1];
            }

            Transform button = container.Find("Button");
            button.gameObject.SetActive(true);
            // Shows the current price formatted for the product's currency and writes the bonus
            // rate on the badge.
            button.Find("Text (2)").GetComponent<Text>().text = GameManager.Instance.ConvertMoneyExpress(data.currency, data.money, true);
            Transform badge = button.Find("Badge");
            badge.Find("Text").GetComponent<Text>().text = data.fbDisplayBonusRate.ToString();
        }

        private void SetSale(Transform container, ShopManager.ShopProductData data)
        {
            container.gameObject.SetActive(true);

            bool haveChip = !data.fbDisplayChip.Equals("0");
            bool haveTicket = !data.fbDisplayTicket.Equals("0");
            bool haveKey = !data.fbDisplayKey.Equals("0");

            string key2 = string.Empty;
            key2 += haveChip ? "Chip" : string.Empty;
            key2 += haveTicket ? "Ticket" : string.Empty;
            key2 += haveKey ? "Key" : string.Empty;

            Transform child2 = container.Find(key2);
            if (child2 == null) { return; }
            child2.gameObject.SetActive(true);

            if (haveChip)
            {
                // The Sale layout shows each display field whole, without splitting it.
                child2.Find("Chip/Text").GetComponent<Text>().text = data.fbDisplayChip;
            }

            if (haveTicket)
            {
                child2.Find("Ticket/Text").GetComponent<Text>().text = data.fbDisplayTicket;
            }

            if (haveKey)
            {
                child2.Find("Keys/Text").GetComponent<Text>().text = data.fbDisplayKey;
            }

            Transform button = container.Find("Button");
            button.gameObject.SetActive(true);
            // Text (1) gets base_money and Text (2) gets money, so both the price before and after
            // the sale are shown.
            button.Find("Text (1)").GetComponent<Text>().text = GameManager.Instance.ConvertMoneyExpress(data.currency, data.base_money, true);
            button.Find("Text (2)").GetComponent<Text>().text = GameManager.Instance.ConvertMoneyExpress(data.currency, data.money, true);
            Transform badge = button.Find("Badge");
            // The badge is moved to one position only for the layout with chips and tickets but no
            // keys; every other combination uses the other position.
            badge.localPosition = haveChip && haveTicket && !haveKey ? new Vector3(123, 39) : new Vector3(118, 47);
            badge.Find("Text").GetComponent<Text>().text = data.fbDisplaySaleRate.ToString();
        }

        public void OnLeftBuyClicked()
        {
            UIManager.PlaySound("Lobby_Button");
            AnalyticsManager.Instance.FirebaseLogEvent("promotion2_product1_touch");
            // The left button buys product 0 and the right button product 1, the same order
            // OnDataRetrieved used to fill the slots.
            OnBuyClicked(ShopManager.Instance.shopProductDataList[6].product_list[0]);
        }

        public void OnRightBuyClicked()
        {
            UIManager.PlaySound("Lobby_Button");
            AnalyticsManager.Instance.FirebaseLogEvent("promotion2_product2_touch");
            OnBuyClicked(ShopManager.Instance.shopProductDataList[6].product_list[1]);
        }

        public void OnBuyClicked(ShopManager.ShopProductData data)
        {
            LoadingManager.Instance.ShowLoading(0);
            ShopManager.Instance.collectType = ECollectType.PACKAGE;
            // Marks this popup as the buyer so OnPurchaseCompleted can recognise its own
            // purchases; OnDestroy resets it to NONE.
            ShopManager.Instance.purchaseLocation = EPurchaseLocation.PROMOTION_PACKAGE;
            ShopManager.Instance.BuyProduct(data.id, data.type);
        }

        public void OnPurchaseCompleted()
        {
            // Any other purchase location returns here, so only purchases started by OnBuyClicked
            // are answered.
            if (ShopManager.Instance.purchaseLocation != EPurchaseLocation.PROMOTION_PACKAGE) { return; }

            UIManager.ShowNotification("PopInventory_Error",
                -1,
                false,
                string.Empty,
                I2.Loc.LocalizationManager.GetTranslation("479"),
                null,
                () =>
                {
                    // When the notice is closed, the collect popup is opened and then this popup
                    // is hidden.
                    ShopManager.Instance.ShowPopup_Collect(false);
                    GameManager.Instance._homeSceneController.HidePopup(gameObject);
                });

            // The loading from OnBuyClicked is hidden right after the notice is requested; a
            // canceled purchase hides it in OnPurchaseCanceled instead.
            LoadingManager.Instance.HideLoading();
        }

        public void OnPurchaseCanceled()
        {
            LoadingManager.Instance.HideLoading();
        }

        public void ClosePopup()
        {
            AnalyticsManager.Instance.FirebaseLogEvent("promotion2_close");
            // The popup closes through the nearest UINotification up the hierarchy; without one,
            // only the analytics event is logged.
            UINotification notification = GetComponentInParent<UINotification>();
            if (null != notification) { notification.HideNotification(true); }
        }
    }
}
