using System;
using WebSocketSharp;

namespace Telsavex.Quatano
{
    /// <summary>
    /// Raised from ClientManager.Update when a connection has closed, with the reason given to Disconnect (null when the peer closed).
    /// </summary>
    public delegate void ClosedEventHandler(object sender, EventArgs e, string reason);

    /// <summary>
    /// A one-shot hook for the next packet of one type, called in place of its OnPacket handler.
    /// </summary>
    public delegate void OnPacketHookDelegate(IDar2Client session, object packet);

    /// <summary>
    /// A numbered connection made by ClientManager. Its events and packet handlers run from ClientManager.Update.
    /// </summary>
    public interface IDar2Client : IDisposable
    {
        uint ID { get; }
        bool IsConnected { get; }

        bool Connect(string _wsGatewayHost, int _wsGatewayPort, string _host, int _port);
        bool Disconnect(string _reason);
        void Send(IDarMsg _packet);
        void SetOnPacketHandler(object _object);
        void SetOnPacketDisposableHook(Type _packetType, OnPacketHookDelegate _delgate);
        void Resume();

        event ClosedEventHandler Closed;
        event EventHandler Connected;
        event EventHandler<ErrorEventArgs> Error;
    }
}
