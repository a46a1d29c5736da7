/*
 * Holds one request's method, headers and content in Message, with the address kept unresolved
 * until it is sent. Send hands it to the owning HttpService, which sends a copy.
 */
using System;
using System.Net.Http;
using System.Threading;

namespace SolmeTix.Http
{
    /// <summary>
    /// Describes one request; the address is resolved against the client's base address when it
    /// is sent.
    /// </summary>
    public class RequestBuilder
    {
        private readonly HttpService _service;

        internal RequestBuilder(HttpService service, string uriString, UriKind uriKind)
        {
            _service = service;
            UriString = uriString;
            UriKind = uriKind;
            // A new HttpRequestMessage uses GET, so Head is the only change of method offered
            // here.
            Message = new HttpRequestMessage();
        }

        public HttpRequestMessage Message { get; }

        public string UriString { get; }

        internal UriKind UriKind { get; }

        public RequestBuilder Head()
        {
            Message.Method = HttpMethod.Head;
            return this;
        }

        public RequestHandler<HttpResponseMessage> Send(HttpCompletionOption completionOption, CancellationToken token = default(CancellationToken))
        {
            // Every call starts a new send with its own handler.
            return _service.Send(this, completionOption, token);
        }
    }
}
