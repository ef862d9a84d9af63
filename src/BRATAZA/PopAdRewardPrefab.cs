/*
 * Runs a pick-one-clam ad reward popup. The first clam clicked locks all clams, asks the server
 * for the reward and waits for the ad info that comes back. That info fills each rewarded clam's
 * chip label. A coroutine then opens the chosen clam, shows the coin collect popup and opens the
 * rest. Finally it offers another view or closes itself. The chosen index is kept in a field
 * because the reply arrives later, in a callback.
 */
using System.Collections;
using System.Collections.Generic;
using DoozyUI;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
    public class PopAdRewardPrefab : MonoBehaviour
    {
        [SerializeField] private Animator[] clams;
        [SerializeField] private Text[] chips;

        [SerializeField] private GameObject watchAgain;
        [SerializeField] private GameObject close;

        private int selectIdx = 0;
        private bool clickClam = false;

        private void Awake()
        {
            watchAgain.SetActive(false);
            close.SetActive(false);
            clickClam = false;
        }

        private void Start()
        {
            UIManager.PlaySoundLoop("In_Play_TimeLimit");
        }

        private void OnDestroy()
        {
            UIManager.StopSound("In_Play_TimeLimit");
        }

        public void OnClickClam(int selectIdx)
        {
            // Only the first click counts; later clicks return before any request is sent.
            if (clickClam == true) return;

            clickClam = true;
            for (int i = 0; i < clams.Length; i++)
            {
                clams[i].GetComponent<Button>().interactable = false;
            }

            UIManager.PlaySound("Lobby_Button");
            UIManager.StopSound("In_Play_TimeLimit");
            
            this.selectIdx = selectIdx;
            // The handler is subscribed before the request is sent, so the reply is not missed.
            AdsManager.Instance.OnUpdateAdInfo += OnUpdateAdInfo;
            NetworkManager.Instance.GetAdReward(selectIdx);
        }

        public void OnClickWatchAgain()
        {
            AnalyticsManager.Instance.FirebaseLogEvent("ad_watch_again");
            AnalyticsManager.Instance.SendEvent("qg4tzc");
            watchAgain.GetComponent<Button>().interactable = false;

            GetComponentInParent<UINotification>().HideNotification();
            AdsManager.Instance.ShowRewardVideo(AdsManager.AD_TYPE.DAILYMISSION);
        }

        private void OnUpdateAdInfo(AdInfo adInfo)
        {
            // Unsubscribing at once makes this a one-shot handler, so later ad info updates do not
            // restart the animation.
            AdsManager.Instance.OnUpdateAdInfo -= OnUpdateAdInfo;

            for (int i = 0; i < adInfo.rewardInfoList.Count; i++)
            {
                // Each reward carries its own clam index, which must lie inside chips; money is
                // divided by 100 before formatting.
                chips[adInfo.rewardInfoList[i].index].text = Utility.ConvertResource(adInfo.rewardInfoList[i].rewardMoney / 100L);
            }

            // Watch-again is offered only while viewCnt is below maxViewCnt: 2 of 3 views shows
            // it, 3 of 3 does not.
            StartCoroutine(RunRewardAni(adInfo.maxViewCnt > adInfo.viewCnt));
        }

        private IEnumerator RunRewardAni(bool showWatchAd)
        {
            clams[selectIdx].SetTrigger("OpenWithLight");
            UIManager.PlaySound("Lobby_MoneyParticleMove");

            yield return new WaitForSeconds(1.0f);

            UIManager.PlaySound("In_Free_X2Hand");

            yield return new WaitForSeconds(1.0f);

            InventoryManager.Instance.collectType = ECollectType.COIN;
            InventoryManager.Instance.ShowPopup_Collect(false);

            // 3.4 s equals the COIN sequence in PopCollectPrefab.RefreshPopup (1 + 1 + 1.4 s).
            yield return new WaitForSeconds(3.4f);

            for (int i = 0; i < clams.Length; i++)
            {
                if (selectIdx == i) continue;
                clams[i].SetTrigger("Open");
            }

            if (showWatchAd == true)
            {
                yield return new WaitForSeconds(1.0f);

                //다른 광고가 사라지면서 다시 봐도 괜찮다고 띄우기
                watchAgain.SetActive(true);
                close.SetActive(true);
            }
            else
            {
                yield return new WaitForSeconds(4.0f);

                GetComponentInParent<UINotification>().HideNotification();
            }
        }
    }
}
