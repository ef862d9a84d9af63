/*
 * Drives the shop popup, which shows one of three tabs (chips, tickets, keys), the key count, the
 * special time-bonus state with a league tier badge, a countdown to the next bonus and the
 * remaining time of a SALE promotion. Start subscribes to ShopManager, InventoryManager and
 * PromotionManager events, and OnDestroy removes those subscriptions, each guarded by that
 * manager's IsActive. The selected tab is kept in ShopManager.shopTapLocation, and RefreshPopup
 * rebuilds the tab view from that shared value rather than from the toggles. Update rewrites the
 * bonus countdown every frame and, while a special bonus is available, reapplies the bonus UI as
 * well.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using QuickEngine.Common;
using DG.Tweening;

namespace BRATAZA
{
    //shop popup script
    /// <summary>
    /// シェッププレハブークラス。
    /// </summary>
    public class PopShopPrefab : MonoBehaviour
    {
        #region Parameters
        [SerializeField]
        public GameObject _chipsTab;            // チップタップ。
        [SerializeField]
        public GameObject _ticketTab;           // チケットタッブ。
        [SerializeField]
        public GameObject _keysTab;             // キータブ。

        [SerializeField]
        public Toggle _tglChips;                // チップタップトグル。
        [SerializeField]
        public Toggle _tglTicket;               // チケットタップトグル。
        [SerializeField]
        public Toggle _tglKeys;                 // キータブトグル。

        [SerializeField]
        public Text _keyCount;                  // キー所持数。
        [SerializeField]
        public Button _timeBonusButton;         // 時間ボーナスボタン。
        /// <summary>
        /// Shown while a special bonus is available and hidden otherwise; SetSpecialBonus always
        /// sets it to the opposite of _noBonus.
        /// </summary>
        [SerializeField]
        public GameObject _bonus;

        [SerializeField]
        public GameObject _noBonus;             // ボーナス。
        [SerializeField]
        public GameObject _noLeague;            // リーグなし。
        [SerializeField]
        public GameObject _rookie;              // ルーキー。
        [SerializeField]
        public GameObject _gambler;             // ガンブラー。
        [SerializeField]
        public GameObject _champ;               // チャンプ。
        [SerializeField]
        public GameObject _master;              // マスター。
        [SerializeField]
        public GameObject _star;                // スター。
        [SerializeField]
        public GameObject _legend;              // レジェンド。
        [SerializeField]
        public GameObject _infinity;            // インフィニティ。
        [SerializeField]
        public GameObject _chipEffect;          // チップエフェクト。
        [SerializeField]
        public Text _remainBonusTime;           // ボーナスタイム残り時間。
        [SerializeField]
        public GameObject speedUpBtn;           // スピードボタン。

        [SerializeField]
        public Text _chipBottomSavingText1;     // チップタップボトムセービングテキスト。
        [SerializeField]
        public Text _chipBottomSavingText2;     // チップタップボトムセービングテキスト。
        [SerializeField]
        public Text _keysBottomSavingText1;     // キータブボトムセービングテキスト。
        [SerializeField]
        public Text _keysBottomSavingText2;     // キータブボトムセービングテキスト。

        [SerializeField]
        public GameObject _timeLeft;            // 残り時間。
        [SerializeField]
        public Text _timeLeftText;              // 残り時間テキスト。
        #endregion

        #region Start / Awake
        // Use this for initialization
        /// <summary>
        /// 初期化。
        /// </summary>
        private void Awake()
        {
            // Hidden before Start runs; the available-bonus branch of SetSpecialBonus hides it
            // again.
            speedUpBtn.SetActive(false);
        }

        // Use this for initialization
        /// <summary>
        /// 最初の更新が起こる前に呼び出されます。
        /// </summary>
        void Start()
        {
            // Each subscription here has a matching removal in OnDestroy; without that, the
            // singleton managers would keep invoking handlers of a destroyed popup.
            ShopManager.Instance.ResetSepcialBonusEvent     += SetSpecialBonus;
            ShopManager.Instance.CompleteBuyEvent           += CompleteBuyEffect;

            // Splits translation "510" at newline characters: the first two lines feed both the
            // chips and the keys bottom texts, and with fewer than two lines those texts keep
            // their serialized content.
            string[] txtClubBenefit = I2.Loc.LocalizationManager.GetTranslation("510").Split(new char[] { '\n' });
            if (txtClubBenefit.Length < 2)
            {
            }
            else
            {
                _chipBottomSavingText1.text     = txtClubBenefit[0];
                _chipBottomSavingText2.text     = txtClubBenefit[1];
                _keysBottomSavingText1.text     = txtClubBenefit[0];
                _keysBottomSavingText2.text     = txtClubBenefit[1];
            }
            InventoryManager.Instance.InventoryUpdatedEvent += SetKeyCount;

            // Tab and bonus state are applied only after the 0.2-second wait in DelayedInit, so
            // until then the tabs keep whatever active state the prefab was saved with.
            StartCoroutine(DelayedInit());

            // These events pass a promotion type, and both handlers act only when it is SALE.
            PromotionManager.Instance.TimeTick.AddListener(SetRemainTime);
            PromotionManager.Instance.TimeOver.AddListener(OnPromotionExpired);

            // Sets the initial visibility of the SALE countdown; later ticks only update its text.
            SetTimeLeft(PromotionInfo.EType.SALE);
        }

        /// <summary>
        /// Shows _timeLeft only while the SALE promotion is active; any other type passed in is
        /// ignored.
        /// </summary>
        private void SetTimeLeft(PromotionInfo.EType type)
        {
            if (false == PromotionInfo.EqualType(type, PromotionInfo.EType.SALE))
                return;
            if (PromotionManager.Instance.IsActivated(PromotionInfo.EType.SALE))
                _timeLeft.SetActive(true);
            else
                _timeLeft.SetActive(false);
        }

        /// <summary>
        /// For SALE, shows a notification with translation "161", and the callback given to
        /// ShowNotification hides this popup through the home scene controller.
        /// </summary>
        public void OnPromotionExpired(PromotionInfo.EType type)
        {
            if (false == PromotionInfo.EqualType(type, PromotionInfo.EType.SALE))
                return;
            DoozyUI.UIManager.ShowNotification("PopInventory_Error", -1, false, String.Empty,
                I2.Loc.LocalizationManager.GetTranslation("161"), null, () =>
                {
                    GameManager.Instance._homeSceneController.HidePopup(this.gameObject);
                });
        }

        /// <summary>
        /// 破棄時に呼び出されます。
        /// </summary>
        void OnDestroy()
        {
            // Each manager is checked with IsActive before Instance is touched during teardown.
            if (ShopManager.IsActive)
            {
                // Resetting the stored tab to CHIPS makes the next shop popup open on the chips
                // tab unless something sets another location first.
                ShopManager.Instance.shopTapLocation = EShopTabLocation.CHIPS;
                ShopManager.Instance.ResetSepcialBonusEvent -= SetSpecialBonus;
                ShopManager.Instance.CompleteBuyEvent -= CompleteBuyEffect;
            }

            if (InventoryManager.IsActive)
                InventoryManager.Instance.InventoryUpdatedEvent -= SetKeyCount;

            if (PromotionManager.IsActive)
            {
                PromotionManager.Instance.TimeTick.RemoveListener(SetRemainTime);
                PromotionManager.Instance.TimeOver.RemoveListener(OnPromotionExpired);
            }
        }

        // Update is called once per frame
        /// <summary>
        /// 更新ごとに呼び出されます。
        /// </summary>
        void Update()
        {
            // GetRemainBonusTime also calls SetSpecialBonus while a bonus is available, so in that
            // state the bonus UI is reapplied every frame.
            _remainBonusTime.text = GetRemainBonusTime();
        }

        /// <summary>
        /// 遅延初期化。
        /// </summary>
        public IEnumerator DelayedInit()
        {
            yield return new WaitForSeconds(0.2f);

            RefreshPopup();
        }
        #endregion

        #region Popup Method
        /// <summary>
        /// ポップアップをリフレッシュ。
        /// </summary>
        public void RefreshPopup()
        {
            // Called from DelayedInit and after each tab click, so both paths end with the tabs
            // derived from ShopManager.shopTapLocation and fresh bonus UI.
            SetTabLocation();                                   // タブを位置決め。
            SetSpecialBonus();                                  // 特別なボーナスを設定します。
        }

        public void SetRemainTime(PromotionInfo.EType type, TimeSpan ts)
        {
            if (false == PromotionInfo.EqualType(type, PromotionInfo.EType.SALE))
                return;
            // A negative remaining time is ignored and the last shown text stays; TimeSpan.Zero
            // itself is still formatted.
            if (TimeSpan.Zero > ts)
                return;
            _timeLeftText.text = Utility.ConvertRemainTime(ts);
        }

        /// <summary>
        /// タブの場所を設定します。
        /// </summary>
        private void SetTabLocation()
        {
            // All three tabs are switched off first and the branch below turns exactly one back
            // on, so exactly one tab is active when this method returns.
            _chipsTab.SetActive(false);
            _keysTab.SetActive(false);
            _ticketTab.SetActive(false);

            // Any location other than KEY or TICKET, CHIPS included, falls through to the chips
            // tab.
            if(ShopManager.Instance.shopTapLocation == EShopTabLocation.KEY)
            {
                _tglKeys.isOn = true;
                _chipsTab.SetActive(false);
                _keysTab.SetActive(true);
                _ticketTab.SetActive(false);
                // The key count is refreshed here only when the keys tab is chosen; otherwise it
                // waits for InventoryUpdatedEvent.
                SetKeyCount();
            }
            else if(ShopManager.Instance.shopTapLocation == EShopTabLocation.TICKET)
            {
                _tglTicket.isOn = true;
                _chipsTab.SetActive(false);
                _keysTab.SetActive(false);
                _ticketTab.SetActive(true);
            }
            else
            {
                _tglChips.isOn = true;
                _chipsTab.SetActive(true);
                _keysTab.SetActive(false);
                _ticketTab.SetActive(false);
            }
        }

        /// <summary>
        /// キーカウントを設定します。
        /// </summary>
        private void SetKeyCount()
        {
            // Counts of 10,000 and above are capped in the label, e.g. 12,345 keys show "9,999+",
            // while 9,999 still goes through ConvertCommaNumber.
            _keyCount.text = InventoryManager.Instance.keyCnt >= 10000 ? "9,999+" : Utility.ConvertCommaNumber(InventoryManager.Instance.keyCnt);
        }

        /// <summary>
        /// 特別なボーナスを設定します。
        /// </summary>
        private void SetSpecialBonus()
        {
            // Recomputed from ShopManager on every call; the unavailable branch leaves _chipEffect
            // and speedUpBtn in whatever state they already had.
            if (ShopManager.Instance.IsSpecialBonus())
            {
                _timeBonusButton.interactable = true;
                _bonus.SetActive(true);
                _chipEffect.SetActive(true);
                SetBonus();
                _noBonus.SetActive(false);
                speedUpBtn.SetActive(false);
            }
            else
            {
                _timeBonusButton.interactable = false;
                _bonus.SetActive(false);          
                _noBonus.SetActive(true);              
            }
        }

        /// <summary>
        /// The set bonus.
        /// </summary>
        private void SetBonus()
        {
            // The quotient is truncated to an int to pick the tier: a specialBonusMoney of
            // 8,000,000 gives 2 and shows _gambler, while 12,000,000 gives 3, which matches no
            // tier, so every tier badge is hidden.
            int bonusCount = (int)(ShopManager.Instance.GetSpecialBonusInfo_Res.specialBonusInfo.specialBonusMoney / 4000000);

            // Players who are not in a league see only _noLeague; every tier check below also
            // requires IsLeaguer and each tests a different count, so at most one tier object is
            // active.
            _noLeague.SetActive(!LeagueManager.Instance.IsLeaguer);
            _rookie.SetActive(LeagueManager.Instance.IsLeaguer && bonusCount.Equals(1));
            _gambler.SetActive(LeagueManager.Instance.IsLeaguer && bonusCount.Equals(2));
            _master.SetActive(LeagueManager.Instance.IsLeaguer && bonusCount.Equals(4));
            _champ.SetActive(LeagueManager.Instance.IsLeaguer && bonusCount.Equals(6));
            _star.SetActive(LeagueManager.Instance.IsLeaguer && bonusCount.Equals(8));
            _legend.SetActive(LeagueManager.Instance.IsLeaguer && bonusCount.Equals(10));
            _infinity.SetActive(LeagueManager.Instance.IsLeaguer && bonusCount.Equals(15));
        }

        /// <summary>
        /// 時間ボーナス ボタンがクリックされました。
        /// </summary>
        public void OnClickTimeBonusButton()
        {
            // The popup's bonus UI is refreshed by SetSpecialBonus whenever ShopManager raises
            // ResetSepcialBonusEvent.
            ShopManager.Instance.GetSpecialBonus();
            AnalyticsManager.Instance.FirebaseLogEvent("shop_timebonus");
        }

        /// <summary>
        /// タブ ボタンがクリックされました。
        /// </summary>
        public void OnClickInventoryTabButton()
        {
            // Toggles are read in the order keys, tickets, chips, so the first one found on
            // decides the tab; the choice is stored in ShopManager so RefreshPopup and later
            // popups see it.
            if (_tglKeys.isOn == true)
            {
                _keysTab.SetActive(true);
                _chipsTab.SetActive(false);
                _ticketTab.SetActive(false);
                ShopManager.Instance.shopTapLocation = EShopTabLocation.KEY;
                AnalyticsManager.Instance.FirebaseLogEvent("shop_tap_keys");
            }
            else if(_tglTicket.isOn == true)
            {
                _ticketTab.SetActive(true);
                _chipsTab.SetActive(false);
                _keysTab.SetActive(false);
                ShopManager.Instance.shopTapLocation = EShopTabLocation.TICKET;
                AnalyticsManager.Instance.FirebaseLogEvent("shop_tap_tickets");
            }
            else
            {
                _chipsTab.SetActive(true);
                _keysTab.SetActive(false);
                _ticketTab.SetActive(false);
                ShopManager.Instance.shopTapLocation = EShopTabLocation.CHIPS;
                AnalyticsManager.Instance.FirebaseLogEvent("shop_tap_chips");
            }

            // RefreshPopup re-runs SetTabLocation from the stored location, which selects the same
            // tab again and also updates the key count and the bonus UI.
            RefreshPopup();
        }

        /// <summary>
        /// キー使用ボタンがクリックされました。
        /// </summary>
        public void OnClickUserTheKeyButton()
        {
            AnalyticsManager.Instance.FirebaseLogEvent("shop_key_use");        
            ShopManager.Instance.ShowPopup_SecretCase();

            // After the secret case popup opens, the enclosing DoozyUI notification is closed if
            // this popup sits inside one.
            var parentNotification = GetComponentInParent<DoozyUI.UINotification>();
            if (null != parentNotification)
                parentNotification.HideNotification(true);
        }

        /// <summary>
        /// 取得残り時間ボーナス。
        /// </summary>
        public string GetRemainBonusTime()
        {
            if (ShopManager.Instance.IsSpecialBonus())
            {
                SetSpecialBonus();
            }

            // Formats seconds as hours:minutes:seconds; e.g. 3725 gives 1, 62 % 60 = 2 and 5, so
            // "01:02:05". Hours are not wrapped, so 100 hours or more print three digits.
            long sec = ShopManager.Instance.remainSpecialBonusTime;
            return (sec / 3600).ToString("00") + ":" + ((sec / 60) % 60).ToString("00") + ":" + (sec % 60).ToString("00");
        }
        #endregion

        #region Effect
        private void CompleteBuyEffect()
        {
            // Purchases started elsewhere, such as the special offer popup, which sets
            // SPECIAL_OFFER, are left to their own handlers.
            if (ShopManager.Instance.purchaseLocation != EPurchaseLocation.SHOP)
                return;

            StartCoroutine(CompleteBuy());
        }

        /// <summary>
        /// 購入効果を完了
        /// </summary>
        private IEnumerator CompleteBuy()
        {
            // The collect popup is shown at once and MileageOn runs 3.1 seconds later; the
            // coroutine stops early if this popup is destroyed during the wait.
            ShopManager.Instance.ShowPopup_Collect(false);

            yield return new WaitForSeconds(3.1f);

            ShopManager.Instance.MileageOn();
        }
        #endregion

        #region 스피드업
        /// <summary>
        /// スピードアップ ボタンがクリックされました。
        /// </summary>
        public void OnClickSpeedUpButton()
        {
        }

        /// <summary>
        /// Called when [ad rewarded].
        /// </summary>
        private void OnAdRewarded()
        {
            // Sets the remaining special-bonus time to zero through ShopManager.
            ShopManager.Instance.SetSpecialBonusTime(0);
        }
        #endregion
    }
}
