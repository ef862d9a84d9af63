using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Telsavex.Quatano;
using Telsavex.Quatano.GLSServer;
using WebSocketSharp;
using WebSocketSharp.Server;
using Xunit;

// ClientManager and the engine stand-in keep static state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ProtocolClientManagerTests
{
	// The gateway's relay end: answers a server-list request with two frames, the first split over two
	// WebSocket messages; a request for kind 0 gets a frame of a type the client has no handler for, one for
	// kind 2 gets 2000 frames in one message.
	class GlsRelay : WebSocketBehavior
	{
		protected override void OnMessage(MessageEventArgs e)
		{
			var header = new PacketHeader();
			header.InitHeader(e.RawData.Take(PacketHeader.PACKET_HEADER_LEN).ToArray());
			Assert.Equal(GMS_ServerListEx_Req.msgid_, header.GetPacketMsgId());
			var req = new GMS_ServerListEx_Req();
			req.Load(new BinaryReader(new MemoryStream(e.RawData, PacketHeader.PACKET_HEADER_LEN, header.GetPacketBodyLength())), false);
			if (req.nKind == 0)
			{
				Send(ProtocolCodecTests.Frame(new GMS_HeartBeat()));
				return;
			}
			if (req.nKind == 2)
			{
				Send(Enumerable.Range(0, 2000).SelectMany(n => Answer(req, (uint)n)).ToArray());
				return;
			}
			byte[] frames = Answer(req, 0).Concat(Answer(req, 1)).ToArray();
			Send(frames.Take(5).ToArray());
			Send(frames.Skip(5).ToArray());
		}

		static byte[] Answer(GMS_ServerListEx_Req req, uint n)
		{
			var ans = new GMS_ServerListEx_Ans { seqKey = req.seqKey + n };
			ans.sv_list.Add(new ServerStatusEx { strIP = "127.0.0.1", nPort = 14300, nKind = req.nKind });
			return ProtocolCodecTests.Frame(ans);
		}
	}

	class Handler
	{
		public int thread = -1;
		public GMS_ServerListEx_Ans last;
		public int count;
		public bool remove;

		void OnPacket(IDar2Client session, GMS_ServerListEx_Ans ans)
		{
			thread = Thread.CurrentThread.ManagedThreadId;
			last = ans;
			++count;
			if (remove)
				ClientManager.RemoveClient(session.ID);
		}
	}

	class HookHandler
	{
		public int hooks;

		void OnPacketHook(IDar2Client session, object packet)
		{
			++hooks;
		}
	}

	[Fact]
	public void ConnectSendReceiveAndDisconnect()
	{
		Run(1501, (client, handler, closedReason) =>
		{
			Assert.True(Pump(() => handler.count == 2));
			Assert.Equal(Thread.CurrentThread.ManagedThreadId, handler.thread);
			Assert.Equal(42u + 1, handler.last.seqKey);
			Assert.Equal(1501, handler.last.sv_list.Single().nKind);

			Assert.True(client.Disconnect("bye"));
			Assert.True(Pump(() => closedReason() != null));
			Assert.Equal("bye", closedReason());
			Assert.False(client.IsConnected);
		});
	}

	[Fact]
	public void FrameWithoutHandlerDropsTheConnection()
	{
		Run(0, (client, handler, closedReason) =>
		{
			Assert.True(Pump(() => closedReason() != null));
			Assert.Equal("failed tryDeserialize. packetID[" + GMS_HeartBeat.msgid_ + "]", closedReason());
			Assert.Equal(0, handler.count);
		});
	}

	// A handler that removes its own client while a second packet waits: the dispatch stops there.
	[Fact]
	public void HandlerRemovingItsClientStopsTheDispatch()
	{
		Run(1501, (client, handler, closedReason) =>
		{
			bool sent = false;
			client.Connected += (s, e) => { client.Send(new GMS_ServerListEx_Req { seqKey = 42, nMaxServer = 1, nKind = 1501 }); sent = true; };
			handler.remove = true;
			Assert.True(Pump(() => sent));
			var queue = (ICollection)client.GetType().GetField("m_queDeserializedPacket", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(client);
			Assert.True(SpinWait.SpinUntil(() => queue.Count == 2, 60000));
			ClientManager.Update();
			Assert.Equal(1, handler.count);
			Assert.Null(ClientManager.GetClient(client.ID));
		});
	}

	// A handler without OnPacketHook set after one with it: the old object's hook is no longer called.
	[Fact]
	public void NewHandlerDropsTheOldHook()
	{
		Run(1501, (client, handler, closedReason) =>
		{
			var hook = new HookHandler();
			client.SetOnPacketHandler(hook);
			client.SetOnPacketHandler(handler);
			Assert.True(Pump(() => handler.count == 2));
			Assert.Equal(0, hook.hooks);
		});
	}

	// The handler set again and again while the receive thread decodes 2000 frames: none is refused.
	[Fact]
	public void HandlerSetWhileFramesArriveLosesNone()
	{
		Run(2, (client, handler, closedReason) =>
		{
			var clock = Stopwatch.StartNew();
			while (handler.count < 2000 && closedReason() == null && clock.Elapsed < TimeSpan.FromSeconds(60))
			{
				client.SetOnPacketHandler(handler);
				ClientManager.Update();
			}
			Assert.Null(closedReason());
			Assert.Equal(2000, handler.count);
		});
	}

	static void Run(int kind, Action<IDar2Client, Handler, Func<string>> body)
	{
		int port = ClientSession.FreePort();

		var server = new WebSocketServer(IPAddress.Loopback, port, true);
		server.SslConfiguration.ServerCertificate = ProtocolSelfSignedCertificate.Create("127.0.0.1");
		server.AddWebSocketService<GlsRelay>("/WSGateway/127.0.0.1/14200");
		server.Start();
		var client = ClientManager.AddClient();
		try
		{
			var handler = new Handler();
			string reason = null;
			client.SetOnPacketHandler(handler);
			client.Connected += (s, e) => client.Send(new GMS_ServerListEx_Req { seqKey = 42, nMaxServer = 1, nKind = kind });
			client.Closed += (s, e, r) => reason = r;
			Assert.True(client.Connect("127.0.0.1", port, "127.0.0.1", 14200));
			body(client, handler, () => reason);
		}
		finally
		{
			ClientManager.RemoveClient(client.ID);
			ClientManager.Update();
			server.Stop();
		}
	}

	static bool Pump(Func<bool> done)
	{
		var clock = Stopwatch.StartNew();
		while (!done() && clock.Elapsed < TimeSpan.FromSeconds(60))
		{
			ClientManager.Update();
			Thread.Sleep(10);
		}
		return done();
	}
}
