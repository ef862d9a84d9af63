// Stand-in for the game's servers: starts the .php endpoints (HTTP) and the GLS, ESS and game server (wss) on 127.0.0.1.
using System;
using System.Net;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using WebSocketSharp.Server;

namespace Servers
{
	/// <summary>
	/// Settings from "--name=value" arguments, else from BRATAZA_* environment variables, else defaults.
	/// </summary>
	public class Settings
	{
		public const string Host = "127.0.0.1";
		public const int GlsPort = 14200;
		public const int EssPort = 14300;
		public const int GamePort = 14400;
		public const int EssKind = 1501;

		public int HttpPort = 8080;
		public int WssPort = 8443;
		// "" normal, "maintenance" (checkVersion answers errorCode 105), "update" (minimum app version above the client's).
		public string Mode = "";
		// What checkCountryCode answers; empty means unknown, which the client treats as a GDPR country.
		public string Country = "";
		// "on": every account is offered the retention promotions (RETENTION_A/B and the time attacks, Retention.cs).
		public string Retention = "";

		public static Settings Current = new Settings();

		public static Settings Read(string[] args)
		{
			var s = new Settings();
			s.HttpPort = int.Parse(Get(args, "http-port", "BRATAZA_HTTP_PORT", "8080"));
			s.WssPort = int.Parse(Get(args, "wss-port", "BRATAZA_WSS_PORT", "8443"));
			s.Mode = Get(args, "mode", "BRATAZA_SERVER_MODE", "");
			s.Country = Get(args, "country", "BRATAZA_COUNTRY", "");
			s.Retention = Get(args, "retention", "BRATAZA_RETENTION", "");
			return s;
		}

		static string Get(string[] args, string name, string env, string fallback)
		{
			foreach (var a in args)
			{
				if (a.StartsWith("--" + name + "="))
					return a.Substring(name.Length + 3);
			}
			return Environment.GetEnvironmentVariable(env) ?? fallback;
		}
	}

	public static class Program
	{
		public static int Main(string[] args)
		{
			Settings.Current = Settings.Read(args);
			var s = Settings.Current;
			var address = IPAddress.Parse(Settings.Host);

			var http = new HttpServer(address, s.HttpPort, false);
			Php.Attach(http);

			// One secure port serves the gateway paths (wss) and the https .php pages that the client
			// addresses by serverIp.
			var wss = new HttpServer(address, s.WssPort, true);
			wss.SslConfiguration.ServerCertificate = MakeCertificate();
			wss.SslConfiguration.EnabledSslProtocols = SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12;
			Php.Attach(wss);
			wss.AddWebSocketService<GlsSession>(Path(Settings.GlsPort));
			wss.AddWebSocketService<EssSession>(Path(Settings.EssPort));
			wss.AddWebSocketService<GameSession>(Path(Settings.GamePort));

			// The websocket library's own log: one line each (a client that quits mid-frame is logged as Fatal).
			wss.Log.Output = http.Log.Output = (data, file) => Console.WriteLine("ws: {0}", data.Message.Split('\n')[0]);

			http.Start();
			wss.Start();
			Console.WriteLine("servers: http://{0}:{1} wss://{0}:{2} (GLS {3}, ESS {4}, game {5}) mode={6}",
				Settings.Host, s.HttpPort, s.WssPort, Settings.GlsPort, Settings.EssPort, Settings.GamePort, s.Mode == "" ? "normal" : s.Mode);

			// Runs until stdin closes or "quit" is typed, or until the process is killed.
			var stop = new ManualResetEvent(false);
			var reader = new Thread(() =>
			{
				string line;
				while ((line = Console.ReadLine()) != null && line.Trim() != "quit") { }
				if (line != null)
					stop.Set();
			});
			reader.IsBackground = true;
			reader.Start();
			stop.WaitOne();

			wss.Stop();
			http.Stop();
			return 0;
		}

		/// <summary>
		/// ClientManager connects to wss://{gateway}/WSGateway/{host}/{port}.
		/// </summary>
		public static string Path(int port)
		{
			return "/WSGateway/" + Settings.Host + "/" + port;
		}

		/// <summary>
		/// A self-signed certificate for 127.0.0.1, made at every start and kept in memory only. Mono loads no private
		/// key from some keys (a leading 00 byte in D, DP, DQ or InverseQ), and every handshake would fail: another is made.
		/// </summary>
		static X509Certificate2 MakeCertificate()
		{
			X509Certificate2 cert;
			do
				cert = MakeCertificate(new RSACryptoServiceProvider(2048));
			while (cert.PrivateKey == null);
			return cert;
		}

		static X509Certificate2 MakeCertificate(RSACryptoServiceProvider rsa)
		{
			var builder = new Mono.Security.X509.X509CertificateBuilder(3);
			var serial = new byte[16];
			new Random().NextBytes(serial);
			serial[0] &= 0x7f;
			builder.SerialNumber = serial;
			builder.IssuerName = "CN=" + Settings.Host;
			builder.SubjectName = "CN=" + Settings.Host;
			builder.NotBefore = DateTime.UtcNow.AddDays(-1);
			builder.NotAfter = DateTime.UtcNow.AddDays(30);
			builder.SubjectPublicKey = rsa;
			builder.Hash = "SHA256";
			byte[] raw = builder.Sign(rsa);

			var password = Guid.NewGuid().ToString("N");
			var p12 = new Mono.Security.X509.PKCS12();
			p12.Password = password;
			p12.AddCertificate(new Mono.Security.X509.X509Certificate(raw));
			p12.AddPkcs8ShroudedKeyBag(rsa);
			return new X509Certificate2(p12.GetBytes(), password);
		}
	}
}
