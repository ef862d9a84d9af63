/*
 * Shows the mega wheel prize. Start reads the accepted prize from ContentsManager, writes the unit
 * money and the multiple, and counts the total bonus up over one second. Collecting plays the
 * effect, claims the coins, requests fresh promotion info and hides the popup, about two seconds
 * in all.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using QuickEngine.Common;
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
	public class PopMegaPrizePrefab : MonoBehaviour
	{
		public Text         _wheelResult;
		public Text         _wheelResultCoinCount;
        public GameObject   _moneyUpEffect;

		private long        dailyWheelUnitMoney;
		private int         dailyWheelMultiple;
        private long        totalMoney;

		// Use this for initialization
		void Start ()
		{
            SetPopup();
		}

		void OnDestroy()
		{
		}

		private void SetPopup()
		{
			// Integer division by 100, so a val1 of 500000 shows as 5000 in the label.
			dailyWheelUnitMoney = ContentsManager.Instance.acceptPromotionPrizeInfo_Res.promotionInfo.val1 / 100;
			dailyWheelMultiple = ContentsManager.Instance.acceptPromotionPrizeInfo_Res.promotionInfo.val2;
			totalMoney = ContentsManager.Instance.acceptPromotionPrizeInfo_Res.promotionInfo.bonusMoney;

			// The result reads as the translated prefix followed by, for example, "5,000 X 30".
			_wheelResult.text = I2.Loc.LocalizationManager.GetTranslation("429") + " " + dailyWheelUnitMoney.ToString("#,##0") + " X " + dailyWheelMultiple;

            TweenMoney();
		}

        public void TweenMoney()
        {
            long money = 0;
            DOTween.To(() => money,
                x => money = x,
                totalMoney,
                1.0f)
                .SetEase(Ease.OutCubic)
                .OnUpdate(() =>
                {
                    // Uses the same divide-by-100 display scale as the unit money above.
                    _wheelResultCoinCount.text = (money / 100).ToString("#,##0");
                });
        }

        public void OnClickCollectButton()
		{
            StartCoroutine(CollectAction());
		}

        private IEnumerator CollectAction()
        {
            DoozyUI.UIManager.PlaySound("Lobby_GoldMove");

            _moneyUpEffect.SetActive(true);

            if (null != GameManager.Instance._homeSceneController)
            {
                GameManager.Instance._homeSceneController.DoMoneyBackCanvasFadeIn();
            }

            yield return new WaitForSeconds(1.0f);

            CoinManager.Instance.CollectCoin("MEGA_WHEEL"); 
            
            yield return new WaitForSeconds(1.0f);

			// Requested after the coins are claimed, so the wheel's promotion data is asked for
			// only once the prize is paid.
			ContentsManager.Instance.GetPromotionPrizeInfo("MEGA_WHEEL");

            if (null != GameManager.Instance._homeSceneController)
            {
                GameManager.Instance._homeSceneController.HidePopup(gameObject);
            }
		}
	}
}
