/*
 * Runs an HttpService subclass against a local loopback server. One test checks that an error
 * status comes back as an HttpException that carries the response and the message built by
 * LoopbackHttpService. The other changes the client's base address and default headers between
 * requests, then reads the sent header back from the second server's echoed body.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using SolmeTix.Http;
using Xunit;

namespace Garviza.Tests
{
    public class HttpTests
    {
        [Fact]
        public async Task ErrorStatusBecomesHttpExceptionWithTheResponse()
        {
            // The server answers every request with 403 and this body, so the request below has to
            // fail.
            using (var server = new LoopbackServer(context => LoopbackServer.Reply(context.Response, 403, "Session expired")))
            {
                var service = new LoopbackHttpService(server.BaseUrl);

                var ex = await Assert.ThrowsAsync<HttpException>(() =>
                    service.Build("api/chats", UriKind.Relative).Send(HttpCompletionOption.ResponseContentRead).Continue(x => x));

                Assert.Equal(HttpStatusCode.Forbidden, ex.ResponceMessage.StatusCode);
                Assert.Equal("Session expired", await ex.ResponceMessage.Content.ReadAsStringAsync());
                // This follows LoopbackHttpService.BuildHttpExceptionMessage: status code, then
                // body, then method and relative URI. For example, 403, Session expired, GET and
                // api/chats give this string.
                Assert.Equal("403 Session expired. GET api/chats", ex.Message);
            }
        }

        [Fact]
        public async Task BaseAddressAndHeadersCanChangeAfterRequests()
        {
            // The second server echoes the request's Cookie header as its body, so the body shows
            // which headers actually went out.
            using (var first = new LoopbackServer(context => LoopbackServer.Reply(context.Response, 200, "")))
            using (var second = new LoopbackServer(context => LoopbackServer.Reply(context.Response, 200, context.Request.Headers["Cookie"])))
            {
                var service = new LoopbackHttpService(first.BaseUrl);
                // This request completes before the client is reconfigured, so the asserts check
                // that later changes to the client still take effect.
                await service.Build("api/app", UriKind.Relative).Send(HttpCompletionOption.ResponseContentRead).Continue(x => x);

                service.Client.BaseAddress = second.BaseUrl;
                service.Client.DefaultRequestHeaders.Add("Cookie", "sid=1");
                var body = await service.Build("api/user", UriKind.Relative).Send(HttpCompletionOption.ResponseContentRead)
                    .Continue(x => x.Content.ReadAsStringAsync().Result);

                Assert.Equal("sid=1", body);
            }
        }
    }
}
