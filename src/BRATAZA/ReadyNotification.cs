using Firebase.Messaging;
using QuickEngine.Common;

namespace BRATAZA
{
	/// <summary>
	/// Push notifications: listens for the device's push token, which authMobile.php sends to the
	/// server. Until a token arrives it is empty.
	/// </summary>
	public class ReadyNotification : Singleton<ReadyNotification>
	{
		private string deviceToken = string.Empty;
		private bool initialized = false;

		public void Init()
		{
			if (initialized)
			{
				return;
			}
			initialized = true;
			FirebaseMessaging.TokenReceived += OnTokenReceived;
		}

		private void OnTokenReceived(object sender, TokenReceivedEventArgs token)
		{
			deviceToken = token.Token ?? string.Empty;
		}

		public string GetDeviceToken()
		{
			return deviceToken;
		}
	}
}
