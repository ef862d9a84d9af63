/*
 * Shows a time-attack bonus popup whose step list comes from the server. Start maps the
 * promotion's type to a promotion key, a request for the bonus list is sent, and the coroutine
 * waits until GameManager holds the reply. Each reply rebuilds the step models and records the
 * collectable step, and OnDataRetrieved draws one model per list item and hides the loading
 * screen. Collecting sends a prize request, rebuilds the list from its reply the same way, and
 * opens the result notification, which reads that prize reply from GameManager.
 */
namespace BRATAZA
{
    using Com.TheFallenGames.OSA.CustomParams;
    using System.Collections;
    using System.Collections.Generic;
    using DoozyUI;
    using I2.Loc;
    using Telsavex.Quatano.ESS.CALVOBEX.CasinoStar;
    using Telsavex.Quatano.CALVOBEX.CasinoStar;
    using Telsavex.Quatano.Odin.UserManager;
    using System;
    using UnityEngine;
    using UnityEngine.UI;

    public class PopPromotionRetentionCPrefab : MonoBehaviour
    {
        public RawImage                 _bg;
        public Text                     _title;
        public Text                     _timer;
        public List<GameObject>         _listItem;

        /// <summary>
        /// Server key chosen in Start from the promotion type and sent with both requests.
        /// </summary>
        private string                  _promotionKey;
        /// <summary>
        /// Index field of the step whose status is 1, or -1 when none has that status; SetListItem
        /// compares each row's index against it.
        /// </summary>
        private int                     _CollectableIndex = -1;
        /// <summary>
        /// Remaining time of the collectable step, counted down locally by TimeGoesBy.
        /// </summary>
        private TimeSpan                _nextRemainTime;
        /// <summary>
        /// On/Time label of the collectable row that TimeGoesBy writes to.
        /// </summary>
        private Text                    _nextTimer;
        private BaseParamsWithPrefabAndData<TimeAttackBonusInfo> _Params = new BaseParamsWithPrefabAndData<TimeAttackBonusInfo>();

        #region Unity
        private void Start()
        {
            PromotionManager.Instance.TimeOver.AddListener(OnPromotionExpired);
            PromotionManager.Instance.TimeTick.AddListener(SetRemainTime);
            
            PromotionInfo info = PromotionManager.Instance.GetPromotion(PromotionInfo.EType.RETENTION_C);
            
            // Each listed variant maps to its own key; any other type falls back to the same key
            // as RETENTION_C_EN.
            switch (info._type)
            {
                case PromotionInfo.EType.RETENTION_C_AR:
                    _promotionKey = "PROMOTION_MISSION_TIME_ATTACK_ar-XA";
                    break;
                case PromotionInfo.EType.RETENTION_C_EN:
                    _promotionKey = "PROMOTION_MISSION_TIME_ATTACK_en";
                    break;
                case PromotionInfo.EType.RETENTION_C_EN2:
                    _promotionKey = "PROMOTION_MISSION_TIME_ATTACK_en_2";
                    break;
                case PromotionInfo.EType.RETENTION_C_TR:
                    _promotionKey = "PROMOTION_MISSION_TIME_ATTACK_tr";
                    break;
                default:
                    _promotionKey = "PROMOTION_MISSION_TIME_ATTACK_en";
                    break;
            }

            _bg.texture = info._popupBg;
            _title.text = info._popupTitle;
            SetRemainTime(PromotionInfo.EType.RETENTION_C, info._remainTime);

            // Subscriptions come first so ticks and expiry during the request still reach this
            // popup.
            RetrieveDataAndUpdate();
        }
        private void OnDestroy()
        {
            PromotionManager.Instance.TimeOver.RemoveListener(OnPromotionExpired);
            PromotionManager.Instance.TimeTick.RemoveListener(SetRemainTime);
            
            StopTimer();
        }
        #endregion

        #region Promotion
        public void OnPromotionExpired(PromotionInfo.EType type)
        {
            if (PromotionInfo.EqualType(type, PromotionInfo.EType.RETENTION_C) == false)
            {
                return;
            }
            
            UIManager.ShowNotification("PopInventory_Error", -1f , false, string.Empty, 
                LocalizationManager.GetTranslation("161"), null, delegate 
                { 
                    GameManager.Instance._homeSceneController.HidePopup(gameObject);
                });
        }

        public void SetRemainTime(PromotionInfo.EType type, TimeSpan time)
        {
            if (PromotionInfo.EqualType(type, PromotionInfo.EType.RETENTION_C) == false)
            {
                return;
            }
            
            if (time < TimeSpan.Zero)
            {
                return;
            }
            
            _timer.text = ConvertRemainTime(time);
        }
        #endregion

        public void RetrieveDataAndUpdate()
        {
            // The loading screen stays up until OnDataRetrieved hides it after the reply has been
            // applied.
            LoadingManager.Instance.ShowLoading(0);
            StartCoroutine(FetchItemsFromDataSourceAndUpdate(_promotionKey));
        } 
        private IEnumerator FetchItemsFromDataSourceAndUpdate(string promotionKey)
        {
            // Clearing the shared reply first makes the WaitUntil below wait for this request's
            // reply instead of passing on one left from an earlier request.
            GameManager.Instance.GetTimeAttackBonusInfo_Res = null;

            NetworkManager.Instance.ESSClient.Send(
                new Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.GetTimeAttackBonusInfo_Req 
                {
                    userKey = new UserKey
                    {
                        uid = GameManager.Instance.Auth_Res.uid
                    },
                    promotionKey = promotionKey
                }
            );
            
            // Resumes once per-frame polling sees the reply field set; until then the coroutine
            // keeps waiting and the loading screen stays.
            yield return new WaitUntil(() => GameManager.Instance.GetTimeAttackBonusInfo_Res != null);

            _CollectableIndex = -1;
            _Params.Data.Clear();
            foreach (TimeAttackBonusInfo info in GameManager.Instance.GetTimeAttackBonusInfo_Res.timeAttackBonusInfos.timeAttackBonusInfoList)
            {
                // If several entries have status 1, the last one in list order becomes
                // collectable.
                if (info.status == 1)
                {
                    _CollectableIndex = info.index;
                }
                _Params.Data.Add(info);
            }
            
            OnDataRetrieved();
        }
        private IEnumerator ReceivePrizeAndUpdate(string promotionKey)
        {
            // Same reset-then-wait pattern as the list request, applied to the prize reply field.
            GameManager.Instance.GetTimeAttackBonusPrizeInfo_Res = null;

            NetworkManager.Instance.ESSClient.Send(
                new Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.GetTimeAttackBonusPrizeInfo_Req 
                {
                    userKey = new UserKey
                    {
                        uid = GameManager.Instance.Auth_Res.uid
                    },
                    promotionKey = promotionKey
                }
            );
            
            yield return new WaitUntil(() => GameManager.Instance.GetTimeAttackBonusPrizeInfo_Res != null);

            _CollectableIndex = -1;
            _Params.Data.Clear();
            
            foreach (TimeAttackBonusInfo info in GameManager.Instance.GetTimeAttackBonusPrizeInfo_Res.timeAttackBonusInfos.timeAttackBonusInfoList)
            {
                if (info.status == 1)
                {
                    _CollectableIndex = info.index;
                }
                _Params.Data.Add(info);
            }
            
            OnDataRetrieved();

            // The result popup opens only after the prize reply is stored, because
            // PopPromotionRetentionCResultPrefab reads bonusMoney from it in Start.
            UIManager.ShowNotification("PopPromotionRetentionCResult");
        }

        private void OnDataRetrieved()
        {
            LoadingManager.Instance.HideLoading();
            // Stopped before the rows are drawn; SetListItem restarts it for the collectable row.
            StopTimer();
            for (int i = 0; i < _listItem.Count; i++)
            {
                // Each list item takes the model at the same position, so the reply needs at least
                // as many entries as there are list items.
                SetListItem(_listItem[i].transform, _Params.Data[i]);
            }
        }
        private void SetListItem(Transform container, TimeAttackBonusInfo data)
        {
            // Status selects the panel: 0 shows After, 1 shows On, 2 shows Off, and any other
            // value hides all three.
            container.Find("After").gameObject.SetActive(data.status == 0);
            container.Find("On").gameObject.SetActive(data.status == 1);
            container.Find("Off").gameObject.SetActive(data.status == 2);

            // Collect is enabled only on the collectable row, and only once its remaining seconds
            // are below 1, that is, 0 or less.
            bool highlight = (data.index == _CollectableIndex) && (data.remainTime < 1);
            Button button = container.Find("Button").GetComponent<Button>();
            button.interactable = highlight == true; 
            
            // remainTime is in seconds; 3725 seconds is shown as 01:02:05 when below Utility.Day.
            TimeSpan value = TimeSpan.FromSeconds(data.remainTime);
            Text text_off = container.Find("Off/Time").GetComponent<Text>();            
            text_off.text = ConvertRemainTime(value);
            // Only the collectable row gets the live countdown on its On/Time label.
            if (data.index == _CollectableIndex)
            {
                _nextRemainTime = value;
                _nextTimer = container.Find("On/Time").GetComponent<Text>();
                _nextTimer.text = ConvertRemainTime(_nextRemainTime);
                RunTimer();
            }
        }
        
        private void TimeGoesBy()
        {
            // Counts down by Utility.Second per call and clamps at zero instead of going negative.
            if (_nextRemainTime > TimeSpan.Zero)
            {
                _nextRemainTime -= Utility.Second;
            }
            else
            {
                _nextRemainTime = TimeSpan.Zero;
            }
            
            _nextTimer.text = ConvertRemainTime(_nextRemainTime);
        }
        private void RunTimer()
        {
            if (IsInvoking("TimeGoesBy") == false)
            {
                InvokeRepeating("TimeGoesBy", 0.0f, 1.0f);
            }
        }
        private void StopTimer()
        {
            CancelInvoke("TimeGoesBy");
        }
        private string ConvertRemainTime(TimeSpan value)
        {
            // Below Utility.Day the time is shown as HH:MM:SS; otherwise only whole days are
            // shown, so a span of 2 days 5 hours at or above that limit gives "2 Days".
            if (value < Utility.Day)
            {
                return string.Format("{0:D2}:{1:D2}:{2:D2}", value.Hours, value.Minutes, value.Seconds);
            }
            return value.Days + " Days";
        }

        #region Button
        public void OnCollectClicked()
        {
            AnalyticsManager.Instance.FirebaseLogEvent("promotion3_collect");
            
            LoadingManager.Instance.ShowLoading(0);
            // Loading is hidden again by OnDataRetrieved once the prize reply has been applied.
            StartCoroutine(ReceivePrizeAndUpdate(_promotionKey));
        }
        public void ClosePopup()
        {
            AnalyticsManager.Instance.FirebaseLogEvent("promotion3_close");
            GameManager.Instance._homeSceneController.HidePopup(gameObject);
        }
        #endregion
    }
}
