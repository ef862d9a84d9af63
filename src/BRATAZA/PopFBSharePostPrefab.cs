/*
 * Shows the result of a shared-link prize claim. It waits for ContentsManager to hold the server
 * response, then shows either the received view with a counting prize amount or the expired view
 * with a message chosen by state. Collecting disables the button, plays the gold effect, claims
 * coins with a pay code picked by whether the request parameters held an "eventtype" key, and
 * hides the parent notification. Both views start hidden in Start, so only the one the response
 * selects appears.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

namespace BRATAZA
{
    public class PopFBSharePostPrefab : MonoBehaviour
    {
        public GameObject _received;
        public GameObject _expired;

        public GameObject _moneyUpEffect;

        public Button _collectButton;
        public Text _moneyCount;
        public Text _errorMessage;

        void Start()
        {
            _received.SetActive(false);
            _expired.SetActive(false);
            StartCoroutine(DelayInit());
        }

        IEnumerator DelayInit()
        {
            int failCounter = 0;
            // Polls every 0.1 seconds, and after 31 empty polls (about 3.1 seconds) it closes the
            // popup and ends the coroutine.
            while (ContentsManager.Instance.acquireLinkPrize_Res == null)
            {
                yield return new WaitForSeconds(0.1f);

                failCounter++;
                if (failCounter > 30)
                {
                    ClosePopup();
                    yield break;
                }
            }

            if (ContentsManager.Instance.acquireLinkPrize_Res.errorCode != 0)
            {
                ClosePopup();
            }

            // State 0 shows the prize as received, and any other state goes to the expired view.
            if (ContentsManager.Instance.acquireLinkPrize_Res.state == 0)
            {
                SetReceived();
            }
            else
            {
                SetExpired();
            }
        }

        void SetReceived()
        {
            _received.SetActive(true);
            TweenMoney();
        }

        public void TweenMoney()
        {
            long money = 0;
            // Counts from 0 up to the response's prize over 1 second, and the label shows the
            // value divided by 100, e.g. a prize of 250000 shows as "2,500".
            DOTween.To(() => money, (x) => money = x, ContentsManager.Instance.acquireLinkPrize_Res.prize, 1).SetEase(Ease.InQuad).OnUpdate(() =>
            {
                _moneyCount.text = (money / 100L).ToString("#,##0");
            });
        }

        public void OnClickCollectButton()
        {
            // Disabled first so repeated taps cannot start a second collect coroutine.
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

            yield return new WaitForSeconds(1f);

            string payCode = ContentsManager.Instance.acquireLinkPrizeParameter.ContainsKey("eventtype") == true ? "CF1121000201" : "FANPAGE_EVENT";

            CoinManager.Instance.CollectCoin(payCode);

            yield return new WaitForSeconds(1f);

            ClosePopup();
        }

        void SetExpired()
        {
            _expired.SetActive(true);
            // States 1 and 2 each have their own message, while 3 and any unlisted state share the
            // third translation.
            switch (ContentsManager.Instance.acquireLinkPrize_Res.state)
            {
                case 1:
                    _errorMessage.text = I2.Loc.LocalizationManager.GetTranslation("466");
                    break;
                case 2:
                    _errorMessage.text = I2.Loc.LocalizationManager.GetTranslation("467");
                    break;
                case 3:
                default:
                    _errorMessage.text = I2.Loc.LocalizationManager.GetTranslation("465");
                    break;
            }
        }

        void ClosePopup()
        {
            DoozyUI.UINotification noti = GetComponentInParent<DoozyUI.UINotification>();
            if (null != noti)
            {
                noti.HideNotification();
            }
        }
    }
}
