/*
 * Shows the bonus for the "FACEBOOK_MOBILE_LOGIN" promotion. Start reads the promotion info from
 * ContentsManager, animates its bonus amount, notifies SocialManager through Thx4Invitation and
 * sends an analytics event. Collecting disables the button, plays the gold effect, claims coins
 * through CoinManager and hides the popup through the home scene controller found by name.
 * OnDestroy removes the promotion entry, so it is gone once the popup closes, whether or not the
 * bonus was collected.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

namespace BRATAZA
{
    public class PopFBSignInBonusPrefab : MonoBehaviour
    {
        public GameObject _moneyUpEffect;
        public Text _moneyCount;
        public Button _collectButton;
        HomeSceneController _homeSceneController;
        ContentsManager.PromotionInfo _promotionInfo;
        const string _promotionKey = "FACEBOOK_MOBILE_LOGIN";

        void Start()
        {
            GameObject go = GameObject.Find("HomeSceneController");
            if (go != null)
            {
                _homeSceneController = go.GetComponent<HomeSceneController>();
            }

            // _promotionInfo must be filled here before RefreshPopup, because TweenMoney reads its
            // bonusMoney.
            ContentsManager.Instance.GetPromotionInfo(_promotionKey, out _promotionInfo);

            RefreshPopup();

            // thx4Invittion
            SocialManager.Instance.Thx4Invitation();

            AnalyticsManager.Instance.SendEvent("e4lcvz");
        }

        void OnDestroy()
        {
            ContentsManager.Instance.RemovePromotionInfo(_promotionKey);
        }

        public void RefreshPopup()
        {
            TweenMoney();
        }

        public void TweenMoney()
        {
            long money = 0;
            // The label shows the bonus divided by 100 with thousands separators, e.g. 5000000
            // shows as "50,000".
            DOTween.To(() => money, (x) => money = x, _promotionInfo.bonusMoney, 1).SetEase(Ease.InQuad).OnUpdate(() =>
            {
                _moneyCount.text = (money / 100L).ToString("#,##0");
            });
        }

        public void OnClickCollectButton()
        {
            _collectButton.interactable = false;
            StartCoroutine(CollectAction());
        }

        IEnumerator CollectAction()
        {
            DoozyUI.UIManager.PlaySound("Lobby_GoldMove");
            _moneyUpEffect.SetActive(true);

            if (null != GameManager.Instance._homeSceneController)
            {
                GameManager.Instance._homeSceneController.DoMoneyBackCanvasFadeIn();
            }
            yield return new WaitForSeconds(1.0f);

            string payCode = "CF1121000137";
            CoinManager.Instance.CollectCoin(payCode);

            yield return new WaitForSeconds(1.0f);

            if (null != _homeSceneController)
            {
                _homeSceneController.HidePopup(gameObject);
            }
        }
    }
}
