/*
 * Runs the mega wheel popup. A spin either buys a spin product, when the promotion shows no spins
 * left (val1 of zero or less), or asks the server to accept the prize, and the button stays locked
 * until an answer arrives. SpinMegaWheel is subscribed to ContentsManager's SpinMegaWheelEvent; it
 * reads the won unit money and multiple and animates both wheels to stop on them, then opens the
 * prize popup. A finished purchase requests new promotion info, and UpdateMegaWheelInfo rebinds
 * the data and unlocks the button. The four subscriptions made in Start are removed in OnDestroy.
 */
using System.Collections;
using System.Collections.Generic; 
using DG.Tweening;
using QuickEngine.Common;
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
	public class PopMegaWheelPrefab : MonoBehaviour
	{
        /// <summary>
        /// Passed to ConvertMoneyExpress with "USD" to build the price label, and that label text
        /// is later stored as the purchase pay value.
        /// </summary>
        const long PRICE = 200;

		public Image        _imgOutSideWheel;
		public Image        _imgInSideWheel;
		/// <summary>
		/// Multiples on the outer wheel. The index of the won multiple sets where the outer wheel
		/// stops.
		/// </summary>
		private int[]       BONUS_RATE = { 20, 30, 40, 50, 60, 70 };
		/// <summary>
		/// Unit money values on the inner wheel, on the same scale as val1 / 100. The twelve
		/// entries sit 30 degrees apart.
		/// </summary>
		private int[]       BONUS_MONEY = { 1000, 3000, 5000, 8000, 10000, 15000, 20000, 30000, 50000, 100000, 200000, 500000 };

		public GameObject   _clickArrowEffect;
        public GameObject   _neonForWheel;
		public GameObject   _neonForButton;
        public Animator  _wheelFipper;

        public Image        _spinImage;
        public Button       _spinButton;
        public Text         _spinButtonTextAfter;
        public GameObject   _spinButtonTextBefore;

        public Text         _price;

		private ContentsManager.PromotionInfo _promotionInfo;

		private const string PROMOTION_KEY = "MEGA_WHEEL";
		private const string MEGA_WHEEL_PRODUCT_ID = "p_mega_wheel";

		private long dailyWheelUnitMoney;
		/// <summary>
		/// Starts at 1, which matches no BONUS_RATE entry, until SpinMegaWheel reads a real result.
		/// </summary>
		private int dailyWheelMultiple = 1;

		// Use this for initialization
		void Start ()
		{
			ContentsManager.Instance.SpinMegaWheelEvent += SpinMegaWheel;
            ContentsManager.Instance.UpdatePromotionInfoEvent += UpdateMegaWheelInfo;

			ShopManager.Instance.CompleteBuyEvent += CompleteBuySpinWheel;
            ShopManager.Instance.CancelBuyEvent += CancelBuySpinWheel;

            BindModelData();
			SetBeforeSpin();

            _price.text = GameManager.Instance.ConvertMoneyExpress("USD", PRICE, false);
		}

		void OnDestroy()
		{
			ContentsManager.Instance.SpinMegaWheelEvent -= SpinMegaWheel;
			ShopManager.Instance.CompleteBuyEvent -= CompleteBuySpinWheel;
            ShopManager.Instance.CancelBuyEvent -= CancelBuySpinWheel;
            ContentsManager.Instance.UpdatePromotionInfoEvent -= UpdateMegaWheelInfo;
        }

        private void BindModelData()
        {
            // Falls back to a new PromotionInfo when no MEGA_WHEEL entry exists, so SetBeforeSpin
            // and OnClickSpinButton still have an object to read val1 from.
            if (false == ContentsManager.Instance.GetPromotionInfo(PROMOTION_KEY, out _promotionInfo))
            {
                _promotionInfo = new ContentsManager.PromotionInfo();
            }
        }

        private void CompleteBuySpinWheel()
		{
            // Purchase events are shared with other shop screens, so completions from any other
            // purchase location are ignored here.
            if (ShopManager.Instance.purchaseLocation != BRATAZA.EPurchaseLocation.MEGA_WHEEL)
            {
                return;
            }
            // Requests two prize infos: the wheel's own, and the daily mega wheel purchase count.
            ContentsManager.Instance.GetPromotionPrizeInfo(PROMOTION_KEY);

			ContentsManager.Instance.GetPromotionPrizeInfo("TODAY_PURCHASE_COUNT_MEGAWHEEL");
        }

        private void CancelBuySpinWheel()
        {
            _spinButton.interactable = true;
        }

        /// <summary>
        /// The parameter is ignored, so any promotion update refreshes this wheel.
        /// </summary>
        private void UpdateMegaWheelInfo(string not_used)
        {
            BindModelData();
            SetBeforeSpin();
            _spinButton.interactable = true;
            // Restores full opacity after Spin dimmed the label to about 70%.
            _spinButtonTextAfter.color = new Color(1, 1, 1, 1);
        }

		// 휠 돌리기 전
		public void SetBeforeSpin()
		{
            // Also hides the loading indicator shown when a purchase starts.
            LoadingManager.Instance.HideLoading();

            // Speed 0 freezes the flipper animation until Spin sets it back to 1.
            _wheelFipper.speed = 0;
            _neonForWheel.SetActive(false);
			_neonForButton.SetActive(false);
			_clickArrowEffect.SetActive(true);

			// 횟수가 남았을때
			if (0 < _promotionInfo.val1)
			{
                _spinButtonTextBefore.SetActive(false);
                _spinButtonTextAfter.gameObject.SetActive(true);
            }
			else
            {
                _spinButtonTextBefore.SetActive(true);
                _spinButtonTextAfter.gameObject.SetActive(false);
            }
		}

		// 휠 돌린후
		public void SetAfterSpin()
		{
			_wheelFipper.DORestart();
            _wheelFipper.speed = 0;
            _neonForWheel.SetActive(true);
			_neonForButton.SetActive(true);
		}

		public void OnClickSpinButton()
		{
            // No spins left (val1 of 0 or less) means a purchase is needed. Otherwise a remaining
            // spin is spent through the server request.
            if (0 >= _promotionInfo.val1)
			{
                LoadingManager.Instance.ShowLoading();
                ShopManager.Instance.collectType = ECollectType.NONE;
                // Set before BuyProduct so that CompleteBuySpinWheel recognises the completion as
                // coming from this wheel.
                ShopManager.Instance.purchaseLocation = BRATAZA.EPurchaseLocation.MEGA_WHEEL;
                ShopManager.Instance.BuyProduct(MEGA_WHEEL_PRODUCT_ID, "wheel");
                // The displayed price with every '.' removed is stored as the pay value.
                ShopManager.Instance.CurrentProductPayValue = _price.text.Replace(".", string.Empty);
                AnalyticsManager.Instance.FirebaseLogEvent("megawheel_spin_touch");
			}
            else
            {
                ContentsManager.Instance.SendAcceptPromotionPrizeInfoRequest(PROMOTION_KEY);
            }
            // Locked in both branches, and unlocked again only by CancelBuySpinWheel or
            // UpdateMegaWheelInfo.
            _spinButton.interactable = false;
        }

        public void SpinMegaWheel()
        {
            // Same scale as the prize popup: val1 / 100 is matched against BONUS_MONEY and val2
            // against BONUS_RATE.
            dailyWheelUnitMoney = ContentsManager.Instance.acceptPromotionPrizeInfo_Res.promotionInfo.val1 / 100;
            dailyWheelMultiple = ContentsManager.Instance.acceptPromotionPrizeInfo_Res.promotionInfo.val2;
            StartCoroutine(Spin());
        }

        IEnumerator Spin()
        {
            // 휠 회전 시간 길게 시작하기
            _wheelFipper.speed = 1;
            _wheelFipper.Play(-1, -1, 2.0f);
            _clickArrowEffect.SetActive(false);

            // Dims the spin label while the wheel turns.
            _spinButtonTextAfter.color = new Color(1, 1, 1, 0.7058824f);
            // ==============바깥쪽 휠======================

            int outsideWheelDegree = 0;
            // The outer stop angle is the index times 30 (360 / 6 / 2). A multiple of 40 is index
            // 2, giving 60, so the wheel turns -1800 + 60 = -1740 degrees. A value missing from
            // the table leaves the angle at 0.
            for (int i = 0; i < BONUS_RATE.Length; i++)
            {
                if (BONUS_RATE[i] == dailyWheelMultiple)
                {
                    outsideWheelDegree = i * ((360 / BONUS_RATE.Length) / 2);
                    break;
                }
            }
            // 3초간 5바퀴회전 + outsideWheelDegree
            _imgOutSideWheel.gameObject.transform.DORotate(new Vector3(0, 0, (-1800f + (float)outsideWheelDegree)), 3, RotateMode.LocalAxisAdd);

            // ==============안쪽 휠======================
            int insideWheelDegree = 0;
            // The inner stop angle is the index times 30 (360 / 12). A unit money of 5000 is index
            // 2, so the wheel turns 1800 + 60 = 1860 degrees, the opposite way from the outer
            // wheel.
            for (int i = 0; i < BONUS_MONEY.Length; i++)
            {
                if (BONUS_MONEY[i] == dailyWheelUnitMoney)
                {
                    insideWheelDegree = i * (360 / BONUS_MONEY.Length);
                    break;
                }
            }
            // 3초간 5바퀴회전 + insideWheelDegree
            _imgInSideWheel.gameObject.transform.DORotate(new Vector3(0, 0, 1800f + (float)insideWheelDegree), 3, RotateMode.LocalAxisAdd);
            DoozyUI.UIManager.PlaySound("Lobby_Button");

            // Timeline: the sounds play at 0.1 s and 2.0 s, SetAfterSpin runs at 3.0 s when both
            // 3-second rotations end, and the prize popup opens at 4.5 s.
            yield return new WaitForSeconds(0.1f);

            // 휠 돌아가는 속도 0.5행간 지점
            DoozyUI.UIManager.PlaySound("Lobby_Wheel1");

            yield return new WaitForSeconds(1.9f);

            // 휠 돌아가는 속도 줄어들기 시작
            DoozyUI.UIManager.PlaySound("Lobby_Wheel2");

            yield return new WaitForSeconds(1.0f);

            SetAfterSpin();
            yield return new WaitForSeconds(1.5f);

            if (null != GameManager.Instance._homeSceneController)
            {
                // The prize popup reads the same acceptPromotionPrizeInfo_Res that set the stop
                // angles here.
                GameManager.Instance._homeSceneController.ShowPopup_MegaWheelPrize();
            }

            // Closes the wheel's own notification after handing over to the prize popup.
            DoozyUI.UINotification noti = GetComponentInParent<DoozyUI.UINotification>();
            if (null != noti)
            {
                noti.HideNotification(true);
            }
        }
    }
}
