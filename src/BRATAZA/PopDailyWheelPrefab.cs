/*
 * Runs the daily bonus wheel. It reads the DAILY_BONUS promotion and spins two wheel images so
 * they stop on the promotion's unit money and multiplier. It then swaps to a result panel that
 * counts up the bonus money. Start binds the promotion data before any spin can happen. The spin
 * button runs Spin; the collect button runs CollectAction, which collects the coins and asks the
 * home scene to hide the popup. League players also see a league bonus line derived from the
 * promotion values.
 */
using System.Collections;

using DG.Tweening;
using DoozyUI;
using QuickEngine.Common;
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
    public class PopDailyWheelPrefab : MonoBehaviour
    {
        // prefab controller
        public GameObject _dailyWheel;
        public GameObject _dailyWheelBonus;

        public Image _imgOutSideWheel;

        public Image _imgInSideWheel;

        public GameObject _clickArrowEffect;
        public GameObject _neonForWheel;
        public GameObject _neonForButton;

        public Animator _wheelFipper;
        public Text _spinText;
        public Button _spinButton;

        public Text _txtWheelResultForNoLeague;
        public Text _txtCoinCountForNoLeague;

        public Text _txtWheelResult;
        public Text _txtLeagueBonus;
        public Text _txtCoinCount;

        public GameObject _moneyUpEffect;
        public Button _collectButton;

        private HomeSceneController _homeSceneController;

        private ContentsManager.PromotionInfo _promotionInfo;

        #region DailyBonus Set Value
        
        private const string _promotionKey = "DAILY_BONUS";
        /// <summary>
        /// Slot values of the two wheels, in order; a value's index sets where its wheel stops.
        /// </summary>
        private int[] BONUS_RATE = {2, 3, 4, 5, 6, 7};
        private int[] BONUS_MONEY = {1000, 3000, 5000, 8000, 10000, 15000, 20000, 30000, 50000, 100000, 200000, 500000};

        /// <summary>
        /// Both are replaced in BindModelData, either from the promotion or from fixed fallback
        /// values.
        /// </summary>
        private long dailyWheelUnitMoney = 0;
        private int dailyWheelMultiple = 1;

        #endregion

        void Start()
        {
            _dailyWheel.SetActive(true);
            _dailyWheelBonus.SetActive(false);
            GameObject _objHomeSceneController = GameObject.Find("HomeSceneController");

            if (null != _objHomeSceneController)
            {
                _homeSceneController = _objHomeSceneController.GetComponent<HomeSceneController>();
            }

            SetBeforeSpin();
            RefreshPopup();
        }

        void OnDestroy()
        {
            // Removes the DAILY_BONUS entry from the ContentsManager promotions when the popup
            // goes away.
            ContentsManager.Instance.RemovePromotionInfo(_promotionKey);
        }

        public void SetBeforeSpin()
        {
            // Speed 0 freezes the flipper animation until Spin sets it to 1.
            _wheelFipper.speed = 0;
            _neonForWheel.SetActive(false);
            _neonForButton.SetActive(false);
            _clickArrowEffect.SetActive(true);
        }

        public void SetAfterSpin()
        {
            _wheelFipper.DORestart();
            _wheelFipper.speed = 0;
            _neonForWheel.SetActive(true);
            _neonForButton.SetActive(true);
        }

        public void RefreshPopup()
        {
            BindModelData();
        }

        public void OnClickCollectMoney()
        {
            // Tweens the home scene's money by the full bonusMoney over 3 seconds; nothing happens
            // without a promotion or a home scene controller.
            if (null != _promotionInfo && _homeSceneController != null)
            {
                _homeSceneController.TweenPlusMoney(_promotionInfo.bonusMoney, 3f);
            }
        }

        private void BindModelData()
        {
            ContentsManager.Instance.GetPromotionInfo(_promotionKey, out _promotionInfo);

            if (null != _promotionInfo)
            {
                // val1 is divided by 100 to match BONUS_MONEY, e.g. 500000 gives 5000; val2 is the
                // multiplier matched against BONUS_RATE.
                dailyWheelUnitMoney = _promotionInfo.val1 / 100;
                dailyWheelMultiple = _promotionInfo.val2;
            }
            else
            {
                // Without a promotion the wheel still spins to 30000 and 7, but SetPopup then
                // fills nothing.
                dailyWheelUnitMoney = 30000;
                dailyWheelMultiple = 7;
            }
        }

        public void OnClickSpinButton()
        {
            StartCoroutine(Spin());
            // Disabling the button right after starting the coroutine prevents a second spin.
            _spinButton.interactable = false;
            AnalyticsManager.Instance.FirebaseLogEvent("wheelspin_go");
        }

        IEnumerator Spin()
        {
            _wheelFipper.speed = 1;
            _wheelFipper.Play(-1, -1, 2);
            _clickArrowEffect.SetActive(false);
            _spinText.color = new Color(1f, 1f, 1f, 0.7058824f);
            
            int outsideWheelDegree = 0;
            // Offset is the multiplier's index times 30 degrees (360 / 6 / 2 in integer maths),
            // e.g. multiplier 4 sits at index 2, giving 60.
            for (; outsideWheelDegree < BONUS_RATE.Length; outsideWheelDegree++)
            {
                if (BONUS_RATE[outsideWheelDegree] == dailyWheelMultiple)
                {
                    outsideWheelDegree *= 360 / BONUS_RATE.Length / 2;
                    break;
                }
            }
            
            // LocalAxisAdd adds to the current angle: five full turns plus the offset, e.g. -1800
            // + 60 = -1740, over 3 seconds.
            _imgOutSideWheel.transform.DORotate(new Vector3(0, 0, -1800f + outsideWheelDegree), 3, RotateMode.LocalAxisAdd);
            
            int insideWheelDegree = 0;
            for (; insideWheelDegree < BONUS_MONEY.Length; insideWheelDegree++)
            {
                if (BONUS_MONEY[insideWheelDegree] == dailyWheelUnitMoney)
                {
                    // Inner offset is index times 30 degrees (360 / 12), e.g. 5000 at index 2
                    // gives 60; this wheel turns the opposite way, 1800 + 60.
                    insideWheelDegree *= 360 / BONUS_MONEY.Length;
                    break;
                }
            }
            _imgInSideWheel.transform.DORotate(new Vector3(0, 0, 1800f + insideWheelDegree), 3, RotateMode.LocalAxisAdd);
            UIManager.PlaySound("Lobby_Button");
            // Timed against the 3 s rotation: wheel sounds at 0.1 s and 2 s, SetAfterSpin at 3 s,
            // result panel at 4.5 s.
            yield return new WaitForSeconds(0.1f);
            UIManager.PlaySound("Lobby_Wheel1");
            yield return new WaitForSeconds(1.9f);
            UIManager.PlaySound("Lobby_Wheel2");
            yield return new WaitForSeconds(1.0f);
            SetAfterSpin();
            yield return new WaitForSeconds(1.5f);
            _dailyWheel.SetActive(false);
            _dailyWheelBonus.SetActive(true);
            SetPopup();
        }

        private void SetPopup()
        {
            // With no promotion, the result panel stays as set in the prefab.
            if (_promotionInfo != null)
            {
                if (LeagueManager.Instance.IsLeaguer)
                {
                    SetPopupForLeague();
                }
                else
                {
                    SetPopupForNoLeague();
                }
            }
        }

        private void SetPopupForNoLeague()
        {
            _txtWheelResult.gameObject.SetActive(false);
            _txtLeagueBonus.gameObject.SetActive(false);
            _txtCoinCount.gameObject.SetActive(false);

            _txtWheelResultForNoLeague.gameObject.SetActive(true);
            _txtCoinCountForNoLeague.gameObject.SetActive(true);

            // Reads like "<label> 5,000 X 4": the grouped unit money times the multiplier.
            _txtWheelResultForNoLeague.text = I2.Loc.LocalizationManager.GetTranslation("439") + " " + dailyWheelUnitMoney.ToString("#,##0") + " X " + dailyWheelMultiple;

            TweenMoney(_txtCoinCountForNoLeague);
        }

        private void SetPopupForLeague()
        {
            _txtWheelResult.gameObject.SetActive(true);
            _txtLeagueBonus.gameObject.SetActive(true);
            _txtCoinCount.gameObject.SetActive(true);

            _txtWheelResultForNoLeague.gameObject.SetActive(false);
            _txtCoinCountForNoLeague.gameObject.SetActive(false);

            _txtWheelResult.text = I2.Loc.LocalizationManager.GetTranslation("439") + " " + dailyWheelUnitMoney.ToString("#,##0") + " X " + dailyWheelMultiple;

            // Ratio of bonusMoney to val1 × val2, times 10, in integer maths. For example, val1
            // 500000, val2 4 and bonusMoney 3000000 give 3000000 × 10 / 2000000 = 15, shown as X
            // 1.5. Any ratio not listed, such as 10 when bonusMoney equals val1 × val2, shows "No
            // League". A zero val1 or val2 throws DivideByZeroException.
            switch (_promotionInfo.bonusMoney * 10L / ((long)_promotionInfo.val1 * _promotionInfo.val2))
            {
                case 12:
                    _txtLeagueBonus.text = I2.Loc.LocalizationManager.GetTranslation("398") + " X 1.2";
                    break;
                case 15: 
                    _txtLeagueBonus.text = I2.Loc.LocalizationManager.GetTranslation("394") + " X 1.5";
                    break;
                case 20:
                    _txtLeagueBonus.text = I2.Loc.LocalizationManager.GetTranslation("395") + " X 2.0";
                    break;
                case 30:
                    _txtLeagueBonus.text = I2.Loc.LocalizationManager.GetTranslation("374") + " X 3.0";
                    break;
                case 50:
                    _txtLeagueBonus.text = I2.Loc.LocalizationManager.GetTranslation("396") + " X 5.0";
                    break;
                case 70:
                    _txtLeagueBonus.text = I2.Loc.LocalizationManager.GetTranslation("397") + " X 7.0";
                    break;
                case 100:
                    _txtLeagueBonus.text = I2.Loc.LocalizationManager.GetTranslation("818") + " X 10.0";
                    break;
                default:
                    _txtLeagueBonus.text = "No League";
                    break;
            }

            TweenMoney(_txtCoinCount);
        }

        public void TweenMoney(Text text)
        {
            long money = 0;

            // Counts a local value from 0 up to bonusMoney over 1 second with an InQuad ease,
            // writing it divided by 100 on each update, so the label ends on bonusMoney / 100.
            DOTween.To(() => money, x => money = x, _promotionInfo.bonusMoney, 1).SetEase(Ease.InQuad).OnUpdate(() =>
            {
                text.text = (money / 100).ToString("#,##0");
            });
        }

        public void OnClickCollectButton()
        {
            AnalyticsManager.Instance.FirebaseLogEvent("wheelspin_close");
            // Disabled at once so repeated taps cannot start CollectAction twice.
            _collectButton.interactable = false;
            StartCoroutine(CollectAction());
        }

        IEnumerator CollectAction()
        {
            UIManager.PlaySound("Lobby_GoldMove");
            _moneyUpEffect.SetActive(true);

            if (null != Singleton<GameManager>.Instance._homeSceneController)
            {
                Singleton<GameManager>.Instance._homeSceneController.DoMoneyBackCanvasFadeIn();
            }

            yield return new WaitForSeconds(1);

            // Coins are collected one second in, after the money effect and fade have started; the
            // popup hides one second later.
            CoinManager.Instance.CollectCoin("CF1121000010", 0L);

            yield return new WaitForSeconds(1f);

            if (_homeSceneController != null)
            {
                _homeSceneController.HidePopup(gameObject);
            }
        }
    }   
}
