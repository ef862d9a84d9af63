/*
 * Drives the daily rewarded-ad panel. Start subscribes to the AdsManager ad events and applies the
 * current AdInfo, and OnDestroy unsubscribes while the manager is still active. OnUpdateAdInfo
 * switches between two panels: an active one whose watch and collect buttons and view lights
 * reflect progress, and a finished one that counts down to the next UTC midnight once per second.
 * Watching an ad disables the watch button until the ad closes, fails to load, or new info
 * arrives. A reward swaps watch for collect and queues the reward popup for when the app resumes,
 * and a countdown that reaches zero asks the network for fresh ad info.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Telsavex.Quatano.CALVOBEX.CasinoStar;

namespace BRATAZA
{
    /// <summary>
    /// 일일광고 보상 담당 스크립트
    /// </summary>
    public class DailyAd : MonoBehaviour
    {
        #region SerializeField

        [SerializeField] private GameObject on;
        [SerializeField] private GameObject off;

        [SerializeField] private Button watchAd;
        [SerializeField] private Button collect;

        [SerializeField] private GameObject[] rewardLights;
        [SerializeField] private Text remainTime;

        #endregion SerializeField

        #region private

        // 광고 보고 획득보상 팝업 호출 여부. Application.Pause일때 true면 팝업 호출함.
        // Application.Pause(true) -> OnAdRewarded -> OnApplicationPause(false)
        private bool reserveShowRewardPopup;

        private int remainSec;
        private TimeSpan timeSpan;

        #endregion private

        #region MonoBehaviour

        private void Awake()
        {
            // When the client is activated, all lights are turned off.
            for (int i = 0; i < rewardLights.Length; i++)
            {
                rewardLights[i].SetActive(false);
            }
        }

        private void Start()
        {
            // Applying AdInfo directly after subscribing makes the panel reflect the state the
            // manager already holds, not only updates raised afterwards.
            AdsManager.Instance.OnAdRewarded += OnAdRewarded;
            AdsManager.Instance.OnAdClosed += OnAdClosed;
            AdsManager.Instance.OnUpdateAdInfo += OnUpdateAdInfo;
            AdsManager.Instance.OnAdFailedToLoad += OnAdFailedToLoad;            
            OnUpdateAdInfo(AdsManager.Instance.AdInfo);
            reserveShowRewardPopup = false;
        }

        private void OnDestroy()
        {
            CancelInvoke(nameof(UpdateRemainTime));
            // The manager may already be gone during teardown, so handlers are only removed while
            // it is active.
            if (AdsManager.IsActive == true)
            {
                AdsManager.Instance.OnAdFailedToLoad -= OnAdFailedToLoad;
                AdsManager.Instance.OnUpdateAdInfo -= OnUpdateAdInfo;
                AdsManager.Instance.OnAdClosed -= OnAdClosed;
                AdsManager.Instance.OnAdRewarded -= OnAdRewarded;
            }
        }

        private void OnApplicationPause(bool pause)
        {
            if (pause == false && reserveShowRewardPopup == true)
            {
                reserveShowRewardPopup = false;
                DoozyUI.UIManager.ShowNotification("PopAdReward");
            }
        }

        #endregion MonoBehaviour

        #region public

        /// <summary>
        /// Handler of the ad button to show the ad
        /// </summary>
        public void OnClickWatchAdButton()
        {
            AnalyticsManager.Instance.FirebaseLogEvent("ad_watch_tap");
            AnalyticsManager.Instance.SendEvent("50ow8n");

            // Blocks repeat taps while the video is pending; OnAdClosed, OnAdFailedToLoad or the
            // next info update turn it back on.
            watchAd.interactable = false;
            AdsManager.Instance.ShowRewardVideo(AdsManager.AD_TYPE.DAILYMISSION);
        }

        /// <summary>
        /// Mission Complete Popup Call
        /// </summary>
        public void OnClickCollectButton()
        {
            AnalyticsManager.Instance.FirebaseLogEvent("ad_watch_collect");
            AnalyticsManager.Instance.SendEvent("uz1w9c");

            // Disabled so the reward popup cannot be opened twice; the next OnUpdateAdInfo
            // re-enables it.
            collect.interactable = false;
            DoozyUI.UIManager.ShowNotification("PopAdReward");
        }

        private void OnAdFailedToLoad()
        {
            watchAd.interactable = true;
        }

        private void OnAdClosed()
        {
            watchAd.interactable = true;
        }

        private void OnAdRewarded()
        {
            reserveShowRewardPopup = true;
            watchAd.gameObject.SetActive(false);
            collect.gameObject.SetActive(true);
        }

        private void OnUpdateAdInfo(AdInfo adInfo)
        {
            // The panel counts as finished only when views have reached the maximum and no reward
            // is still waiting; an uncollected reward keeps the panel active so it can be claimed.
            bool disable = adInfo.maxViewCnt <= adInfo.viewCnt && adInfo.isReward == false;
            on.SetActive(!disable);
            off.SetActive(disable);
            if (disable == false)
            {
                watchAd.interactable = true;
                collect.interactable = true;

                watchAd.gameObject.SetActive(!adInfo.isReward);
                collect.gameObject.SetActive(adInfo.isReward);

                // A pending reward's view is not lit yet: with viewCnt 3 and isReward true, two
                // lights turn on.
                int viewCount = adInfo.viewCnt - ((adInfo.isReward == true) ? 1 : 0);
                for (int i = 0; i < rewardLights.Length; i++)
                {
                    rewardLights[i].SetActive(viewCount > i);
                }
            }
            else
            {
                // Cancelling first keeps repeated updates from stacking several countdown timers.
                CancelInvoke(nameof(UpdateRemainTime));
                remainSec = adInfo.remainTime;

                var currDate = TimeManager.Instance.GetCurrentUtcTime();
                // Builds midnight at the start of the next day from the current UTC time; at
                // 21:30:15 the span becomes 02:29:45.
                var currDateAddOne = new DateTime(currDate.AddDays(1).Year, currDate.AddDays(1).Month, currDate.AddDays(1).Day);
                var after24Hours = new DateTime(currDateAddOne.Year, currDateAddOne.Month, currDateAddOne.Day, default(int), default(int), default(int));

                timeSpan = after24Hours - currDate;

                InvokeRepeating(nameof(UpdateRemainTime), 0.0f, 1.0f);
            }
        }
        #endregion public

        #region private
        private void UpdateRemainTime()
        {
            // Shows the span before decrementing it, so the first tick at delay zero shows the
            // full remaining time.
            remainTime.text = string.Format("{0:00}:{1:00}:{2:00}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);

            if (timeSpan.TotalSeconds <= 0)
            {
                CancelInvoke(nameof(UpdateRemainTime));
                // Once the span is used up, the timer stops and ad info is requested from the
                // network again.
                NetworkManager.Instance.GetAdInfo();
            }
            else 
            {
                timeSpan -= new TimeSpan(0, 0, 1);
            } 
        }
        #endregion private
    }
}
