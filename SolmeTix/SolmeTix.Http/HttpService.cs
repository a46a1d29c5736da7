/*
 * Sends HTTP requests on a handler built once from IHttpClientHandlerProvider and shared by a
 * message invoker and an HttpClient, neither of which disposes it. A RequestBuilder's message is
 * copied, resolved against the client's base address, merged with its default headers, and sent
 * through the invoker under the client's timeout. A non-success response becomes an HttpException
 * whose text comes from an overridable builder. RequestHandler reports that exception to
 * OnValidationFailed, which may send the request again.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace SolmeTix.Http
{
    /// <summary>
    /// Sends requests on the handler that IHttpClientHandlerProvider makes. Client only holds the
    /// base address, timeout and default headers, and never sends itself, so they can be changed
    /// at any time.
    /// </summary>
    public abstract class HttpService : IHttpService
    {
        /// <summary>
        /// CreateClient runs on the first read of Client, which also creates _invoker.
        /// </summary>
        private readonly Lazy<HttpClient> _client;
        /// <summary>
        /// Null until Client is first read.
        /// </summary>
        private HttpMessageInvoker _invoker;

        protected HttpService()
        {
            _client = new Lazy<HttpClient>(CreateClient);
        }

        public HttpClient Client
        {
            get { return _client.Value; }
        }

        public Uri BaseUrl
        {
            get { return Client.BaseAddress; }
        }

        public RequestBuilder Build(string uri, UriKind uriKind)
        {
            return new RequestBuilder(this, uri, uriKind);
        }

        protected virtual void ConfigureHandler(HttpClientHandler handler)
        {
        }

        protected virtual void ConfigureClient(HttpClient client)
        {
        }

        protected virtual string BuildHttpExceptionMessage(RequestBuilder builder, HttpResponseMessage res, HttpRequestException ex)
        {
            // The default gives, for example, "Response status code does not indicate success: 404
            // (Not Found). GET items".
            return $"{ex.Message} {builder.Message.Method} {builder.UriString}";
        }

        protected virtual void OnValidationFailed<T>(RequestHandler<T> handler, T result, Exception ex, Action repeateValidate)
        {
        }

        internal void ValidationFailed<T>(RequestHandler<T> handler, T result, Exception ex, Action repeateValidate)
        {
            OnValidationFailed(handler, result, ex, repeateValidate);
        }

        internal RequestHandler<HttpResponseMessage> Send(RequestBuilder builder, HttpCompletionOption completionOption, CancellationToken token)
        {
            // The handler starts sending in its constructor, so each call sends at once.
            return new RequestHandler<HttpResponseMessage>(this, () => SendRequest(builder, completionOption, token), res => Validate(builder, res));
        }

        private HttpClient CreateClient()
        {
            var handler = Service<IHttpClientHandlerProvider>.GetInstance().CreateHandler();
            ConfigureHandler(handler);
            // Passing false lets the invoker and the client share the handler without either
            // disposing it.
            _invoker = new HttpMessageInvoker(handler, false);

            var client = new HttpClient(handler, false);
            ConfigureClient(client);
            return client;
        }

        private async Task<HttpResponseMessage> SendRequest(RequestBuilder builder, HttpCompletionOption completionOption, CancellationToken token)
        {
            // Reading Client first makes sure _invoker exists.
            var client = Client;
            var uri = new Uri(builder.UriString, builder.UriKind);
            if (!uri.IsAbsoluteUri)
                uri = new Uri(client.BaseAddress, uri);

            // A request message can be sent only once, so a repeat sends a copy.
            var message = new HttpRequestMessage(builder.Message.Method, uri) { Content = builder.Message.Content };
            // The request's own headers go first; default headers fill in only the names still
            // missing, so a per-request value wins.
            foreach (var header in builder.Message.Headers)
                message.Headers.TryAddWithoutValidation(header.Key, header.Value);
            foreach (var header in client.DefaultRequestHeaders)
            {
                if (!message.Headers.Contains(header.Key))
                    message.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }

            using (var timeout = CancellationTokenSource.CreateLinkedTokenSource(token))
            {
                // The invoker has no timeout of its own, so the client's Timeout is applied here,
                // linked with the caller's token; either one cancels the send.
                timeout.CancelAfter(client.Timeout);
                var res = await _invoker.SendAsync(message, timeout.Token);
                // Error bodies are kept so the message builder and callers can read them.
                if (completionOption == HttpCompletionOption.ResponseContentRead || !res.IsSuccessStatusCode)
                    await res.Content.LoadIntoBufferAsync();
                return res;
            }
        }

        private Exception Validate(RequestBuilder builder, HttpResponseMessage res)
        {
            // Any 2xx status passes.
            if (res.IsSuccessStatusCode)
                return null;
            var ex = new HttpRequestException($"Response status code does not indicate success: {(int)res.StatusCode} ({res.ReasonPhrase}).", null, res.StatusCode);
            return new HttpException(BuildHttpExceptionMessage(builder, res, ex), res);
        }
    }
}
