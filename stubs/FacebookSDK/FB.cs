// Stand-in for the Facebook SDK for Unity (Facebook.Unity): sign-in signs in a local user (id and token from BRATAZA_FB_ID and
// BRATAZA_FB_TOKEN, else made once and kept in PlayerPrefs) whose friends are BRATAZA_FB_FRIENDS (ids split on ',', none by
// default); requests and shares answer done, printed with their recipients.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Facebook.Unity
{
	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public enum HttpMethod
	{
		GET,
	}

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

	public interface IGraphResult : IResult
	{
		IDictionary<string, object> ResultDictionary { get; }
	}

	public class AccessToken
	{
		// Null while nobody is signed in.
		public static AccessToken CurrentAccessToken { get; internal set; }

		public string TokenString { get; internal set; }

		public string UserId { get; internal set; }
	}

	public static class FB
	{
		sealed class Result : ILoginResult, IAppRequestResult, IShareResult, IGraphResult
		{
			public string Error { get; set; }
			public bool Cancelled { get { return null != Error; } }
			public IDictionary<string, object> ResultDictionary { get; set; }
		}

		public static bool IsLoggedIn { get { return null != AccessToken.CurrentAccessToken; } }

		public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
		{
			AccessToken.CurrentAccessToken = new AccessToken { UserId = Setting("BRATAZA_FB_ID", "FB_USER_ID", "1" + new System.Random().Next(100000000, 999999999)), TokenString = Setting("BRATAZA_FB_TOKEN", "FB_TOKEN", Guid.NewGuid().ToString("N")) };
			Debug.Log("FB.LogInWithReadPermissions: signed in " + AccessToken.CurrentAccessToken.UserId);
			callback?.Invoke(new Result());
		}

		// The setting, else the value kept on this device, else a new one kept from now on.
		static string Setting(string env, string key, string made)
		{
			string value = Environment.GetEnvironmentVariable(env);
			if (string.IsNullOrEmpty(value))
			{
				value = PlayerPrefs.GetString(key, made);
				PlayerPrefs.SetString(key, value);
				PlayerPrefs.Save();
			}
			return value;
		}

		public static void LogOut()
		{
			AccessToken.CurrentAccessToken = null;
			Debug.Log("FB.LogOut: signed out");
		}

		// The Graph API: "/me/friends" lists the signed-in user's friends ({"data": [{"id": ...}]}).
		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null)
		{
			if (!IsLoggedIn || "/me/friends" != query)
			{
				callback?.Invoke(new Result { Error = IsLoggedIn ? "Unknown query " + query : "Not signed in" });
				return;
			}
			string ids = Environment.GetEnvironmentVariable("BRATAZA_FB_FRIENDS") ?? string.Empty;
			List<object> friends = ids.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(id => (object)new Dictionary<string, object> { { "id", id.Trim() } }).ToList();
			Debug.Log("FB.API " + query + ": " + friends.Count + " friend(s) " + ids);
			callback?.Invoke(new Result { ResultDictionary = new Dictionary<string, object> { { "data", friends } } });
		}

		public static void AppRequest(string message, IEnumerable<string> to = null, IEnumerable<object> filters = null, IEnumerable<string> excludeIds = null,
			int? maxRecipients = null, string data = "", string title = "", FacebookDelegate<IAppRequestResult> callback = null)
		{
			Debug.Log("FB.AppRequest " + data + " to [" + string.Join(",", to ?? new string[0]) + "]: " + (IsLoggedIn ? "done" : "not signed in"));
			callback?.Invoke(new Result { Error = IsLoggedIn ? null : "Not signed in" });
		}

		public static void ShareLink(Uri contentURL = null, string contentTitle = "", string contentDescription = "", Uri photoURL = null, FacebookDelegate<IShareResult> callback = null)
		{
			Debug.Log("FB.ShareLink " + contentURL + " \"" + contentTitle + "\" " + photoURL + ": " + (IsLoggedIn ? "done" : "not signed in"));
			callback?.Invoke(new Result { Error = IsLoggedIn ? null : "Not signed in" });
		}

		// App events go nowhere.
		public static void LogPurchase(float logPurchase, string currency = null)
		{
		}
	}
}
