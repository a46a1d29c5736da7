/*
 * Configures the Socket.IO client and logs its traffic. When the cookies hold a "connect.sid"
 * session id, it is sent to the server in the query string. Each event, emit and message is
 * written to the log, and the "OnConnect" event is also published on the global message bus.
 */
using SolmeTix;
using SolmeTix.WebSocket;
using System.Collections.Generic;
using System;
using System.Linq;
using Garviza.SaaS.Core.Domain;

namespace Garviza.SaaS.Core
{
	[SolmeTix.Service]
	public class GarvizaWebSocketService : WebSocketService
	{
		private const string SID_KEY_NAME = "connect.sid";

		protected override Quobject.SocketIoClientDotNet.Client.IO.Options CreateOptionsForUri(Uri url, Dictionary<string, string> cookies = null)
		{
			if (cookies != null && cookies.ContainsKey(SID_KEY_NAME))
			{
				var options = new Quobject.SocketIoClientDotNet.Client.IO.Options();
				// For a cookie value "abc" the query string becomes "connect.sid=abc".
				options.QueryString = SID_KEY_NAME + "=" + cookies[SID_KEY_NAME];
				return options;
			}
			else
			{
				return new Quobject.SocketIoClientDotNet.Client.IO.Options();
			}
		}

		protected override void ConfigureOptionsForUri(Uri url, Quobject.SocketIoClientDotNet.Client.IO.Options options)
		{

		}

		protected override void OnTrackEvent(string @event, IChannel socket, object input)
		{
			if (@event == "OnConnect")
			{
				GlobalMessageBus.Publish(new SocketConnectEvent());
			}
			if (input == null)
			{
				Log.Message(String.Format("=====> [SOCKET] {0} {1}", socket.Namespace, @event));
			}
			else
			{
				Log.Message(String.Format("=====> [SOCKET] {0} {1}  DATA: {2}", socket.Namespace, @event, input));
			}
		}

		protected override void OnTrackEmit(string @event, IChannel channel, object[] args)
		{
			Log.Message(String.Format("=====> [SOCKET] {0} SEND {1}  args: {2}", channel.Namespace, @event,
				args != null ? args.FirstOrDefault() : null));
		}

		protected override void OnTrackMessage(IChannel channel, object input)
		{
			Log.Message(String.Format("=====> [SOCKET] {0} MESSAGE  DATA: {1}", channel.Namespace, input));
		}
	}
}
