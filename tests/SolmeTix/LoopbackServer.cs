/*
 * Test support for the network classes. It provides a loopback HTTP server that hands each request
 * to a callback in a background loop, a one-time Composition registration of a plain handler
 * provider and a cookie service, and an HttpService subclass pointed at a given base URL.
 * LoopbackHttpService calls NetServices.Ensure in its constructor, so the registration happens
 * before its first request. The tests assert on its exception message and its validation hook.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using SolmeTix;
using SolmeTix.Cookies.Core;
using SolmeTix.Http;

namespace Garviza.Tests
{
    /// <summary>
    /// A tiny HTTP server on 127.0.0.1 and a free port; each request is answered by the handler.
    /// </summary>
    sealed class LoopbackServer : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();

        public LoopbackServer(Action<HttpListenerContext> handle)
        {
            // Binding a TcpListener to port 0 lets the OS choose a free port. The listener is
            // stopped right away so that HttpListener can bind that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            BaseUrl = new Uri($"http://127.0.0.1:{port}/");
            // HttpListener prefixes must end with a slash, and the base URL's string already does.
            _listener.Prefixes.Add(BaseUrl.ToString());
            _listener.Start();
            // The loop runs until GetContextAsync throws, which happens once Dispose closes the
            // listener; the catch then ends the background task.
            Task.Run(async () =>
            {
                while (true)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = await _listener.GetContextAsync();
                    }
                    catch
                    {
                        return;
                    }
                    // Requests are handled one at a time. The response is closed after the handler
                    // returns, so the client receives it even though Reply never closes it.
                    handle(context);
                    context.Response.Close();
                }
            });
        }

        public Uri BaseUrl { get; }

        public static void Reply(HttpListenerResponse response, int status, string body)
        {
            response.StatusCode = status;
            var bytes = Encoding.UTF8.GetBytes(body);
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }

    /// <summary>
    /// Registers, once, the services that the network classes resolve.
    /// </summary>
    static class NetServices
    {
        class PlainHandlerProvider : IHttpClientHandlerProvider
        {
            public HttpClientHandler CreateHandler() => new HttpClientHandler();
        }

        class NetModule : Module
        {
            public override void RegisterServices(ICompositionBatch batch)
            {
                batch.Register<IHttpClientHandlerProvider>(() => new PlainHandlerProvider());
                batch.Register<ICookiesService>(() => new CookiesService());
            }
        }

        /// <summary>
        /// The static constructor runs once per process, the first time NetServices is touched, so
        /// the module is registered only once no matter how many services are created.
        /// </summary>
        static NetServices()
        {
            Composition.RegisterModules(new NetModule());
        }

        /// <summary>
        /// It has no body; calling it only triggers the static constructor.
        /// </summary>
        public static void Ensure()
        {
        }
    }

    class LoopbackHttpService : HttpService
    {
        readonly Uri _baseUrl;

        public LoopbackHttpService(Uri baseUrl)
        {
            NetServices.Ensure();
            _baseUrl = baseUrl;
        }

        public Action<HttpResponseMessage> ValidationFailed { get; set; }

        protected override void ConfigureClient(HttpClient client)
        {
            client.BaseAddress = _baseUrl;
        }

        protected override string BuildHttpExceptionMessage(RequestBuilder builder, HttpResponseMessage res, HttpRequestException ex)
        {
            // The body is read synchronously. For example, a 403 with body Session expired on GET
            // api/chats gives "403 Session expired. GET api/chats".
            return $"{(int)res.StatusCode} {res.Content.ReadAsStringAsync().Result}. {builder.Message.Method} {builder.UriString}";
        }

        protected override void OnValidationFailed<T>(RequestHandler<T> handler, T result, Exception ex, Action repeateValidate)
        {
            // The result is passed on as an HttpResponseMessage, or as null if it is some other
            // type. The session test uses this hook to react to a 401.
            ValidationFailed?.Invoke(result as HttpResponseMessage);
        }
    }
}
