using System;

namespace SolmeTix.WebSocket
{
    /// <summary>
    /// One socket.io connection to a namespace.
    /// </summary>
    public interface IChannel
    {
        string Namespace { get; }

        /// <summary>
        /// The handler gets the event's first argument.
        /// </summary>
        void On(string @event, Action<object> handler);

        void Emit(string @event, params object[] args);

        void Connect();

        void Disconnect();
    }
}
