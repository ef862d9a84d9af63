/*
 * Shows a shop coupon as either a bonus offer or a discount offer, with prices and coin counts
 * read from the shop manager. The layout depends on whether the current coupon id contains
 * "bonus". Start subscribes CompleteBuyCoupon to the shop's purchase event and OnDestroy removes
 * it, so the handler lives only as long as the popup. Buying tags the purchase as a coupon
 * purchase. When the event fires with that tag, the collect popup opens and this notification
 * hides. The expiry label is rewritten every frame.
 */
using QuickEngine.Common;
using Telsavex.Quatano.Odin.UserManager;
using DoozyUI;
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
    public class PopCouponPrefab : MonoBehaviour
    {
        //Recieve Bonus Parts
        public GameObject _bonusChips;
        public GameObject _saleChips;

        public GameObject _bonusChipsButtonText;
        public GameObject _saleChipsButtonText;

        public Text _bonusButtonLabel;
        public Text _bonusRate;
        public Text _coinCountBefore;
        public Text _coinCountAfter;

        //Recieve Sale Parts
        public Text _coinCount;
        public Text _saleButtonLabelBefore;
        public Text _saleButtonLabelAfter;

        public Text _remineExpireTime;

        public Text _availableUseOnly;

        public GameObject _saleBadge;
        public Text _saleRateForBadge;

        // Start is called before the first frame update
        void Start()
        {
            ShopManager.Instance.CompleteBuyEvent += CompleteBuyCoupon;

            SetPopup();
            Invoke("GetRemainExpireDate", 1f);
        }

        void OnDestroy()
        {
            ShopManager.Instance.CompleteBuyEvent -= CompleteBuyCoupon;
        }

        /// <summary>
        /// Refreshing each frame keeps the countdown text current while the popup is open.
        /// </summary>
        private void Update()
        {
            GetRemainExpireDate();
        }

        private void SetPopup()
        {
            if (ShopManager.Instance.currentCouponId.Contains("bonus"))
            {
                SetBonus();
            }
            else
            {
                SetDiscount();
            }

            var count = 0L;
            // The owned count comes from the inventory entry whose itemId equals the coupon id;
            // without one it stays 0.
            var itemInfo = InventoryManager.Instance.itemInfoList.Find(e => e.itemId == ShopManager.Instance.currentCouponId);
            if (itemInfo != null)
            {
                count = itemInfo.curCnt;
            }

            var text = string.Empty;
            // Counts 1 to 9 each pick their own localized text; 0, negative counts and 10 or more
            // all fall to the default key.
            switch (count)
            {
                case 1:
                    text = I2.Loc.LocalizationManager.GetTranslation("530");
                    break;
                case 2:
                    text = I2.Loc.LocalizationManager.GetTranslation("531");
                    break;
                case 3:
                    text = I2.Loc.LocalizationManager.GetTranslation("532");
                    break;
                case 4:
                    text = I2.Loc.LocalizationManager.GetTranslation("533");
                    break;
                case 5:
                    text = I2.Loc.LocalizationManager.GetTranslation("534");
                    break;
                case 6:
                    text = I2.Loc.LocalizationManager.GetTranslation("535");
                    break;
                case 7:
                    text = I2.Loc.LocalizationManager.GetTranslation("536");
                    break;
                case 8:
                    text = I2.Loc.LocalizationManager.GetTranslation("537");
                    break;
                case 9:
                    text = I2.Loc.LocalizationManager.GetTranslation("538");
                    break;
                default:
                    text = I2.Loc.LocalizationManager.GetTranslation("539");
                    break;
            }

            _availableUseOnly.text = text;
        }

        /// <summary>
        /// SetBonus and SetDiscount mirror each other: each turns on its own group of objects and
        /// turns off the other's, so only one layout is visible.
        /// </summary>
        private void SetBonus()
        {
            _bonusChips.SetActive(true);
            _saleChips.SetActive(false);

            _bonusChipsButtonText.SetActive(true);
            _saleChipsButtonText.SetActive(false);

            _bonusButtonLabel.gameObject.SetActive(true);
            _bonusRate.gameObject.SetActive(true);
            _coinCountBefore.gameObject.SetActive(true);
            _coinCountAfter.gameObject.SetActive(true);

            _coinCount.gameObject.SetActive(false);
            _saleButtonLabelBefore.gameObject.SetActive(false);
            _saleButtonLabelAfter.gameObject.SetActive(false);

            // Price is shown in USD inside a color tag; GetMoney is cast to long for this
            // overload, while SetDiscount passes prices as strings.
            _bonusButtonLabel.text = "<COLOR=#FFEA74FF>" + Singleton<GameManager>.Instance.ConvertMoneyExpress("USD", (long)ShopManager.Instance.GetMoney(), false) + "</COLOR>";
            _bonusRate.text = ShopManager.Instance.GetBonusRate() + "%";
            // Coin amounts are divided by 100 and grouped, e.g. 1250000 becomes "12,500"; the
            // before and after values show the bonus side by side.
            _coinCountBefore.text = (ShopManager.Instance.GetBaseCoinCount() / 100L).ToString("#,##0");
            _coinCountAfter.text = (ShopManager.Instance.GetCoinCount() / 100L).ToString("#,##0");
        }

        private void SetDiscount()
        {
            _bonusChips.SetActive(false);
            _saleChips.SetActive(true);

            _bonusChipsButtonText.SetActive(false);
            _saleChipsButtonText.SetActive(true);

            _bonusButtonLabel.gameObject.SetActive(false);
            _bonusRate.gameObject.SetActive(false);
            _coinCountBefore.gameObject.SetActive(false);
            _coinCountAfter.gameObject.SetActive(false);

            _coinCount.gameObject.SetActive(true);
            _saleButtonLabelBefore.gameObject.SetActive(true);
            _saleButtonLabelAfter.gameObject.SetActive(true);

            _coinCount.text = (ShopManager.Instance.GetCoinCount() / 100L).ToString("#,##0");
            _saleButtonLabelBefore.text = Singleton<GameManager>.Instance.ConvertMoneyExpress("USD", ShopManager.Instance.GetBaseMoney().ToString(), false);
            _saleButtonLabelAfter.text = Singleton<GameManager>.Instance.ConvertMoneyExpress("USD", ShopManager.Instance.GetMoney().ToString(), false);

            // The badge reuses GetBonusRate as the sale percentage.
            _saleRateForBadge.text = ShopManager.Instance.GetBonusRate().ToString() + "%";
        }

        public void OnClickBuyButton()
        {
            LoadingManager.Instance.ShowLoading(0L);
            
            // COUPON is the tag CompleteBuyCoupon checks. COIN is what PopCollectPrefab reads from
            // the shop manager when its notification title is "shop".
            ShopManager.Instance.purchaseLocation = EPurchaseLocation.COUPON;
            ShopManager.Instance.collectType = ECollectType.COIN;
            ShopManager.Instance.purchaseLocation = EPurchaseLocation.COUPON;
            ShopManager.Instance.BuyCoupon();
            // The pay value is copied from whichever price label is visible, using the same
            // "bonus" test as SetPopup, with every dot removed.
            ShopManager.Instance.CurrentProductPayValue = ShopManager.Instance.currentCouponId.Contains("bonus") ? _bonusButtonLabel.text.Replace(".", string.Empty) : _saleButtonLabelAfter.text.Replace(".", string.Empty);
        }

        private void CompleteBuyCoupon()
        {
            // A purchase whose location is not COUPON is ignored, so purchases started from other
            // places neither open this collect flow nor close this popup.
            if (ShopManager.Instance.purchaseLocation != EPurchaseLocation.COUPON)
            {
                return;
            }

            // Opens the shop collect popup before hiding this notification.
            ShopManager.Instance.ShowPopup_Collect(true);

            UINotification ntoficiation = GetComponentInParent<DoozyUI.UINotification>();

            if (null != ntoficiation)
            {
                ntoficiation.HideNotification();
            }
        }

        public void GetRemainExpireDate()
        {

            // Label format: localized prefix, " : ", then the remaining time from the shop manager
            // in white.
            _remineExpireTime.text = I2.Loc.LocalizationManager.GetTranslation("34") + " : <COLOR=#FFFFFFFF>" + ShopManager.Instance.GetRemainExpireDate() + "</COLOR>";
        }
    }
}
