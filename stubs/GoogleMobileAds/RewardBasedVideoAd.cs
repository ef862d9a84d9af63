// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): a load request loads a rewarded video on the next frame; Show
// plays it as watched to its end: the application pauses, then on the next frame the reward, the close and the resume.
using System;
using UnityEngine;
using UnityEngine.StandIn;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class Reward : EventArgs
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; internal set; }
	}

	public class RewardBasedVideoAd
	{
		public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<EventArgs> OnAdClosed;
		// Every load fills, so none fails.
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad { add { } remove { } }

		bool loaded;

		public bool IsLoaded()
		{
			return loaded;
		}

		public void LoadAd(AdRequest request, string adUnitId)
		{
			Engine.NextFrame(() => loaded = true);
		}

		// A loaded video is used up by showing it.
		public void Show()
		{
			if (!loaded)
				return;
			loaded = false;
			Debug.Log("RewardBasedVideoAd.Show: the video plays to its end");
			EngineLoop.BroadcastApplicationPause(true);
			Engine.NextFrame(() =>
			{
				OnAdRewarded?.Invoke(this, new Reward());
				OnAdClosed?.Invoke(this, EventArgs.Empty);
				EngineLoop.BroadcastApplicationPause(false);
			});
		}
	}
}
