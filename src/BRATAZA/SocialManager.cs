using System;
using System.Collections.Generic;
using DoozyUI;
using Facebook.Unity;
using I2.Loc;
using QuickEngine.Common;
using UnityEngine;

namespace BRATAZA
{
	/// <summary>
	/// The player's sign-in (guest or Facebook), the device and market the client reports to the
	/// servers, and the Facebook requests: gifts, invitations and thanks for an invitation.
	/// </summary>
	public class SocialManager : Singleton<SocialManager>
	{
		private const string UDID_KEY = "UDID";

		public ELoginCode loginCode = ELoginCode.Guest;

		public FacebookLogin facebookLogin = new FacebookLogin();

		/// <summary>
		/// 1 Google Play, 2 App Store, 0 any other market.
		/// </summary>
		public int GetMarketType(bool forStore)
		{
			switch (Application.platform)
			{
				case RuntimePlatform.Android:
					return 1;
				case RuntimePlatform.IPhonePlayer:
				case RuntimePlatform.OSXPlayer:
					return 2;
			}
			return 0;
		}

		public string GetDeviceOS()
		{
			switch (Application.platform)
			{
				case RuntimePlatform.Android:
					return "android";
				case RuntimePlatform.IPhonePlayer:
					return "ios";
			}
			return Application.platform.ToString().ToLower();
		}

		public string GetDeviceVersion()
		{
			return Environment.OSVersion.VersionString;
		}

		/// <summary>
		/// The device id: made once and kept in PlayerPrefs, so a guest keeps the same account.
		/// </summary>
		public string GetUdid()
		{
			string udid = PlayerPrefs.GetString(UDID_KEY, string.Empty);
			if (string.IsNullOrEmpty(udid))
			{
				udid = Guid.NewGuid().ToString("N");
				PlayerPrefs.SetString(UDID_KEY, udid);
				PlayerPrefs.Save();
			}
			return udid;
		}

		public string GetAndroidID()
		{
			return GetUdid();
		}

		/// <summary>
		/// Sends a free gift request to the selected Facebook friends; the selection is cleared once
		/// the request is answered.
		/// </summary>
		public void SendGift(List<string> fbidList)
		{
			if (false == facebookLogin.IsLoggedIn() || null == fbidList || 0 == fbidList.Count)
			{
				return;
			}

			List<string> to = new List<string>(fbidList);
			FB.AppRequest(LocalizationManager.GetTranslation("241"), to, null, null, null, "gift", string.Empty, result =>
			{
				if (null != result && string.IsNullOrEmpty(result.Error) && false == result.Cancelled)
				{
					AnalyticsManager.Instance.FirebaseLogEvent("friend_sendgift");
					FriendManager.Instance.FriendSendGiftSelectAll(false);
				}
			});
		}

		/// <summary>
		/// Opens the invitation request. Without a Facebook session nothing can be sent, and the
		/// loading overlay the popup opened is closed.
		/// </summary>
		public void Invite()
		{
			if (false == facebookLogin.IsLoggedIn())
			{
				LoadingManager.Instance.HideLoading();
				UIManager.ShowNotification("PopError_OneBtn", -1f, false, string.Empty, LocalizationManager.GetTranslation("158"), (UnityEngine.Events.UnityAction)null);
				return;
			}

			FB.AppRequest(LocalizationManager.GetTranslation("241"), null, null, null, null, "invite", string.Empty, result =>
			{
				LoadingManager.Instance.HideLoading();
				if (null != result && string.IsNullOrEmpty(result.Error) && false == result.Cancelled)
				{
					AnalyticsManager.Instance.FirebaseLogEvent("friend_invite");
				}
			});
		}

		/// <summary>
		/// Thanks the friend whose invitation brought the player in (the link's "fbid"), if any.
		/// </summary>
		public void Thx4Invitation()
		{
			string inviter;
			if (false == facebookLogin.IsLoggedIn()
				|| false == ContentsManager.Instance.acquireLinkPrizeParameter.TryGetValue("fbid", out inviter)
				|| string.IsNullOrEmpty(inviter))
			{
				return;
			}

			FB.AppRequest(LocalizationManager.GetTranslation("241"), new List<string>() { inviter }, null, null, null, "thanks", string.Empty, null);
		}

		public void Clear()
		{
			loginCode = ELoginCode.Guest;
			facebookLogin.Logout();
		}
	}
}
