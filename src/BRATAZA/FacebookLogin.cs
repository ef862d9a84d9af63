using Facebook.Unity;

namespace BRATAZA
{
	/// <summary>
	/// The Facebook session the client signed in with: its access token and user id, empty while
	/// not signed in.
	/// </summary>
	public class FacebookLogin
	{
		public bool IsLoggedIn()
		{
			return FB.IsLoggedIn && null != AccessToken.CurrentAccessToken;
		}

		public string GetAccessToken()
		{
			return IsLoggedIn() ? AccessToken.CurrentAccessToken.TokenString : string.Empty;
		}

		public string GetId()
		{
			return IsLoggedIn() ? AccessToken.CurrentAccessToken.UserId : string.Empty;
		}

		public void Logout()
		{
			if (FB.IsLoggedIn)
			{
				FB.LogOut();
			}
		}
	}
}
