using System;
using Facebook.Unity;
using QuickEngine.Common;

namespace BRATAZA
{
	/// <summary>
	/// Shares a feed post on Facebook. PublishFeed stays true while the share dialog has the app in
	/// the background, so the pause it causes is not treated as leaving the table.
	/// </summary>
	public class SharePost : Singleton<SharePost>
	{
		public const string FEED_IMAGE_PATH = "/casinostar/mobile/feed/";

		public bool PublishFeed = false;

		public void Publish(EFeedType feedType, string title, string description, string imageName)
		{
			if (SocialManager.Instance.loginCode != ELoginCode.Facebook || false == FB.IsLoggedIn)
			{
				return;
			}

			string link = BRATAZAEnvironment.Instance.TargetServer + FEED_IMAGE_PATH;
			PublishFeed = true;
			AnalyticsManager.Instance.FirebaseLogEvent("share_" + feedType.ToString().ToLower());
			FB.ShareLink(new Uri(link), title, description, new Uri(link + imageName), result =>
			{
				PublishFeed = false;
			});
		}
	}
}
