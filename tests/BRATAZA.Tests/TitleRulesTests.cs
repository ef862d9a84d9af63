using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using BRATAZA;
using Xunit;

// The title's rules: where the privacy consent is asked, and authMobile's request and reply.
[Collection("client")]
public class TitleRulesTests
{
	const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

	[Fact]
	public void ConsentIsAskedInListedOrUnknownCountriesOnly()
	{
		GameManager gm = GameManager.Instance;
		PropertyInfo country = typeof(GameManager).GetProperty("CountryCode");
		try
		{
			foreach (string code in new[] { "DE", "GB", "KR", "VG", "" })
			{
				country.SetValue(gm, code, null);
				Assert.True(gm.CheckGDPRCountries(), code);
			}
			foreach (string code in new[] { "US", "TR", "CH", "de" })
			{
				country.SetValue(gm, code, null);
				Assert.False(gm.CheckGDPRCountries(), code);
			}
		}
		finally
		{
			country.SetValue(gm, string.Empty, null);
		}
	}

	[Fact]
	public void AuthMobileSendsTheDeviceTokenOnlyWithPushOn()
	{
		GameManager gm = GameManager.Instance;
		gm.JoinMobilePhp.pOdinAccessToken = "p";
		typeof(ReadyNotification).GetField("deviceToken", Private).SetValue(ReadyNotification.Instance, "tok");
		MethodInfo url = typeof(GameManager).GetMethod("GetAuthMobileUrl", Private);
		Assert.Contains("&deviceToken=tok&", (string)url.Invoke(gm, new object[] { true }));
		Assert.Contains("&deviceToken=&", (string)url.Invoke(gm, new object[] { false }));
	}

	[Fact]
	public void AnUnreadableAuthReplyStopsTheLogin()
	{
		// One local port answers authMobile.php, and is the socket's gateway too: a login going on connects to it again.
		TcpListener php = new TcpListener(IPAddress.Loopback, 0);
		php.Start();
		int port = ((IPEndPoint)php.LocalEndpoint).Port;
		GameManager gm = GameManager.Instance;
		gm.CheckVersionPhp.baseURL = "http://127.0.0.1:" + port + "/";
		gm.CheckVersionPhp.wsGatewayIP = "127.0.0.1";
		gm.CheckVersionPhp.wsGatewayPort = port;
		gm.JoinMobilePhp.pOdinAccessToken = "p";
		try
		{
			IEnumerator auth = (IEnumerator)typeof(GameManager).GetMethod("AuthMobile", Private).Invoke(gm, new object[] { false, false });
			auth.MoveNext();
			using (TcpClient client = php.AcceptTcpClient())
			{
				client.GetStream().Read(new byte[8192], 0, 8192);
				byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: 8\r\n\r\nnot json");
				client.GetStream().Write(reply, 0, reply.Length);
			}
			while (auth.MoveNext())
				Thread.Sleep(10);
			Thread.Sleep(1000);
			Assert.False(php.Pending());
		}
		finally
		{
			php.Stop();
		}
	}
}
