// Stand-in for the engine's web transport (not a Unity type): one real HTTP request on a worker thread, through System.Net.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace UnityEngine.StandIn
{
	internal sealed class Http
	{
		internal volatile bool done;
		internal string text = string.Empty;
		internal string error;
		internal long responseCode;
		internal bool networkError;

		// A null body is a GET, otherwise a form POST.
		internal static Http Start(string url, byte[] body, int timeoutSeconds, Action<Http> onDone)
		{
			Http h = new Http();
			ThreadPool.QueueUserWorkItem(_ =>
			{
				try
				{
					h.Run(url, body, timeoutSeconds);
				}
				finally
				{
					h.done = true;
					onDone?.Invoke(h);
				}
			});
			return h;
		}

		void Run(string url, byte[] body, int timeoutSeconds)
		{
			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
				request.Proxy = null;
				// The servers' stand-in on this machine signs its https pages itself (as its wss).
				request.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => errors == System.Net.Security.SslPolicyErrors.None || request.RequestUri.IsLoopback;
				if (timeoutSeconds > 0)
				{
					request.Timeout = timeoutSeconds * 1000;
					request.ReadWriteTimeout = timeoutSeconds * 1000;
				}
				if (body != null)
				{
					request.Method = "POST";
					request.ContentType = "application/x-www-form-urlencoded";
					request.ServicePoint.Expect100Continue = false;
					request.ContentLength = body.Length;
					using (Stream s = request.GetRequestStream())
						s.Write(body, 0, body.Length);
				}
				using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
					Read(response);
			}
			catch (WebException e)
			{
				HttpWebResponse response = e.Response as HttpWebResponse;
				if (response != null)
				{
					using (response)
					{
						error = "HTTP/1.1 " + (int)response.StatusCode + " " + response.StatusDescription;
						Read(response);
					}
				}
				else
				{
					networkError = true;
					error = e.Status == WebExceptionStatus.Timeout ? "Request timeout" : e.Message;
				}
			}
			catch (Exception e)
			{
				networkError = true;
				error = e.Message;
			}
		}

		void Read(HttpWebResponse response)
		{
			responseCode = (long)response.StatusCode;
			try
			{
				using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
					text = reader.ReadToEnd();
			}
			catch (Exception e)
			{
				networkError = true;
				error = e.Message;
			}
		}
	}
}
