using System;
using System.Net.Http;
using System.Threading.Tasks;
using SolmeTix.Cookies.Core;

namespace SolmeTix.CasAuth.Core
{
    /// <summary>
    /// Walks the sign-in pages as a browser would: one request at a time, following redirects
    /// itself and keeping the cookies they set in the app's cookie jar.
    /// </summary>
    [Service]
    public class CasService : ICasService
    {
        public async Task<CasAuthResult> MakeAuth(string casUrl, string serviceUrl, IWebRedirectHandler handler)
        {
            // The cast reaches the internal SetCookies and GetCookieHeader; another
            // ICookiesService implementation throws here.
            var cookies = (CookiesService)Service<ICookiesService>.GetInstance();
            var authentificator = new Authentificator();
            var uri = handler.BuildInitialUri(new Uri(casUrl), new Uri(serviceUrl));

            // Automatic redirects and built-in cookies are off, so every hop passes through the
            // loop and the shared jar sees each Set-Cookie.
            using (var client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, UseCookies = false }))
            {
                // Stops once the handler completes the authenticator or a final page ends the
                // chain.
                while (uri != null && !authentificator.IsCompleted)
                {
                    var request = new HttpRequestMessage(HttpMethod.Get, uri);
                    var cookieHeader = cookies.GetCookieHeader(uri);
                    // An empty string means the jar has nothing for this uri, so no header is
                    // sent.
                    if (cookieHeader.Length > 0)
                        request.Headers.Add("Cookie", cookieHeader);

                    using (var response = await client.SendAsync(request))
                    {
                        if (response.Headers.TryGetValues("Set-Cookie", out var setCookies))
                        {
                            foreach (var setCookie in setCookies)
                                cookies.SetCookies(uri, setCookie);
                        }

                        var location = response.Headers.Location;
                        // Only a 3xx with a Location is followed; any other answer is final and
                        // its body goes to the handler.
                        if ((int)response.StatusCode >= 300 && (int)response.StatusCode < 400 && location != null)
                        {
                            handler.OnRedirect(authentificator, uri, null, false);
                            // Location may be relative, so it is resolved against the current uri.
                            uri = new Uri(uri, location);
                        }
                        else
                        {
                            handler.OnRedirect(authentificator, uri, await response.Content.ReadAsStringAsync(), true);
                            uri = null;
                        }
                    }
                }
            }

            // An empty result when the chain ends without the handler completing it.
            return authentificator.Result ?? new CasAuthResult();
        }

        private class Authentificator : IAuthetificator
        {
            public CasAuthResult Result { get; private set; }

            public bool IsCompleted
            {
                get { return Result != null; }
            }

            public void CompletAsSucceeded(Account account)
            {
                // The first outcome wins; any later success or error leaves Result as it is.
                Result = Result ?? new CasAuthResult { IsAuthenticated = true, Account = account };
            }

            public void CompleteAsError(string message)
            {
                Result = Result ?? new CasAuthResult { IsFault = true, ErrorMessage = message };
            }
        }
    }
}
