/*
 * Drives the mission list popup header: a countdown to the next UTC midnight, completion badges
 * for the daily and special tabs, and x2 marks shown while the RETENTION_B promotion is active.
 * The badges refresh on MissionManager's reward event and the x2 marks on PromotionManager's
 * TimeOver event. Both listeners and the one-second timer are removed in OnDestroy.
 */
using Telsavex.Quatano.CALVOBEX.CasinoStar;
using QuickEngine.Common;
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
	public class PopMissionPrefab : MonoBehaviour
	{
		public Toggle _dailyTab;
		public GameObject _dailyMissionTime;
		public Text	_dailyMissionLimitTimeText;
		public GameObject _bottomText;
		
		public Text _indicatorDailyCnt;
		public GameObject _dailyCountNoti;
		public GameObject _dailyMissionX2;

		public Text _indicatorSpecialCnt;
		public GameObject _specialCountNoti;
		public GameObject _specialMissionX2;

		public GameObject dailyAd;

		System.TimeSpan remainTime;

		void Start () {
			LoadingManager.Instance.HideLoading();
			PromotionManager.Instance.TimeOver.AddListener(RefreshRetentionB);
			MissionManager.Instance.CompleteMissionRewardEvent += UpdateTab;

			System.DateTime utcTime = TimeManager.Instance.GetCurrentUtcTime();
			// Midnight at the start of the next UTC day, so at 22:30:15 UTC the remaining time is
			// 01:29:45.
			System.DateTime nextDailyMissionTime = new System.DateTime(utcTime.AddDays(1).Year, utcTime.AddDays(1).Month, utcTime.AddDays(1).Day,0,0,0);
			remainTime =  nextDailyMissionTime - utcTime;
			// Runs at once and then every second. The remaining time is computed only here and is
			// just decremented afterwards.
			InvokeRepeating("DailyMissionTimer", 0, 1);

			_dailyCountNoti.SetActive(false);
			_specialCountNoti.SetActive(false);
			UpdateTab();
			RefreshRetentionB(PromotionInfo.EType.RETENTION_B);
		}

		void OnDestroy()
		{

			CancelInvoke("DailyMissionTimer");
			PromotionManager.Instance.TimeOver.RemoveListener(RefreshRetentionB);
			MissionManager.Instance.CompleteMissionRewardEvent -= UpdateTab;
		}

		private void Close()
		{
			_dailyMissionX2.SetActive(false);
			_specialMissionX2.SetActive(false);
		}

		private void UpdateTab()
		{
			// The count from the call with true goes on the daily badge, and its difference from
			// the plain count goes on the special badge. For counts of 5 and 2, the daily badge
			// shows 2 and the special badge shows 3.
			int dailyCount = MissionManager.Instance.GetMissionCompleteCount();
			int specialCount = MissionManager.Instance.GetMissionCompleteCount(true);
			int remain = dailyCount - specialCount;

			if(0 < specialCount)
			{
				_dailyCountNoti.SetActive(true);
				_indicatorDailyCnt.text = specialCount.ToString();
			}
			else
			{
				_dailyCountNoti.SetActive(false);
			}

			if(0 < remain)
			{
				_specialCountNoti.SetActive( true); 
				_indicatorSpecialCnt.text = remain.ToString();
			}
			else
			{
				_specialCountNoti.SetActive( false);
			}
		}

		private void RefreshRetentionB(PromotionInfo.EType type)
		{
			// Other promotion types are ignored.
			if(false == PromotionInfo.EqualType(type, PromotionInfo.EType.RETENTION_B)) {return; }

			if(PromotionManager.Instance.IsActivated(PromotionInfo.EType.RETENTION_B))
			{
				_dailyMissionX2.SetActive(true);
				_specialMissionX2.SetActive(true);
			}
			else
			{
				_dailyMissionX2.SetActive(false);
				_specialMissionX2.SetActive(false);
			}
		}

		void DailyMissionTimer()
		{
			// Shows only hours, minutes and seconds, which covers the under-24-hour span set in
			// Start.
			_dailyMissionLimitTimeText.text = remainTime.Hours.ToString("00") + " : " + remainTime.Minutes.ToString("00") + " : " + remainTime.Seconds.ToString("00");
			remainTime -= new System.TimeSpan(0,0,1);
		}

		public void OnValueChanged()
		{
			// The timer, the bottom text and the daily ad (when assigned) are visible only on the
			// daily tab.
			_dailyMissionTime.SetActive(_dailyTab.isOn);
			_bottomText.SetActive(_dailyTab.isOn);

			if(null != dailyAd) {dailyAd.SetActive(_dailyTab.isOn);}
		}

		public void OnCloseClicked()
		{
			Close();
		}
	}
}
