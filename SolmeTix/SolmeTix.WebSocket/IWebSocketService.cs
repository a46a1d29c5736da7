using System;
using System.Collections.Generic;

namespace SolmeTix.WebSocket
{
    public interface IWebSocketService
    {
        /// <summary>
        /// A new channel to the address, not yet connected, so handlers can be added first.
        /// </summary>
        IChannel CreateChannel(Uri url, Dictionary<string, string> cookies = null);
    }
}
