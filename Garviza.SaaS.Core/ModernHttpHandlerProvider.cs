/*
 * Supplies HTTP handlers built on ModernHttpClient's native message handler.
 */
using SolmeTix;
using SolmeTix.Http;
using ModernHttpClient;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using Garviza.Api;

namespace Garviza.SaaS.Core
{
	/// <summary>
	/// Реализация поставщика обработчиков запросов Http через NativeMessageHandler
	/// </summary>
	[Service]
	public class ModernHttpHandlerProvider : IHttpClientHandlerProvider
	{
		public HttpClientHandler CreateHandler()
		{
			// Each call builds a new handler with a 60-second timeout.
			return new NativeMessageHandler()
			{
				Timeout = TimeSpan.FromSeconds(60),
			};
		}
	}
}
