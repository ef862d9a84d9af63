// Stand-in for UnityEngine.WWW and WWWForm: a real HTTP GET (or form POST) that a coroutine can yield on until it ends.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public sealed class WWWForm
	{
		readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value)
		{
			fields.Add(new KeyValuePair<string, string>(fieldName, value ?? string.Empty));
		}

		public byte[] data
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				foreach (KeyValuePair<string, string> f in fields)
				{
					if (sb.Length > 0)
						sb.Append('&');
					sb.Append(WWW.EscapeURL(f.Key)).Append('=').Append(WWW.EscapeURL(f.Value));
				}
				return Encoding.UTF8.GetBytes(sb.ToString());
			}
		}
	}

	public sealed class WWW : CustomYieldInstruction, IDisposable
	{
		readonly Http http;

		public WWW(string url)
		{
			http = Http.Start(url, null, 0, null);
		}

		public WWW(string url, WWWForm form)
		{
			http = Http.Start(url, form.data, 0, null);
		}

		public bool isDone { get { return http.done; } }

		public override bool keepWaiting { get { return !http.done; } }

		public string text { get { return http.done ? http.text : string.Empty; } }

		// No image decoding here: a finished request gives a blank texture.
		public Texture2D texture { get { return http.done ? new Texture2D(8, 8) : null; } }

		// Null when the request succeeded.
		public string error { get { return http.done ? http.error : null; } }

		public void Dispose()
		{
		}

		// Form-style escaping: a space becomes '+'.
		public static string EscapeURL(string s)
		{
			return Uri.EscapeDataString(s ?? string.Empty).Replace("%20", "+");
		}
	}
}
