using System;
using Quobject.SocketIoClientDotNet.Client;

namespace SolmeTix.WebSocket
{
    /// <summary>
    /// A channel on the Quobject client. Connection changes are tracked as events named "On" plus
    /// the SocketState, such as "OnConnect".
    /// </summary>
    internal class SocketChannel : IChannel
    {
        private readonly ISocketManager _manager;
        private readonly Socket _socket;
        // A poll answered after Disconnect may still bring events; a disconnected channel drops them.
        private volatile bool _disconnected;

        public SocketChannel(ISocketManager manager, Socket socket, string @namespace)
        {
            _manager = manager;
            _socket = socket;
            Namespace = @namespace;

            TrackState(Socket.EVENT_CONNECT, SocketState.Connect);
            TrackState(Socket.EVENT_DISCONNECT, SocketState.Disconnect);
            TrackState(Socket.EVENT_RECONNECT, SocketState.Reconnect);
            TrackState(Socket.EVENT_RECONNECTING, SocketState.Reconnecting);
            TrackState(Socket.EVENT_ERROR, SocketState.Error);
            TrackState(Socket.EVENT_CONNECT_ERROR, SocketState.Error);
            TrackState(Socket.EVENT_CONNECT_TIMEOUT, SocketState.Timeout);
            _socket.On(Socket.EVENT_MESSAGE, (object input) => _manager.TrackMessage(this, input));
        }

        public string Namespace { get; }

        public void On(string @event, Action<object> handler)
        {
            // Handlers run on the main thread, after the work already queued there, such as the
            // start of the session whose login connected the channel.
            _socket.On(@event, (object input) => Dispatcher.RunOnMainThread(() =>
            {
                if (_disconnected)
                    return;
                _manager.TrackEvent(@event, this, input);
                handler(input);
            }));
        }

        public void Emit(string @event, params object[] args)
        {
            _manager.TrackEmit(@event, this, args);
            _socket.Emit(@event, args);
        }

        public void Connect()
        {
            _disconnected = false;
            _socket.Connect();
        }

        public void Disconnect()
        {
            _disconnected = true;
            _socket.Disconnect();
        }

        private void TrackState(string @event, SocketState state)
        {
            _socket.On(@event, (object input) => _manager.TrackEvent("On" + state, this, input));
        }
    }
}
