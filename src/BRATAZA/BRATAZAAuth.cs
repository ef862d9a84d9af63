using System;
using System.Collections.Generic;
using Facebook.Unity;
using QuickEngine.Common;

namespace BRATAZA
{
	/// <summary>
	/// Facebook sign-in and sign-out. The callback gets whether the player is signed in, and the
	/// access token when so; a sign-in also fills the friends list.
	/// </summary>
	public class BRATAZAAuth : Singleton<BRATAZAAuth>
	{
		private static readonly List<string> READ_PERMISSIONS = new List<string>() { "public_profile", "email", "user_friends" };

		public void OnSignIn(Action<bool, string> callback)
		{
			if (FB.IsLoggedIn && null != AccessToken.CurrentAccessToken)
			{
				LoadFriends();
				callback(true, AccessToken.CurrentAccessToken.TokenString);
				return;
			}

			FB.LogInWithReadPermissions(READ_PERMISSIONS, result =>
			{
				bool signedIn = null != result && string.IsNullOrEmpty(result.Error) && false == result.Cancelled && FB.IsLoggedIn && null != AccessToken.CurrentAccessToken;
				if (signedIn)
				{
					LoadFriends();
				}
				callback(signedIn, signedIn ? AccessToken.CurrentAccessToken.TokenString : (null != result ? result.Error : string.Empty));
			});
		}

		/// <summary>
		/// The signed-in player's friends (the Graph API's me/friends: {"data": [{"id": ...}]}).
		/// </summary>
		private void LoadFriends()
		{
			FB.API("/me/friends", HttpMethod.GET, result =>
			{
				FriendManager.Instance.facebookFriendList.Clear();
				object data;
				if (null == result || false == string.IsNullOrEmpty(result.Error) || false == result.ResultDictionary.TryGetValue("data", out data))
				{
					return;
				}
				foreach (object friend in (List<object>)data)
				{
					FriendManager.Instance.facebookFriendList.Add((string)((Dictionary<string, object>)friend)["id"]);
				}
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
