/*
 * Tests that an unauthorized response turns a logged-in session into a logged-out one. A
 * SessionService subclass logs in without a server, keeps the login string as its data, and fails
 * its own logout call. A loopback server answers 401, and LoopbackHttpService's validation hook
 * calls ForceLogout. The test then waits for the Logouted event and checks the session's final
 * state.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Security;
using System.Threading;
using System.Threading.Tasks;
using SolmeTix.Http;
using SolmeTix.Session;
using Xunit;

namespace Garviza.Tests
{
    public class SessionTests
    {
        class TestSession : SessionService<string>
        {
            public int LogoutedSteps { get; private set; }

            protected override Task<AuthData> MakeLogin(string authType, Credentials credentials, CancellationToken token)
            {
                // Data is the login string, or null when credentials are null.
                return Task.FromResult(new AuthData { Token = new SecureString(), Data = credentials?.Login });
            }

            /// <summary>
            /// Token refresh is not supported, so any path that reaches it throws.
            /// </summary>
            protected override Task<AuthData> MakeTokenRefresh(AuthData authData, CancellationToken token) => throw new NotSupportedException();

            protected override Task<AuthData> MakeRestoreAuthorization(CancellationToken token) => Task.FromResult<AuthData>(null);

            // The server no longer knows the session, so its logout fails too.
            protected override Task MakeLogout(AuthData authData, CancellationToken token) => Task.FromException(new HttpRequestException("401"));

            protected override string CreateDemoData() => "demo";

            /// <summary>
            /// Counts calls so the test can assert that this runs exactly once, even though logout
            /// fails.
            /// </summary>
            protected override void OnLogouted() => LogoutedSteps++;
        }

        [Fact]
        public async Task LostSessionEndsInForceLogoutAndLogouted()
        {
            var session = new TestSession();
            // RunContinuationsAsynchronously keeps the awaiting test code from running inline
            // inside the Logouted handler that completes the source.
            var logouted = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            session.Logouted += () => logouted.TrySetResult(true);
            await session.Login("patient@example.org", new SecureString());
            Assert.True(session.IsAutentificated);

            using (var server = new LoopbackServer(context => LoopbackServer.Reply(context.Response, 401, "")))
            {
                var service = new LoopbackHttpService(server.BaseUrl);
                // The hook receives the failed response, and only a 401 ends the session.
                service.ValidationFailed = res =>
                {
                    if (res.StatusCode == HttpStatusCode.Unauthorized)
                        session.ForceLogout();
                };

                await Assert.ThrowsAsync<HttpException>(() =>
                    service.Build("api/user", UriKind.Relative).Send(HttpCompletionOption.ResponseContentRead).Continue(x => x));
            }

            // Logout can finish after the request has failed, so the test waits up to five
            // seconds. On timeout WhenAny returns the delay task, and the assert fails.
            Assert.Same(logouted.Task, await Task.WhenAny(logouted.Task, Task.Delay(5000)));
            Assert.False(session.IsAutentificated);
            Assert.Null(session.Data);
            Assert.Equal(1, session.LogoutedSteps);
        }
    }
}
