using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using BRATAZA;
using Telsavex.Quatano;
using Xunit;
using WebSocketSharp;
using WebSocketSharp.Server;
using GLS = Telsavex.Quatano.GLSServer;
using EC = Telsavex.Quatano.ESS.Common;
using EA = Telsavex.Quatano.ESS.Auth;
using EH = Telsavex.Quatano.ESS.HostManager;
using CS = Telsavex.Quatano.ESS.CALVOBEX.CasinoStar;

// NetworkManager's login chain (GLS server list, ESS session, auth, user data, channels, time,
// promotions, config) against a minimal local peer on 127.0.0.1 that answers each request.
[Collection("client")]
public class ModelLoginTests
{
	/// <summary>
	/// The server list sends the client to this port, and a second service is mounted under it, so
	/// the ESS hop reaches the same local server.
	/// </summary>
	const int EssPort = 14300;

	/// <summary>
	/// Answers each request by message id, echoing seqKey, uid and token from the request where the
	/// answer carries them; any other id gets no answer.
	/// </summary>
	class Peer : WebSocketBehavior
	{
		protected override void OnMessage(MessageEventArgs e)
		{
			BinaryReader reader = new BinaryReader(new MemoryStream(e.RawData));
			PacketHeader header = new PacketHeader();
			// The header is read first; the body after it is only read for requests whose answer
			// echoes a field.
			header.InitHeader(reader.ReadBytes(PacketHeader.PACKET_HEADER_LEN));
			uint id = header.GetPacketMsgId();
			IDarMsg answer = null;
			if (id == GLS.GMS_ServerListEx_Req.msgid_)
			{
				GLS.GMS_ServerListEx_Ans ans = new GLS.GMS_ServerListEx_Ans();
				ans.sv_list.Add(new GLS.ServerStatusEx() { strIP = "127.0.0.1", nPort = EssPort, nKind = 1501 });
				answer = ans;
			}
			else if (id == EC.InitSession_Req.msgid_) { EC.InitSession_Req req = Read<EC.InitSession_Req>(reader); answer = new EC.InitSession_Res() { seqKey = req.seqKey, uid = req.uid }; }
			else if (id == EA.Auth_Req.msgid_) { EA.Auth_Req req = Read<EA.Auth_Req>(reader); answer = new EA.Auth_Res() { seqKey = req.seqKey, uid = req.uid, accessToken = req.accessToken }; }
			else if (id == CS.GetGameUserMaster_Req.msgid_) answer = new CS.GetGameUserMaster_Res();
			else if (id == CS.GetGameUserAssetInfo_Req.msgid_) answer = new CS.GetGameUserAssetInfo_Res() { seqKey = Read<CS.GetGameUserAssetInfo_Req>(reader).seqKey };
			else if (id == CS.GetGameUserInfoEx_Req.msgid_) answer = new CS.GetGameUserInfoEx_Res();
			else if (id == EH.GetChannelInfoListAll2_Req.msgid_) answer = new EH.GetChannelInfoListAll2_Res();
			else if (id == EC.GetUTCTime_Req.msgid_) answer = new EC.GetUTCTime_Res() { currentUTCTimeTick = 1700000000 };
			else if (id == CS.GetPromotionInfoList_Req.msgid_) answer = new Telsavex.Quatano.CALVOBEX.CasinoStar.GetPromotionInfoList_Res();
			else if (id == CS.GetUserConfigEntry_Req.msgid_) answer = new CS.GetUserConfigEntry_Res();
			if (answer == null)
				return;
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms);
			// An answer is framed like any packet: header, then body.
			PacketHeader.MakeHeader(answer, writer);
			answer.Save(writer);
			Send(ms.ToArray());
		}

		static T Read<T>(BinaryReader reader) where T : IDarMsg, new()
		{
			T msg = new T();
			msg.Load(reader, false);
			return msg;
		}
	}

	[Fact]
	public void LoginChainReachesUserConfig()
	{
		int port = ClientSession.FreePort();

		// true makes the server secure (wss); it uses a self-signed certificate for 127.0.0.1.
		WebSocketServer server = new WebSocketServer(IPAddress.Loopback, port, true);
		server.SslConfiguration.ServerCertificate = ProtocolSelfSignedCertificate.Create("127.0.0.1");
		// The path carries the host and port behind the gateway: 14200 for GLS, EssPort for the
		// ESS hop.
		server.AddWebSocketService<Peer>("/WSGateway/127.0.0.1/14200");
		server.AddWebSocketService<Peer>("/WSGateway/127.0.0.1/" + EssPort);
		server.Start();
		try
		{
			// The chain reads the gateway address, uid and token from GameManager, so they are set
			// before connecting.
			GameManager.Instance.CheckVersionPhp.wsGatewayIP = "127.0.0.1";
			GameManager.Instance.CheckVersionPhp.wsGatewayPort = port;
			GameManager.Instance.AuthMobilePhp.uid = "7";
			GameManager.Instance.AuthMobilePhp.odinAccessToken = "token";

			NetworkManager nm = NetworkManager.Instance;
			// Only the first request is sent by hand; the test then waits for the config answer at
			// the end of the chain.
			nm.GLSClient.Connected += (s, e) => nm.GLSClient.Send(new GLS.GMS_ServerListEx_Req() { nMaxServer = 1, nKind = 1501 });
			Assert.True(nm.GLSClient.Connect("127.0.0.1", port, "127.0.0.1", 14200));

			DateTime until = DateTime.UtcNow.AddSeconds(60);
			// Answers are handled in ClientManager.Update, so this thread pumps it for up to a
			// minute.
			while (nm.GetUserConfigEntry_Res == null && DateTime.UtcNow < until)
			{
				ClientManager.Update();
				Thread.Sleep(10);
			}

			Assert.NotNull(nm.GetUserConfigEntry_Res);
			Assert.True(nm.IsLogin());
			// The uid goes out as the string "7" and comes back as the number 7.
			Assert.Equal(7, GameManager.Instance.Auth_Res.uid);
			Assert.Equal("token", GlobalInfo.GetInstance().gs_strOdinAuthToken);
			Assert.Equal("127.0.0.1", nm.gs_oGameServerInfo.ip);
			Assert.InRange(TimeManager.Instance.currentUTCTimeTick, 1700000000, 1700000100);
		}
		finally
		{
			// The server is stopped even when an assertion fails, so the next test can bind again.
			server.Stop();
		}
	}
}
