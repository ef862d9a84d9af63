/*
 * Shows a special offer of three coin products whose prices, coin amounts and bonus rates are
 * constants, written into text fields once in Start. A buy button shows the loading overlay,
 * disables every active child button, records the purchase as a COIN collect from SPECIAL_OFFER
 * and asks ShopManager to buy that product id. ShopManager's cancel and shop-button events
 * re-enable the buttons. Its completion event, filtered by purchaseLocation, removes the offer's
 * promotion entry and shows a confirmation before the collect popup. OnDestroy unsubscribes and
 * resets purchaseLocation to NONE.
 */
using UnityEngine;
using I2.Loc;
using DoozyUI;
using UnityEngine.UI;
using System;
using QuickEngine.Common;
        
namespace BRATAZA
{
    /// <summary>
    /// ポップスペシャルオファープレハブの類
    /// </summary>
    public class PopSpecialOfferPrefab : MonoBehaviour
    {
        #region Constants
        private const string SPECIAL_OFFER_FIRST_PRODUCT_ID = "p_money_lv50_1111";
        private const string SPECIAL_OFFER_SECOND_PRODUCT_ID = "p_money_lv50_1112";
        private const string SPECIAL_OFFER_THIRD_PRODUCT_ID = "p_money_lv50_1113";
        /// <summary>
        /// Icon type passed along with every purchase made from this popup.
        /// </summary>
        private const string ICON_TYPE = "coin";
        private const long BEFORE_PRICE_FOR_FIRST_PRODUCT = 10000;
        private const long AFTER_PRICE_FOR_FIRST_PRODUCT = 7500;
        private const long BEFORE_PRICE_FOR_SECOND_PRODUCT = 2500;
        private const long AFTER_PRICE_FOR_SECOND_PRODUCT = 1500;
        private const long BEFORE_PRICE_FOR_THIRD_PRODUCT = 900;
        private const long AFTER_PRICE_FOR_THIRD_PRODUCT = 500;
        /// <summary>
        /// Before and after coin counts are only written to text; the purchase itself is identified
        /// by the product id passed to BuyProduct.
        /// </summary>
        private const long BEFORE_COIN_COUNT_FIRST_PRODUCT = 337500000;
        private const long COIN_COUNT_FIRST_PRODUCT = 607500000;
        private const long BEFORE_COIN_COUNT_SECOND_PRODUCT = 21000000;
        private const long COIN_COUNT_SECOND_PRODUCT = 33600000;
        private const long BEFORE_COIN_COUNT_THIRD_PRODUCT = 3750000;
        private const long COIN_COUNT_THIRD_PRODUCT = 5250000;
        /// <summary>
        /// Shown as percentages, e.g. 180 becomes the text "180%".
        /// </summary>
        private const int FIRST_PRODUCT_BONUS_RATE = 180;
        private const int SECOND_PRODUCT_BONUS_RATE = 160;
        private const int THIRD_PRODUCT_BONUS_RATE = 140;
        #endregion
        #region Parameters
        [SerializeField]
        public Text _afterPriceForFirstProduct;
        [SerializeField]
        public Text _beforecoinCountFirstProduct;
        [SerializeField]
        public Text _coinCountFirstProduct;
        [SerializeField]
        public Text _afterPriceForSecondProduct;
        [SerializeField]
        public Text _beforecoinCountSecondProduct;
        [SerializeField]
        public Text _coinCountSecondProduct;
        [SerializeField]
        public Text _afterPriceForThirdProduct;
        [SerializeField]
        public Text _beforecoinCountThirdProduct;
        [SerializeField]
        public Text _coinCountThirdProduct;
        [SerializeField]
        public Text _firstBonusRate;
        [SerializeField]
        public Text _secondBonusRate;
        [SerializeField]
        public Text _thirdBonusRate;
        #endregion

        #region MonoBehaviour Methods
        #region Start
        // Use this for initialization
        void Start()
        {
            // Each handler added here is removed in OnDestroy.
            ShopManager.Instance.CompleteBuyEvent += CompleteBuySpecialOffer;
            ShopManager.Instance.CancelBuyEvent += AllButtonEnable;
            ShopManager.Instance.ShopButtonOnEvent += AllButtonEnable;

            // Prices are formatted by GameManager with the currency code "USD", and each resulting
            // text is later reused as the pay value.
            _afterPriceForFirstProduct.text = GameManager.Instance.ConvertMoneyExpress("USD", AFTER_PRICE_FOR_FIRST_PRODUCT);
            _afterPriceForSecondProduct.text = GameManager.Instance.ConvertMoneyExpress("USD", AFTER_PRICE_FOR_SECOND_PRODUCT);
            _afterPriceForThirdProduct.text = GameManager.Instance.ConvertMoneyExpress("USD", AFTER_PRICE_FOR_THIRD_PRODUCT);

            // The "#,###" format inserts group separators, e.g. 607500000 shows as "607,500,000"
            // under a culture that groups with commas; a value of 0 would print as an empty
            // string.
            _beforecoinCountFirstProduct.text = BEFORE_COIN_COUNT_FIRST_PRODUCT.ToString("#,###");
            _beforecoinCountSecondProduct.text = BEFORE_COIN_COUNT_SECOND_PRODUCT.ToString("#,###");
            _beforecoinCountThirdProduct.text = BEFORE_COIN_COUNT_THIRD_PRODUCT.ToString("#,###");

            _coinCountFirstProduct.text = COIN_COUNT_FIRST_PRODUCT.ToString("#,###");
            _coinCountSecondProduct.text = COIN_COUNT_SECOND_PRODUCT.ToString("#,###");
            _coinCountThirdProduct.text = COIN_COUNT_THIRD_PRODUCT.ToString("#,###");

            _firstBonusRate.text = FIRST_PRODUCT_BONUS_RATE + "%";
            _secondBonusRate.text = SECOND_PRODUCT_BONUS_RATE + "%";
            _thirdBonusRate.text = THIRD_PRODUCT_BONUS_RATE + "%";
        }
        #endregion
        #region OnDestroy
        void OnDestroy()
        {
            ShopManager.Instance.CompleteBuyEvent -= CompleteBuySpecialOffer;
            ShopManager.Instance.CancelBuyEvent -= AllButtonEnable;
            ShopManager.Instance.ShopButtonOnEvent -= AllButtonEnable;
            // Clearing purchaseLocation stops a later completion from being handled as a special
            // offer purchase once this popup is gone.
            ShopManager.Instance.purchaseLocation = EPurchaseLocation.NONE;
        }
        #endregion
        #endregion

        #region Method
        /// <summary>
        /// スペシャルオファーの購入が完了しました。
        /// </summary>
        private void CompleteBuySpecialOffer()
        {
            // The completion event is shared with the shop popup, which checks for SHOP, so each
            // handler filters on its own location.
            if (ShopManager.Instance.purchaseLocation != EPurchaseLocation.SPECIAL_OFFER)
                return;

            // Removes the IS_SPECIAL_OFFER_BUTTON promotion entry once the offer is bought, then
            // hides the loading overlay shown in ClickBuy.
            ContentsManager.Instance.RemovePromotionInfo("IS_SPECIAL_OFFER_BUTTON");

            LoadingManager.Instance.HideLoading();

            // The collect popup and the closing of the enclosing notification wait until this
            // confirmation's callback runs.
            DoozyUI.UIManager.ShowNotification("PopInventory_Error", -1, false, String.Empty,
                    LocalizationManager.GetTranslation("469"), null, () =>
                    {
                        ShopManager.Instance.ShowPopup_Collect(false);
                        var parentNotification = GetComponentInParent<DoozyUI.UINotification>();
                        if (null != parentNotification)
                            parentNotification.HideNotification(true);
                    });

        }
        
        /// <summary>
        /// 1番目のボタンボタンが押された
        /// </summary>
        public void OnClickBuyButton1()
        {
            ClickBuy(SPECIAL_OFFER_FIRST_PRODUCT_ID);
            AnalyticsManager.Instance.FirebaseLogEvent("specialoffer_product1_touch");
            // The pay value is the displayed price text with every "." removed, so a text like
            // "1.500" becomes "1500"; it is assigned after BuyProduct has already been called.
            ShopManager.Instance.CurrentProductPayValue = _afterPriceForFirstProduct.text.Replace(".",string.Empty);
        }

        /// <summary>
        /// 第2ボタンは、ボタンが押された
        /// </summary>
        public void OnClickBuyButton2()
        {
            ClickBuy(SPECIAL_OFFER_SECOND_PRODUCT_ID);
            AnalyticsManager.Instance.FirebaseLogEvent("specialoffer_product2_touch");
            ShopManager.Instance.CurrentProductPayValue = _afterPriceForSecondProduct.text.Replace(".", string.Empty);
        }

        /// <summary>
        /// 第3のボタンボタンが押された
        /// </summary>
        public void OnClickBuyButton3()
        {
            ClickBuy(SPECIAL_OFFER_THIRD_PRODUCT_ID);
            AnalyticsManager.Instance.FirebaseLogEvent("specialoffer_product3_touch");
            ShopManager.Instance.CurrentProductPayValue = _afterPriceForThirdProduct.text.Replace(".", string.Empty);
        }

        /// <summary>
        /// クリック買い物ボタンが押された
        /// </summary>
        /// <param name="productId">商品ID</param>
        private void ClickBuy(string productId)
        {
            // Buttons stay disabled until CancelBuyEvent or ShopButtonOnEvent calls
            // AllButtonEnable, and purchaseLocation is set before BuyProduct because
            // CompleteBuySpecialOffer checks it.
            LoadingManager.Instance.ShowLoading(0);
            AllButtonDisable();
            ShopManager.Instance.collectType = ECollectType.COIN;
            ShopManager.Instance.purchaseLocation = EPurchaseLocation.SPECIAL_OFFER;
            ShopManager.Instance.BuyProduct(productId, ICON_TYPE);
        }

        /// <summary>
        /// すべてのボタンが有効になっています。
        /// </summary>
        private void AllButtonEnable()
        {
            // GetComponentsInChildren without includeInactive returns only active buttons,
            // including one on this object itself, so buttons that are inactive now are not
            // re-enabled.
            Button[] buttonList = GetComponentsInChildren<Button>();

            foreach (Button _target in buttonList)
            {
                _target.interactable = true;
            }
        }

        /// <summary>
        /// すべてのボタンが無効になっています。
        /// </summary>
        private void AllButtonDisable()
        {
            // Uses the same search as AllButtonEnable, so inactive buttons keep their current
            // interactable state.
            Button[] buttonList = GetComponentsInChildren<Button>();

            foreach (Button _target in buttonList)
            {
                _target.interactable = false;
            }
        }
        #endregion
    }
}
