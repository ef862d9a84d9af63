// Stand-in for the game's servers: the .php web endpoints, answering the JSON fields the client reads.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using LitJson;
using WebSocketSharp.Server;

namespace Servers
{
	public static class Php
	{
		public static void Attach(HttpServer server)
		{
			server.OnGet += Handle;
			server.OnPost += Handle;
		}

		static void Handle(object sender, HttpRequestEventArgs e)
		{
			var req = e.Request;
			var res = e.Response;
			// Routed by the page's file name, so any folder before it reaches the same page.
			string page = req.Url.AbsolutePath;
			page = page.Substring(page.LastIndexOf('/') + 1);
			var args = Read(req);
			string ip = req.RemoteEndPoint != null ? req.RemoteEndPoint.Address.ToString() : Settings.Host;
			Console.WriteLine("http {0} {1}", req.HttpMethod, req.Url.PathAndQuery);

			Dictionary<string, object> answer;
			try
			{
				answer = Answer(page, args, ip);
			}
			catch (Exception ex)
			{
				Console.WriteLine("http error " + ex);
				answer = Error(500, ex.Message);
			}

			if (answer == null)
			{
				res.StatusCode = 404;
				res.Close();
				return;
			}
			var body = Encoding.UTF8.GetBytes(JsonMapper.ToJson(answer));
			res.ContentType = "application/json; charset=utf-8";
			res.ContentLength64 = body.Length;
			res.OutputStream.Write(body, 0, body.Length);
			res.Close();
		}

		public static Dictionary<string, object> Answer(string page, NameValueCollection q, string ip)
		{
			switch (page)
			{
				case "checkVersion.php": return CheckVersion(q, ip);
				case "checkCountryCode.php": return Ok("countryCode", Settings.Current.Country);
				case "joinMobile.php": return JoinMobile(q);
				case "checkGDPR.php": return CheckGDPR(q);
				case "updateGDPR.php": return UpdateGDPR(q);
				case "withdrawGDPR.php": return WithdrawGDPR(q);
				case "authMobile.php": return AuthMobile(q);
				case "checkGuestTransferInfo.php": return CheckGuestTransferInfo(q);
				case "getShopInfo.php": return Shop.Info(q);
				case "sendSupport_hpcn.php": return SendSupport(q);
				case "PlayStore_PurchaseItem_hpcn.php":
				case "IOS_PurchaseItem_hpcn.php":
					return Purchase(q);
			}
			return null;
		}

		static Dictionary<string, object> CheckVersion(NameValueCollection q, string ip)
		{
			var s = Settings.Current;
			if (s.Mode == "maintenance")
			{
				// The client shows the text before the first '{', then the two UTC times of the window.
				var from = DateTime.UtcNow;
				var to = from.AddHours(2);
				var text = string.Format("Server maintenance.{{{0:yyyy-MM-dd HH:mm:ss}{{{1:yyyy-MM-dd HH:mm:ss}", from, to);
				var msg = new Dictionary<string, object> { { "default", text } };
				var m = Error(105, JsonMapper.ToJson(msg));
				m["maintenanceRemainingTime"] = 7200;
				return m;
			}

			string appVersion = q["appVersion"] ?? "";
			int current = Pack(appVersion);
			// A forced update asks for the next minor version; otherwise the client's own version is the minimum.
			int min = s.Mode == "update" ? (current / 1000 + 1) * 1000 : current;
			string http = string.Format("http://{0}:{1}/", Settings.Host, s.HttpPort);
			string baseUrl = http + "casinostar/mobile/";

			var version = new Dictionary<string, object>
			{
				{ "deviceString", q["deviceVersion"] ?? "" },
				{ "deviceOSType", ToInt(q["deviceOS"]) },
				{ "minAppVersion", Unpack(min) },
				{ "minAppVersionNum", min },
				{ "currAppVersion", Unpack(Math.Max(min, current)) },
				{ "currAppVersionNum", Math.Max(min, current) },
				{ "recomAppVersion", Unpack(Math.Max(min, current)) },
				{ "recomAppVersionNum", Math.Max(min, current) },
			};
			var a = Ok("versionInfo", version);
			a["serviceZone"] = "global";
			a["serviceStatus"] = 0;
			a["maintenanceRemainingTime"] = 0;
			a["storeURL"] = http + "store";
			a["baseUrl"] = baseUrl;
			a["supportURL"] = http + "support";
			a["helpURL"] = http + "help";
			a["mobileResourceVersion"] = 0;
			a["mobileResourceUrl"] = "";
			a["mobileAssetBundleUrl"] = "";
			// serverIp is used as "https://{serverIp}/..." by the support and shop pages: the secure port serves them.
			a["serverIp"] = Settings.Host + ":" + s.WssPort;
			a["serverPort"] = s.WssPort;
			a["fbScope"] = "public_profile,email";
			a["localBillingUrl"] = "";
			a["clientIP"] = ip;
			a["wsGatewayIP"] = Settings.Host;
			a["wsGatewayPort"] = s.WssPort;
			a["paymentPHP"] = 60;
			return a;
		}

		static Dictionary<string, object> JoinMobile(NameValueCollection q)
		{
			string udid = q["udid"] ?? "";
			string fbid = q["fbid"] ?? "";
			if (fbid != "" && string.IsNullOrEmpty(q["fbAccessToken"]))
				return Error(2, "facebook token missing");
			if (udid == "" && fbid == "")
				return Error(1, "udid missing");
			var a = Store.Join(udid, fbid);
			var m = Ok("uid", a.Uid.ToString());
			m["accountSite"] = a.AccountSite;
			m["pOdinAccessToken"] = a.POdinToken;
			m["udid"] = a.Udid;
			m["isFBSwitched"] = false;
			return m;
		}

		static Dictionary<string, object> CheckGDPR(NameValueCollection q)
		{
			var a = Store.Find(q["uid"] ?? "");
			if (a == null)
				return Error(3, "unknown uid");
			var m = Ok("essentialGDPR", a.EssentialGDPR);
			m["optionalGDPR"] = a.OptionalGDPR;
			return m;
		}

		static Dictionary<string, object> UpdateGDPR(NameValueCollection q)
		{
			var a = Store.Find(q["uid"] ?? "");
			if (a == null)
				return Error(3, "unknown uid");
			a.EssentialGDPR = q["essentialGDPR"] == "1" ? "1" : "0";
			a.OptionalGDPR = q["optionalGDPR"] == "1" ? "1" : "0";
			a.RegDate = q["regDate"] ?? "";
			return Ok("uid", a.Uid.ToString());
		}

		/// <summary>
		/// Withdrawal deletes the account: the next join of the same device starts a new one.
		/// </summary>
		static Dictionary<string, object> WithdrawGDPR(NameValueCollection q)
		{
			var a = Store.Find(q["uid"] ?? "");
			if (a == null)
				return Error(3, "unknown uid");
			Store.Remove(a.Uid);
			return Ok("uid", a.Uid.ToString());
		}

		static Dictionary<string, object> AuthMobile(NameValueCollection q)
		{
			var a = Store.Find(q["uid"] ?? "");
			if (a == null)
				return Error(3, "unknown uid");
			if (a.POdinToken != (q["pOdinAccessToken"] ?? ""))
				return Error(4, "bad access token");
			// The socket Auth_Req checks this token.
			if (a.OdinToken == "")
				a.OdinToken = Store.Token();
			if (a.WebAccessKey == 0)
				a.WebAccessKey = 1 + Store.Next(int.MaxValue - 1);
			var m = Ok("uid", a.Uid.ToString());
			m["accountSite"] = a.AccountSite;
			m["accountStatus"] = 0;
			m["pOdinAccessToken"] = a.POdinToken;
			m["odinAccessToken"] = a.OdinToken;
			m["udid"] = a.Udid;
			m["webAccessKey"] = a.WebAccessKey;
			return m;
		}

		static Dictionary<string, object> CheckGuestTransferInfo(NameValueCollection q)
		{
			var a = Store.Find(q["uid"] ?? "");
			if (a == null)
				return Error(3, "unknown uid");
			var m = Ok("uid", a.Uid.ToString());
			m["isTransferred"] = 0;
			return m;
		}

		static Dictionary<string, object> SendSupport(NameValueCollection q)
		{
			string email = q["email"] ?? "";
			if (email.IndexOf('@') <= 0 || email.IndexOf('@') == email.Length - 1)
				return Error(6, "invalid e-mail");
			if (string.IsNullOrEmpty(q["context"]))
				return Error(7, "empty message");
			var a = Store.Find(q["uid"] ?? "");
			if (a == null || a.OdinToken != (q["odinAccessToken"] ?? ""))
				return Error(4, "bad access token");
			Console.WriteLine("support ticket from {0} <{1}> [{2}]: {3}", a.Uid, email, q["category"], q["context"]);
			return Ok("ticket", Store.Token().Substring(0, 8));
		}

		/// <summary>
		/// The billing stand-in answers unpaid: no store receipt is ever verified here, so nothing is granted.
		/// </summary>
		static Dictionary<string, object> Purchase(NameValueCollection q)
		{
			var a = Store.Find(q["uid"] ?? "");
			if (a == null)
				return Error(3, "unknown uid");
			return Error(Shop.Unpaid, "payment not verified");
		}

		public static Dictionary<string, object> Ok(string key, object value)
		{
			return new Dictionary<string, object> { { "errorCode", 0 }, { "errorMsg", "" }, { key, value } };
		}

		public static Dictionary<string, object> Error(int code, string msg)
		{
			return new Dictionary<string, object> { { "errorCode", code }, { "errorMsg", msg } };
		}

		/// <summary>
		/// "major.minor.patch" as major*1000000 + minor*1000 + patch, as the client compares them.
		/// </summary>
		public static int Pack(string version)
		{
			var p = version.Split('.');
			int n = 0;
			for (int i = 0; i < 3; i++)
				n = n * 1000 + (i < p.Length ? ToInt(p[i]) : 0);
			return n;
		}

		static string Unpack(int n)
		{
			return string.Format("{0}.{1}.{2}", n / 1000000, n / 1000 % 1000, n % 1000);
		}

		static int ToInt(string s)
		{
			int n;
			return int.TryParse(s, out n) ? n : 0;
		}

		/// <summary>
		/// The query string and a urlencoded or multipart form body, as one collection.
		/// </summary>
		static NameValueCollection Read(WebSocketSharp.Net.HttpListenerRequest req)
		{
			var all = new NameValueCollection();
			Parse(req.Url.Query.TrimStart('?'), all);
			if (req.HttpMethod != "POST" || !req.HasEntityBody)
				return all;
			string body;
			using (var r = new StreamReader(req.InputStream, Encoding.UTF8))
				body = r.ReadToEnd();
			string type = req.ContentType ?? "";
			int b = type.IndexOf("boundary=");
			if (type.StartsWith("multipart/form-data") && b > 0)
			{
				string boundary = "--" + type.Substring(b + 9).Trim('"');
				foreach (var part in body.Split(new[] { boundary }, StringSplitOptions.None))
				{
					int n = part.IndexOf("name=\"");
					int head = part.IndexOf("\r\n\r\n");
					if (n < 0 || head < 0)
						continue;
					string name = part.Substring(n + 6, part.IndexOf('"', n + 6) - n - 6);
					string value = part.Substring(head + 4);
					if (value.EndsWith("\r\n"))
						value = value.Substring(0, value.Length - 2);
					all[name] = value;
				}
			}
			else
			{
				Parse(body, all);
			}
			return all;
		}

		static void Parse(string text, NameValueCollection into)
		{
			foreach (var pair in text.Split('&'))
			{
				if (pair == "")
					continue;
				int eq = pair.IndexOf('=');
				string k = eq < 0 ? pair : pair.Substring(0, eq);
				string v = eq < 0 ? "" : pair.Substring(eq + 1);
				into[Uri.UnescapeDataString(k.Replace('+', ' '))] = Uri.UnescapeDataString(v.Replace('+', ' '));
			}
		}
	}
}
