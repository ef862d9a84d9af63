/*
 * Drives a five-step retention mission popup. It reads the current mission from MissionManager,
 * builds five step models from fixed targets and coin rewards, draws them onto the five list
 * items, and then marks either today's step or a countdown to the next step. Start subscribes to
 * PromotionManager's expiry and tick events and to the mission reward event, and OnDestroy removes
 * the same handlers. Each refresh runs RetrieveDataAndUpdate, then the coroutine, then
 * OnDataRetrieved, which stops any running countdown before ShowStep may start a new one.
 */
namespace BRATAZA
{
    using Com.TheFallenGames.OSA.CustomParams;
    using System.Collections;
    using System.Collections.Generic;
    using DoozyUI;
    using I2.Loc;
    using Telsavex.Quatano.CALVOBEX.CasinoStar.BRATAZAMission;
    using System;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;

    public class PopPromotionRetentionAPrefab : MonoBehaviour
    {
        public RawImage                 _bg;
        public Text                     _title;
        public Text                     _timer;
        public List<GameObject>         _listItem;

        /// <summary>
        /// 1-based step in progress, derived from the mission order minus the group base; 0 means
        /// no step is current and ShowStep draws no marker.
        /// </summary>
        private int                     mission_seq;
        /// <summary>
        /// Time to the next step, recomputed each second by TimeGoesBy while the next-step
        /// countdown runs.
        /// </summary>
        private TimeSpan                _nextRemainTime;
        /// <summary>
        /// Mark/Text label of the next step's list item; ShowStep sets it before RunTimer so
        /// TimeGoesBy has a target.
        /// </summary>
        private Text                    _nextTimer;
        /// <summary>
        /// Holds the five step models; OnDataRetrieved reads them by position, so their order
        /// matches _listItem.
        /// </summary>
        private ScrollViewParams_Mission _Params = new ScrollViewParams_Mission();
        #region Unity
        private void Start()
        {
            // Handlers are added before the first data load so a tick or expiry during loading
            // still reaches this popup; OnDestroy removes the same handlers so the singletons stop
            // calling into a destroyed object.
            PromotionManager.Instance.TimeOver.AddListener(OnPromotionExpired);
            PromotionManager.Instance.TimeTick.AddListener(SetRemainTime);
            
            // When a reward claim started by OnCollectClicked completes, this event reloads the
            // steps so the claimed step is redrawn.
            MissionManager.Instance.CompleteMissionRewardEvent += RetrieveDataAndUpdate;
            
            PromotionInfo info = PromotionManager.Instance.GetPromotion(PromotionInfo.EType.RETENTION_A);
            _bg.texture = info._popupBg;
            _title.text = info._popupTitle;
            // Fills the header timer at once instead of waiting for the first tick.
            SetRemainTime(PromotionInfo.EType.RETENTION_A, info._remainTime);

            RetrieveDataAndUpdate();
            
        }
        private void OnDestroy()
        {
            PromotionManager.Instance.TimeOver.RemoveListener(OnPromotionExpired);
            PromotionManager.Instance.TimeTick.RemoveListener(SetRemainTime);
            
            MissionManager.Instance.CompleteMissionRewardEvent -= RetrieveDataAndUpdate;
            
            // Cancels the repeating TimeGoesBy call so it stops once the popup is gone.
            StopTimer();
        }
        #endregion

        #region Promotion
        public void OnPromotionExpired(PromotionInfo.EType type)
        {
            // Tick and expiry events are shared by all promotions, so events for other types are
            // ignored.
            if (PromotionInfo.EqualType(type, PromotionInfo.EType.RETENTION_A) == false)
            {
                return;
            }
            
            // The notification's close callback hides this popup through the home scene
            // controller.
            UIManager.ShowNotification("PopInventory_Error", -1f , false, string.Empty, 
                LocalizationManager.GetTranslation("161"), null, delegate 
                { 
                    GameManager.Instance._homeSceneController.HidePopup(gameObject);
                });
        }

        public void SetRemainTime(PromotionInfo.EType type, TimeSpan time)
        {
            if (PromotionInfo.EqualType(type, PromotionInfo.EType.RETENTION_A) == false)
            {
                return;
            }
            
            // A negative remaining time leaves the last shown text unchanged.
            if (time < TimeSpan.Zero)
            {
                return;
            }
            
            _timer.text = Utility.ConvertRemainTime(time);
        }
        #endregion

        public void RetrieveDataAndUpdate()
        {
            // StartCoroutine runs the coroutine up to its first yield, so the list is drawn one
            // frame later.
            StartCoroutine(FetchItemsFromDataSourceAndUpdate());
        } 
        private IEnumerator FetchItemsFromDataSourceAndUpdate()
        {
            // 현재 진행 중인 이벤트의 누적 출석 최대 값
            int group = 21000;
            // Step orders become 21001 to 21005 and mission ids 110001 to 110005, each base plus
            // the step number.
            long mainType = 110000;
            // Per-step targets and coin rewards, indexed by step minus one; both arrays need five
            // entries because the loop below runs i from 1 to 5.
            long[] missionCount = {30, 35, 40, 45, 50};
            long[] rewardItemCount = {50000000, 60000000, 70000000, 80000000, 100000000};
            // 현재 이벤트 진행 미션
            MissionInfo mission = MissionManager.Instance.getMission_Res.missionInfoList.infoList.Find(info => info.missionMasterInfo.order > group);
            // With no matching mission, mission_seq stays 0 and no step is marked as current.
            if (mission == null)
            {
                mission_seq = 0;
            }
            else
            {
                // Find takes the first mission in list order whose order exceeds 21000; an order
                // of 21003 gives mission_seq 3.
                mission_seq = mission.missionMasterInfo.order - group;
            }
            
            _Params.Data.Clear();
            // Steps before the current one are filled as finished and claimed, while the current
            // and later steps start at 0 and unclaimed. Example with mission_seq 3: steps 1 and 2
            // show 30/30 and 35/35, and steps 3 to 5 start at 0.
            for (int i = 1; i <= 5; i++)
            {
                _Params.Data.Add(new ScrollViewModel_Mission
                {
                    order = group + i,
                    missionId = mainType + i,
                    roundCount = i < mission_seq ? missionCount[i-1] : 0,
                    missionCount = missionCount[i-1],
                    rewardItemCount = rewardItemCount[i-1],
                    rewardItemId = "i_coin",
                    isReward = i < mission_seq
                });
            }
            
            // 현재 진행하는 미션의 달성수와 버튼 활성화 갱신
            if (mission != null)
            {
                // The current step takes the user's real progress and claim flag from the server
                // mission; mission_seq - 1 turns the 1-based step into a list index.
                _Params.Data[mission_seq - 1].roundCount = mission.missionUserInfo.roundCount;
                _Params.Data[mission_seq - 1].isReward = mission.missionUserInfo.isReward;
            }
            
            // Delays the list update by one frame.
            yield return null;
            
            OnDataRetrieved();
        }
        
        private void OnDataRetrieved()
        {
            // List item i is paired with model i.
            for (int i = 0; i < _listItem.Count; i++)
            {
                SetListItem(_listItem[i].transform, _Params.Data[i]);
            }
            
            // Stops any countdown from an earlier refresh before ShowStep decides whether a new
            // one is needed.
            StopTimer();
            ShowStep();
        }
        
        private void SetListItem(Transform container, ScrollViewModel_Mission data)
        {
            // A step is complete when its count reaches the target, and it counts as claimed only
            // if it is also flagged as rewarded. At 30/30 unclaimed, the count shows in the Ing
            // text and the button is enabled. At 30/30 claimed, the count moves to the Complete
            // text and the button is disabled.
            bool enough = data.roundCount >= data.missionCount;
            bool reward = enough && data.isReward;
            
            // 날자 표시 
            container.Find("Mark").gameObject.SetActive(false);
            // All markers start hidden so ShowStep can switch on a single one afterwards.
            container.Find("Mark/Today").gameObject.SetActive(false);
            container.Find("Mark/Text").gameObject.SetActive(false);
            
            // 출석 수
            string value = data.roundCount.ToString() + "/" + data.missionCount.ToString();
            Text ingCount = container.Find("Number/Ing/Text").GetComponent<Text>();
            ingCount.text = reward ? string.Empty : value;
            Text completeCount = container.Find("Number/Complete/Text").GetComponent<Text>();
            completeCount.text = reward == false ? string.Empty : value;
            
            // 출석체크 보상
            Text prize = container.Find("Text_Prize").GetComponent<Text>();
            prize.text = GameManager.Instance.ConvertResource(data.rewardItemCount);
            
            // 출석체크할 수 있는 상태인지
            Button button = container.Find("Button").GetComponent<Button>();
            button.interactable = (enough && !data.isReward);
        }
        
        private void ShowStep()
        {
            // Without a current step there is nothing to mark.
            if (mission_seq <= 0)
            {
                return;
            }
            ScrollViewModel_Mission data = _Params.Data[mission_seq - 1];
            
            // 현재 미션을 깬 상태인지
            bool enough = data.roundCount >= data.missionCount;
            // 현재 미션에 대한 보상을 받았는지
            bool reward = enough && data.isReward;
            
            Transform container;
            // 현재 스탭에 대해 보상도 받고 다음 스탭에 대한 갱신까지 진행 했는지
            if (reward)
            {
                // 다음 스탭에 대한 갱신 시간으로 남은 시간을 갱신하도록한다
                
                // 다음 스탭에 대한 미션 남은 시간(다음날 자정)
                DateTime now = TimeManager.Instance.GetCurrentUtcTimeAtServer();
                // Difference between the server's current UTC time and the value returned by
                // TomorrowMidnight.
                _nextRemainTime = now.TomorrowMidnight() - now;
                
                // 이벤트 남은 시간이 다음 스탭에 대한 미션 남은 시간보다 짧으면 갱신하지 않는다.
                if (_nextRemainTime >= PromotionManager.Instance.GetPromotion(PromotionInfo.EType.RETENTION_A)._remainTime)
                {
                    // No next-step countdown is shown when the time to the next step is at least
                    // the promotion's remaining time.
                    return;
                }
                
                // 마지막 스탭이면 첫 스탭을 아니면 다음 스탭을 보여준다 (현재 시간)
                int index = mission_seq == 5 ? 1 : mission_seq + 1;
                // The marker wraps: after step 5 it goes to step 1, otherwise to mission_seq + 1.
                // For example, mission_seq 2 marks list item 3.
                container = _listItem[index-1].transform;
                container.Find("Mark").gameObject.SetActive(true);
                container.Find("Mark/Text").gameObject.SetActive(true);
                _nextTimer = container.Find("Mark/Text").GetComponent<Text>();
                // TimeGoesBy then rewrites _nextTimer every second.
                RunTimer();
            }
            else
            {
                // 현재 스탭을 보여준다
                container = _listItem[mission_seq-1].transform;
                container.Find("Mark").gameObject.SetActive(true);
                container.Find("Mark/Today").gameObject.SetActive(true);
            }
        }

        private void TimeGoesBy()
        {
            DateTime now = TimeManager.Instance.GetCurrentUtcTimeAtServer();
            _nextRemainTime = now.TomorrowMidnight() - now;
            // Shows the Hours, Minutes and Seconds components as HH:MM:SS; for example, 2 h 5 min
            // 9 s gives 02:05:09.
            _nextTimer.text = string.Format("{0:D2}:{1:D2}:{2:D2}", _nextRemainTime.Hours, _nextRemainTime.Minutes, _nextRemainTime.Seconds);
        }
        
        private void RunTimer()
        {
            // The guard allows at most one repeating call. InvokeRepeating finds TimeGoesBy by its
            // string name, so renaming the method stops the countdown without a compile error.
            if (IsInvoking("TimeGoesBy") == false)
            {
                InvokeRepeating("TimeGoesBy", 0.0f, 1.0f);
            }
        }
        private void StopTimer()
        {
            CancelInvoke("TimeGoesBy");
        }

        #region Button
        public void OnCollectClicked()
        {
            AnalyticsManager.Instance.FirebaseLogEvent("promotion3_collect");
            LoadingManager.Instance.ShowLoading(0);
            
            // Claims the current step by its mission id at list index mission_seq - 1; the refresh
            // arrives through CompleteMissionRewardEvent.
            MissionManager.Instance.RequestMissionReward(_Params.Data[mission_seq-1].missionId);
        }
        public void ClosePopup()
        {
            AnalyticsManager.Instance.FirebaseLogEvent("promotion3_close");
            
            // Closes through the parent UINotification when hosted in one; otherwise nothing is
            // hidden.
            UINotification noti = GetComponentInParent<UINotification>();
            if (null != noti)
            {
            	noti.HideNotification(true);
            }
        }
        #endregion
    }
}
