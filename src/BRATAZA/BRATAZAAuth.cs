using System;
using System.Collections.Generic;
using Facebook.Unity;
using QuickEngine.Common;

namespace BRATAZA
{
	/// <summary>
	/// Facebook sign-in and sign-out. The callback gets whether the player is signed in, and the
	/// access token when so.
	/// </summary>
	public class BRATAZAAuth : Singleton<BRATAZAAuth>
	{
		private static readonly List<string> READ_PERMISSIONS = new List<string>() { "public_profile", "email", "user_friends" };

		public void OnSignIn(Action<bool, string> callback)
		{
			if (FB.IsLoggedIn && null != AccessToken.CurrentAccessToken)
			{
				callback(true, AccessToken.CurrentAccessToken.TokenString);
				return;
			}

			FB.LogInWithReadPermissions(READ_PERMISSIONS, result =>
			{
				bool signedIn = null != result && string.IsNullOrEmpty(result.Error) && false == result.Cancelled && FB.IsLoggedIn && null != AccessToken.CurrentAccessToken;
				callback(signedIn, signedIn ? AccessToken.CurrentAccessToken.TokenString : (null != result ? result.Error : string.Empty));
			});
		}

		public void OnSignOut()
		{
			if (FB.IsLoggedIn)
			{
				FB.LogOut();
			}
		}
	}
}
