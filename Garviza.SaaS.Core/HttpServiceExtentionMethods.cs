/*
 * Checks whether a URL answers by sending a HEAD request through IHttpService.
 */
using System;
using System.Threading.Tasks;

using SolmeTix.Http;
using System.Net.Http;
using System.Net;

namespace Garviza.SaaS.Core
{
	public static class HttpServiceExtentionMethods
	{
		/// <summary>
		/// The task is true only for status 200 OK; any other status, including other 2xx codes,
		/// gives false.
		/// </summary>
		public static Task<bool> ValidateUrl( this IHttpService service, Uri url )
		{
			return service
				.Build( url.ToString(), UriKind.Absolute )
				.Head()
				.Send( HttpCompletionOption.ResponseContentRead )
				.Continue( x => x.StatusCode == HttpStatusCode.OK );
		}
	}
}
