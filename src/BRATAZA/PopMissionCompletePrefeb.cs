/*
 * Shows a finished daily or weekly mission and pays its reward. Start picks the weekly mission
 * when the parent notification's title is "WeeklyMission" and the daily mission otherwise, and
 * that choice also sets feedType, which later selects the share image and the pay code. Collecting
 * reports the mission, optionally publishes a share post and sets the reward flag at once. A
 * coroutine then plays the effect, claims the coins after two seconds and closes the popup one
 * second later.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using QuickEngine.Common;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
using TodayMission = Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission;
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
	public class PopMissionCompletePrefeb : MonoBehaviour
	{
		public Text         _missionType;
		public Text         _missionBonus;
		public Toggle       _sharePost;
        public GameObject   _moneyUpEffect;
        public Button       _collectButton;

		private TodayMission.MissionInfo missionInfo;

		/// <summary>
		/// Defaults to daily, and only the WeeklyMission title in Start switches it.
		/// </summary>
		private EFeedType feedType = EFeedType.FEED_DAILYMISSION;

		// Use this for initialization
		void Start ()
		{
            DoozyUI.UINotification notification = GetComponentInParent<DoozyUI.UINotification>();
            if (null != notification)
            {
                switch(notification.data.title) {
                case "WeeklyMission":
                    missionInfo = MissionManager.Instance.weeklyMissionInfo;
		            feedType = EFeedType.FEED_WEEKLYMISSION;
                    break;
                default:
                    missionInfo = MissionManager.Instance.todayMissionInfo;
                    break;
                }
            }
            else
            {
                // Without a parent notification, the daily mission is used.
                missionInfo = MissionManager.Instance.todayMissionInfo;
            }
			SetPopup();
		}

		private void SetPopup()
		{
			// Guests get no share option. The toggle is also turned off, so OnClickCollectButton
			// never publishes for them.
			if (SocialManager.Instance.loginCode == ELoginCode.Guest)
			{
				_sharePost.isOn = false;
				_sharePost.gameObject.SetActive(false);
			}

			_missionType.text = MissionManager.Instance.GetMissionTypeString(missionInfo.missionUserInfo.missionKey);

            TweenMoney();
		}

        public void TweenMoney()
        {
            long money = 0;
            DOTween.To(() => money,
                x => money = x,
                missionInfo.missionUserInfo.rewardMoney,
                1.0f)
                .SetEase(Ease.OutCubic)
                .OnUpdate(() =>
                {
                    // Uses the same divide-by-100 display scale, so a reward of 250000 shows as
                    // "2,500".
                    _missionBonus.text = (money / 100).ToString("#,##0");
                });
        }

        public void OnClickCollectButton()
		{
            // Locked first so further clicks are blocked while the collection runs.
            _collectButton.interactable = false;
            // Reports the mission by its key as a string before any coins are claimed.
            MissionManager.Instance.SetUserMissionInfo(missionInfo.missionUserInfo.missionKey.ToString());

			if (_sharePost.isOn)
			{
				string nickName = GameManager.Instance.GetGameUserMaster_Res.gameUserMaster.userId.name;
				// Weekly missions use weeklymission.jpg and all others use todaymission.jpg.
				string imgName = feedType == EFeedType.FEED_DAILYMISSION ? ("todaymission.jpg") : ("weeklymission.jpg");

				// The title and body come from translation keys, with the user's name placed
				// between two of them.
				SharePost.Instance.Publish(feedType, I2.Loc.LocalizationManager.GetTranslation("244"), I2.Loc.LocalizationManager.GetTranslation("241") + " " + nickName + " " + I2.Loc.LocalizationManager.GetTranslation("247") , imgName);
			}
			Collect();
		}

		private void Collect()
		{
            StartCoroutine(CollectAction());

            // These flags are set right away, while the coroutine waits before paying out.
            if(feedType == EFeedType.FEED_WEEKLYMISSION){ 
				MissionManager.Instance.IsRewardWeeklyMission = true;
			}
			else
			{
				MissionManager.Instance.IsRewardTodayMission = true;
			}
		}

        private IEnumerator CollectAction()
        {
            // Waits one second before any effect, so about three seconds pass before the popup
            // closes.
            yield return new WaitForSeconds(1.0f);

            DoozyUI.UIManager.PlaySound("Lobby_GoldMove");

            _moneyUpEffect.SetActive(true);

            if (null != GameManager.Instance._homeSceneController)
            {
                GameManager.Instance._homeSceneController.DoMoneyBackCanvasFadeIn();
            }

            yield return new WaitForSeconds(1.0f);    

            // The popup's feed type picks between the two pay codes, so the daily and weekly
            // rewards claim different codes.
            string payCode = feedType == EFeedType.FEED_DAILYMISSION ? "CF1121000044" : "CF1121000045"; // MISSION_AMOUNT
            CoinManager.Instance.CollectCoin(payCode);
            
            yield return new WaitForSeconds(1.0f);

            if (null != GameManager.Instance._homeSceneController)
            {
                GameManager.Instance._homeSceneController.HidePopup(gameObject);
            }
        }
    }
}
