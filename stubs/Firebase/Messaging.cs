// Stand-in for Firebase Cloud Messaging (Firebase.Messaging): a handler can be attached; no push token or message ever arrives.
using System;

namespace Firebase.Messaging
{
	public sealed class TokenReceivedEventArgs : EventArgs
	{
		public string Token { get; internal set; }
	}

	public static class FirebaseMessaging
	{
		public static event EventHandler<TokenReceivedEventArgs> TokenReceived
		{
			add { }
			remove { }
		}
	}
}
