// Stand-in for the Facebook SDK for Unity (Facebook.Unity): nobody is ever signed in, so sign-in, requests and shares answer with an error.
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public interface IResult
	{
		string Error { get; }
		bool Cancelled { get; }
	}

	public interface ILoginResult : IResult
	{
	}

	public interface IAppRequestResult : IResult
	{
	}

	public interface IShareResult : IResult
	{
	}

	public class AccessToken
	{
		// Null: nobody is signed in.
		public static AccessToken CurrentAccessToken { get { return null; } }

		public string TokenString { get; }

		public string UserId { get; }
	}

	public static class FB
	{
		sealed class NotSignedIn : ILoginResult, IAppRequestResult, IShareResult
		{
			public string Error { get { return "Not signed in"; } }
			public bool Cancelled { get { return true; } }
		}

		public static bool IsLoggedIn { get { return false; } }

		public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
		{
			callback?.Invoke(new NotSignedIn());
		}

		public static void LogOut()
		{
		}

		public static void AppRequest(string message, IEnumerable<string> to = null, IEnumerable<object> filters = null, IEnumerable<string> excludeIds = null,
			int? maxRecipients = null, string data = "", string title = "", FacebookDelegate<IAppRequestResult> callback = null)
		{
			callback?.Invoke(new NotSignedIn());
		}

		public static void ShareLink(Uri contentURL = null, string contentTitle = "", string contentDescription = "", Uri photoURL = null, FacebookDelegate<IShareResult> callback = null)
		{
			callback?.Invoke(new NotSignedIn());
		}

		// App events go nowhere.
		public static void LogPurchase(float logPurchase, string currency = null)
		{
		}
	}
}
