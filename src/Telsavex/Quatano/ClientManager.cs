/*
 * Keeps a registry of WebSocket clients keyed by numeric id, and gives each client framed binary
 * messaging whose events are handled on the thread that calls Update. Adds and removes are staged
 * in side maps and applied at the start of ClientManager.Update, which then calls Update on each
 * active client. Socket callbacks only queue their data: received bytes are appended to a growable
 * buffer and cut into complete frames by Serializer, and the resulting packets, errors, opens and
 * closes wait in queues. Client.Update drains these queues and dispatches packets by reflection to
 * the OnPacket methods of the object given to SetOnPacketHandler. SetOnPacketHandler must run
 * before data arrives, because only packet ids it registers can be deserialized.
 */
using System;
using System.IO.Compression;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using WebSocketSharp;

namespace Telsavex.Quatano
{
    public static class ClientManager
    {
        /// <summary>
        /// Active clients that ClientManager.Update visits. Ids staged for deletion stay here until
        /// the next Update removes them.
        /// </summary>
        private static Dictionary<uint, Dar2Client> s_idDar2ClientMap = new Dictionary<uint, Dar2Client>();
        
        /// <summary>
        /// Clients created since the last Update. They are moved into the active map on the next
        /// Update, so GetClient can find them at once.
        /// </summary>
        private static Dictionary<uint, Dar2Client> s_idAddedDar2ClientMap = new Dictionary<uint, Dar2Client>();
        /// <summary>
        /// Active clients whose removal waits for the next Update. GetClient checks this map first,
        /// so a removed id reads as null even though it is still in the active map.
        /// </summary>
        private static Dictionary<uint, Dar2Client> s_idDeletedDar2ClientMap = new Dictionary<uint, Dar2Client>();

        public static void Clear()
        {
            // The ids are copied to a list first, because RemoveClient changes the added map and a
            // Dictionary cannot be changed while it is being enumerated.
            var lstID = new List<uint>();

            foreach (var pair in s_idAddedDar2ClientMap)
            {
                lstID.Add(pair.Key);
            }

            foreach (var pair in s_idDar2ClientMap)
            {
                lstID.Add(pair.Key);
            }

            // An id already staged for deletion makes RemoveClient return false, because GetClient
            // reports it as null, so removing it again does no harm.
            foreach (var id in lstID)
            {
                RemoveClient(id);
            }
        }
        
        public static IDar2Client AddClient()
        {
            // Searches upward from 1 for the first id that neither map holds. For example, if ids
            // 1 and 2 are in use, it returns 3. An id staged for deletion is still in the active
            // map, so it is not reused until Update removes it.
            uint id = 0;
            while (true)
            {
                ++id;
                if (false == s_idDar2ClientMap.ContainsKey(id) && false == s_idAddedDar2ClientMap.ContainsKey(id))
                {
                    break;
                }
            }

            return AddClient(id);
        }
        
        public static IDar2Client AddClient(uint _id)
        {
            // A duplicate id returns null instead of throwing. Id 0 is accepted here, although the
            // parameterless overload never picks it.
            if (s_idDar2ClientMap.ContainsKey(_id) || s_idAddedDar2ClientMap.ContainsKey(_id))
            {
                return null;
            }

            // The client has no socket yet. The caller must call Connect on the returned
            // interface.
            var client = new Dar2Client(_id);
            s_idAddedDar2ClientMap.Add(_id, client);

            return client;
        }
        
        /// <summary>
        /// An active client is only marked for deletion and leaves the active map on the next
        /// Update. A client that is still pending is dropped at once. Either way, it is
        /// disconnected and disposed right away.
        /// </summary>
        public static bool RemoveClient(uint _id)
        {
            var client = GetClient(_id);
            if (client == null)
            {
                return false;
            }

            // GetClient has already excluded ids that are staged for deletion, so this Add cannot
            // hit a duplicate key.
            if (s_idDar2ClientMap.ContainsKey(_id))
            {
                s_idDeletedDar2ClientMap.Add(_id, client as Dar2Client);
            }
            else if (s_idAddedDar2ClientMap.ContainsKey(_id))
            {
                s_idAddedDar2ClientMap.Remove(_id);
            }
            else 
            {
                return false;
            }
            
            client.Disconnect("Remove Client");
            client.Dispose();
            
            return true;
        }

        /// <summary>
        /// Lookup order matters. A pending deletion hides the client first, then pending additions
        /// are checked, then active clients.
        /// </summary>
        public static IDar2Client GetClient(uint _id)
        {
            if (s_idDeletedDar2ClientMap.ContainsKey(_id))
            {
                return null;                
            }
            
            if (s_idAddedDar2ClientMap.ContainsKey(_id))
            {
                return s_idAddedDar2ClientMap[_id];
            }

            if (s_idDar2ClientMap.ContainsKey(_id))
            {
                return s_idDar2ClientMap[_id];
            }

            return null;
        }

        /// <summary>
        /// Staged additions are merged before deletions are applied, and clients added since the
        /// last call are updated in this same call. Client.Update can call back into the manager,
        /// so Add and Remove must not change the active map directly while it is being enumerated
        /// here.
        /// </summary>
        public static void Update()
        {
            foreach (var pair in s_idAddedDar2ClientMap)
            {
                s_idDar2ClientMap.Add(pair.Key, pair.Value);
            }
            s_idAddedDar2ClientMap.Clear();

            foreach (var pair in s_idDeletedDar2ClientMap)
            {
                s_idDar2ClientMap.Remove(pair.Key);
            }
            s_idDeletedDar2ClientMap.Clear();

            foreach (var pair in s_idDar2ClientMap)
            {
                pair.Value.Update();
            }
        }
        
        private class Dar2Client : IDar2Client, IDisposable
        {
            private uint m_id;

            /// <summary>
            /// Byte buffer that collects raw socket data until a whole frame can be read from it.
            /// Callers lock it while they use it.
            /// </summary>
            private class ReceivedStream
            {
                private System.IO.CircularStream m_stream;

                public ReceivedStream()
                {
                }

                /// <summary>
                /// Replaces any earlier stream, so bytes left over from a previous connection
                /// cannot join the new connection's frames.
                /// </summary>
                public void Initialize(int _bufferSize)
                {
                    if (m_stream != null)
                    {
                        m_stream.Close();
                        m_stream.Dispose();
                        m_stream = null;
                    }
                    m_stream = new System.IO.CircularStream(_bufferSize);
                }

                /// <summary>
                /// Rejects empty or null input. The caller treats false as a reason to disconnect.
                /// </summary>
                public bool OnReceived(byte[] _receivedBuffer, int _length)
                {
                    if (_length.Equals(0))
                    {
                        return false;
                    }

                    if (_receivedBuffer == null) 
                    {
                        return false;
                    }
                    
                    // Doubles the capacity until the free space fits the input. For example, with
                    // capacity 8192, length 8000 and 500 incoming bytes, the free space of 192 is
                    // too small. Capacity becomes 16384, leaving 8384 free, so the write goes
                    // ahead.
                    while (true)
                    {
                        var remainCapacity = m_stream.Capacity - m_stream.Length;
                        if (remainCapacity >= _length)
                        {
                            break;
                        }

                        m_stream.Capacity *= 2;
                    }
                    
                    m_stream.Write(_receivedBuffer, 0, _length);
                    return true;
                }

                public bool CanPeek(uint _length)
                {
                    return m_stream.Length >= _length;
                }

                /// <summary>
                /// Reads without consuming, so a header can be inspected while its body is still
                /// incomplete.
                /// </summary>
                public byte[] Peek(uint _length)
                {
                    if (CanPeek(_length) == false)
                    {
                        return null;
                    }

                    var buffer = new byte[_length];
                    // A short read is treated as failure, and the method returns null instead of a
                    // partly filled buffer.
                    var readLength = m_stream.Peek(buffer, 0, _length);
                    if (_length != readLength)
                    {
                        return null;
                    }
                    
                    return buffer;
                }

                /// <summary>
                /// Consumes bytes, unlike Peek. It also returns null when fewer than the requested
                /// bytes are buffered or read.
                /// </summary>
                public byte[] Pop(uint _length)
                {
                    if (CanPeek(_length) == false)
                    {
                        return null;
                    }

                    var buffer = new byte[_length];
                    var readLength = m_stream.Read(buffer, 0, (int)_length);
                    if (_length != readLength)
                    {
                        return null;
                    }
                    
                    return buffer;
                }
            }

            private class Serializer
            {
                /// <summary>
                /// Maps a packet id to the type that TryDeserialize instantiates. Frames whose id
                /// is not in this map end in failure.
                /// </summary>
                private Dictionary<uint, Type> m_deserializablePacketIDTypeMapper = new Dictionary<uint, Type>();

                public Serializer()
                {
                }

                /// <summary>
                /// Reads the id from a public static field named msgid_ on the packet type, and
                /// returns 0 when that field is missing. The unboxing cast requires the field to
                /// hold a uint.
                /// </summary>
                public static uint GetPacketID(Type _packetType)
                {
                    var fieldInfo = _packetType.GetField("msgid_", BindingFlags.Static | BindingFlags.Public);
                    if (fieldInfo == null)
                    {
                        return 0;
                    }

                    return (uint)fieldInfo.GetValue(null);;
                }
                
                // The map is set on Update's thread and read by TryDeserialize on the receive thread, so
                // both hold this serializer's lock.
                [MethodImpl(MethodImplOptions.Synchronized)]
                public void SetDeserializablePacketTypeList(List<Type> _deserializablePacketTypeList)
                {
                    // The map is cleared before the null check, so passing null makes every
                    // incoming id undeserializable.
                    m_deserializablePacketIDTypeMapper.Clear();

                    if (_deserializablePacketTypeList == null)
                    {
                        return;
                    }
                    
                    foreach (var type in _deserializablePacketTypeList)
                    {
                        // The indexer assignment lets a later type overwrite an earlier one with
                        // the same id, including the id 0 returned for types without msgid_.
                        m_deserializablePacketIDTypeMapper[GetPacketID(type)] = type;    
                    }
                }
                
                /// <summary>
                /// Builds one frame: PacketHeader writes the header, then the packet's own Save
                /// writes the body into the same stream. ToArray returns only the bytes written,
                /// not the full 8192-byte initial capacity.
                /// </summary>
                public byte[] Serialize(IDarMsg _tPacket)
                {
                    if (_tPacket == null)
                    {
                        return null;
                    }
                    
                    byte[] serializedStream = null;
                    using (var memoryStream = new System.IO.MemoryStream(8192))
                    {
                        using (var writer = new System.IO.BinaryWriter(memoryStream))
                        {
                            PacketHeader.MakeHeader(_tPacket, writer);
                            _tPacket.Save(writer);

                            serializedStream = memoryStream.ToArray();
                        }
                    }

                    return serializedStream;
                }

                /// <summary>
                /// The return value separates three outcomes. False means a broken stream or an
                /// unknown id, and the caller disconnects. True with a null packet means not enough
                /// data yet. True with a packet means one frame was consumed.
                /// </summary>
                [MethodImpl(MethodImplOptions.Synchronized)]
                public bool TryDeserialize(ReceivedStream _stream, out uint _packetID, out object _deserializedPacket)
                {
                    _packetID = 0;
                    _deserializedPacket = null;
                    
                    if (_stream == null)
                    {
                        return false;
                    }
                    
                    // The header has a fixed size of 12 bytes. With fewer bytes buffered, the
                    // method waits for more data without consuming anything.
                    if (_stream.CanPeek(12) == false)
                    {
                        return true;
                    }

                    var briefHeaderBuffer = _stream.Peek(12);
                    if (briefHeaderBuffer == null)
                    {
                        return false;
                    }

                    PacketHeader packetHeader = new PacketHeader();
                    packetHeader.InitHeader(briefHeaderBuffer);
                    
                    // The whole frame is checked before anything is popped, so a partial frame
                    // stays buffered. For example, if the header declares a 100-byte body and 50
                    // bytes are buffered, 112 is more than 50, so the method returns true and
                    // consumes nothing.
                    if (_stream.CanPeek((uint) (12 + packetHeader.GetPacketBodyLength())) == false)
                    {
                        return true;
                    }

                    // The header bytes are discarded here, because they were already parsed from
                    // the peeked copy.
                    if (_stream.Pop(12) == null)
                    {
                        return false;
                    }

                    var packetBodyBuffer = _stream.Pop((uint) packetHeader.GetPacketBodyLength());
                    if (packetBodyBuffer == null)
                    {
                        return false;
                    }
                    
                    // An unknown id is reported after its frame has already been consumed. The id
                    // is set in the out value so that the caller's disconnect reason can name it.
                    if (m_deserializablePacketIDTypeMapper.ContainsKey(packetHeader.GetPacketMsgId()) == false)
                    {
                        _packetID = packetHeader.GetPacketMsgId();
                        return false;
                    }

                    _packetID = packetHeader.GetPacketMsgId();
                    var deserializedPacketType = m_deserializablePacketIDTypeMapper[_packetID];
                    
                    var deserializedPacket = System.Activator.CreateInstance(deserializedPacketType);
                    // The body is read with byte swapping when the sender's byte order, taken from
                    // the header, differs from this machine's.
                    var bNeedEndianReverse = packetHeader.GetPacketEndianType() != PacketHeader.GetSystemEndianType();

                    using (var memoryStream = new System.IO.MemoryStream(packetBodyBuffer))
                    {
                        using (var reader = new System.IO.BinaryReader(memoryStream))
                        {
                            // Load is found by name and called with the reader and the swap flag.
                            // It must return bool, because its result is cast directly. Returning
                            // false from Load also counts as a stream failure.
                            if ((bool) deserializedPacketType.GetMethod("Load")
                                .Invoke(deserializedPacket, new object[] {reader, bNeedEndianReverse}) == false)
                            {
                                return false;
                            }
                        }
                    }

                    _deserializedPacket = deserializedPacket;
                    return true;
                }
            }

            /// <summary>
            /// Handlers that Update calls while it drains the queues. Socket callbacks never call
            /// them directly.
            /// </summary>
            private ClosedEventHandler _closed;
            private EventHandler _connected;
            private EventHandler<ErrorEventArgs> _error;
            
            /// <summary>
            /// Null whenever the client is not connected, because Disconnect always clears it.
            /// IsConnected and Send rely on that.
            /// </summary>
            private WebSocket m_session;
            private string m_disconnectReason;
            
            /// <summary>
            /// Each queue is filled by a socket callback under its own lock and emptied by Update.
            /// </summary>
            private Queue<QClosedData> m_queClosedDataEvent = new Queue<QClosedData>();
            private Queue<QConnectedData> m_queConnectedDataEvent = new Queue<QConnectedData>();
            private Queue<QErrorData> m_queErrorDataEvent = new Queue<QErrorData>();
            private Queue<QDisconnectData> m_queDisconnectDataEvent = new Queue<QDisconnectData>();

            private ReceivedStream m_receivedStream = new ReceivedStream();
            private Serializer m_serializer = new Serializer();
            
            /// <summary>
            /// Optional method named OnPacketHook on the handler object. Update calls it for every
            /// packet before the packet's own handler.
            /// </summary>
            private MethodInfo m_dispatcherHook;
            /// <summary>
            /// Maps a packet id to the handler object's OnPacket overload for that packet type.
            /// </summary>
            private Dictionary<uint, MethodInfo> m_dispatcher = new Dictionary<uint, MethodInfo>();
            /// <summary>
            /// One-shot handlers keyed by packet id. Each one replaces the OnPacket dispatch for
            /// the next matching packet and is then removed.
            /// </summary>
            private Dictionary<uint, OnPacketHookDelegate> m_dispatcherDisposableHooker = new Dictionary<uint, OnPacketHookDelegate>();
            private object m_dispatchObj;
            Queue<DeserializedPacket> m_queDeserializedPacket = new Queue<DeserializedPacket>();

            /// <summary>
            /// Checked by Update, which returns at once after Dispose has set it to true.
            /// </summary>
            private object m_disposed = false;
            
            public Dar2Client(uint _id)
            {
                m_id = _id;
            }


            /// <summary>
            /// Each accessor sets or removes the private delegate that Update calls when it drains
            /// the matching queue.
            /// </summary>
            public event ClosedEventHandler Closed
            {
                add
                {
                    _closed = value;
                }
                remove
                {
                    _closed -= value;
                }
            }

            public event EventHandler Connected
            {
                add
                {
                    _connected = value;
                }
                remove
                {
                    _connected -= value;
                }
            }

            public event EventHandler<ErrorEventArgs> Error
            {
                add
                {
                    _error = value;
                }
                remove
                {
                    _error -= value;
                }
            }
            
            public void Dispose()
            {
                // Holds the same lock as Update, so another thread cannot dispose during dispatch. A
                // handler that Update calls can, and the emptied packet queue then ends Update's loop.
                lock (m_disposed)
                {
                    // Disconnect runs before the queues are cleared, so any Closed entry it queues
                    // is dropped along with the rest.
                    Disconnect("Dispose");

                    m_dispatcher.Clear();
                    m_dispatchObj = null;
                    m_dispatcherHook = null;
                    m_dispatcherDisposableHooker.Clear();
                    // Clearing the type map makes any later frame fail to deserialize, even if a
                    // socket callback still arrives.
                    m_serializer.SetDeserializablePacketTypeList(null);
                    
                    lock (m_queErrorDataEvent) { m_queErrorDataEvent.Clear(); }
                    lock (m_queDisconnectDataEvent) { m_queDisconnectDataEvent.Clear(); }
                    lock (m_queDeserializedPacket) { m_queDeserializedPacket.Clear(); }
                    lock (m_queConnectedDataEvent) { m_queConnectedDataEvent.Clear(); }
                    lock (m_queClosedDataEvent) { m_queClosedDataEvent.Clear(); }
                    
                    m_disposed = true;
                }
            }

            public void Update()
            {
                lock (m_disposed)
                {
                    if ((bool)m_disposed)
                    {
                        return;
                    }
                    
                    // Each loop takes the queue's count before dequeuing, so items that callbacks
                    // add during dispatch wait for the next Update instead of extending this one.
                    // Errors are handled first, then opens, then packets, closes and disconnect
                    // requests.
                    lock (m_queErrorDataEvent)
                    {
                        var queueCount = m_queErrorDataEvent.Count;
                        for (var i = 0; i < queueCount; ++i)
                        {
                            var errorData = m_queErrorDataEvent.Dequeue();
                            if (_error != null)
                            {
                                _error(errorData.sender, errorData.e);
                            }
                        }
                    }

                    lock (m_queConnectedDataEvent)
                    {
                        var queueCount = m_queConnectedDataEvent.Count;
                        for (var i = 0; i < queueCount; ++i)
                        {
                            var connectedData = m_queConnectedDataEvent.Dequeue();
                            if (_connected != null)
                            {
                                _connected(connectedData.sender, connectedData.e);
                            }
                        }
                    }

                    lock (m_queDeserializedPacket)
                    {
                        var queueCount = m_queDeserializedPacket.Count;
                        
                        if (queueCount > 0)
                        {
                            // A handler that disposes this client empties the queue, which ends the loop.
                            for (var i = 0; i < queueCount && m_queDeserializedPacket.Count > 0; ++i)
                            {
                                var deserializedPacket = m_queDeserializedPacket.Dequeue();

                                if (m_dispatcherHook != null)
                                {
                                    try
                                    {
                                        // Exceptions thrown inside the reflected handler come back
                                        // wrapped in TargetInvocationException and are ignored, so
                                        // one failing handler does not stop the rest of the queue.
                                        m_dispatcherHook.Invoke(m_dispatchObj, new object[] {deserializedPacket.session, deserializedPacket.packet});
                                    }
                                    catch (TargetInvocationException)
                                    {
                                    }
                                }
                            
                                // A one-shot hook for this id takes the packet instead of the
                                // OnPacket method, and is removed after the first match. The
                                // hook's own exceptions are not caught here.
                                if (m_dispatcherDisposableHooker.ContainsKey(deserializedPacket.packetID))
                                {
                                    m_dispatcherDisposableHooker[deserializedPacket.packetID]
                                        .Invoke(deserializedPacket.session, deserializedPacket.packet);

                                    m_dispatcherDisposableHooker.Remove(deserializedPacket.packetID);
                                }
                                else
                                {
                                    try
                                    {
                                        // Packets whose id has no OnPacket method are dequeued and
                                        // dropped without any handler being called.
                                        if (m_dispatcher.ContainsKey(deserializedPacket.packetID))
                                        {
                                            m_dispatcher[deserializedPacket.packetID]
                                                .Invoke(m_dispatchObj, new object[] {deserializedPacket.session, deserializedPacket.packet});
                                        }
                                    }
                                    catch (TargetInvocationException)
                                    {
                                    }
                                }
                            }
                        }
                    }
                    
                    lock (m_queClosedDataEvent)
                    {
                        var queueCount = m_queClosedDataEvent.Count;
                        
                        // Before the Closed handlers run, packets that arrived before the close
                        // are dispatched, so handlers see the data before the close. This pass
                        // calls no OnPacketHook and catches no exceptions.
                        if (queueCount > 0)
                        {
                            lock (m_queDeserializedPacket)
                            {
                                var deserializedPacketCount = m_queDeserializedPacket.Count;
                                for (var i = 0; i < deserializedPacketCount && m_queDeserializedPacket.Count > 0; ++i)
                                {
                                    var deserializedPacket = m_queDeserializedPacket.Dequeue();
                                    
                                    if (m_dispatcherDisposableHooker.ContainsKey(deserializedPacket.packetID))
                                    {
                                        m_dispatcherDisposableHooker[deserializedPacket.packetID]
                                            .Invoke(deserializedPacket.session, deserializedPacket.packet);

                                        m_dispatcherDisposableHooker.Remove(deserializedPacket.packetID);
                                    }
                                    else
                                    {
                                        if (m_dispatcher.ContainsKey(deserializedPacket.packetID))
                                        {
                                            m_dispatcher[deserializedPacket.packetID]
                                                .Invoke(m_dispatchObj, new object[] {deserializedPacket.session, deserializedPacket.packet});
                                        }
                                    }
                                }
                            }
                        }

                        // The reason is the one that Disconnect set, or null when the socket
                        // closed for another reason.
                        for (var i = 0; i < queueCount; ++i)
                        {
                            var closedData = m_queClosedDataEvent.Dequeue();
                            if (_closed != null)
                            {
                                _closed(closedData.sender, closedData.e, closedData.reason);
                            }
                        }
                    }

                    lock (m_queDisconnectDataEvent)
                    {
                        // Disconnect requests queued by the receive callback are acted on here, on
                        // the Update thread. A null reason comes from an empty or null message.
                        var queueCount = m_queDisconnectDataEvent.Count;
                        for (var i = 0; i < queueCount; ++i)
                        {
                            var disconnectData = m_queDisconnectDataEvent.Dequeue();
                            Disconnect(disconnectData.reason);
                        }
                    }
                }
            }

            public uint ID =>
                this.m_id;

            public bool IsConnected
            {
                get
                {
                    if (m_session == null)
                    {
                        return false;
                    }

                    // Only the Open state counts. A socket that is still connecting or closing
                    // reads as false.
                    return m_session.ReadyState == WebSocketState.Open;
                }
            }

            public bool Connect(string _wsGatewayHost, int _wsGatewayPort, string _host, int _port)
            {
                if (_wsGatewayHost == null)
                {
                    return false;
                }
                
                // The result only means that the connection attempt started. Actual success
                // arrives later through the Connected event during Update.
                return connect(_wsGatewayHost, _wsGatewayPort, _host, _port);
            }

            private bool connect(string _wsGatewayHost, int _wsGatewayPort, string _host, int _port, int _tryCount = 1)
            {
                // Any current socket is closed first. Disconnect leaves m_session null, so the
                // block below creates a fresh socket with all four callbacks attached.
                Disconnect("Call Connect");

                m_receivedStream.Initialize(8192);

                // Builds the gateway address in the form wss, then gateway host and port, then the
                // WSGateway path followed by the target host and port.
                string url = new Uri("wss://" + _wsGatewayHost + 
                                     ":" + _wsGatewayPort + "/WSGateway/" + _host  +
                                     "/" + _port).ToString();

                if (m_session == null)
                {
                    m_session = new WebSocket(url);
                    m_session.OnClose += M_session_Closed;
                    m_session.OnError += M_session_Error;
                    m_session.OnOpen += M_session_Connected;
                    m_session.OnMessage += M_session_DataReceived;
                }

                try
                {
                    m_session.ConnectAsync();    
                }
                catch (Exception)
                {
                    // Each retry recurses with a count one higher, and Disconnect closes the
                    // socket made by the previous attempt. The tenth exception in a row returns
                    // false.
                    if (_tryCount == 10)
                    {
                        return false;
                    }
                    return connect(_wsGatewayHost, _wsGatewayPort, _host, _port, _tryCount + 1);
                }
                
                return true;
            }

            public bool Disconnect(string _reason)
            {
                if (m_session == null)
                {
                    return false;
                }
                
                // The state is read before closing, so the return value tells whether a live
                // connection was actually ended.
                var wasConnected = m_session.ReadyState == WebSocketState.Open;
                // The reason is read and cleared by the Closed callback, then passed on to Closed
                // handlers. Close raises that callback before it returns, so the reason is set first.
                m_disconnectReason = _reason;
                // Whatever the socket does on Close, m_session is cleared right after, so this
                // client no longer sends or reports a connection.
                m_session.Close();
                m_session = null;
                
                return wasConnected;
            }

            public void Send(IDarMsg _packet)
            {
                // While there is no open connection, packets are dropped without error and nothing
                // is queued for later.
                if (IsConnected == false)
                {
                    return;
                }

                var serializedPacket = m_serializer.Serialize(_packet);
                if (serializedPacket == null)
                {
                    return;
                }

                // The frame goes out as one binary message. The receiving side buffers and
                // reassembles frames, so a frame may also be split across messages.
                m_session.Send(serializedPacket);
            }

            /// <summary>
            /// A null object is ignored and the previous handler is kept. Otherwise the reflected
            /// methods replace all earlier dispatch and all earlier deserializable types. One-shot
            /// hooks are kept.
            /// </summary>
            public void SetOnPacketHandler(object _object)
            {
                if (_object == null)
                {
                    return;
                }

                m_dispatchObj = _object;
                m_dispatcher.Clear();
                m_dispatcherHook = null;
                
                var deserializedPacketTypeList = new List<Type>();
                // Non-public methods are included, so a handler class can keep its OnPacket
                // methods private.
                var methodInfoList = _object.GetType().GetMethods(
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

                foreach (var methodInfo in methodInfoList)
                {
                    // Only the name is checked. The method is later called with two arguments, the
                    // client and the packet, so its signature must match that.
                    if (methodInfo.Name == "OnPacketHook")
                    {
                        m_dispatcherHook = methodInfo;
                        continue;
                    }

                    if (methodInfo.Name != "OnPacket")
                    {
                        continue;
                    }

                    var parameterInfoList = methodInfo.GetParameters();
                    // The second parameter's type defines the packet. Its msgid_ value becomes the
                    // dispatch key, and an overload with the same id overwrites an earlier one.
                    if (parameterInfoList.Length != 2)
                    {
                        continue;
                    }

                    var typeOfPacket = parameterInfoList[1].ParameterType;
                    deserializedPacketTypeList.Add(typeOfPacket);
                    m_dispatcher[Serializer.GetPacketID(typeOfPacket)] = methodInfo;
                }

                // Only types with an OnPacket method become deserializable. Any other id received
                // later makes TryDeserialize fail and disconnects the client.
                m_serializer.SetDeserializablePacketTypeList(deserializedPacketTypeList);  
            }

            /// <summary>
            /// A type without msgid_ is ignored. The hook only fires for ids that
            /// SetOnPacketHandler registered, because other ids never deserialize.
            /// </summary>
            public void SetOnPacketDisposableHook(Type _packetType, OnPacketHookDelegate _delgate)
            {
                var packetID = Serializer.GetPacketID(_packetType);
                if (packetID == 0)
                {
                    return;
                }

                m_dispatcherDisposableHooker[packetID] = _delgate;
            }

            /// <summary>
            /// Drops packets that are received but not yet dispatched. Data still sitting in the
            /// receive buffer is kept.
            /// </summary>
            public void Resume()
            {
                lock (m_queDeserializedPacket)
                {
                    if (m_queDeserializedPacket.Count > 0)
                    {
                        m_queDeserializedPacket.Clear();
                    }
                }
            }

            /// <summary>
            /// Runs on the socket's thread, so the error is only queued for Update to raise.
            /// </summary>
            private void M_session_Error(object sender, ErrorEventArgs e)
            {
                lock (m_queErrorDataEvent)
                {
                    m_queErrorDataEvent.Enqueue(new QErrorData 
                    {
                        sender = sender, 
                        e = e
                    });
                }
            }


            void M_session_DataReceived(object sender, MessageEventArgs e)
            {
                // Locking the buffer keeps overlapping receive callbacks from mixing their bytes
                // or parsing the same frame twice.
                lock (m_receivedStream)
                {
                    if (m_receivedStream.OnReceived(e.RawData, e.RawData.Length) == false)
                    {
                        lock (m_queDisconnectDataEvent)
                        {
                            m_queDisconnectDataEvent.Enqueue(new QDisconnectData
                            {
                                reason = null
                            });
                        }
                        return;
                    }

                    // Pulls out every complete frame in the buffer. A message that carries several
                    // frames yields several packets, and a trailing partial frame stays for the
                    // next message.
                    while (true)
                    {
                        uint deserializedPacketID;
                        object deserializedPacket;
                    
                        // On failure, parsing stops and the disconnect is left to Update. The
                        // packet id is 0 unless the failure was an unknown id.
                        if (m_serializer.TryDeserialize(m_receivedStream, out deserializedPacketID, out deserializedPacket) == false)
                        {
                            lock (m_queDisconnectDataEvent)
                            {
                                m_queDisconnectDataEvent.Enqueue(new QDisconnectData
                                {
                                    reason = "failed tryDeserialize. packetID[" + deserializedPacketID + "]"
                                });
                            }
                            return;
                        }

                        // A null packet with a true result means that only part of a frame is
                        // buffered.
                        if (deserializedPacket == null)
                        {
                            return;
                        }

                        lock (m_queDeserializedPacket)
                        {
                            m_queDeserializedPacket.Enqueue(new DeserializedPacket
                            {
                                session = this,
                                packetID = deserializedPacketID,
                                packet = deserializedPacket
                            });
                        }
                    }
                }
            }

            private void M_session_Connected(object sender, EventArgs e)
            {
                lock (m_queConnectedDataEvent)
                {
                    m_queConnectedDataEvent.Enqueue(new QConnectedData
                    {
                        sender = sender,
                        e = e
                    });
                }
            }

            private void M_session_Closed(object sender, EventArgs e)
            {
                lock (m_queClosedDataEvent)
                {
                    // The reason is captured and then cleared, so a later close that Disconnect
                    // did not start is reported with a null reason.
                    m_queClosedDataEvent.Enqueue(new QClosedData 
                    {
                        sender = sender, 
                        e = e,
                        reason = m_disconnectReason
                    });

                    m_disconnectReason = null;
                }
            }

            /// <summary>
            /// Copy of a Closed callback's arguments, held until Update raises the Closed event.
            /// </summary>
            private class QClosedData
            {
                public object sender;
                public EventArgs e;
                public string reason;
            }
            
            private class QConnectedData
            {
                public object sender;
                public EventArgs e;
            }
            
            private class QErrorData
            {
                public object sender;
                public ErrorEventArgs e;
            }
            
            private class QDisconnectData
            {
                public string reason;
            }

            /// <summary>
            /// Packet waiting to be dispatched. The id picks the handler, and the session is passed
            /// to that handler as its first argument.
            /// </summary>
            private class DeserializedPacket
            {
                public IDar2Client session;
                public uint packetID;
                public object packet;
            }
        }
    }
}
