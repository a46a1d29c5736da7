/*
 * Drives CasService through a local HTTP server to show that a cookie set on a redirect reaches
 * the handler. The server answers the auth path with a session cookie and a 302 to /patient/. It
 * records the Cookie header of any other request. The handler logs each page it is told about and,
 * once a page has loaded, completes the authentication from the cookies stored for the server's
 * base URL.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SolmeTix;
using SolmeTix.CasAuth.Core;
using SolmeTix.Cookies.Core;
using Xunit;

namespace Garviza.Tests
{
    public class CasTests
    {
        class SessionCookieHandler : IWebRedirectHandler
        {
            readonly Uri _baseUrl;

            public SessionCookieHandler(Uri baseUrl)
            {
                _baseUrl = baseUrl;
            }

            public List<string> Pages { get; } = new List<string>();

            /// <summary>
            /// The service URL is ignored, so the flow starts at the CAS URL itself.
            /// </summary>
            public Uri BuildInitialUri(Uri casUrl, Uri serviceUrl) => casUrl;

            public void OnRedirect(IAuthetificator authentificator, Uri pageUri, string content, bool pageLoaded)
            {
                Pages.Add($"{pageUri.AbsolutePath} {pageLoaded}");
                // Notices for pages still loading are only logged; the success or error decision
                // waits for a loaded page.
                if (!pageLoaded)
                    return;
                var header = Service<ICookiesService>.GetInstance().GetCookiesForUrl(_baseUrl).GetCookieHeader(_baseUrl);
                // Succeeds only when the session cookie is among the stored ones; the whole header
                // becomes the account, which the test reads back as the ticket.
                if (header.Contains("connect.sid"))
                    authentificator.CompletAsSucceeded(new Account(header));
                else
                    authentificator.CompleteAsError("no session");
            }
        }

        [Fact]
        public async Task CasFollowsRedirectsAndHandsBackTheCookieSetOnTheWay()
        {
            NetServices.Ensure();
            string cookieSentHome = null;
            using (var server = new LoopbackServer(context =>
            {
                if (context.Request.Url.AbsolutePath == "/patient/auth/esia/")
                {
                    context.Response.AppendHeader("Set-Cookie", "connect.sid=s%3Aabc; Path=/; HttpOnly");
                    context.Response.RedirectLocation = "/patient/";
                    LoopbackServer.Reply(context.Response, 302, "");
                }
                else
                {
                    cookieSentHome = context.Request.Headers["Cookie"];
                    LoopbackServer.Reply(context.Response, 200, "<html>home</html>");
                }
            }))
            {
                var casUrl = new Uri(server.BaseUrl, "patient/auth/esia/").ToString();
                var handler = new SessionCookieHandler(server.BaseUrl);

                var result = await new CasService().MakeAuth(casUrl, casUrl, handler);

                Assert.True(result.IsAuthenticated);
                Assert.Equal("connect.sid=s%3Aabc", result.Account.Ticket);
                Assert.Equal("connect.sid=s%3Aabc", cookieSentHome);
                // The redirect target is reported before it loads and the home page after, each
                // with its loaded flag.
                Assert.Equal(new[] { "/patient/auth/esia/ False", "/patient/ True" }, handler.Pages);
            }
        }
    }
}
