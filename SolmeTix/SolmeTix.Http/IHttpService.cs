using System;
using System.Net.Http;

namespace SolmeTix.Http
{
    public interface IHttpService
    {
        /// <summary>
        /// Holds the base address and the default headers of every request.
        /// </summary>
        HttpClient Client { get; }

        Uri BaseUrl { get; }

        RequestBuilder Build(string uri, UriKind uriKind);
    }
}
