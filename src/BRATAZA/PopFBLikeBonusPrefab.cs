/*
 * Shows a fixed like bonus with a counting animation. On collect it plays the gold effect, claims
 * the coins through CoinManager with a fixed pay code, then asks the home scene controller to hide
 * the popup. Start looks that controller up by object name, and if it is not found the popup stays
 * open after collecting. The collect coroutine waits one second before the claim and one second
 * after it, so the effects can play.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

namespace BRATAZA
{
    public class PopFBLikeBonusPrefab : MonoBehaviour
    {
        const long FANPAGE_LIKE_BONUS = 10000000;

        public GameObject _moneyEffect;
        public Text _moneyCount;
        HomeSceneController _homeSceneController;

        void Start()
        {
            GameObject go = GameObject.Find("HomeSceneController");
            if (go != null)
            {
                _homeSceneController = go.GetComponent<HomeSceneController>();
            }

            RefreshPopup();
        }

        void OnDestroy()
        {
        }

        public void RefreshPopup()
        {
            long money = 0;
            // Tweens a local counter from 0 to the bonus over 1 second with a quad ease-in, and
            // each update writes the counter divided by 100 with thousands separators, e.g.
            // 10000000 shows as "100,000".
            DOTween.To(() => money, (x) => money = x, FANPAGE_LIKE_BONUS, 1).SetEase(Ease.InQuad).OnUpdate(() =>
            {
                _moneyCount.text = (money / 100L).ToString("#,##0");
            });
        }

        public void OnClickCollectMoney()
        {
            StartCoroutine(CollectMoney());
        }

        IEnumerator CollectMoney()
        {
            DoozyUI.UIManager.PlaySound("Lobby_GoldMove");
            _moneyEffect.SetActive(true);

            if (null != GameManager.Instance._homeSceneController)
            {
                GameManager.Instance._homeSceneController.DoMoneyBackCanvasFadeIn();
            }
            yield return new WaitForSeconds(1.0f);

            string payCode = "CF1121000037";

            CoinManager.Instance.CollectCoin(payCode);

            yield return new WaitForSeconds(1.0f);

            if (null != _homeSceneController)
            {
                _homeSceneController.HidePopup(gameObject);
            }
        }
    }
}
