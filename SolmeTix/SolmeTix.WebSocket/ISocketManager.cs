/*
 * Declares the internal contract for recording events, emitted argument arrays and plain messages
 * against a channel.
 */
namespace SolmeTix.WebSocket
{
	internal interface ISocketManager
	{
		void TrackEvent(string @event, IChannel channel, object input);
		void TrackEmit(string @event, IChannel channel, object[] args);
		void TrackMessage(IChannel channel, object input);
	}
}
