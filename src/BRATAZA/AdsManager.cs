using System;
using GoogleMobileAds.Api;
using QuickEngine.Common;
using Telsavex.Quatano.CALVOBEX.CasinoStar;

namespace BRATAZA
{
	/// <summary>
	/// Rewarded video ads. The daily limit and reward state are the server's AdInfo; a video is only
	/// shown when one has loaded, and only a watched video counts as rewarded.
	/// </summary>
	public class AdsManager : Singleton<AdsManager>
	{
		public enum AD_TYPE
		{
			DAILYMISSION = 0,
		}

		public const string REWARD_VIDEO_UNIT_ID = "reward_video";

		private static AdsManager s_self = null;

		public static bool IsActive
		{
			get { return null != s_self; }
		}

		public event Action OnAdRewarded;
		public event Action OnAdClosed;
		public event Action OnAdFailedToLoad;
		public event Action<AdInfo> OnUpdateAdInfo;

		private AdInfo adInfo = new AdInfo();
		private bool listening = false;

		public AdsManager()
		{
			s_self = this;
		}

		public AdInfo AdInfo
		{
			get { return adInfo; }
		}

		/// <summary>
		/// Keeps the server's ad info (GetAdInfo_Res, or the answer to an ad reward) and tells the
		/// panels.
		/// </summary>
		public void UpdateAdInfo(AdInfo info)
		{
			adInfo = info ?? new AdInfo();
			if (null != OnUpdateAdInfo)
			{
				OnUpdateAdInfo(adInfo);
			}
		}

		public void ShowRewardVideo(AD_TYPE type)
		{
			RewardBasedVideoAd video = RewardBasedVideoAd.Instance;
			if (false == listening)
			{
				listening = true;
				video.OnAdRewarded += HandleRewarded;
				video.OnAdClosed += HandleClosed;
				video.OnAdFailedToLoad += HandleFailedToLoad;
			}

			if (video.IsLoaded())
			{
				video.Show();
				return;
			}

			// Nothing to show: a new video is requested for the next tap, and this one is refused.
			video.LoadAd(new AdRequest.Builder().Build(), REWARD_VIDEO_UNIT_ID);
			UnityEngine.Debug.Log("AdsManager: no rewarded video loaded for " + type);
			if (null != OnAdFailedToLoad)
			{
				OnAdFailedToLoad();
			}
		}

		private void HandleRewarded(object sender, Reward reward)
		{
			if (null != OnAdRewarded)
			{
				OnAdRewarded();
			}
		}

		private void HandleClosed(object sender, EventArgs args)
		{
			if (null != OnAdClosed)
			{
				OnAdClosed();
			}
		}

		private void HandleFailedToLoad(object sender, AdFailedToLoadEventArgs args)
		{
			if (null != OnAdFailedToLoad)
			{
				OnAdFailedToLoad();
			}
		}
	}
}
