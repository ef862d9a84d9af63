// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): no ad ever loads; a load request fails on the next frame.
using System;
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

		// No ad is ever shown, so none is watched or closed.
		public event EventHandler<Reward> OnAdRewarded { add { } remove { } }
		public event EventHandler<EventArgs> OnAdClosed { add { } remove { } }
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		public bool IsLoaded()
		{
			return false;
		}

		public void LoadAd(AdRequest request, string adUnitId)
		{
			Engine.NextFrame(() => OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No fill" }));
		}

		// Nothing is loaded, so nothing is shown.
		public void Show()
		{
		}
	}
}
