/*
 * Runs a Node portal server as a child process on a free loopback port and wires the app's service
 * composition to it for the API tests. Portal picks the port, finds the server script by walking
 * up from the test output directory, starts node and polls until the server answers. Its Dispose
 * kills the process tree. PortalFixture, which xUnit creates once per test class, builds an HTTP
 * service aimed at the portal and registers the modules, so IGarvizaApi resolves over that
 * service. The session lives only in the client's default Cookie header, which UseCookie and
 * SignIn replace.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Garviza.Api;
using Quobject.SocketIoClientDotNet.Client;
using SolmeTix;
using SolmeTix.Http;
using SolmeTix.WebSocket;

namespace Garviza.Tests
{
    /// <summary>
    /// stubs/portal running on a free port; it is stopped on Dispose.
    /// </summary>
    public sealed class Portal : IDisposable
    {
        private readonly Process _process;

        public Portal(int bookingSessionSeconds = 900)
        {
            // Binding to port 0 lets the OS choose a free port. The listener is stopped at once so
            // node can bind the same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseUrl = new Uri($"http://127.0.0.1:{port}/");

            var root = AppContext.BaseDirectory;
            // Walks up one directory at a time. TrimEnd is needed because BaseDirectory ends with
            // a separator: GetDirectoryName of "/a/b/" gives "/a/b", not "/a". At the filesystem
            // root GetDirectoryName gives null, which throws.
            while (!File.Exists(Path.Combine(root, "stubs", "portal", "server.js")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar)) ?? throw new InvalidOperationException("stubs/portal not found");

            // Output is redirected and read by handlers that discard it. This keeps the server's
            // logs out of the test run, and a full pipe cannot stall the child.
            var info = new ProcessStartInfo("node") { WorkingDirectory = root, RedirectStandardOutput = true, RedirectStandardError = true };
            info.ArgumentList.Add(Path.Combine("stubs", "portal", "server.js"));
            info.ArgumentList.Add(port.ToString());
            // Lifetime of a booking session, in seconds. The default of 900 is 15 minutes.
            info.Environment["BOOKING_SESSION_SECONDS"] = bookingSessionSeconds.ToString();
            _process = Process.Start(info);
            _process.OutputDataReceived += (s, e) => { };
            _process.ErrorDataReceived += (s, e) => { };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();

            using (var client = new HttpClient())
            {
                // Polls 100 ms apart until the root URL answers with success. The filter catches
                // failures while i is below 100 and node is still running. At i = 100 (about 10
                // s), or once node has exited, the last error is thrown from the constructor.
                for (var i = 0; ; i++)
                {
                    try
                    {
                        client.GetAsync(BaseUrl).Result.EnsureSuccessStatusCode();
                        return;
                    }
                    catch when (i < 100 && !_process.HasExited)
                    {
                        Thread.Sleep(100);
                    }
                }
            }
        }

        public Uri BaseUrl { get; }

        public void Dispose()
        {
            // Kill(true) ends the whole process tree, not only the node process.
            _process.Kill(true);
            _process.WaitForExit();
            _process.Dispose();
        }
    }

    /// <summary>
    /// Starts the portal and registers GarvizaApi and the tracker over services pointed at it.
    /// </summary>
    public sealed class PortalFixture : IDisposable
    {
        public const string Email = "patient@example.org";
        public const string Password = "patient123";

        class PortalHttpService : HttpService
        {
            readonly Uri _baseUrl;

            public PortalHttpService(Uri baseUrl)
            {
                _baseUrl = baseUrl;
            }

            // As the app's: no cookie jar, the session travels in the Cookie header.
            protected override void ConfigureHandler(HttpClientHandler handler)
            {
                handler.UseCookies = false;
            }

            protected override void ConfigureClient(HttpClient client)
            {
                client.BaseAddress = _baseUrl;
            }
        }

        class PortalWebSocketService : WebSocketService
        {
            protected override IO.Options CreateOptionsForUri(Uri url, Dictionary<string, string> cookies = null)
            {
                // Requires a cookie dictionary that holds connect.sid. The session id is sent in
                // the socket.io query string instead of a header.
                return new IO.Options { QueryString = "connect.sid=" + cookies["connect.sid"] };
            }
        }

        class PortalModule : Module
        {
            readonly IHttpService _http;

            public PortalModule(IHttpService http)
            {
                _http = http;
            }

            public override void RegisterServices(ICompositionBatch batch)
            {
                // The fixture's own Http instance is registered, so the API and the tests share
                // one client and its Cookie header.
                batch.Register(() => _http);
                batch.Register<IWebSocketService>(() => new PortalWebSocketService());
            }
        }

        public PortalFixture()
        {
            Portal = new Portal();
            NetServices.Ensure();
            Http = new PortalHttpService(Portal.BaseUrl);
            Composition.RegisterModules(new SolmeTixModule(), new GarvizaApiModule(), new PortalModule(Http));
        }

        public Portal Portal { get; }

        public IHttpService Http { get; }

        public IGarvizaApi Api
        {
            get { return Service<IGarvizaApi>.GetInstance(); }
        }

        /// <summary>
        /// The old header is removed first, because Add would append a second Cookie value. Passing
        /// null leaves no session at all.
        /// </summary>
        public void UseCookie(string cookieHeader)
        {
            Http.Client.DefaultRequestHeaders.Remove("Cookie");
            if (cookieHeader != null)
                Http.Client.DefaultRequestHeaders.Add("Cookie", cookieHeader);
        }

        /// <summary>
        /// Signs the seeded patient in and returns the session's cookie header.
        /// </summary>
        public async Task<string> SignIn()
        {
            // Clearing first sends the sign-in with no stale session. The header the portal
            // returns then becomes the client's session.
            UseCookie(null);
            var cookie = await Api.PostPatientAuth(CancellationToken.None, Email, Password);
            UseCookie(cookie);
            return cookie;
        }

        public void Dispose()
        {
            Portal.Dispose();
        }
    }
}
