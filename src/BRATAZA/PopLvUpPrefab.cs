/*
 * Shows the level-up reward popup. Start takes the reward notice from ContentsManager and calls
 * RefreshPopup, which prints the new level and counts the reward up on screen. The collect button
 * starts a coroutine that plays the effect, claims the coins after one second and hides the popup
 * one second later.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using QuickEngine.Common;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
	public class PopLvUpPrefab : MonoBehaviour
	{
        public GameObject   _moneyEffect;
        public Text         _level;
        public Text         _moneyCount;

        /// <summary>
        /// Looked up by GameObject name in Start and used only to close the popup. It stays null
        /// when no object named HomeSceneController exists, and then the popup is not hidden.
        /// </summary>
        private HomeSceneController             _homeSceneController;

        payLevelUpReward_ntf levelupReward;

		// Use this for initialization
		void Start ()
		{
            GameObject go = GameObject.Find("HomeSceneController");
            if (go != null)
            {
                _homeSceneController = go.GetComponent<HomeSceneController>();
            }

            if (ContentsManager.Instance.payLevelUpReward_ntf != null)
            {
                levelupReward = ContentsManager.Instance.payLevelUpReward_ntf;
            }
            RefreshPopup();
		}

		void OnDestroy()
		{
		}

        public void RefreshPopup()
        {
            // This local is driven by the tween, and the OnUpdate callback reads it on every
            // update.
            long money = 0;
            if (levelupReward != null)
            {
                _level.text = levelupReward.lastLevel.ToString();
            }

            // Counts from 0 up to the first item's totCnt over one second, easing out so the count
            // slows near the end.
            DOTween.To(() => money,
                x => money = x,
                levelupReward.itemInfoListResult.itemInfoList[0].totCnt,
                1.0f)
                .SetEase(Ease.OutCubic)
                .OnUpdate(() =>
                {
                    // Stored amounts are divided by 100 before display, so 123456 shows as "1,234"
                    // and the remainder is dropped.
                    _moneyCount.text = (money / 100).ToString("#,##0");
                });
        }

        public void OnClickCollectMoney()
        {
            StartCoroutine(CollectMoney());
        }

        private IEnumerator CollectMoney()
        {
            DoozyUI.UIManager.PlaySound("Lobby_GoldMove");

            _moneyEffect.SetActive(true);

            if (null != GameManager.Instance._homeSceneController)
            {
                GameManager.Instance._homeSceneController.DoMoneyBackCanvasFadeIn();
            }

            // The effect starts first and the coins are claimed one second later.
            yield return new WaitForSeconds(1.0f);

            CoinManager.Instance.CollectCoin("CF3111000016"); // 레벨업 보상 태그
            
            yield return new WaitForSeconds(1.0f);

            // Close
            if (null != _homeSceneController)
            {
                // Closes through the controller found in Start, not through the GameManager
                // controller used for the fade.
                _homeSceneController.HidePopup(gameObject);
            }
        }
    }
}
