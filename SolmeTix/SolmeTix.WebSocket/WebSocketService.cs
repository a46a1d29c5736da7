using System;
using System.Collections.Generic;
using Quobject.SocketIoClientDotNet.Client;

namespace SolmeTix.WebSocket
{
    /// <summary>
    /// Makes socket.io channels and hears everything that passes through them.
    /// </summary>
    public abstract class WebSocketService : IWebSocketService, ISocketManager
    {
        public IChannel CreateChannel(Uri url, Dictionary<string, string> cookies = null)
        {
            var options = CreateOptionsForUri(url, cookies);
            ConfigureOptionsForUri(url, options);
            // Each channel has its own connection, so its options (such as the session in the
            // query string) are the ones it connects with.
            options.ForceNew = true;
            options.AutoConnect = false;
            // The client loses packets while it upgrades from polling to a websocket, so it stays
            // on polling.
            options.Upgrade = false;
            return new SocketChannel(this, IO.Socket(url, options), url.AbsolutePath);
        }

        protected virtual IO.Options CreateOptionsForUri(Uri url, Dictionary<string, string> cookies = null)
        {
            var options = new IO.Options();
            if (cookies != null)
                options.Cookies = cookies;
            return options;
        }

        protected virtual void ConfigureOptionsForUri(Uri url, IO.Options options)
        {
        }

        protected virtual void OnTrackEvent(string @event, IChannel socket, object input)
        {
        }

        protected virtual void OnTrackEmit(string @event, IChannel channel, object[] args)
        {
        }

        protected virtual void OnTrackMessage(IChannel channel, object input)
        {
        }

        void ISocketManager.TrackEvent(string @event, IChannel channel, object input)
        {
            OnTrackEvent(@event, channel, input);
        }

        void ISocketManager.TrackEmit(string @event, IChannel channel, object[] args)
        {
            OnTrackEmit(@event, channel, args);
        }

        void ISocketManager.TrackMessage(IChannel channel, object input)
        {
            OnTrackMessage(channel, input);
        }
    }
}
