/*
 * Six socket connection states, with Disconnect first and therefore the default zero value.
 */
namespace SolmeTix.WebSocket
{
	public enum SocketState
	{
		Disconnect,
		Connect,
		Reconnect,
		Reconnecting,
		Error,
		Timeout,
	}
}
