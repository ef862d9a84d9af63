using System;
using QuickEngine.Common;
using com.adjust.sdk;
using Firebase.Analytics;
using Facebook.Unity;

namespace BRATAZA
{
	/// <summary>
	/// Sends the game's analytics: event tokens to Adjust, named events to Firebase and purchases to
	/// Facebook. Each service is reached through its SDK.
	/// </summary>
	public class AnalyticsManager : Singleton<AnalyticsManager>
	{
		private bool initialized = false;

		public void InitAnalytics()
		{
			initialized = true;
		}

		public void SendEvent(string eventToken)
		{
			if (false == initialized || string.IsNullOrEmpty(eventToken))
			{
				return;
			}
			Adjust.trackEvent(new AdjustEvent(eventToken));
		}

		public void FirebaseLogEvent(string eventName)
		{
			if (false == initialized || string.IsNullOrEmpty(eventName))
			{
				return;
			}
			FirebaseAnalytics.LogEvent(eventName);
		}

		/// <summary>
		/// Logs the price of the product being bought (ShopManager.CurrentProductPayValue, in cents
		/// with the dot removed) as a USD purchase.
		/// </summary>
		public void FBLogPurchaseEvent()
		{
			if (false == initialized)
			{
				return;
			}
			long cents;
			string value = System.Text.RegularExpressions.Regex.Replace(ShopManager.Instance.CurrentProductPayValue ?? string.Empty, "[^0-9]", string.Empty);
			if (false == long.TryParse(value, out cents))
			{
				return;
			}
			FB.LogPurchase(cents / 100f, "USD");
		}
	}
}
