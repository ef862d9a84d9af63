/*
 * Plays the reward collect animation for one item type and then closes its notification. Start
 * picks the type from the shop or inventory manager, depending on the notification title.
 * RefreshPopup then steps through that type's timed effects and resets them. It closes any
 * greeting package or special offer promotion and hides the notification. Coin and package rewards
 * also trigger the money up effect, the home money back canvas fade and the coin notification.
 */
using System.Collections;
using DoozyUI;
using QuickEngine.Common;
using UnityEngine;

namespace BRATAZA
{
    public class PopCollectPrefab : MonoBehaviour
    {
        //recieve Object 4 Prefabs
        public GameObject _giftIcon;
        public GameObject _ticketIcon;
        public GameObject _keyIcon;
        public GameObject _chipIcon;
        public GameObject _packageIcon;

        public GameObject _giftText;
        public GameObject _ticketText;
        public GameObject _keyText;
        public GameObject _chipText;
        public GameObject _packageText;

        public Animator _acquiredGift;
        public Animator _acquiredTicket;
        public Animator _acquiredKey;
        public Animator _acquiredChip;
        public Animator _acquiredPackage;
        public Animator _moneyUp;

        private DoozyUI.UINotification noti;

        /// <summary>
        /// Stays COIN when there is no parent notification or its title is neither "shop" nor
        /// "inventory".
        /// </summary>
        private ECollectType collectType = ECollectType.COIN;

        // Start is called before the first frame update
        void Start()
        {
            // Hides any loading indicator still showing, such as the one
            // PopCouponPrefab.OnClickBuyButton turns on.
            LoadingManager.Instance.HideLoading();
            
            Canvas popCanvas = GetComponent<Canvas>();
            // Placing the canvas on the ThirdPop sorting layer at order 200 fixes where it draws
            // among other canvases.
            popCanvas.sortingLayerName = "ThirdPop";
            popCanvas.sortingOrder = 200;
            
            noti = GetComponentInParent<UINotification>();
            
            if (null != noti)
            {
                switch (noti.data.title)
                {
                    case "shop" :
                        collectType = ShopManager.Instance.collectType;
                        break;
                    case "inventory" :
                        collectType = InventoryManager.Instance.collectType;
                        break;
                }
            }
            
            StartCoroutine(RefreshPopup());
        }

        void OnDestroy()
        {
            // The shop button is turned back on however the popup ends, once this object is
            // destroyed.
            ShopManager.Instance.ShopButtonOn();
        }

        /// <summary>
        /// Hides every text, acquired effect and the money up effect so nothing lingers when the
        /// popup closes.
        /// </summary>
        private void ResetEffect()
        {
            _giftText.SetActive(false);
            _ticketText.SetActive(false);
            _keyText.SetActive(false);
            _chipText.SetActive(false);
            _packageText.SetActive(false);

            _acquiredGift.gameObject.SetActive(false);
            _acquiredTicket.gameObject.SetActive(false);
            _acquiredKey.gameObject.SetActive(false);
            _acquiredChip.gameObject.SetActive(false);
            _acquiredPackage.gameObject.SetActive(false);

            _moneyUp.gameObject.SetActive(false);
        }

        /// <summary>
        /// Run time per type: COIN 3.4 s (1 + 1 + 1.4), GIFT 3 s, KEYS and TICKET 3 s (0.5 + 2.5),
        /// PACKAGE 3.4 s plus the secret case unlock. Any other value skips straight to closing.
        /// </summary>
        IEnumerator RefreshPopup()
        {
            switch (collectType)
            {
                case ECollectType.COIN:
                    _chipText.SetActive(true);
                    _acquiredChip.gameObject.SetActive(true);

                    yield return new WaitForSeconds(1.0f);

                    // Money up effect, sound and fade start together one second after the chip
                    // appears; the coin notification follows a second later.
                    _moneyUp.gameObject.SetActive(true);
                    UIManager.PlaySound("Lobby_GoldMove");

                    if (null != Singleton<GameManager>.Instance._homeSceneController)
                    {
                        Singleton<GameManager>.Instance._homeSceneController.DoMoneyBackCanvasFadeIn();
                    }

                    yield return new WaitForSeconds(1.0f);

                    CoinManager.Instance.PopCoinNoti();

                    yield return new WaitForSeconds(1.4f);

                    break;

                case ECollectType.GIFT:
                    _giftText.SetActive(true);
                    _acquiredGift.gameObject.SetActive(true);
                    yield return new WaitForSeconds(3.0f);

                    break;

                case ECollectType.KEYS:
                    _keyText.SetActive(true);

                    // Keys and tickets show their text first; the acquired effect and its sound
                    // come half a second later.
                    yield return new WaitForSeconds(0.5f);

                    UIManager.PlaySound("In_Free_PairWin");
                    _acquiredKey.gameObject.SetActive(true);

                    yield return new WaitForSeconds(2.5f);

                    break;

                case ECollectType.PACKAGE:
                    _packageText.SetActive(true);
                    _acquiredPackage.gameObject.SetActive(true);

                    yield return new WaitForSeconds(1.0f);

                    _moneyUp.gameObject.SetActive(true);
                    UIManager.PlaySound("Lobby_GoldMove");

                    if (null != Singleton<GameManager>.Instance._homeSceneController)
                    {
                        Singleton<GameManager>.Instance._homeSceneController.DoMoneyBackCanvasFadeIn();
                    }

                    yield return new WaitForSeconds(1.0f);

                    CoinManager.Instance.PopCoinNoti();

                    yield return new WaitForSeconds(1.4f);


                    // Unlocked only after the package's money sequence has finished.
                    ShopManager.Instance.UnlockTheSecretCase();
                    break;

                case ECollectType.TICKET:
                    _ticketText.SetActive(true);

                    yield return new WaitForSeconds(0.5f);

                    UIManager.PlaySound("In_Free_PairWin");
                    _acquiredTicket.gameObject.SetActive(true);
                    yield return new WaitForSeconds(2.5f);

                    break;
            }

            ResetEffect();

            // Purchases made from a greeting package or special offer also close that promotion
            // popup before this one hides.
            if (ShopManager.Instance.purchaseLocation == EPurchaseLocation.GREETING_PACKAGE || ShopManager.Instance.purchaseLocation == EPurchaseLocation.SPECIAL_OFFER)
            {
                ShopManager.Instance.ClosePromotionPopup();
            }

            if (null != noti)
            {
                noti.HideNotification();
            }
        }
    }
}
