/*
 * Sells a one-time greeting package. Start picks the product id and sale price, switching to an
 * alternate product at a lower price when the greeting promotion is active. It then subscribes to
 * ShopManager purchase events and fills the ticket and price labels. The buy button disables every
 * child button, marks the purchase location and starts the purchase, and cancel or shop-button
 * events re-enable the buttons. A completed purchase is handled only while the location is still
 * this package.
 */
using UnityEngine;
using UnityEngine.UI;
using DoozyUI;

namespace BRATAZA
{
    public class PopGreetingPackagePrefab : MonoBehaviour
    {
        public Text _lasTicket;
        public Text _sydTicket;
        public Text _beforePrice;
        public Text _afterPrice;

        string GREETING_PACKAGE_PRODUCT_ID = "p_firstbuy_499";
        string ICON_TYPE = "package";
        long BEFORE_PRICE = 1400;
        long AFTER_PRICE = 200;

        void Start()
        {
            if(PromotionManager.Instance.IsActivated(PromotionInfo.EType.GREETING) == true)
            {
                GREETING_PACKAGE_PRODUCT_ID = "p_firstbuy_499_e";
                AFTER_PRICE = 100;
            }

            ShopManager.Instance.CompleteBuyEvent += CompleteBuyGreetingPackage;
            ShopManager.Instance.CancelBuyEvent += AllButtonEnable;
            ShopManager.Instance.ShopButtonOnEvent += AllButtonEnable;

            _lasTicket.text = "1 " + I2.Loc.LocalizationManager.GetTranslation("51");
            _sydTicket.text = "3 " + I2.Loc.LocalizationManager.GetTranslation("522");
            _beforePrice.text = GameManager.Instance.ConvertMoneyExpress("USD", BEFORE_PRICE, false);
            _afterPrice.text = GameManager.Instance.ConvertMoneyExpress("USD", AFTER_PRICE, false);
        }

        void OnDestroy()
        {
            ShopManager.Instance.CompleteBuyEvent -= CompleteBuyGreetingPackage;
            ShopManager.Instance.CancelBuyEvent -= AllButtonEnable;
            ShopManager.Instance.ShopButtonOnEvent -= AllButtonEnable;
            // Resetting to NONE stops later completions from being matched to this package.
            ShopManager.Instance.purchaseLocation = EPurchaseLocation.NONE;
        }

        void CompleteBuyGreetingPackage()
        {
            // Completion events from purchases started elsewhere are ignored by this location
            // check.
            if(ShopManager.Instance.purchaseLocation != EPurchaseLocation.GREETING_PACKAGE)
                return;

            ContentsManager.Instance.RemovePromotionInfo("IS_FIRST_BUY_BUTTON");

            LoadingManager.Instance.HideLoading();

            // Shows a notification with translation "479", and its callback opens the shop's
            // collect popup and hides this popup's parent notification.
            UIManager.ShowNotification("PopInventory_Error", -1, false, string.Empty
                , I2.Loc.LocalizationManager.GetTranslation("479")
                , null, () =>
                {
                    ShopManager.Instance.ShowPopup_Collect();

                    UINotification noti = GetComponentInParent<UINotification>();
                    if (null != noti)
                    {
                        noti.HideNotification();
                    }
                }
            );
        }

        public void OnClickBuyButton()
        {
            AnalyticsManager.Instance.FirebaseLogEvent("promotion1_product_touch");
            LoadingManager.Instance.ShowLoading();

            AllButtonDisable();

            // Both values are set before BuyProduct so that the completion handler's location
            // check sees GREETING_PACKAGE.
            ShopManager.Instance.collectType = ECollectType.PACKAGE;
            ShopManager.Instance.purchaseLocation = EPurchaseLocation.GREETING_PACKAGE;
            ShopManager.Instance.BuyProduct(GREETING_PACKAGE_PRODUCT_ID, ICON_TYPE);
            // Stores the formatted sale price, with its periods removed, as the pay value after
            // the purchase has been started.
            ShopManager.Instance.CurrentProductPayValue = GameManager.Instance.ConvertMoneyExpress("USD", AFTER_PRICE, false).Replace(".", string.Empty);
        }

        void AllButtonEnable()
        {
            Button[] btns = GetComponentsInChildren<Button>();
            foreach(Button btn in btns)
            {
                btn.interactable = true;
            }
        }

        void AllButtonDisable()
        {
            Button[] btns = GetComponentsInChildren<Button>();
            foreach (Button btn in btns)
            {
                btn.interactable = false;
            }
        }
    }

}
