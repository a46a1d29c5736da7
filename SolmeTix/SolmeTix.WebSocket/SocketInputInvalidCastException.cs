/*
 * An exception that carries only a message and adds no data beyond Exception.
 */
using System;

namespace SolmeTix.WebSocket
{
	public class SocketInputInvalidCastException : Exception
	{
		public SocketInputInvalidCastException(string message) : base(message) { }
	}
}
