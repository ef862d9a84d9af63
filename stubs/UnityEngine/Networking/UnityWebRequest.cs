// Stand-in for UnityEngine.Networking.UnityWebRequest: a real HTTP form POST sent by SendWebRequest, yielded on until it ends.
using System;
using UnityEngine.StandIn;

namespace UnityEngine.Networking
{
	public sealed class UnityWebRequestAsyncOperation : AsyncOperation
	{
	}

	public sealed class DownloadHandler
	{
		internal Http http;

		public string text { get { return http != null && http.done ? http.text : string.Empty; } }
	}

	public sealed class UnityWebRequest : IDisposable
	{
		readonly string url;
		readonly byte[] body;
		Http http;
		readonly DownloadHandler handler = new DownloadHandler();

		UnityWebRequest(string url, byte[] body)
		{
			this.url = url;
			this.body = body;
		}

		public static UnityWebRequest Post(string uri, WWWForm formData)
		{
			return new UnityWebRequest(uri, formData.data);
		}

		// Seconds; 0 waits without limit.
		public int timeout { get; set; }

		public UnityWebRequestAsyncOperation SendWebRequest()
		{
			if (http != null)
				throw new InvalidOperationException("UnityWebRequest has already been sent; its field cannot be changed");
			UnityWebRequestAsyncOperation op = new UnityWebRequestAsyncOperation();
			http = Http.Start(url, body, timeout, h => op.done = true);
			handler.http = http;
			return op;
		}

		public bool isDone { get { return http != null && http.done; } }

		public bool isNetworkError { get { return isDone && http.networkError; } }

		public bool isHttpError { get { return isDone && !http.networkError && http.responseCode >= 400; } }

		public string error { get { return isDone ? http.error : null; } }

		public DownloadHandler downloadHandler { get { return handler; } }

		/// <summary>
		/// Nothing is released here; Unity's Dispose releases the request's native resources.
		/// </summary>
		public void Dispose()
		{
		}
	}
}
