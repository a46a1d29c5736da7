namespace Garviza.SaaS.Core.Domain
{
	/// <summary>
	/// Published when the web socket connects; its type alone is the signal.
	/// </summary>
	public class SocketConnectEvent
	{
	}
}
